// Stand-in for Microsoft Office's Excel interop (Microsoft.Office.Interop.Excel): only the types and
// members ConversionEngine calls, in the forms it calls them. SaveAs converts through LibreOffice;
// the sheets' background pictures are written into the saved workbook with the Open XML SDK.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Office.Core;
using OpenMcdf;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Each conversion is a LibreOffice process of its own, so the application holds nothing
        /// to let go of.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Every argument but Filename is ignored here, including ReadOnly and Password, which
            // Excel honours.
            return new Workbook(new OfficeFile(Filename));
        }
    }

    public class Workbook
    {
        private readonly OfficeFile m_objFile;
        internal readonly Dictionary<string, string> m_dictBackgroundPictures = new Dictionary<string, string>();

        internal Workbook(OfficeFile p_objFile)
        {
            m_objFile = p_objFile;
        }

        public object BuiltinDocumentProperties
        {
            get { return m_objFile.m_objProperties; }
        }

        /// <summary>
        /// Whether the legacy workbook holds a VBA project: its _VBA_PROJECT_CUR storage.
        /// </summary>
        public bool HasVBProject
        {
            get
            {
                using (RootStorage objRoot = RootStorage.OpenRead(m_objFile.m_strPath))
                {
                    return objRoot.EnumerateEntries().Any(e => e.Type == EntryType.Storage && e.Name == "_VBA_PROJECT_CUR");
                }
            }
        }

        /// <summary>
        /// The worksheets of the saved workbook.
        /// </summary>
        public IEnumerable Sheets
        {
            get
            {
                using (SpreadsheetDocument objPackage = SpreadsheetDocument.Open(m_objFile.m_strPath, false))
                {
                    WorkbookPart objWorkbook = objPackage.WorkbookPart;
                    // Chart sheets are left out, unlike Excel's Sheets collection, which also
                    // holds them.
                    return objWorkbook.Workbook.Sheets.Elements<Sheet>()
                        .Where(s => objWorkbook.GetPartById(s.Id) is WorksheetPart)
                        .Select(s => new _Worksheet(this, s.Id)).ToList();
                }
            }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Any FileFormat but the macro-enabled one is written as .xlsx, and Password and
            // AccessMode are ignored, unlike Excel, which saves in the format asked for.
            m_objFile.SaveAs((string)Filename, (XlFileFormat)FileFormat == XlFileFormat.xlOpenXMLWorkbookMacroEnabled
                ? "xlsm:Calc MS Excel 2007 VBA XML" : "xlsx:Calc MS Excel 2007 XML");
        }

        /// <summary>
        /// Writes the background pictures set since the last save into the saved workbook.
        /// </summary>
        public void Save()
        {
            if (m_dictBackgroundPictures.Count == 0)
            {
                return;
            }
            using (SpreadsheetDocument objPackage = SpreadsheetDocument.Open(m_objFile.m_strPath, true))
            {
                foreach (KeyValuePair<string, string> objBackground in m_dictBackgroundPictures)
                {
                    WorksheetPart objSheet = (WorksheetPart)objPackage.WorkbookPart.GetPartById(objBackground.Key);
                    ImagePart objImage = objSheet.AddImagePart(OfficeFile.PictureContentType(objBackground.Value));
                    using (Stream objStream = File.OpenRead(objBackground.Value))
                    {
                        objImage.FeedData(objStream);
                    }
                    objSheet.Worksheet.RemoveAllChildren<Picture>();
                    Picture objPicture = new Picture { Id = objSheet.GetIdOfPart(objImage) };
                    // The picture element comes before these in a worksheet.
                    OpenXmlElement objNext = objSheet.Worksheet.ChildElements.FirstOrDefault(e => e is OleObjects || e is Controls
                        || e is WebPublishItems || e is TableParts || e is WorksheetExtensionList);
                    if (objNext != null)
                    {
                        objSheet.Worksheet.InsertBefore(objPicture, objNext);
                    }
                    else
                    {
                        objSheet.Worksheet.AppendChild(objPicture);
                    }
                }
            }
            m_dictBackgroundPictures.Clear();
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // A SaveChanges that is not a bool, or is missing, saves nothing here, where Excel
            // would ask the user.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                Save();
            }
        }
    }

    public class _Worksheet
    {
        private readonly Workbook m_objWorkbook;
        private readonly string m_strRelationshipId;

        internal _Worksheet(Workbook p_objWorkbook, string p_strRelationshipId)
        {
            m_objWorkbook = p_objWorkbook;
            m_strRelationshipId = p_strRelationshipId;
        }

        public void SetBackgroundPicture(string Filename)
        {
            // The picture is only recorded and reaches the file at Save, unlike Excel, which
            // applies it at once.
            m_objWorkbook.m_dictBackgroundPictures[m_strRelationshipId] = OfficeFile.Picture(Filename);
        }
    }
}
