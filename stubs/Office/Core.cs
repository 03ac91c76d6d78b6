// Stand-in for Microsoft Office's core types (Microsoft.Office.Core), with the helpers that the
// Word, Excel and PowerPoint stand-ins share: an opened file, its document properties, and the
// conversion that SaveAs hands to LibreOffice. Only what ConversionEngine calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    /// <summary>
    /// A document's built-in properties, kept in memory: Item[name] gets a property, and
    /// Item[name] = value sets its value.
    /// </summary>
    public class DocumentProperties
    {
        private readonly Dictionary<string, object> m_dictValues = new Dictionary<string, object>();

        public object this[string Index]
        {
            get
            {
                object objValue;
                m_dictValues.TryGetValue(Index, out objValue);
                return new DocumentProperty(objValue);
            }
            set { m_dictValues[Index] = value; }
        }
    }

    public class DocumentProperty
    {
        internal DocumentProperty(object p_objValue)
        {
            Value = p_objValue;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// A file that an Office application has open. After SaveAs it stands for the saved file.
    /// </summary>
    internal class OfficeFile
    {
        internal string m_strPath;
        internal readonly DocumentProperties m_objProperties = new DocumentProperties();

        internal OfficeFile(string p_strPath)
        {
            m_strPath = Native(p_strPath);
            if (!File.Exists(m_strPath))
            {
                throw new FileNotFoundException("The file could not be found.", m_strPath);
            }
        }

        internal void SaveAs(string p_strFileName, string p_strFilter)
        {
            string strTarget = Native(p_strFileName);
            LibreOffice.Convert(m_strPath, p_strFilter, strTarget);
            m_strPath = strTarget;
        }

        /// <summary>
        /// Names reach the stand-in joined with backslashes; this gives them this system's separator.
        /// </summary>
        internal static string Native(string p_strPath)
        {
            return p_strPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Checks that a picture is there, as Office does when it is asked to add one.
        /// </summary>
        internal static string Picture(string p_strFileName)
        {
            string strPicture = Native(p_strFileName);
            if (!File.Exists(strPicture))
            {
                throw new FileNotFoundException("The picture could not be found.", strPicture);
            }
            return strPicture;
        }

        internal static string PictureContentType(string p_strPicture)
        {
            string strExtension = Path.GetExtension(p_strPicture).TrimStart('.').ToLowerInvariant();
            return "image/" + (strExtension == "jpg" ? "jpeg" : strExtension);
        }

        /// <summary>
        /// A picture's own size in EMUs (914400 to the inch), from its pixels and resolution.
        /// </summary>
        internal static long[] PictureSize(string p_strPicture)
        {
            using (Stream objStream = File.OpenRead(p_strPicture))
            using (Image objImage = Image.FromStream(objStream))
            {
                return new long[] { (long)(objImage.Width * 914400L / objImage.HorizontalResolution), (long)(objImage.Height * 914400L / objImage.VerticalResolution) };
            }
        }
    }

    /// <summary>
    /// Converts a file with Debian's LibreOffice (soffice --headless --convert-to), each call with
    /// a user profile of its own, and writes the result under the exact name it is given.
    /// </summary>
    public static class LibreOffice
    {
        public static void Convert(string p_strSource, string p_strFilter, string p_strTarget)
        {
            string strWork = Path.Combine(Path.GetTempPath(), "soffice-" + Guid.NewGuid().ToString("N"));
            string strOutput = Path.Combine(strWork, "out");
            try
            {
                ProcessStartInfo objStart = new ProcessStartInfo("soffice", string.Format(
                    "--headless --norestore \"-env:UserInstallation={0}\" --convert-to \"{1}\" --outdir \"{2}\" \"{3}\"",
                    new Uri(Path.Combine(strWork, "profile")).AbsoluteUri, p_strFilter, strOutput, p_strSource));
                objStart.UseShellExecute = false;
                objStart.RedirectStandardOutput = true;
                objStart.RedirectStandardError = true;
                string strErrors;
                using (Process objProcess = Process.Start(objStart))
                {
                    System.Threading.Tasks.Task<string> objErrors = objProcess.StandardError.ReadToEndAsync();
                    objProcess.StandardOutput.ReadToEnd();
                    objProcess.WaitForExit();
                    strErrors = objErrors.Result;
                }
                // soffice exits 0 even when it finds no export filter for the file: only the
                // output tells whether it converted.
                string[] arrOutputs = Directory.Exists(strOutput) ? Directory.GetFiles(strOutput) : new string[0];
                if (arrOutputs.Length == 0)
                {
                    throw new IOException("LibreOffice could not convert " + p_strSource + " with " + p_strFilter + ". " + strErrors);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(p_strTarget));
                File.Copy(arrOutputs[0], p_strTarget, true);
            }
            finally
            {
                if (Directory.Exists(strWork))
                {
                    Directory.Delete(strWork, true);
                }
            }
        }
    }
}
