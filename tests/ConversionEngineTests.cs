/*
 * Runs ConversionEngine end to end. A shared fixture converts one .doc, one .xls and one .ppt into
 * a fresh destination exactly once, and the format tests open the results with the Open XML SDK to
 * check the text and an embedded picture for each format. Other tests build their own small
 * batches to cover the .xlsm case, name clashes, skipped inputs and the stop flag. One test
 * removes a current-user registry entry around checkVersion and puts it back afterwards. Every
 * test takes new folders from TestFiles.NewFolder, so outputs never mix between tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Win32;
using OpenMcdf;
using TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice;
using Xunit;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace TORTEZA.Tests
{
    /// <summary>
    /// One batch of a .doc, an .xls and a .ppt through ConvetFile, shared by the format tests.
    /// </summary>
    public class ConvertedBatch
    {
        /// <summary>
        /// The destination is filled by this batch alone, so the first test can expect exactly
        /// three outputs under it.
        /// </summary>
        internal readonly string m_strSource = TestFiles.NewFolder();
        internal readonly string m_strDestination = TestFiles.NewFolder();
        internal readonly bool m_blResult;
        internal readonly ArrayList m_arrayListUpgraded;
        /// <summary>
        /// Keeps only the percentage argument of each progress event, in the order the events were
        /// raised.
        /// </summary>
        internal readonly List<int> m_listProgress = new List<int>();
        internal readonly string[] m_arrFiles;
        /// <summary>
        /// Bytes of each source, read before the conversion and compared afterwards to show the
        /// originals were left unchanged.
        /// </summary>
        internal readonly byte[][] m_arrOriginals;

        /// <summary>
        /// xUnit builds this once for ConversionEngineTests through IClassFixture, so the
        /// conversion runs a single time and every test reads the same results; tests must
        /// therefore only read these fields.
        /// </summary>
        public ConvertedBatch()
        {
            m_arrFiles = new[] { TestFiles.Legacy(m_strSource, "letter.doc"), TestFiles.Legacy(m_strSource, "sheet.xls"), TestFiles.Legacy(m_strSource, "slides.ppt") };
            // The snapshot must come before ConvetFile runs, or it would capture whatever the
            // conversion left behind.
            m_arrOriginals = m_arrFiles.Select(File.ReadAllBytes).ToArray();
            ConversionEngine objEngine = new ConversionEngine();
            // Subscribed before the call, so every event of the batch is recorded.
            objEngine.UpdateProgressBarEvent += (p, f) => m_listProgress.Add(p);
            ArrayList arrayListFailed;
            // The failed list is dropped here; only the result and the upgraded list are kept for
            // the assertions.
            m_blResult = objEngine.ConvetFile(new ArrayList(m_arrFiles), m_strDestination, false, out m_arrayListUpgraded, out arrayListFailed);
        }
    }

    public class ConversionEngineTests : IClassFixture<ConvertedBatch>
    {
        private readonly ConvertedBatch m_objBatch;

        public ConversionEngineTests(ConvertedBatch p_objBatch)
        {
            m_objBatch = p_objBatch;
        }

        [Fact]
        public void ConvetFile_UpgradesTheBatchReportingProgressPerFile()
        {
            Assert.True(m_objBatch.m_blResult);
            Assert.Equal(m_objBatch.m_arrFiles, m_objBatch.m_arrayListUpgraded.Cast<string>());
            // Three files give one event each, and the values match the running count times 100
            // divided by 3, truncated: 1*100/3 = 33, 2*100/3 = 66, 3*100/3 = 100.
            Assert.Equal(new[] { 33, 66, 100 }, m_objBatch.m_listProgress);
            // The source's folder tree, without its root, is recreated under the destination.
            string strFolder = Path.Combine(m_objBatch.m_strDestination, m_objBatch.m_strSource.TrimStart('/'));
            // The listing is sorted so the comparison does not depend on the file system's
            // enumeration order; the expected names are already in that order.
            Assert.Equal(new[] { "letter.docx", "sheet.xlsx", "slides.pptx" }.Select(n => Path.Combine(strFolder, n)), Directory.GetFiles(m_objBatch.m_strDestination, "*", SearchOption.AllDirectories).OrderBy(n => n));
            // The property copy reopens each original and writes none of them back.
            Assert.Equal(m_objBatch.m_arrOriginals, m_objBatch.m_arrFiles.Select(File.ReadAllBytes));
        }

        [Fact]
        public void ConvetFile_DocBecomesDocxWithTheTextAndTheWatermarkInItsHeader()
        {
            // The file is looked up by name from the destination root, because it lies in the
            // recreated source folders below that root.
            using (WordprocessingDocument objDocument = WordprocessingDocument.Open(TestFiles.Single(m_objBatch.m_strDestination, "letter.docx"), false))
            {
                Assert.Contains("This letter was written for the test.", objDocument.MainDocumentPart.Document.Body.InnerText);
                // The watermark is checked by structure: some header must hold both an image part
                // and a Drawing element.
                Assert.Contains(objDocument.MainDocumentPart.HeaderParts, h => h.ImageParts.Any() && h.Header.Descendants<Word.Drawing>().Any());
            }
        }

        [Fact]
        public void ConvetFile_XlsBecomesXlsxWithTheCellsAndTheWatermarkBehindEachSheet()
        {
            using (SpreadsheetDocument objWorkbook = SpreadsheetDocument.Open(TestFiles.Single(m_objBatch.m_strDestination, "sheet.xlsx"), false))
            {
                WorkbookPart objPart = objWorkbook.WorkbookPart;
                Assert.Contains("Apples", objPart.SharedStringTablePart.SharedStringTable.InnerText);
                // Every worksheet, not just the first, must have a sheet background Picture
                // element and exactly one image part.
                Assert.All(objPart.WorksheetParts, w => Assert.NotNull(w.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Picture>()));
                Assert.All(objPart.WorksheetParts, w => Assert.Single(w.ImageParts));
            }
        }

        [Fact]
        public void ConvetFile_PptBecomesPptxWithTheTextAndTheWatermarkOnTheMaster()
        {
            using (PresentationDocument objPresentation = PresentationDocument.Open(TestFiles.Single(m_objBatch.m_strDestination, "slides.pptx"), false))
            {
                PresentationPart objPart = objPresentation.PresentationPart;
                Assert.Contains("Upgrade slides from the test", string.Concat(objPart.SlideParts.Select(s => s.Slide.InnerText)));
                // The picture is sought on the slide masters, not on individual slides.
                Assert.Contains(objPart.SlideMasterParts, m => m.ImageParts.Any() && m.SlideMaster.Descendants<DocumentFormat.OpenXml.Presentation.Picture>().Any());
            }
        }

        [Fact]
        public void ConvetFile_XlsWithAVbaProjectBecomesXlsm()
        {
            // The Books folder has a capital letter, which the case check further down relies on.
            string strSource = Directory.CreateDirectory(Path.Combine(TestFiles.NewFolder(), "Books")).FullName;
            string strDestination = TestFiles.NewFolder();
            string strBook = TestFiles.Legacy(strSource, "macros.xls");
            // Adding the _VBA_PROJECT_CUR storage to the workbook's compound file is what marks it
            // as carrying macros; the using block closes the file before the engine reads it.
            using (RootStorage objRoot = RootStorage.Open(strBook, FileMode.Open))
            {
                objRoot.CreateStorage("_VBA_PROJECT_CUR");
            }
            ArrayList arrayListUpgraded, arrayListFailed;
            new ConversionEngine().ConvetFile(new ArrayList { strBook }, strDestination, false, out arrayListUpgraded, out arrayListFailed);
            Assert.Equal(new[] { strBook }, arrayListUpgraded.Cast<string>());
            string strWorkbook = Path.Combine(strDestination, strSource.TrimStart('/'), "macros.xlsm");
            // Exactly one output exists, so the workbook was written only as .xlsm and not also as
            // .xlsx.
            Assert.Equal(new[] { strWorkbook }, Directory.GetFiles(strDestination, "*", SearchOption.AllDirectories));
            // Books has a capital letter, so the lowercased path names a different folder on a
            // case-sensitive file system; its absence shows the source folder was recreated with
            // its case kept.
            Assert.False(Directory.Exists(Path.GetDirectoryName(strWorkbook).ToLower()));
            using (SpreadsheetDocument objWorkbook = SpreadsheetDocument.Open(strWorkbook, false))
            {
                // The package's declared type must be the macro-enabled workbook, not just its
                // extension.
                Assert.Equal(DocumentFormat.OpenXml.SpreadsheetDocumentType.MacroEnabledWorkbook, objWorkbook.DocumentType);
            }
        }

        [Fact]
        public void ConvetFile_NamesASecondUpgradeIntoTheSameFolderWithACounter()
        {
            string strSource = TestFiles.NewFolder();
            string strDestination = TestFiles.NewFolder();
            ArrayList arrayListFiles = new ArrayList { TestFiles.Legacy(strSource, "letter.doc") };
            ArrayList arrayListUpgraded, arrayListFailed;
            // Two engines convert the same file into the same destination; the second finds
            // letter.docx taken and writes letter(1).docx beside it instead of overwriting it.
            new ConversionEngine().ConvetFile(arrayListFiles, strDestination, false, out arrayListUpgraded, out arrayListFailed);
            new ConversionEngine().ConvetFile(arrayListFiles, strDestination, false, out arrayListUpgraded, out arrayListFailed);
            Assert.Equal(new[] { "letter(1).docx", "letter.docx" }, Directory.GetFiles(strDestination, "*.docx", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ConvetFile_SkipsOtherExtensionsAndMissingFiles()
        {
            string strSource = TestFiles.NewFolder();
            string strDestination = TestFiles.NewFolder();
            // A real text file under a .txt name, next to a .doc path that is never created.
            File.Copy(TestFiles.Data("letter.txt"), Path.Combine(strSource, "letter.txt"));
            ArrayList arrayListUpgraded, arrayListFailed;
            bool blResult = new ConversionEngine().ConvetFile(new ArrayList { Path.Combine(strSource, "letter.txt"), Path.Combine(strSource, "missing.doc") }, strDestination, false, out arrayListUpgraded, out arrayListFailed);
            // Neither input counts as a failure: skipped files leave the result true and both
            // lists empty.
            Assert.True(blResult);
            Assert.Empty(arrayListUpgraded);
            Assert.Empty(arrayListFailed);
            Assert.Empty(Directory.GetFiles(strDestination, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void ConvetFile_StopFlagSetFromTheProgressEventEndsTheBatchAfterTheCurrentFile()
        {
            string strSource = TestFiles.NewFolder();
            ConversionEngine objEngine = new ConversionEngine();
            // The handler raises the public stop flag during the first file's progress event; the
            // first file still finishes and is listed, while the second is neither upgraded nor
            // failed.
            objEngine.UpdateProgressBarEvent += (p, f) => objEngine.m_blStopFlag = true;
            ArrayList arrayListUpgraded, arrayListFailed;
            objEngine.ConvetFile(new ArrayList { TestFiles.Legacy(strSource, "first.doc"), TestFiles.Legacy(strSource, "second.doc") }, TestFiles.NewFolder(), false, out arrayListUpgraded, out arrayListFailed);
            Assert.Equal(new[] { Path.Combine(strSource, "first.doc") }, arrayListUpgraded.Cast<string>());
            Assert.Empty(arrayListFailed);
        }

        [Fact]
        public void CheckVersion_FindsOfficeThroughWordsAppPathsEntryOnly()
        {
            const string APP_PATHS = "Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Winword.exe";
            // The default value is saved first; OpenSubKey returns null when the key is absent, so
            // the entry must already exist for this test to run.
            string strWord = (string)Registry.CurrentUser.OpenSubKey(APP_PATHS).GetValue("");
            Assert.True(new ConversionEngine().checkVersion());
            Registry.CurrentUser.DeleteSubKeyTree(APP_PATHS);
            try
            {
                Assert.False(new ConversionEngine().checkVersion());
            }
            finally
            {
                // Restored in finally, so a failing assert still leaves the entry in place for
                // other tests; only the default value is written back.
                Registry.CurrentUser.CreateSubKey(APP_PATHS).SetValue("", strWord);
            }
        }
    }
}
