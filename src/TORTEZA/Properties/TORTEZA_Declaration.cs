/*
 * Holds the program's entry point together with its bitmap resource accessor and its user-facing
 * text. Main enables visual styles, reads the configuration file and sets text rendering. It then
 * refuses to start a second copy, showing an alert with the configured title, and otherwise runs
 * the main form. Resources loads bitmaps by name through one shared ResourceManager created on
 * first use, with an optional culture override. Messages holds alert, confirmation and license
 * texts, plus registry, file and document property names.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;

namespace TORTEZA.Properties 
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        /// <summary>
        /// Created on first use by the ResourceManager getter and kept for the rest of the process;
        /// every bitmap getter goes through it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set; with a null culture, lookups use the current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    // The base name must match the embedded resources' name, and the assembly is
                    // the one defining this class. If they don't match, every GetObject throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORTEZA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so setting this changes the culture for every later bitmap
            // lookup in the process.
            set {
                resourceCulture = value;
            }
        }

                
        internal static System.Drawing.Bitmap back1 {
            get {
                // GetObject returns null for a name not in the resources, and the cast passes that
                // null on to the caller. A resource of another type makes the cast throw
                // InvalidCastException.
                object obj = ResourceManager.GetObject("back1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back11 {
            get {
                object obj = ResourceManager.GetObject("back11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back3 {
            get {
                object obj = ResourceManager.GetObject("back3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back31 {
            get {
                object obj = ResourceManager.GetObject("back31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap UI_bulk {
            get {
                // The property name uses an underscore because an identifier can't hold a hyphen;
                // the lookup key keeps the hyphen.
                object obj = ResourceManager.GetObject("UI-bulk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap UI_export {
            get {
                object obj = ResourceManager.GetObject("UI-export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

namespace TORTEZA
{
    /// <summary>
    /// Constants and static strings are read without an instance, but the registry, file and
    /// property names below are instance fields and need a Messages object.
    /// </summary>
    class Messages
    {
        internal const string PURCHASE_FULL_VERSION_INFO = "This is Demo version. Please purchase Full version to export.";
        internal const string OFFICE_REQUIRED = "Microsoft Office 2007 or microsoft office 2010 required.";
        internal const string DESTINATION_REQUIRED_MSG = "Please select the destination path to convert file.";
        internal const string SOURCE_REQUIRED_MSG="Please select source files to convert.";
        internal const string MSWORD = "Microsoft Word (2000/2003)";
        internal const string MSEXCEL = "Microsoft Excel (2000/2003)";
        internal const string MSPOWERPOINT = "Microsoft Powerpoint (2000/2003)";
        internal const string MSG_FILE_INVALID_CHAR =
            "A file name can't contain the any one of the character:\n \\ / : * < > ? | \"";

        internal static string PRODUCTNAME = "";
        internal static string COMPANYNAME = "SelriVel Technology Private Limited";

        internal static string DEMO_ALERT =
            "Bulk export mode is not available in Demo version. Please purchase full version to use this feature.";
        internal static string BUSINES_LICENSE_ALERT =
            "Bulk export mode is only available in business license of PrinoVex Office Upgrade. Please purchase business license to use this feature.";
        internal static string PASSWORD_INCORRECT_MSG = "File password is incorrect.\n File failed to export.";
        
        internal static string PERSONAL_LIMIT_MSG =
            "Note: The Personal license of PrinoVex Office Upgrade does not have bulk export feature.";
        internal static string FULLVERSION = "(Full Version)";
        internal static string DEMOVERSION = "(Demo Version)";

        internal static string CLOSE_CONFIRM = "Are you sure you want to close PrinoVex Office Upgrade?";
        internal static string STOP_EXPORT_CONFIRM = "Are you sure you want to stop the conversion process?";
        internal static string ANOTHER_APP_RUNNING = "Another instance of application is already running . ";

        /// <summary>
        /// Ends with a trailing space, so it reads as the start of a sentence that callers
        /// complete.
        /// </summary>
        internal static string EXPORT_COMPLETE_MSG = "The conversion process has been completed with ";
        internal static string EXPORT_ERROR_MSG = "The file conversion process failed.";

        /// <summary>
        /// Registry names and file names the conversion engine looks up: Word 2007's and 2010's
        /// keys under HKLM, Word's App Paths entry and the watermark image beside TORTEZA.exe.
        /// </summary>
        internal string m_ALT_REG_PATH = "SOFTWARE\\Microsoft\\Office";
        /// <summary>
        /// Relative to m_ALT_REG_PATH; joined with a backslash they give
        /// SOFTWARE\Microsoft\Office\12.0\Word, and 14.0\Word likewise for the next field.
        /// </summary>
        internal string m_Office2007 = "12.0\\Word";
        internal string m_office2010 = "14.0\\Word";
        internal string m_strWordExeFileName = "Winword.exe";
        internal string x64 = "X64";
        internal string M_WATERMARK_IMAGE_PATH = "watermark.png";

        /// <summary>
        /// Office's built-in document property names, copied from the original to the upgraded file.
        /// </summary>
        internal string SUBJECT = "Subject";
        internal string AUTHORS = "Author";
        internal string TITLE = "Title";
        internal string COMMENTS = "Comments";
        internal string TAGS = "Keywords";
        internal string CATEGORIES = "Category";
        internal string COMPANY = "Company";
    }
}
namespace TORTEZA.Recovery.SQLDecryptor
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based parts
        /// such as common dialogs and the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            // The configuration is read before the single-instance check because the alert's title
            // comes from it.
            PrinoVex.Recovery.officeUpgrade.ConfigurationReader.ReadConfigFile();
            
            // Must run before any window is created or it throws InvalidOperationException; no
            // form exists yet here.
            Application.SetCompatibleTextRenderingDefault(false);
            // A second copy shows the alert and returns before the main form starts, so it exits
            // without opening a window.
            if (CheckIfAppRunning() == true)
            {
                Util.ShowAlert(PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, TORTEZA.Messages.ANOTHER_APP_RUNNING);
                return;
            }
            Application.Run(new FrmMain());
        }
        /// <summary>
        /// The match is by process name and the result includes this process, so more than one
        /// entry means another copy is running. An unrelated program with the same name also
        /// counts. Under Mono the match is by the program's file that the process has loaded.
        /// </summary>
        private static bool CheckIfAppRunning()
        {
            try
            {
                string curName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                System.Diagnostics.Process[] pName = System.Diagnostics.Process.GetProcessesByName(curName);

                // With only this copy running, the array holds just this process, length 1, and
                // the check falls through to the module scan.
                if (pName.Length > 1)
                    return true;
                // Mono names every other managed program after the runtime that runs it
                // ("mono-sgen"); a copy of this program among them has this program's file loaded.
                System.Diagnostics.Process objCurrent = System.Diagnostics.Process.GetCurrentProcess();
                // Lists processes named like this process's main module file, without its
                // extension.
                foreach (System.Diagnostics.Process objOther in System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(objCurrent.MainModule.FileName)))
                {
                    // This process also appears in the list and is skipped by Id so it can't match
                    // itself.
                    if (objOther.Id == objCurrent.Id)
                        continue;
                    foreach (System.Diagnostics.ProcessModule objModule in objOther.Modules)
                    {
                        // The comparison is exact and case-sensitive: a current name of "App"
                        // matches only a module named "App.exe".
                        if (objModule.ModuleName == curName + ".exe")
                            return true;
                    }
                }
                return false;
            }
            catch
            {
                // Any exception while listing processes or reading another process's modules ends
                // the check as if no other copy were running, so the program starts.
                return false;
            }
        }
    }
}
