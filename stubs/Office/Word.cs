// Stand-in for Microsoft Office's Word interop (Microsoft.Office.Interop.Word): only the types and
// members ConversionEngine calls, in the forms it calls them. SaveAs converts through LibreOffice;
// the header pictures are written into the saved .docx with the Open XML SDK.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatXMLDocument = 12
    }

    public enum WdSeekView
    {
        wdSeekMainDocument = 0,
        wdSeekCurrentPageHeader = 9
    }

    public enum WdShapePosition
    {
        wdShapeCenter = -999995
    }

    public enum WdCompatibility
    {
        wdGrowAutofit = 50
    }

    public class Application
    {
        internal readonly List<Document> m_listDocuments = new List<Document>();

        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; private set; }

        /// <summary>
        /// The window and selection are those of the document opened last.
        /// </summary>
        public Window ActiveWindow
        {
            get { return new Window(m_listDocuments.Last()); }
        }

        public Selection Selection
        {
            get { return new Selection(m_listDocuments.Last()); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // Open documents are dropped without saving whatever SaveChanges says, unlike Word,
            // which saves them when it is true.
            m_listDocuments.Clear();
        }
    }

    public class Documents
    {
        private readonly Application m_objApplication;

        internal Documents(Application p_objApplication)
        {
            m_objApplication = p_objApplication;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Every argument but FileName is ignored here, including ReadOnly, Visible and the
            // passwords, which Word honours.
            Document objDocument = new Document();
            objDocument.m_objFile = new OfficeFile((string)FileName);
            objDocument.m_objApplication = m_objApplication;
            m_objApplication.m_listDocuments.Add(objDocument);
            return objDocument;
        }
    }

    public class Document
    {
        internal OfficeFile m_objFile;
        internal Application m_objApplication;
        internal WdSeekView m_enumSeekView = WdSeekView.wdSeekMainDocument;
        internal readonly List<Shape> m_listHeaderPictures = new List<Shape>();
        private bool m_blGrowAutofit;

        public Document()
        {
            StyleSheets = new StyleSheets();
            Background = new Shape(null);
        }

        public object BuiltInDocumentProperties
        {
            get { return m_objFile.m_objProperties; }
        }

        public StyleSheets StyleSheets { get; private set; }

        public Shape Background { get; set; }

        /// <summary>
        /// Takes the document out of compatibility mode. LibreOffice writes the newest format at
        /// SaveAs, so there is nothing left to do here.
        /// </summary>
        public void Convert()
        {
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Always written as .docx whatever FileFormat holds, and the password and other
            // options are ignored, unlike Word, which saves in the format asked for.
            m_objFile.SaveAs((string)FileName, "docx:MS Word 2007 XML");
        }

        public void set_Compatibility(WdCompatibility Type, bool value)
        {
            // Type is ignored, so any compatibility option sets the grow-autofit flag here, unlike
            // Word, which changes only the option named.
            m_blGrowAutofit = value;
        }

        /// <summary>
        /// Writes what was added since the last save into the saved .docx: the header pictures
        /// and the compatibility option.
        /// </summary>
        public void Save()
        {
            // A flag set back to false writes nothing, so an option already in the file stays,
            // whereas Word would turn it off.
            if (m_listHeaderPictures.Count == 0 && !m_blGrowAutofit)
            {
                return;
            }
            using (WordprocessingDocument objPackage = WordprocessingDocument.Open(m_objFile.m_strPath, true))
            {
                MainDocumentPart objMain = objPackage.MainDocumentPart;
                if (m_blGrowAutofit)
                {
                    DocumentSettingsPart objSettingsPart = objMain.DocumentSettingsPart ?? objMain.AddNewPart<DocumentSettingsPart>();
                    W.Settings objSettings = objSettingsPart.Settings ?? (objSettingsPart.Settings = new W.Settings());
                    W.Compatibility objCompatibility = objSettings.GetFirstChild<W.Compatibility>() ?? objSettings.AppendChild(new W.Compatibility());
                    if (objCompatibility.GetFirstChild<W.GrowAutofit>() == null)
                    {
                        objCompatibility.PrependChild(new W.GrowAutofit());
                    }
                }
                if (m_listHeaderPictures.Count > 0)
                {
                    WriteHeaderPictures(objMain);
                }
            }
            m_listHeaderPictures.Clear();
        }

        private void WriteHeaderPictures(MainDocumentPart p_objMain)
        {
            W.Body objBody = p_objMain.Document.Body;
            W.SectionProperties objSection = objBody.Elements<W.SectionProperties>().LastOrDefault() ?? objBody.AppendChild(new W.SectionProperties());
            W.HeaderReference objReference = objSection.Elements<W.HeaderReference>().FirstOrDefault(r => r.Type == null || r.Type.Value == W.HeaderFooterValues.Default);
            HeaderPart objHeader;
            if (objReference != null)
            {
                objHeader = (HeaderPart)p_objMain.GetPartById(objReference.Id);
            }
            else
            {
                objHeader = p_objMain.AddNewPart<HeaderPart>();
                objHeader.Header = new W.Header(new W.Paragraph());
                objSection.PrependChild(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = p_objMain.GetIdOfPart(objHeader) });
            }
            uint intId = p_objMain.Document.Descendants<DW.DocProperties>().Concat(objHeader.Header.Descendants<DW.DocProperties>())
                .Select(d => d.Id.Value).DefaultIfEmpty(0U).Max();
            W.Paragraph objParagraph = objHeader.Header.Elements<W.Paragraph>().FirstOrDefault() ?? objHeader.Header.AppendChild(new W.Paragraph());
            foreach (Shape objShape in m_listHeaderPictures)
            {
                ImagePart objImage = objHeader.AddImagePart(OfficeFile.PictureContentType(objShape.m_strPicture));
                using (Stream objStream = File.OpenRead(objShape.m_strPicture))
                {
                    objImage.FeedData(objStream);
                }
                long[] arrSize = OfficeFile.PictureSize(objShape.m_strPicture);
                // A floating picture: Left is either a distance in points or wdShapeCenter, which
                // centres it between the margins.
                string strHorizontal = objShape.Left == (float)WdShapePosition.wdShapeCenter
                    ? "<wp:positionH relativeFrom=\"margin\"><wp:align>center</wp:align></wp:positionH>"
                    : "<wp:positionH relativeFrom=\"column\"><wp:posOffset>" + (long)(objShape.Left * 12700) + "</wp:posOffset></wp:positionH>";
                intId++;
                objParagraph.AppendChild(new W.Run(new W.Drawing(string.Format(
                    "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" " +
                    "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><wp:anchor distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" " +
                    "simplePos=\"0\" relativeHeight=\"0\" behindDoc=\"1\" locked=\"0\" layoutInCell=\"1\" allowOverlap=\"1\"><wp:simplePos x=\"0\" y=\"0\"/>{0}" +
                    "<wp:positionV relativeFrom=\"paragraph\"><wp:posOffset>{1}</wp:posOffset></wp:positionV><wp:extent cx=\"{2}\" cy=\"{3}\"/>" +
                    "<wp:effectExtent l=\"0\" t=\"0\" r=\"0\" b=\"0\"/><wp:wrapNone/><wp:docPr id=\"{4}\" name=\"Picture {4}\"/><wp:cNvGraphicFramePr/>" +
                    "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:nvPicPr><pic:cNvPr id=\"{4}\" name=\"Picture {4}\"/>" +
                    "<pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip r:embed=\"{5}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill><pic:spPr><a:xfrm>" +
                    "<a:off x=\"0\" y=\"0\"/><a:ext cx=\"{2}\" cy=\"{3}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData>" +
                    "</a:graphic></wp:anchor></w:drawing>",
                    strHorizontal, (long)(objShape.m_fltTop * 12700), arrSize[0], arrSize[1], intId, objHeader.GetIdOfPart(objImage)))));
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // A SaveChanges that is not a bool, or is missing, saves nothing here, where Word
            // would ask the user.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                Save();
            }
            if (m_objApplication != null)
            {
                m_objApplication.m_listDocuments.Remove(this);
            }
        }

        /// <summary>
        /// Saves the styles in use as a quick style set: a template holding the document's styles.
        /// A bare name goes, as in Word, to the user's QuickStyles folder.
        /// </summary>
        public void SaveAsQuickStyleSet(string FileName)
        {
            string strTarget = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "QuickStyles", OfficeFile.Native(FileName));
            if (Path.GetExtension(strTarget) != ".dotx")
            {
                strTarget += ".dotx";
            }
            Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
            using (WordprocessingDocument objSource = WordprocessingDocument.Open(m_objFile.m_strPath, false))
            using (WordprocessingDocument objTarget = WordprocessingDocument.Create(strTarget, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
            {
                MainDocumentPart objMain = objTarget.AddMainDocumentPart();
                objMain.Document = new W.Document(new W.Body());
                if (objSource.MainDocumentPart.StyleDefinitionsPart != null)
                {
                    objMain.AddPart(objSource.MainDocumentPart.StyleDefinitionsPart);
                }
            }
        }
    }

    /// <summary>
    /// A new blank document.
    /// </summary>
    public class DocumentClass : Document
    {
    }

    public class StyleSheets
    {
    }

    public class Window
    {
        private readonly Document m_objDocument;

        internal Window(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        public Pane ActivePane
        {
            get { return new Pane(m_objDocument); }
        }
    }

    public class Pane
    {
        private readonly Document m_objDocument;

        internal Pane(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        public View View
        {
            get { return new View(m_objDocument); }
        }
    }

    public class View
    {
        private readonly Document m_objDocument;

        internal View(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        /// <summary>
        /// Which part of the document the insertion point is in: the main text or the page header.
        /// </summary>
        public WdSeekView SeekView
        {
            get { return m_objDocument.m_enumSeekView; }
            set { m_objDocument.m_enumSeekView = value; }
        }
    }

    public class Selection
    {
        private readonly Document m_objDocument;

        internal Selection(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        public HeaderFooter HeaderFooter
        {
            get
            {
                if (m_objDocument.m_enumSeekView != WdSeekView.wdSeekCurrentPageHeader)
                {
                    throw new InvalidOperationException("The selection is not in a header or footer.");
                }
                return new HeaderFooter(m_objDocument);
            }
        }
    }

    public class HeaderFooter
    {
        private readonly Document m_objDocument;

        internal HeaderFooter(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        public Shapes Shapes
        {
            get { return new Shapes(m_objDocument); }
        }
    }

    public class Shapes
    {
        private readonly Document m_objDocument;

        internal Shapes(Document p_objDocument)
        {
            m_objDocument = p_objDocument;
        }

        /// <summary>
        /// Adds a floating picture to the page header; it is written into the file at the next save.
        /// </summary>
        public Shape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left,
            ref object Top, ref object Width, ref object Height, ref object Anchor)
        {
            // Width, Height, LinkToFile, SaveWithDocument and Anchor are ignored here and the
            // picture keeps its own size, unlike Word, which uses the given width and height.
            Shape objShape = new Shape(OfficeFile.Picture(FileName));
            // A Left or Top that is not a float, such as a double, becomes 0 here, where Word
            // takes any number.
            objShape.Left = Left is float ? (float)Left : 0F;
            objShape.m_fltTop = Top is float ? (float)Top : 0F;
            m_objDocument.m_listHeaderPictures.Add(objShape);
            return objShape;
        }
    }

    public class Shape
    {
        internal readonly string m_strPicture;
        internal float m_fltTop;

        internal Shape(string p_strPicture)
        {
            m_strPicture = p_strPicture;
            Fill = new FillFormat();
        }

        public float Left { get; set; }

        public FillFormat Fill { get; private set; }

        /// <summary>
        /// Selects the shape. Nothing is shown here, so the selection changes nothing in the file.
        /// </summary>
        public void Select(ref object Replace)
        {
        }
    }

    public class FillFormat
    {
        public FillFormat()
        {
            BackColor = new ColorFormat();
        }

        public ColorFormat BackColor { get; private set; }
    }

    public class ColorFormat
    {
        /// <summary>
        /// Only stored; a colour set here never reaches the file, unlike Word, which recolours the
        /// shape's fill.
        /// </summary>
        public int RGB { get; set; }
    }
}
