// Stand-in for Microsoft Office's PowerPoint interop (Microsoft.Office.Interop.PowerPoint): only the
// types and members ConversionEngine calls, in the forms it calls them. SaveAs converts through
// LibreOffice; the slide masters' pictures are written into the saved .pptx with the Open XML SDK.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType
    {
        ppSaveAsOpenXMLPresentation = 24
    }

    public class Application
    {
        public Application()
        {
            Presentations = new Presentations();
        }

        public Presentations Presentations { get; private set; }

        /// <summary>
        /// Each conversion is a LibreOffice process of its own, so the application holds nothing
        /// to let go of.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Presentations
    {
        /// <summary>
        /// Untitled and WithWindow are ignored in this stub; in PowerPoint, WithWindow false opens
        /// the presentation with no window and Untitled true opens it as an untitled copy.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            return new Presentation(new OfficeFile(FileName), ReadOnly == MsoTriState.msoTrue);
        }
    }

    public class Presentation
    {
        private readonly OfficeFile m_objFile;
        private readonly bool m_blReadOnly;
        internal readonly List<Shape> m_listMasterPictures = new List<Shape>();

        internal Presentation(OfficeFile p_objFile, bool p_blReadOnly)
        {
            m_objFile = p_objFile;
            m_blReadOnly = p_blReadOnly;
        }

        /// <summary>
        /// Properties set here stay in memory in this stub and are never written to the file,
        /// whereas PowerPoint saves them with the presentation.
        /// </summary>
        public object BuiltInDocumentProperties
        {
            get { return m_objFile.m_objProperties; }
        }

        /// <summary>
        /// The slides of the saved presentation, in order.
        /// </summary>
        public IEnumerable Slides
        {
            get
            {
                using (PresentationDocument objPackage = PresentationDocument.Open(m_objFile.m_strPath, false))
                {
                    PresentationPart objPresentation = objPackage.PresentationPart;
                    return objPresentation.Presentation.SlideIdList.Elements<P.SlideId>()
                        .Select(s => ((SlidePart)objPresentation.GetPartById(s.RelationshipId)).SlideLayoutPart.SlideMasterPart)
                        .Select(m => new _Slide(new Master(this, objPresentation.GetIdOfPart(m)))).ToList();
                }
            }
        }

        /// <summary>
        /// This stub ignores FileFormat and EmbedTrueTypeFonts and always writes a .pptx through
        /// LibreOffice, while PowerPoint saves in the format FileFormat names.
        /// </summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            m_objFile.SaveAs(FileName, "pptx:Impress MS PowerPoint 2007 XML");
        }

        /// <summary>
        /// Writes the pictures added to slide masters since the last save into the saved presentation;
        /// a legacy presentation is written back whole. One opened read-only can't be saved.
        /// </summary>
        public void Save()
        {
            if (m_blReadOnly)
            {
                throw new IOException("The presentation " + m_objFile.m_strPath + " is read-only and can't be saved.");
            }
            if (Path.GetExtension(m_objFile.m_strPath).Equals(".ppt", System.StringComparison.OrdinalIgnoreCase))
            {
                m_objFile.SaveAs(m_objFile.m_strPath, "ppt:MS PowerPoint 97");
                return;
            }
            if (m_listMasterPictures.Count == 0)
            {
                return;
            }
            using (PresentationDocument objPackage = PresentationDocument.Open(m_objFile.m_strPath, true))
            {
                foreach (Shape objShape in m_listMasterPictures)
                {
                    SlideMasterPart objMaster = (SlideMasterPart)objPackage.PresentationPart.GetPartById(objShape.m_strMasterId);
                    ImagePart objImage = objMaster.AddImagePart(OfficeFile.PictureContentType(objShape.m_strPicture));
                    using (Stream objStream = File.OpenRead(objShape.m_strPicture))
                    {
                        objImage.FeedData(objStream);
                    }
                    P.ShapeTree objTree = objMaster.SlideMaster.CommonSlideData.ShapeTree;
                    uint intId = objTree.Descendants<P.NonVisualDrawingProperties>().Select(d => d.Id.Value).DefaultIfEmpty(0U).Max() + 1;
                    // Positions and sizes are given in points; Open XML counts 12700 EMUs to the point.
                    objTree.AppendChild(new P.Picture(string.Format(
                        "<p:pic xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
                        "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><p:nvPicPr><p:cNvPr id=\"{0}\" name=\"Picture {0}\"/>" +
                        "<p:cNvPicPr/><p:nvPr/></p:nvPicPr><p:blipFill><a:blip r:embed=\"{1}\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill><p:spPr><a:xfrm>" +
                        "<a:off x=\"{2}\" y=\"{3}\"/><a:ext cx=\"{4}\" cy=\"{5}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr></p:pic>",
                        intId, objMaster.GetIdOfPart(objImage), (long)(objShape.m_arrBounds[0] * 12700), (long)(objShape.m_arrBounds[1] * 12700),
                        (long)(objShape.m_arrBounds[2] * 12700), (long)(objShape.m_arrBounds[3] * 12700))));
                }
            }
            m_listMasterPictures.Clear();
        }

        /// <summary>
        /// Close does nothing in this stub; in PowerPoint it closes the presentation.
        /// </summary>
        public void Close()
        {
        }
    }

    public class _Slide
    {
        internal _Slide(Master p_objMaster)
        {
            Master = p_objMaster;
        }

        public Master Master { get; private set; }
    }

    public class Master
    {
        internal Master(Presentation p_objPresentation, string p_strMasterId)
        {
            Shapes = new Shapes(p_objPresentation, p_strMasterId);
        }

        public Shapes Shapes { get; private set; }
    }

    public class Shapes
    {
        private readonly Presentation m_objPresentation;
        private readonly string m_strMasterId;

        internal Shapes(Presentation p_objPresentation, string p_strMasterId)
        {
            m_objPresentation = p_objPresentation;
            m_strMasterId = p_strMasterId;
        }

        /// <summary>
        /// Adds a picture to the slide master; it is written into the file at the next save.
        /// </summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored here, and the picture reaches the file
            // only at Save, while PowerPoint adds it to the master at once.
            Shape objShape = new Shape(m_strMasterId, OfficeFile.Picture(FileName), new float[] { Left, Top, Width, Height });
            m_objPresentation.m_listMasterPictures.Add(objShape);
            return objShape;
        }
    }

    public class Shape
    {
        internal readonly string m_strMasterId;
        internal readonly string m_strPicture;
        internal readonly float[] m_arrBounds;

        internal Shape(string p_strMasterId, string p_strPicture, float[] p_arrBounds)
        {
            m_strMasterId = p_strMasterId;
            m_strPicture = p_strPicture;
            m_arrBounds = p_arrBounds;
        }
    }
}
