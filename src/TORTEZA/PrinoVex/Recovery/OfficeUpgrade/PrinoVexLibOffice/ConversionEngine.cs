/*
 * Upgrades old Word, PowerPoint and Excel files (.doc, .ppt, .xls) to their Open XML formats by
 * driving the installed Office applications through COM interop, and reports progress after each
 * file. ConvetFile starts one instance of each application, then for each listed file calls the
 * matching Convert method, which opens the file, saves it under a free name in the destination
 * tree and leaves the open document in a field. The watermark and set…FileAttributes methods then
 * work on that same field, so they must run after the conversion and before the document is
 * closed. The attribute methods reopen the original to copy its built-in properties, and
 * setFileAttributes copies timestamps last. checkVersion separately inspects the registry and
 * Word's executable to decide whether a usable Office release is installed; since every call
 * reuses the same fields, one instance should not run two batches at once.
 */
using System;
using System.IO;
using log4net;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using log4net.Config;

using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using Power = Microsoft.Office.Interop.PowerPoint;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Office.Interop.Word;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice
{
    /// <summary>
    /// Holds one live Office application per format while ConvetFile runs; the document,
    /// presentation and workbook fields are set only while a single file is being processed, and
    /// the per-file cleanup in ConvetFile clears them to null before the next file starts.
    /// </summary>
    public class ConversionEngine
    {

        #region Global Variables

        /// <summary>
        /// Obtained in the constructor; every method logs its caught exceptions here instead of
        /// rethrowing, so the log is the only record of most failures.
        /// </summary>
        private ILog m_CLogFile;
        /// <summary>
        /// Supplies the registry paths, Word executable name, built-in property names and watermark
        /// image name used throughout this class.
        /// </summary>
        private Messages m_objMessage;

        /// <summary>
        /// Created at the start of ConvetFile and quit in its outer finally, so it is null outside
        /// a batch.
        /// </summary>
        private Word.Application m_WordSourceApplication;
        /// <summary>
        /// After ConvertDocToDocx calls SaveAs, this Document object refers to the new .docx rather
        /// than the .doc; the watermark step saves into it, and setDocxFileAttributes relies on
        /// this when it moves it into m_WordDestDocument and reopens the original here.
        /// </summary>
        private Word.Document m_WordSourceDocument;
        /// <summary>
        /// Receives the converted document from m_WordSourceDocument only while properties are
        /// being copied; it stays null otherwise, and setDocxFileAttributes uses that null to
        /// decide whether to do the swap.
        /// </summary>
        private Word.Document m_WordDestDocument;

        private Power.Application m_pptApplication;
        /// <summary>
        /// Same role as m_WordSourceDocument: after ConvertPptToPptx it is the saved .pptx, and
        /// during the property copy it holds the reopened original .ppt.
        /// </summary>
        private Power.Presentation m_pptSourcePresentation;
        /// <summary>
        /// Null until setpptxFileAttributes moves the converted presentation into it.
        /// </summary>
        private Power.Presentation m_pptDestPresentation;

        private Excel.Application m_xlsApplication;
        /// <summary>
        /// After ConvertXlsToXlsx this is the saved .xlsx or .xlsm; during setxlsxFileAttributes it
        /// becomes the reopened original .xls.
        /// </summary>
        private Excel.Workbook m_SourceWorkbook;
        /// <summary>
        /// Null until setxlsxFileAttributes moves the converted workbook into it.
        /// </summary>
        private Excel.Workbook m_DestWorkbook;

        /// <summary>
        /// Passed for each optional COM parameter so that Office keeps its own default for it.
        /// </summary>
        private object m_objMissing = System.Reflection.Missing.Value;

        /// <summary>
        /// Number of files handled in the current ConvetFile call; it is reset to zero at the start
        /// and incremented in the per-file finally, so skipped and failed files also advance it.
        /// </summary>
        private int m_intProgressBarValue;
        /// <summary>
        /// Numbering suffix used by fileExist; it is reset to zero before each file and again once
        /// fileExist has found a free name.
        /// </summary>
        private int m_intFileCounter;

        private string m_strWatermarkImagePath;
        /// <summary>
        /// Read before each file in ConvetFile; setting it to true ends the loop before the next
        /// file starts. ConvetFile does not clear it, so once set it also stops any later call on
        /// this instance.
        /// </summary>
        public bool m_blStopFlag;
        private bool m_boolIsPasswordProtecteddoc = false;
        private String m_strDocFilePassword = string.Empty;

        /// <summary>
        /// Kept as an object so it can be passed by ref to Word's SaveAs, where it supplies true
        /// for three of the flags.
        /// </summary>
        object f_objSavechanges = true;


        #endregion

        #region Delegates

        public delegate void ConvertFileDelegate(string p_strFileName);
        public event ConvertFileDelegate ConvertFileEvent;

        public delegate void FailedToConvertDelegate(string p_strFileName);
        public event FailedToConvertDelegate FailedToConvertEvent;

        /// <summary>
        /// Raised after each file with the percentage done, 0 to 100, and the bare file name
        /// without its folder.
        /// </summary>
        public delegate void UpdateProgressBarDelegate(int p_intProgressUpdateValue, string p_strFileName);
        public event UpdateProgressBarDelegate UpdateProgressBarEvent;

        public delegate void PasswordIncorrectDelegate();
        public event PasswordIncorrectDelegate PasswordIncorrextEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// Sets up logging and the message table; no Office application is started here, that
        /// happens only inside ConvetFile.
        /// </summary>
        public ConversionEngine()
        {

            m_objMissing = System.Reflection.Missing.Value;

            m_strDocFilePassword = string.Empty;

            // The logger is looked up by the name of a single space, so its output follows
            // whatever the log4net configuration gives that name or the root logger.
            m_CLogFile = LogManager.GetLogger(" ");
            m_objMessage = new Messages();
            // Configure with no argument reads the log4net settings from the application's
            // configuration file; an unconfigured log4net writes nothing, so this must run before
            // anything is logged.
            XmlConfigurator.Configure();

        }

        #endregion

        // ***************************** checkVersion *********************************
        //////////To check whether MS Office 11 OR MS Office 12 or MS office 14 is installed on the current machine
        public bool checkVersion()
        {

            // Detection runs in two stages: first the App Paths entry for Word's executable and
            // the file version of that executable; only when that entry is missing from both hives
            // does the install-key fallback further down run.
            RegistryKey objRegestryKey = Registry.CurrentUser;
            RegistryKey RegistryAltKey = Registry.LocalMachine;
            // Base key under HKLM that the fallback joins with the Office 2007 or 2010 key names
            // from Messages.
            string strPath = m_objMessage.m_ALT_REG_PATH;
            string sWord = string.Empty;
            string sPath = string.Empty;
            sWord = m_objMessage.m_strWordExeFileName;
            // intError becomes 1 only when an App Paths entry with a default value was found;
            // intMajor stays 0 whenever the version cannot be read.
            int intError = 0, intMajor = 0;

            try
            {
                m_CLogFile.Debug("\n*****************************Check registry for Microsoft Office.************************\n");
                // The App Paths default value holds the full path of the executable; HKCU is read
                // first, so a per-user registration is used ahead of the machine-wide one.
                objRegestryKey = objRegestryKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + sWord, false);
                if (objRegestryKey != null)
                {
                    // GetValue("") reads the key's default value; when the key has none, ToString
                    // throws, the outer catch logs it and intError stays 0, so the fallback check
                    // runs.
                    sPath = objRegestryKey.GetValue("").ToString();
                    intError = 1;
                }
                else
                {
                    // Reached only when HKCU has no App Paths entry for Word.
                    objRegestryKey = Registry.LocalMachine;
                    try
                    {
                        objRegestryKey = objRegestryKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + sWord, false);
                        if (objRegestryKey != null)
                        {
                            sPath = objRegestryKey.GetValue("").ToString();
                            intError = 1;
                        }
                    }
                    catch (System.Exception ex)
                    {

                        m_CLogFile.Error(ex.Message ?? "");

                    }

                }
            }
            catch (System.Exception ex)
            {

                m_CLogFile.Error(ex.Message ?? "");

            }

            // Once an App Paths entry is found, the answer comes from the executable's version
            // alone and the registry fallback below is not consulted.
            if (intError == 1)
            {
                // If the registered path no longer exists on disk, intMajor stays 0 and the
                // version test below returns false.
                if (System.IO.File.Exists(sPath))
                {
                    try
                    {

                        FileVersionInfo oFileVersionInfo = FileVersionInfo.GetVersionInfo(sPath);
                        intMajor = oFileVersionInfo.FileMajorPart;
                    }
                    catch (System.Exception ex)
                    {


                        m_CLogFile.Error(ex.Message ?? "");

                    }
                }

                //You need to have MS Office 2007 or MS Office 2010 to run the program ...
                if (intMajor < 12)
                {
                    m_CLogFile.Debug("\nMicrosoft office 2007 or Microsoft office 2010 required.\n");
                    if (intMajor != 0)
                    {
                        m_CLogFile.Debug("\nCurrrent Microsoft Office on machine.\n ");
                        m_CLogFile.Debug(sPath);
                        m_CLogFile.Debug("\nMicrosoft Office Version \n");
                        m_CLogFile.Debug(intMajor);

                    }
                    return (false);
                }
                else
                {
                    if (intMajor == 14)
                    {
                        m_CLogFile.Debug("\nMicrosoft office  2010 is present on machine.\n");
                        m_CLogFile.Debug(sPath);
                        m_CLogFile.Debug("\nMicrosoft Office Version\n");
                        m_CLogFile.Debug(intMajor);

                    }
                    else if (intMajor == 12)
                    {
                        m_CLogFile.Debug("\nMicrosoft office  2007 is present on machine.\n");
                        m_CLogFile.Debug(sPath);
                        m_CLogFile.Debug("\nMicrosoft Office Version\n");
                        m_CLogFile.Debug(intMajor);
                    }
                    return (true); //Do Nothing, Succesfully loaded                   
                }
            }

            // Fallback: look for the Office 2007 key and then the Office 2010 key under strPath in
            // HKLM; the key names come from Messages.
            string strMSInstallationPath = m_objMessage.m_Office2007;
            bool blMsInstalled = false;

            try
            {

                // The key is opened read-only and no values are read; its existence alone counts
                // as an install.
                RegistryAltKey = RegistryAltKey.OpenSubKey(strPath + "\\" + strMSInstallationPath, false);
                if (RegistryAltKey != null)
                {
                    blMsInstalled = true;
                }
                else
                {
                    RegistryAltKey = Registry.LocalMachine;/////for office 2010
                    strMSInstallationPath = m_objMessage.m_office2010;
                    RegistryAltKey = RegistryAltKey.OpenSubKey(strPath + "\\" + strMSInstallationPath, false);
                    if (RegistryAltKey != null)
                    {
                        blMsInstalled = true;
                    }
                    else
                    {
                        blMsInstalled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception here leaves blMsInstalled false, so the 64-bit check below still
                // gets its chance.
                m_CLogFile.Debug("\nAlternative Registry entry.\n");


            }

            // A 32-bit process on 64-bit Windows sees a redirected registry view through
            // RegistryKey, so on x64 or IA64 the native call in checMsOffice repeats the search in
            // the 64-bit view.
            if (!blMsInstalled)////check if same version installed if not report with different folder structure
            {
                string osArchitecture = checkOSPlatform();
                // checkOSPlatform returns Platform names through ToString, such as IA64 for
                // Itanium; it returns null when it failed, and Equals with null is false, so the
                // 64-bit check is then skipped and false is returned.
                if (m_objMessage.x64.Equals(osArchitecture) || "IA64".Equals(osArchitecture))
                {
                    // A result of 0 means one of the Office 12.0 or 14.0 Word keys opened in the
                    // 64-bit view.
                    int intResult = checMsOffice();
                    if (intResult == 0)
                    {
                        blMsInstalled = true;
                    }
                    else
                    {
                        blMsInstalled = false;
                    }
                }
                if (!blMsInstalled)
                {
                    m_CLogFile.Debug("\nMicrosoft office is not present on machine.\n");
                    return false;
                }
                return true;//do nothing
            }
            else
            {
                return true;//do nothing
            }


        }
        

        /// <summary>
        /// GetNativeSystemInfo reports the real processor architecture even for a 32-bit process
        /// running under WOW64, where GetSystemInfo reports the emulated one.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);


        /// <summary>
        /// Used by checkOSPlatform only on Windows versions older than 5.1, which lack
        /// GetNativeSystemInfo.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        //*****************************checMsOffice**********************************
        /// <summary>
        ///To get office 12 or office 14 registry path
        /// </summary>

        private int checMsOffice()
        {
            // result stays -1 unless a key opens; hOffice receives the raw key handle from the
            // native call.
            int result = -1, hOffice;
            try
            {
                String subkey = "SOFTWARE\\Microsoft\\Office\\12.0\\Word";//office 2007
                // The RegHive value is the predefined HKEY_LOCAL_MACHINE handle widened to pointer
                // size; QueryValue combined with WOW64_64Key asks for read access in the 64-bit
                // view. A non-zero return is a Win32 error code, for example 2 when the key does
                // not exist.
                uint error = RegOpenKeyEx((UIntPtr)(uint)RegHive.HKEY_LOCAL_MACHINE, subkey, 0, (int)(RegSAM.QueryValue | RegSAM.WOW64_64Key), out hOffice);
                if (error != 0)
                {
                    subkey = "SOFTWARE\\Microsoft\\Office\\14.0\\Word";//office2010

                    error = RegOpenKeyEx((UIntPtr)(uint)RegHive.HKEY_LOCAL_MACHINE, subkey, 0, (int)(RegSAM.QueryValue | RegSAM.WOW64_64Key), out hOffice);
                    if (error == 0)
                    {
                        // The handle is closed at once because only the key's existence matters.
                        RegCloseKey(hOffice);
                        result = 0;
                        return result;
                    }
                }
                else
                {
                    // Office 12.0 found on the first try, so the 14.0 key is never checked.
                    RegCloseKey(hOffice);
                    result = 0;
                    return result;
                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);

            }

            return result;
        }

        /// <summary>
        /// check OS platform
        /// </summary>
        private string checkOSPlatform()
        {
            // Stays null if the native call throws, which checkVersion treats as not 64-bit.
            string finalValue = null;
            try
            {
                SYSTEM_INFO osInfo = new SYSTEM_INFO();

                // Windows XP is version 5.1, the first release with GetNativeSystemInfo, so 6.x
                // and 5.1 or later use the native call and 5.0 or older fall back to
                // GetSystemInfo.
                if (Environment.OSVersion.Version.Major > 5 || (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1))
                {
                    GetNativeSystemInfo(ref osInfo);
                }
                else
                {
                    GetSystemInfo(ref osInfo);
                }
                try
                {
                    // Worked mapping: an x64 processor reports 9 and gives X64, 6 gives IA64, 0
                    // gives X86, and any other value, including 0xFFFF, gives Unknown.
                    switch (osInfo.wProcessorArchitecture)
                    {
                        case PROCESSOR_ARCHITECTURE_IA64:

                            finalValue = Platform.IA64.ToString();
                            break;
                        case PROCESSOR_ARCHITECTURE_AMD64:
                            finalValue = Platform.X64.ToString();
                            break;
                        case PROCESSOR_ARCHITECTURE_INTEL:
                            finalValue = Platform.X86.ToString();
                            break;
                        default:
                            finalValue = Platform.Unknown.ToString();
                            break;
                    }
                }
                catch (System.Exception e)
                {
                    m_CLogFile.Error(e.Message);
                    m_CLogFile.Error(e.StackTrace);

                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);

            }
            return finalValue;
        }

        //*****************************addWatermarkToDocx**********************************
        /// <summary>
        /// Add Watermark to Docx file
        /// </summary>
        private bool addWatermarkToDocx(string p_strFileName)
        {
            // Works on m_WordSourceDocument, which ConvertDocToDocx has just saved as the .docx,
            // through the Word application's active window and selection, so that document must
            // still be open and active.
            object objMissing = System.Reflection.Missing.Value;
            object objTrue = true;
            object objFalse = false;
            string strImageFileNamePath = string.Empty;
            bool blIsWaterMarkAdded = false;
            Microsoft.Office.Interop.Word.Shape shapeWaterMark = null;
            try
            {
                try
                {
                    // Moving the view into the current page header puts the Selection in the
                    // header, which is where AddPicture below places the image; a failure here is
                    // only logged.
                    m_WordSourceApplication.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageHeader;
                }
                catch (System.Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);

                }

                // The image is looked up beside the running executable; for an executable in
                // C:\App the path becomes C:\App\ followed by the configured image name.
                strImageFileNamePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                strImageFileNamePath = strImageFileNamePath + "\\" + m_objMessage.M_WATERMARK_IMAGE_PATH;
                try
                {
                    // LinkToFile false and SaveWithDocument true embed the picture in the
                    // document, so the saved .docx no longer needs the image file.
                    shapeWaterMark = m_WordSourceApplication.Selection.HeaderFooter.Shapes.AddPicture(strImageFileNamePath, ref objFalse, ref objTrue, ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing);

                }
                catch (System.Exception ex)
                {

                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);

                }

                // If AddPicture failed, shapeWaterMark is still null, Select throws, and the outer
                // catch returns false, so a missing image file counts as a failed watermark.
                shapeWaterMark.Select(ref objMissing);
                // wdShapeCenter is a special position value that Word reads as centred
                // horizontally, not as an offset in points.
                shapeWaterMark.Left = (float)WdShapePosition.wdShapeCenter;

                m_WordSourceDocument.set_Compatibility(WdCompatibility.wdGrowAutofit, true);

                // Saving here writes the watermark into the converted file before
                // setDocxFileAttributes swaps the document into m_WordDestDocument.
                m_WordSourceDocument.Save();

                // Returns to the main body so that later code working on the document does not act
                // inside the header.
                m_WordSourceApplication.ActiveWindow.ActivePane.View.SeekView = WdSeekView.wdSeekMainDocument;
                blIsWaterMarkAdded = true;
            }
            catch (System.Exception e)
            {
                blIsWaterMarkAdded = false;
                m_CLogFile.Error("ERROR IN \"addWatermarkToDocx\"");
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);


            }
            return blIsWaterMarkAdded;
        }

        //*****************************addWatermarkToXlsx**********************************
        /// <summary>
        /// Add Watermark to Xlsx file
        /// </summary>
        private bool addWatermarkToXlsx(string p_strFileName)
        {
            String strImageFileNamePath = string.Empty;
            bool blIsWaterMarkAdded = false;


            try
            {

                strImageFileNamePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                strImageFileNamePath = strImageFileNamePath + "\\" + m_objMessage.M_WATERMARK_IMAGE_PATH;
                // m_SourceWorkbook is the .xlsx or .xlsm just written by ConvertXlsToXlsx; each
                // sheet in it gets the image as its background picture.
                foreach (Excel._Worksheet xlWorkSheet in m_SourceWorkbook.Sheets)
                {
                    xlWorkSheet.SetBackgroundPicture(strImageFileNamePath);

                }


                // One save after all sheets; if any sheet throws, the save is skipped and false is
                // returned, even though earlier sheets already carry the picture in the open
                // workbook.
                m_SourceWorkbook.Save();
                blIsWaterMarkAdded = true;
            }
            catch (System.Exception e)
            {
                blIsWaterMarkAdded = false;
                m_CLogFile.Error("ERROR IN \"addWatermarkToXlsx\"");
                m_CLogFile.Error(e.Message);
            }
            return blIsWaterMarkAdded;
        }

        //*****************************addWatermarkToPpt**********************************
        /// <summary>
        /// Add Watermark to ppt file
        /// </summary>
        private bool addWatermarkToPpt(string p_strFileName)
        {
            String strImageFileNamePath = string.Empty;
            bool blIsWaterMarkAdded = false;


            try
            {

                strImageFileNamePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                strImageFileNamePath = strImageFileNamePath + "\\" + m_objMessage.M_WATERMARK_IMAGE_PATH;
                // The picture goes onto each slide's master, so it shows on every slide that uses
                // that master; a master shared by several slides receives one copy per slide, all
                // at the same position.
                foreach (Microsoft.Office.Interop.PowerPoint._Slide ppSlide in m_pptSourcePresentation.Slides)
                {
                    // LinkToFile false and SaveWithDocument true embed the image; the numbers are
                    // left 398, top 43, width 309 and height 200, all in points.
                    ppSlide.Master.Shapes.AddPicture(
                    strImageFileNamePath,
                    Microsoft.Office.Core.MsoTriState.msoFalse,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    398, 43F, 309F, 200.0F);
                }


                // m_pptSourcePresentation is the .pptx after ConvertPptToPptx, so this single save
                // writes the watermark into the converted file.
                m_pptSourcePresentation.Save();
                blIsWaterMarkAdded = true;
            }
            catch (System.Exception e)
            {
                blIsWaterMarkAdded = false;
                m_CLogFile.Error("ERROR IN \"addWatermarkToPpt\"");
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);
            }
            return blIsWaterMarkAdded;
        }

        //*****************************setpptxFileAttributes**********************************
        /// <summary>
        ///To set file attributes of source  ppt to destination  pptx
        /// </summary>

        private void setpptxFileAttributes(String p_strSourceFileName, String p_objSavepptxName)
        {
            try
            {

                {
                    // When called from ConvetFile the destination is null: the open presentation,
                    // which is now the .pptx, becomes the destination and the original .ppt is
                    // reopened as the source. If the destination is already set, the existing pair
                    // is used as is.
                    if (m_pptDestPresentation == null)
                    {
                        m_pptDestPresentation = m_pptSourcePresentation;

                        // ReadOnly true, Untitled false and WithWindow false open the original
                        // without a window and without letting it be changed.
                        m_pptSourcePresentation = m_pptApplication.Presentations.Open(p_strSourceFileName, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                    }
                    object SourceBuiltInDocumentProperties;
                    object DestBuiltInDocumentProperties;

                    Type SourcedocPropertyType;
                    Type DestdocPropertyType;

                    // The built-in property collections are held as plain objects; setProperty
                    // reads and writes them through late binding, so only these runtime types are
                    // needed.
                    SourceBuiltInDocumentProperties = m_pptSourcePresentation.BuiltInDocumentProperties;
                    DestBuiltInDocumentProperties = m_pptDestPresentation.BuiltInDocumentProperties;
                    SourcedocPropertyType = SourceBuiltInDocumentProperties.GetType();
                    DestdocPropertyType = DestBuiltInDocumentProperties.GetType();
                    try
                    {
                        // Each property sits in its own try so that one failure does not stop the
                        // rest; setProperty already catches its own errors, so these catches
                        // mostly see failed saves. The destination is saved after each property.
                        setProperty(m_objMessage.SUBJECT, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.AUTHORS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.TITLE, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.COMMENTS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);

                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.TAGS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.CATEGORIES, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.COMPANY, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_pptDestPresentation.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    // Final save of both presentations after all properties have been attempted.
                    m_pptDestPresentation.Save();
                    m_pptSourcePresentation.Save();

                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);
            }
            finally
            {
                // Both presentations are closed and released and the fields are cleared, so the
                // per-file cleanup in ConvetFile finds nothing left to close; on an error the
                // fields are cleared anyway so a stale reference is not closed a second time.
                try
                {
                    if (m_pptSourcePresentation != null)
                    {
                        m_pptSourcePresentation.Close();
                        Marshal.ReleaseComObject(m_pptSourcePresentation);
                    }
                    m_pptSourcePresentation = null;
                    if (m_pptDestPresentation != null)
                    {
                        m_pptDestPresentation.Close();
                        Marshal.ReleaseComObject(m_pptDestPresentation);
                    }
                    m_pptDestPresentation = null;

                }
                catch (System.Exception e)
                {
                    m_pptSourcePresentation = null;
                    m_pptDestPresentation = null;
                    m_CLogFile.Error(e.Message);
                    m_CLogFile.Error(e.StackTrace);
                }
            }
        }

        //*****************************setxlsxFileAttributes**********************************
        /// <summary>
        ///To set file attributes of source  Excel xls to destination excel xlsx
        /// </summary>

        private void setxlsxFileAttributes(String p_strSourceFileName, String p_objSavexlsxName)
        {
            object objMissing = System.Reflection.Missing.Value;
            object SourceBuiltInDocumentProperties;
            object DestBuiltInDocumentProperties;

            System.Type SourcedocPropertyType;
            System.Type DestdocPropertyType;
            try
            {
                {
                    // Same swap as for PowerPoint: the open workbook, now the .xlsx or .xlsm,
                    // becomes the destination and the original .xls is reopened as the source.
                    if (m_DestWorkbook == null)
                    {
                        m_DestWorkbook = m_SourceWorkbook;
                        m_SourceWorkbook = m_xlsApplication.Workbooks.Open(p_strSourceFileName, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);
                        // Set after opening so the reused Excel instance stays hidden while the
                        // original is open.
                        m_xlsApplication.Visible = false;
                    }

                    SourceBuiltInDocumentProperties = m_SourceWorkbook.BuiltinDocumentProperties;
                    DestBuiltInDocumentProperties = m_DestWorkbook.BuiltinDocumentProperties;
                    SourcedocPropertyType = SourceBuiltInDocumentProperties.GetType();
                    DestdocPropertyType = DestBuiltInDocumentProperties.GetType();
                    try
                    {
                        // Each property is copied in its own try, followed by a save of the
                        // destination, so a missing property does not stop the others.
                        setProperty(m_objMessage.SUBJECT, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.AUTHORS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.TITLE, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.COMMENTS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.TAGS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.CATEGORIES, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.COMPANY, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_DestWorkbook.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }
                    // Final save of the destination once all properties have been attempted.
                    m_DestWorkbook.Save();

                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error(e.Message);
                m_CLogFile.Error(e.StackTrace);
            }
            finally
            {
                try
                {
                    // The destination is closed and released first, before the source; both fields
                    // end up null whether or not closing succeeds.
                    if (m_DestWorkbook != null)
                    {
                        m_DestWorkbook.Close(objMissing, objMissing, objMissing);
                        Marshal.ReleaseComObject(m_DestWorkbook);
                    }
                    m_DestWorkbook = null;
                    if (m_SourceWorkbook != null)
                    {
                        // The source workbook is closed without saving, so the reopened original
                        // .xls is never changed by the property copy.
                        m_SourceWorkbook.Close(false, objMissing, objMissing);
                        Marshal.ReleaseComObject(m_SourceWorkbook);
                    }
                    m_SourceWorkbook = null;

                }
                catch (System.Exception e)
                {
                    m_DestWorkbook = null;
                    m_SourceWorkbook = null;
                    m_CLogFile.Error(e.Message);
                    m_CLogFile.Error(e.StackTrace);
                }

            }
        }

        //*****************************setDocxFileAttributes**********************************
        /// <summary>
        ///To set file attributes of source  doc file to destinat  i on.
        /// </summary>
        /// <param name="p_strSourceFileName"></param>
        /// <param name="p_objSavedocxName"></param>
        private void setDocxFileAttributes(String p_strSourceFileName, String p_objSavedocxName)
        {
            new Microsoft.Office.Interop.Word.DocumentClass();
            new Microsoft.Office.Interop.Word.DocumentClass();
            object objMissing = System.Reflection.Missing.Value;
            object objDocFileName = p_strSourceFileName;

            object SourceBuiltInDocumentProperties = null;
            object DestBuiltInDocumentProperties = null;

            System.Type SourcedocPropertyType;
            System.Type DestdocPropertyType;
            try
            {
                try
                {
                    // Same swap as for the other formats: the open .docx becomes the destination
                    // and the original .doc is reopened with Word's default options as the source.
                    if (m_WordDestDocument == null)
                    {
                        m_WordDestDocument = m_WordSourceDocument;
                        m_WordSourceDocument = m_WordSourceApplication.Documents.Open(
                        ref objDocFileName,
                         ref objMissing,
                         ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing,
                        ref objMissing);

                    }

                    try
                    {

                        // If this throws, both variables stay null, the GetType calls below throw
                        // in turn, and control goes to the outer catch, so no property is copied
                        // at all.
                        SourceBuiltInDocumentProperties = m_WordSourceDocument.BuiltInDocumentProperties;
                        DestBuiltInDocumentProperties = m_WordDestDocument.BuiltInDocumentProperties;
                    }
                    catch (System.Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                    }
                    SourcedocPropertyType = SourceBuiltInDocumentProperties.GetType();
                    DestdocPropertyType = DestBuiltInDocumentProperties.GetType();
                    try
                    {

                        // Each property is copied in its own try and the destination saved, so one
                        // failure does not stop the rest.
                        setProperty(m_objMessage.SUBJECT, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.AUTHORS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.TITLE, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {
                        setProperty(m_objMessage.COMMENTS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {

                        setProperty(m_objMessage.TAGS, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {


                        setProperty(m_objMessage.CATEGORIES, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }

                    try
                    {


                        setProperty(m_objMessage.COMPANY, SourcedocPropertyType, SourceBuiltInDocumentProperties, DestdocPropertyType, DestBuiltInDocumentProperties);
                        m_WordDestDocument.Save();
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);

                    }


                    // After the properties, the destination gets a quick style set named from the
                    // text of the source's StyleSheets object, then the source background and its
                    // fill colour are assigned to it.
                    m_WordDestDocument.Save();
                    m_WordDestDocument.SaveAsQuickStyleSet(m_WordSourceDocument.StyleSheets.ToString());
                    m_WordDestDocument.Background = m_WordSourceDocument.Background;
                    m_WordDestDocument.Background.Fill.BackColor.RGB = m_WordSourceDocument.Background.Fill.BackColor.RGB;

                }
                catch (System.Exception er)
                {
                    m_CLogFile.Error(er.Message);
                    m_CLogFile.Error(er.StackTrace);

                }
            }
            finally
            {
                try
                {
                    // The source is closed without saving; the destination is closed with
                    // SaveChanges true, so changes made after the last explicit Save, such as the
                    // background, are written at close time.
                    if (m_WordSourceDocument != null)
                    {
                        object doNotSaveChanges = false;
                        m_CLogFile.Error("Saving Source");
                        m_WordSourceDocument.Close(ref doNotSaveChanges, ref objMissing, ref objMissing);
                    }

                    m_WordSourceDocument = null;
                    if (m_WordDestDocument != null)
                    {

                        object SaveChanges = true;
                        m_CLogFile.Error("Saving destination");
                        m_WordDestDocument.Close(ref SaveChanges, ref objMissing, ref objMissing);

                    }

                    m_WordDestDocument = null;

                }
                catch (System.Exception e)
                {
                    // Clearing both fields on failure keeps ConvetFile's later cleanup from
                    // closing the same documents again.
                    m_WordSourceDocument = null;
                    m_WordDestDocument = null;
                    m_CLogFile.Error(e.Message);
                    m_CLogFile.Error(e.StackTrace);
                }
            }
        }

        //*****************************setProperty**********************************
        /// <summary>
        /// To set the document properties for upgraded files
        /// </summary>
        private void setProperty
            (String f_strIndex,
            Type f_objSourcedocPropertyType,
            Object f_objSourceBuiltInproperties,
            Type f_objDestdocPropertyType,
            Object f_objDestBuiltInproperties)
        {
            // All access is late-bound: Item with the property name returns a DocumentProperty
            // object, its Value is read and turned into text, and Item on the destination is set
            // with the name as index and that text as the new value. For example, a source entry
            // whose Value is Budget makes the destination entry the string Budget.
            try
            {
                System.Type typeInstance;
                System.Object objCapturedattribute;
                String strCapturedValue = null;
                objCapturedattribute = f_objSourcedocPropertyType.InvokeMember("Item", BindingFlags.GetProperty, null, f_objSourceBuiltInproperties, new Object[] { f_strIndex });
                typeInstance = objCapturedattribute.GetType();
                // Non-text values pass through ToString, so a date is stored as its text form.
                // When the source Value is unset, this call or ToString throws, the destination
                // entry is left unchanged and the error is only logged.
                strCapturedValue = typeInstance.InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, objCapturedattribute, new Object[] { }).ToString();
                f_objDestdocPropertyType.InvokeMember("Item", BindingFlags.SetProperty, null, f_objDestBuiltInproperties, new Object[] { f_strIndex, strCapturedValue });
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error("[setProperty]" + e.Message);
                m_CLogFile.Error(e.StackTrace);

            }
        }

        //*****************************setFileAttributes**********************************
        /// <summary>
        ///To set the file attributes like lsat acceess time, creation time
        /// </summary>

        private void setFileAttributes(String p_strSourceFileName, String p_objSavedocxName)
        {
            // Must run after the set…FileAttributes call for the same file, because those methods
            // save the converted file and any later save would overwrite the copied LastWriteTime.
            try
            {

                FileInfo objFileInfo = new FileInfo(p_strSourceFileName);
                FileInfo objFileInfo1 = new FileInfo(p_objSavedocxName);
                objFileInfo1.CreationTime = objFileInfo.CreationTime;
                objFileInfo1.LastAccessTime = objFileInfo.LastAccessTime;
                objFileInfo1.LastWriteTime = objFileInfo.LastWriteTime;
                // Attributes are copied last, after the three times, so a read-only original also
                // yields a read-only converted file.
                objFileInfo1.Attributes = objFileInfo.Attributes;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("Method Name:setFileAttributes");
                m_CLogFile.Error(@"\nMessage::" + ex.Message);
            }

        }
        //*****************************fileExist**********************************
        /// <summary>
        /// To check Destination File exist or not. if file exist add () to the filename   
        /// </summary>
        private String fileExist(string p_path, String p_strFileName)
        {
            // Recursive: while the name is taken, a numbered name is built and checked again.
            // Example: report.docx exists, the counter becomes 1 and report(1).docx is tried; if
            // that exists too, the counter becomes 2 and report(2).docx is tried.
            try
            {
                if (File.Exists(p_strFileName) == true)
                {
                    m_intFileCounter = m_intFileCounter + 1;
                    System.IO.FileInfo file = new FileInfo(p_strFileName);
                    String strExtension = file.Extension;
                    String strName = file.Name;
                    // Drops the last five characters, which matches the five-character extensions
                    // .docx, .pptx, .xlsx and .xlsm; the real extension is added back from
                    // FileInfo below.
                    int index = strName.Length - 5;
                    strName = strName.Substring(0, index);
                    // Everything from the first '(' onward is removed, so an earlier (1) is
                    // replaced rather than stacked; a name such as plan (draft).docx also loses
                    // (draft) and becomes plan (1).docx.
                    int intFirstIndex = strName.IndexOf('(');
                    if (intFirstIndex != -1)

                        strName = strName.Substring(0, intFirstIndex);
                    strName = strName + "(" + m_intFileCounter + ")" + strExtension;
                    strName = Path.GetDirectoryName
                        (p_strFileName) + "\\" + strName;
                    // The innermost call returns the free name early; each outer level then
                    // reaches the reset below and returns that same name.
                    strName = fileExist(p_path, strName);
                    p_strFileName = strName;
                }
                else
                {
                    return p_strFileName;
                }
            }
            catch (Exception e)
            {
                m_CLogFile.Error("[fileExist ]" + e.Message);

            }
            // Also reached after an exception, in which case the name passed in is returned
            // unchanged.
            m_intFileCounter = 0;
            return p_strFileName;
        }

        //*****************************ConvertDocToDocx**********************************
        /// <summary>
        /// To Convert .doc file  to .docx file
        /// </summary>
        ///
        private bool ConvertDocToDocx(String p_strSourceFileName, String p_strDestinationPath, out String p_strExportedFileName)
        {
            // Opens the .doc, leaves compatibility mode, saves it as .docx in the destination
            // folder, and keeps the document open in m_WordSourceDocument for the watermark and
            // property steps; true means SaveAs completed.
            object objFileName = p_strSourceFileName;
            System.IO.FileInfo file = new FileInfo(p_strSourceFileName);
            String strDocument = file.Name;
            // Removes the four characters of .doc, so q1.doc becomes q1.
            int index = strDocument.Length - 4;
            strDocument = strDocument.Substring(0, index);
            object documentName = null;
            object objMissing = System.Reflection.Missing.Value;
            object fileFormat = Word.WdSaveFormat.wdFormatXMLDocument;
            bool blSuccesfull = false;
            String strDestinationfile = null;
            try
            {

                // An empty destination puts the output beside the source; otherwise the source
                // folder structure is rebuilt under the destination, so C:\Data\q1.doc with
                // D:\Out\ gives D:\Out\Data\q1.docx.
                if (!p_strDestinationPath.Equals(""))
                    strDestinationfile = CreateHierarchy(p_strDestinationPath, p_strSourceFileName);
                else
                    strDestinationfile = Path.GetDirectoryName(p_strSourceFileName);

                documentName = strDestinationfile + "\\" + strDocument + ".docx";
                // The long path is only logged; opening and saving still go ahead.
                if (documentName.ToString().Length > 256)//if length of the path is greater than max_path than we are showing the error as destination path is too long otherwise app will crash
                {
                    m_CLogFile.Error("Destination path is too long..");
                }

                m_WordSourceDocument = m_WordSourceApplication.Documents.Open(ref objFileName,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing,
                ref objMissing);
                try//To remove Compatibility mode in word doc
                {
                    // A failure to convert is logged and the save below still runs.
                    m_WordSourceDocument.Convert();
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error("Falied to convert:Compatibility mode");
                    m_CLogFile.Error(ex.Message ?? "");

                }
                // The free name is chosen after the source is opened, so an existing .docx in the
                // target folder is never overwritten.
                documentName = fileExist(strDestinationfile, (string)documentName);
                object backup = false;

                // By position, backup fills LockComments, and the true field fills
                // AddToRecentFiles, EmbedTrueTypeFonts and SaveNativePictureFormat; the format
                // argument makes Word write the Open XML .docx format.
                m_WordSourceDocument.SaveAs(ref documentName, ref fileFormat, ref backup, ref objMissing, ref f_objSavechanges
                    , ref objMissing, ref objMissing, ref f_objSavechanges, ref f_objSavechanges
                , ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing,
                ref objMissing, ref objMissing);

                blSuccesfull = true;

            }
            catch (Exception e)
            {
                blSuccesfull = false;
                m_CLogFile.Error("Falied to upgrade the file :" + p_strSourceFileName);
                m_CLogFile.Error(e.Message ?? "");
            }
            finally
            {
                // Set in finally so the out parameter always has a value; it is null when the
                // failure came before the output name was built.
                p_strExportedFileName = (string)documentName;
            }

            return blSuccesfull;
        }
        //*****************************CreateHierarchy**********************************
        /// <summary>
        /// To Maintain the folder hierarchy 
        /// </summary>
        private
        string CreateHierarchy(string p_strDestinationPath, string p_strSourceFileName)
        {
            // Example for a network source: \\server\share\dir loses its leading backslashes to
            // become server\share\dir, which has no root, so with D:\Out it yields
            // D:\Out\server\share\dir.
            string finalPath = null;
            FileInfo SourceFile = null;
            string SourceDirectory = null;
            string drive = null;
            try
            {
                // A source that does not exist returns null and creates nothing.
                if (File.Exists(p_strSourceFileName))
                {
                    SourceFile = new FileInfo(p_strSourceFileName);
                    SourceDirectory = SourceFile.DirectoryName;
                    if (SourceDirectory.StartsWith(@"\"))
                    {
                        SourceDirectory = SourceDirectory.TrimStart(new char[] { '\\' });
                    }
                    // For C:\Data\Reports the root is C:\, and cutting it leaves Data\Reports.
                    drive = System.IO.Path.GetPathRoot(SourceDirectory);
                    if (!string.IsNullOrEmpty(drive))
                    {
                        SourceDirectory = SourceDirectory.Substring(drive.Length).Trim();
                    }
                    // Because the root was removed, SourceDirectory is relative, so Combine
                    // appends it to the destination instead of replacing it.
                    finalPath = System.IO.Path.Combine(p_strDestinationPath, SourceDirectory);
                    if (!System.IO.Directory.Exists(finalPath))
                    {
                        // CreateDirectory also creates every missing parent folder in finalPath.
                        System.IO.Directory.CreateDirectory(finalPath);
                    }

                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error("[CreateHierarchy]" + e.Message);
                m_CLogFile.Error(e.StackTrace);
            }

            return finalPath;
        }
        //*****************************ConvertPptToPptx**********************************
        /// <summary>
        /// To Convert .ppt file to .pptx files
        /// </summary>
        ///
        private bool ConvertPptToPptx(String p_strSourceFileName, String p_strDestinationPath, out String p_strExportedFileName)
        {
            // Removes the four characters of .ppt, so deck.ppt becomes deck.
            System.IO.FileInfo file = new FileInfo(p_strSourceFileName);
            String strPresentation = file.Name;
            int index = strPresentation.Length - 4;
            strPresentation = strPresentation.Substring(0, index);
            String strOutputPresentation = null;
            object objMissing = System.Reflection.Missing.Value;
            bool blSuccess = false;
            p_strExportedFileName = string.Empty;
            string strDestinationfile = null;
            Power.PpSaveAsFileType saveAs = Power.PpSaveAsFileType.ppSaveAsOpenXMLPresentation;
            try
            {

                if (!p_strDestinationPath.Equals(""))
                    strDestinationfile = CreateHierarchy(p_strDestinationPath, p_strSourceFileName);
                else
                    strDestinationfile = Path.GetDirectoryName(p_strSourceFileName);

                strOutputPresentation = strDestinationfile + "\\" + strPresentation + ".pptx";
                if (strOutputPresentation.Length > 256)//if length of the path is greater than max_path than we are showing the error as destination path is too long otherwise app will crash
                {
                    m_CLogFile.Error("Destination path is too long..");
                }

                // ReadOnly, Untitled and WithWindow are all false, so the presentation opens
                // editable and without a window.
                m_pptSourcePresentation = m_pptApplication.Presentations.Open(p_strSourceFileName, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                // Called on the full output path, so an existing deck.pptx leads to deck(1).pptx.
                strOutputPresentation = fileExist(p_strDestinationPath, strOutputPresentation);
                // The third argument embeds TrueType fonts; after SaveAs the presentation object
                // refers to the .pptx, which the watermark and property steps then use.
                m_pptSourcePresentation.SaveAs(strOutputPresentation, saveAs, Microsoft.Office.Core.MsoTriState.msoTrue);
                blSuccess = true;
            }
            catch (Exception e)
            {
                blSuccess = false;
                m_CLogFile.Error("Falied to upgrade the file :" + p_strSourceFileName);
                m_CLogFile.Error(e.Message ?? "");
                m_CLogFile.Error(e.StackTrace);

            }
            finally
            {
                try
                {
                    // The out parameter was set to empty at the start; here it becomes the output
                    // name, or null if the failure came before that name was built.
                    p_strExportedFileName = strOutputPresentation;
                }
                catch
                { }
            }

            return blSuccess;
        }

        //*****************************ConvertXlsToXlsx**********************************
        /// <summary>
        /// To Convert .xls to .xlsx file
        /// </summary>
        ///
        private bool ConvertXlsToXlsx(String p_strSourceFileName, String p_strDestinationPath, out String p_strExportedFileName)
        {
            // Removes the four characters of .xls from the file name.
            System.IO.FileInfo file = new FileInfo(p_strSourceFileName);
            String strBook = file.Name;
            int index = strBook.Length - 4;
            strBook = strBook.Substring(0, index);
            String strOutputBook = null;
            object missing = System.Reflection.Missing.Value;
            bool blSuccesfull = false;
            p_strExportedFileName = string.Empty;
            string strExportedFile = null;
            string strDestinationfile = null;
            string strVbaProjectFileName = null;
            try
            {
                if (!p_strDestinationPath.Equals(""))
                    strDestinationfile = CreateHierarchy(p_strDestinationPath, p_strSourceFileName);
                else
                    strDestinationfile = Path.GetDirectoryName(p_strSourceFileName);

                strOutputBook = strDestinationfile + "\\" + strBook + ".xlsx";

                if (strOutputBook.Length > 256)//if length of the path is greater than max_path than we are showing the error as destination path is too long otherwise app will crash
                {
                    m_CLogFile.Error("Destination path is too long..");
                }

                object fileSaveFormat_Xlsx = Excel.XlFileFormat.xlOpenXMLWorkbook;
                // All optional Open arguments use Excel's defaults.
                m_SourceWorkbook = m_xlsApplication.Workbooks.Open(p_strSourceFileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);

                m_xlsApplication.Visible = false;

                // A workbook carrying a VBA project is saved as macro-enabled .xlsm, because the
                // .xlsx format cannot hold macros; q1.xls then becomes q1.xlsm.
                if (m_SourceWorkbook.HasVBProject)
                {
                    try
                    {
                        object m_ExcelXlsmFileFormat = Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                        strVbaProjectFileName = System.IO.Path.ChangeExtension(strOutputBook, ".xlsm");
                        strVbaProjectFileName = fileExist(p_strDestinationPath, strVbaProjectFileName);
                        // AccessMode xlNoChange keeps the workbook's sharing state, and the final
                        // true is the Local argument; afterwards the workbook object refers to the
                        // .xlsm.
                        m_SourceWorkbook.SaveAs(strVbaProjectFileName, m_ExcelXlsmFileFormat, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, true);

                        strExportedFile = strVbaProjectFileName;
                        blSuccesfull = true;

                        // Returning inside try still runs the finally, so the out parameter
                        // receives the saved name.
                        return blSuccesfull;
                    }
                    catch (Exception f)
                    {
                        blSuccesfull = false;
                        m_CLogFile.Error("[In HasVBProject:XLSM file]" + p_strSourceFileName);
                        m_CLogFile.Error(f.Message ?? "");
                        return blSuccesfull;
                    }
                }

                else
                {
                    // Same steps as the macro branch, but with the .xlsx name and the plain Open
                    // XML workbook format.
                    strOutputBook = fileExist(p_strDestinationPath, strOutputBook);
                    m_SourceWorkbook.SaveAs(strOutputBook, fileSaveFormat_Xlsx, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, true);
                    strExportedFile = strOutputBook;
                    blSuccesfull = true;
                    return blSuccesfull;
                }
            }
            catch (System.Exception e)
            {
                blSuccesfull = false;
                m_CLogFile.Error("Falied to upgrade the file :" + p_strSourceFileName);
                m_CLogFile.Error("[ConvertXlsToXlsx] " + e.Message);
            }
            finally
            {
                // strExportedFile is set only after a successful SaveAs, so the out parameter is
                // null on every failure.
                p_strExportedFileName = strExportedFile;

            }


            return blSuccesfull;
        }

        //*****************************CreateFolder**********************************
        /// <summary>
        /// To Creat Folder for exported file in the specified path of destination folder   
        ///
        /// </summary>
        private void CreateFolder(string strPath)
        {
            // Creates the folder and any missing parents, then forces a garbage collection.
            Directory.CreateDirectory(strPath);
            GC.Collect();
        }

        //*****************************ConvetFile**********************************

        public bool ConvetFile(ArrayList p_arrayListSourceFileName, string p_strDestinationPath, bool p_blSaveOrigianl, out System.Collections.ArrayList p_arrayListUpgradedFiles, out System.Collections.ArrayList p_arrayListFailedToUpgradeFiles)
        {
            // The two lists receive source paths, not output paths; a file appears in at most one
            // of them, and skipped or missing files appear in neither.
            p_arrayListUpgradedFiles = new ArrayList();
            p_arrayListFailedToUpgradeFiles = new ArrayList();
            string exportedFileName = string.Empty;
            int intProgressValue = 0;
            int intProgressFinalValue = 0;
            bool blSucessfull = false;
            bool blSucessfulldoc, blSucessfullppt, blSucessfullxls;
            blSucessfulldoc = blSucessfullppt = blSucessfullxls = false;
            bool blSucessfulldocWatermark, blSucessfullpptWatermark, blSucessfullxlsWatermark;

            blSucessfulldocWatermark = blSucessfullpptWatermark = blSucessfullxlsWatermark = false;
            object doNotSaveChanges;

            object objMissing = System.Reflection.Missing.Value;

            // When p_blSaveOrigianl is false, a trailing backslash is added if missing; when it is
            // true, the path is used exactly as given.
            if (!p_strDestinationPath.EndsWith("\\") && !p_blSaveOrigianl)
                p_strDestinationPath += "\\";

            try
            {

                // The total number of entries is the denominator for progress, including entries
                // later skipped as missing or of another type.
                intProgressValue = p_arrayListSourceFileName.Count;
                m_intProgressBarValue = 0;
                // The three applications are started once per call and reused for every file, then
                // quit in the outer finally.
                m_WordSourceApplication = new Microsoft.Office.Interop.Word.Application();
                m_pptApplication = new Microsoft.Office.Interop.PowerPoint.Application();
                m_xlsApplication = new Microsoft.Office.Interop.Excel.Application();

                foreach (string strfile in p_arrayListSourceFileName)
                {
                    try
                    {
                        {

                            // When the stop flag is set, break leaves the loop, but that
                            // iteration's finally still runs, so one more progress event is raised
                            // for the unprocessed file.
                            if (!m_blStopFlag)
                            {
                                m_intFileCounter = 0;

                                FileInfo objSourcefileInfo = new FileInfo(strfile);
                                // ToUpper makes the match case-insensitive, so a.Doc matches while
                                // .docx does not.
                                string strFileExtension = objSourcefileInfo.Extension.ToUpper();
                                if (strFileExtension.Equals(".DOC") || strFileExtension.Equals(".PPT") || strFileExtension.Equals(".XLS"))
                                {
                                    // Missing files are only logged and added to neither list.
                                    if (objSourcefileInfo.Exists)
                                    {
                                        switch (strFileExtension)
                                        {
                                            #region  .Doc Upgradation
                                            case ".DOC":

                                                blSucessfulldoc = ConvertDocToDocx(strfile, p_strDestinationPath, out exportedFileName);
                                                if (blSucessfulldoc)
                                                {
                                                    // The full version skips the watermark and treats it
                                                    // as done.
                                                    if (Util.IsFullVersion())
                                                    {
                                                        blSucessfulldocWatermark = true;
                                                    }
                                                    else
                                                    {
                                                        blSucessfulldocWatermark = addWatermarkToDocx(exportedFileName);
                                                    }

                                                    if (blSucessfulldocWatermark)
                                                    {
                                                        // Properties are copied first, which reopens the
                                                        // original and closes both documents; file times and
                                                        // attributes are copied afterwards so those saves do
                                                        // not change them.
                                                        setDocxFileAttributes(strfile, exportedFileName);
                                                        setFileAttributes(strfile, exportedFileName);

                                                        p_arrayListUpgradedFiles.Add(strfile);
                                                        // Cleared so the next file does not start with this
                                                        // file's output name.
                                                        exportedFileName = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            // The documents are closed before File.Delete
                                                            // because Word keeps the output file open.
                                                            doNotSaveChanges = false;
                                                            if (m_WordSourceDocument != null)
                                                                m_WordSourceDocument.Close(ref doNotSaveChanges, ref objMissing, ref objMissing);
                                                            m_WordSourceDocument = null;
                                                            if (m_WordDestDocument != null)
                                                                m_WordDestDocument.Close(ref objMissing, ref objMissing, ref objMissing);
                                                            m_WordDestDocument = null;

                                                        }
                                                        catch (System.Exception e)
                                                        {
                                                            m_WordSourceDocument = null;
                                                            m_WordDestDocument = null;
                                                            m_CLogFile.Error(e.Message);
                                                            m_CLogFile.Error(e.StackTrace);
                                                        }

                                                        File.Delete(exportedFileName);
                                                        p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                        // The exception goes to the per-file catch, which
                                                        // logs it; the loop then continues with the next
                                                        // file.
                                                        throw new System.Exception("Failed to add watermark");
                                                    }
                                                }
                                                else
                                                {

                                                    // A failed conversion is only recorded; nothing is
                                                    // deleted because Convert failed before or during
                                                    // SaveAs.
                                                    p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                }

                                                break;

                                            #endregion  .Doc end

                                            #region .ppt MigrationWatermarkPowerpoint
                                            case ".PPT":

                                                // ConvertPptToPptx leaves the new .pptx open in
                                                // m_pptSourcePresentation for the steps below.
                                                blSucessfullppt = ConvertPptToPptx(strfile, p_strDestinationPath, out exportedFileName);

                                                if (blSucessfullppt)
                                                {
                                                    if (Util.IsFullVersion())
                                                    {
                                                        blSucessfullpptWatermark = true;
                                                    }
                                                    else
                                                    {
                                                        blSucessfullpptWatermark = addWatermarkToPpt(exportedFileName);
                                                    }

                                                    if (blSucessfullpptWatermark)
                                                    {
                                                        // setpptxFileAttributes closes both presentations
                                                        // itself, so the per-file cleanup finds them already
                                                        // null.
                                                        setpptxFileAttributes(strfile, exportedFileName);
                                                        setFileAttributes(strfile, exportedFileName);
                                                        exportedFileName = string.Empty;
                                                        p_arrayListUpgradedFiles.Add(strfile);
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {

                                                            // The presentation is closed before File.Delete
                                                            // because PowerPoint keeps the output file open.
                                                            if (m_pptSourcePresentation != null)
                                                                m_pptSourcePresentation.Close();

                                                            m_pptSourcePresentation = null;

                                                            if (m_pptDestPresentation != null)
                                                                m_pptDestPresentation.Close();
                                                            m_pptDestPresentation = null;

                                                        }
                                                        catch (System.Exception e)
                                                        {
                                                            m_pptSourcePresentation = null;
                                                            m_pptDestPresentation = null;
                                                            m_CLogFile.Error(e.Message);
                                                            m_CLogFile.Error(e.StackTrace);

                                                        }

                                                        File.Delete(exportedFileName);
                                                        p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                        throw new System.Exception("Failed to add watermark");
                                                    }
                                                }
                                                else
                                                {
                                                    p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                }
                                                break;
                                            #endregion powerpoint
                                            #region .xls Excel MigrationWatermarkExcel


                                            case ".XLS":
                                                // The exported name may end in .xlsx or .xlsm,
                                                // depending on whether the workbook had a VBA
                                                // project.
                                                blSucessfullxls = ConvertXlsToXlsx(strfile, p_strDestinationPath, out exportedFileName);
                                                if (blSucessfullxls)
                                                {
                                                    if (Util.IsFullVersion())
                                                    {
                                                        blSucessfullxlsWatermark = true;
                                                    }
                                                    else
                                                    {
                                                        blSucessfullxlsWatermark = addWatermarkToXlsx(exportedFileName);
                                                    }

                                                    if (blSucessfullxlsWatermark)
                                                    {
                                                        setxlsxFileAttributes(strfile, exportedFileName);
                                                        setFileAttributes(strfile, exportedFileName);
                                                        exportedFileName = string.Empty;
                                                        p_arrayListUpgradedFiles.Add(strfile);
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {

                                                            // On this path both workbooks are closed with
                                                            // SaveChanges true, whereas the per-file cleanup
                                                            // below closes the source without saving.
                                                            if (m_DestWorkbook != null)
                                                                m_DestWorkbook.Close(true, objMissing, objMissing);
                                                            m_DestWorkbook = null;
                                                            if (m_SourceWorkbook != null)
                                                                m_SourceWorkbook.Close(true, objMissing, objMissing);
                                                            m_SourceWorkbook = null;

                                                        }
                                                        catch (System.Exception e)
                                                        {
                                                            m_DestWorkbook = null;
                                                            m_SourceWorkbook = null;
                                                            m_CLogFile.Error(e.Message);
                                                            m_CLogFile.Error(e.StackTrace);
                                                        }

                                                        File.Delete(exportedFileName);
                                                        p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                        throw new System.Exception("Failed to add watermark");
                                                    }

                                                }
                                                else
                                                {
                                                    p_arrayListFailedToUpgradeFiles.Add(strfile);
                                                }

                                                break;
                                            #endregion excel

                                        }
                                    }
                                    else
                                    {
                                        m_CLogFile.Debug("\n File not exist.\n");
                                    }
                                }
                                else
                                {
                                    m_CLogFile.Debug("\n File is not the word or excel or ppt presentation. \n");
                                }

                                
                            }
                            else
                            {
                                break;

                            }

                        }
                    }
                    catch (System.Exception e)
                    {
                        m_CLogFile.Error(e.Message);
                        m_CLogFile.Error(e.StackTrace);
                    }
                    finally
                    {
                        // Per-file cleanup runs after success, failure, a watermark exception or a
                        // stop, and clears every document field; after the success paths the
                        // attribute methods have already closed everything, so these steps find
                        // only nulls.
                        try
                        {
                            doNotSaveChanges = false;
                            if (m_WordSourceDocument != null)
                                m_WordSourceDocument.Close(ref doNotSaveChanges, ref objMissing, ref objMissing);
                            m_WordSourceDocument = null;
                            if (m_WordDestDocument != null)
                                m_WordDestDocument.Close(ref objMissing, ref objMissing, ref objMissing);
                            m_WordDestDocument = null;

                        }
                        catch (System.Exception e)
                        {
                            m_WordSourceDocument = null;
                            m_WordDestDocument = null;
                            m_CLogFile.Error(e.Message);
                            m_CLogFile.Error(e.StackTrace);
                        }
                        try
                        {

                            if (m_pptSourcePresentation != null)
                                m_pptSourcePresentation.Close();

                            m_pptSourcePresentation = null;

                            if (m_pptDestPresentation != null)
                                m_pptDestPresentation.Close();
                            m_pptDestPresentation = null;

                        }
                        catch (System.Exception e)
                        {
                            m_pptSourcePresentation = null;
                            m_pptDestPresentation = null;
                            m_CLogFile.Error(e.Message);
                            m_CLogFile.Error(e.StackTrace);

                        }

                        try
                        {

                            if (m_SourceWorkbook != null)
                            {
                                // Here the Excel source is closed without saving, unlike the
                                // watermark-failure path above.
                                m_SourceWorkbook.Close(false, objMissing, objMissing);
                                m_SourceWorkbook = null;
                            }
                            if (m_DestWorkbook != null)
                            {
                                m_DestWorkbook.Close(objMissing, objMissing, objMissing);
                                m_DestWorkbook = null;
                            }

                        }
                        catch (System.Exception e)
                        {
                            m_SourceWorkbook = null;
                            m_DestWorkbook = null;
                            m_CLogFile.Error(e.Message);
                            m_CLogFile.Error(e.StackTrace);

                        }

                        // Progress counts every processed file. For 3 files the updates are 33, 66
                        // and 100. The counter starts from zero on each call.
                        m_intProgressBarValue += 1;
                        if (UpdateProgressBarEvent != null)
                        {

                            {
                                try
                                {
                                    FileInfo objCurrentFile = new FileInfo(strfile);
                                    // Float division followed by an int cast that truncates, so 2
                                    // of 3 gives 66 rather than 67.
                                    float dblProgressValue = ((float)m_intProgressBarValue / (float)intProgressValue);
                                    intProgressFinalValue = (int)(dblProgressValue * 100);
                                    UpdateProgressBarEvent(intProgressFinalValue, objCurrentFile.Name);

                                }
                                catch (System.Exception e)
                                {
                                    m_CLogFile.Error(e.Message);
                                    m_CLogFile.Error(e.StackTrace);

                                }

                            }

                        }
                    }

                }
                // True once the loop ends, however many files failed; only errors outside the
                // per-file handling, such as an application failing to start, give false. The
                // per-file results are in the two lists.
                blSucessfull = true;
            }
            catch (System.Exception e)
            {
                blSucessfull = false;
                m_CLogFile.Error("Error in ConvertFile:" + e.Message);
                m_CLogFile.Error(e.StackTrace);
            }
            finally
            {
                try
                {
                    // Each application is quit and released; if any step throws, all three fields
                    // are cleared anyway, so a half-finished shutdown is not retried later.
                    if (m_WordSourceApplication != null)
                    {
                        m_WordSourceApplication.Quit(ref objMissing, ref objMissing, ref objMissing);
                        Marshal.ReleaseComObject(m_WordSourceApplication);
                    }
                    m_WordSourceApplication = null;
                    if (m_pptApplication != null)
                    {
                        m_pptApplication.Quit();
                        Marshal.ReleaseComObject(m_pptApplication);
                    }
                    m_pptApplication = null;
                    if (m_xlsApplication != null)
                    {
                        m_xlsApplication.Quit();
                        Marshal.ReleaseComObject(m_xlsApplication);
                    }
                    m_xlsApplication = null;
                }
                catch (System.Exception e)
                {
                    m_WordSourceApplication = null;
                    m_pptApplication = null;
                    m_xlsApplication = null;
                }
            }
            return blSucessfull;
        }





        //*****************************DeleteOriginalFile**********************************
        /// <summary>
        ///To delete the original file after the converted successful to respect Recycle Bin
        /// </summary>
        public void DeleteOriginalFile(ArrayList p_objFileList)
        {
            try
            {
                FileInfo objFileInfo;
                foreach (string filePath in p_objFileList)
                {
                    objFileInfo = new FileInfo(filePath);
                    // The read-only flag is cleared first so the file can be moved to the Recycle
                    // Bin.
                    if (objFileInfo.IsReadOnly) File.SetAttributes(filePath, FileAttributes.Normal);

                    try
                    {
                        // The VisualBasic FileSystem call moves the file to the Recycle Bin
                        // instead of deleting it and shows only error dialogs; a failure is logged
                        // and the remaining files are still processed.
                        FileSystem.DeleteFile(filePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);

                    }
                    catch (System.Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);


                    }



                }


            }
            catch (System.Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
            }




        }

        //*****************************AddSuffixToFileName**********************************
        /// <summary>
        ///To add Suffix - i.e UP to original files after the conversion 
        /// </summary>
        public void AddSuffixToFileName(ArrayList p_objFileList, string f_strSuffix)
        {
            try
            {
                // A null suffix leaves every file untouched; an empty one still adds the
                // underscore.
                if (f_strSuffix != null)
                {
                    FileInfo objFileInfo;
                    int index;
                    string newName;
                    foreach (string filePath in p_objFileList)
                    {
                        try
                        {
                            objFileInfo = new FileInfo(filePath);
                            // Assumes a three-letter extension: C:\In\q1.doc with suffix UP is
                            // moved to C:\In\q1_UP.doc, and a failing rename is logged without
                            // stopping the rest.
                            index = filePath.Length - 4;
                            newName = filePath.Substring(0, index);
                            objFileInfo.MoveTo(newName + "_" + f_strSuffix + objFileInfo.Extension);
                        }
                        catch (System.Exception e)
                        {
                            m_CLogFile.Error("[AddSuffixToFileName]" + e.Message);
                            m_CLogFile.Error(e.StackTrace);

                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                m_CLogFile.Error("[AddSuffixToFileName]" + e.Message);
                m_CLogFile.Error(e.StackTrace);

            }




        }
        #region Enum

        /// <summary>
        /// checkOSPlatform returns these names through ToString, and checkVersion compares them as
        /// strings.
        /// </summary>
        public enum Platform
        {
            X86,
            X64,
            IA64,
            Unknown
        }

        /// <summary>
        /// These match the Windows PROCESSOR_ARCHITECTURE values that checkOSPlatform switches on;
        /// UNKNOWN has no case of its own and falls to the default branch.
        /// </summary>
        internal const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
        internal const ushort PROCESSOR_ARCHITECTURE_IA64 = 6;
        internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;

        /// <summary>
        /// Sequential layout mirrors the Win32 SYSTEM_INFO struct so kernel32 can fill it by
        /// reference; the pointer-sized fields use IntPtr and UIntPtr so the layout fits both
        /// 32-bit and 64-bit processes. Only wProcessorArchitecture is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;
            public ushort wReserved;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }

        /// <summary>
        /// Values of the predefined root key handles; checMsOffice casts HKEY_LOCAL_MACHINE to a
        /// pointer and passes it as the parent key.
        /// </summary>
        public enum RegHive : uint
        {
            HKEY_CLASSES_ROOT = 0x80000000,
            HKEY_CURRENT_USER = 0x80000001,
            HKEY_LOCAL_MACHINE = 0x80000002,
            HKEY_USERS = 0x80000003,
            HKEY_CURRENT_CONFIG = 0x80000005
        }

        /// <summary>
        /// Registry access mask bits meant to be combined with |; WOW64_64Key and WOW64_32Key
        /// choose the 64-bit or 32-bit registry view.
        /// </summary>
        public enum RegSAM
        {
            QueryValue = 0x0001,
            SetValue = 0x0002,
            CreateSubKey = 0x0004,
            EnumerateSubKeys = 0x0008,
            Notify = 0x0010,
            CreateLink = 0x0020,
            WOW64_32Key = 0x0200,
            WOW64_64Key = 0x0100,
            WOW64_Res = 0x0300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000f003f
        }
        #endregion
        
        #region Registry

        /// <summary>
        /// Returns 0 on success or a Win32 error code otherwise; on success the opened key's handle
        /// comes back in phkResult.
        /// </summary>
        [DllImport("Advapi32.dll")]
        static extern uint RegOpenKeyEx(
            UIntPtr hKey,
            string lpSubKey,
            uint ulOptions,
            int samDesired,
            out int phkResult);

        /// <summary>
        /// Closes a handle returned by RegOpenKeyEx; checMsOffice calls it right after each
        /// successful open.
        /// </summary>
        [DllImport("Advapi32.dll")]
        static extern uint RegCloseKey(
            int hKey);
        #endregion
                
    }
}
