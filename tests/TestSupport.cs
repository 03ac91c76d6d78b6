using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

// The tests open forms and dialogs, which share one message loop: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORTEZA.Tests
{
    /// <summary>
    /// Files for the tests: legacy Office files that LibreOffice makes from the text under data/,
    /// and fresh folders.
    /// </summary>
    internal static class TestFiles
    {
        static TestFiles()
        {
            // The engine finds the watermark beside the running program; under the test runner that
            // is the test host, so the watermark that ships beside TORTEZA.exe is put there too.
            string strHostFolder = Path.GetDirectoryName(Application.ExecutablePath);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "watermark.png"), Path.Combine(strHostFolder, "watermark.png"), true);
        }

        internal static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "torteza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// Makes p_strName (.doc, .xls or .ppt) in p_strFolder from the test's text.
        /// </summary>
        internal static string Legacy(string p_strFolder, string p_strName)
        {
            string strTarget = Path.Combine(p_strFolder, p_strName);
            switch (Path.GetExtension(p_strName))
            {
                case ".doc": LibreOffice.Convert(Data("letter.txt"), "doc:MS Word 97", strTarget); break;
                case ".xls": LibreOffice.Convert(Data("sheet.csv"), "xls:MS Excel 97", strTarget); break;
                default: LibreOffice.Convert(Data("slides.fodp"), "ppt:MS PowerPoint 97", strTarget); break;
            }
            return strTarget;
        }

        internal static string Data(string p_strName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", p_strName);
        }

        internal static string Single(string p_strFolder, string p_strPattern)
        {
            return Directory.GetFiles(p_strFolder, p_strPattern, SearchOption.AllDirectories).Single();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that a test's action opens. A timer on the test's thread runs in
    /// their message loops: it records each message box's text and closes it with the answer the
    /// test gives, and hands each other dialog once to the test.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        internal readonly List<string> m_listMessages = new List<string>();
        private readonly HashSet<Form> m_setSeen = new HashSet<Form>();
        private readonly Timer m_objTimer = new Timer();

        internal Dialogs(Func<string, DialogResult> p_funcAnswer = null, Action<Form> p_actDialog = null)
        {
            m_objTimer.Interval = 100;
            m_objTimer.Tick += delegate
            {
                foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && m_setSeen.Add(f)).ToList())
                {
                    FieldInfo objText = objForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (objText != null)
                    {
                        string strText = (string)objText.GetValue(objForm);
                        m_listMessages.Add(strText);
                        objForm.DialogResult = p_funcAnswer == null ? DialogResult.OK : p_funcAnswer(strText);
                    }
                    else if (p_actDialog != null)
                    {
                        p_actDialog(objForm);
                    }
                }
            };
            m_objTimer.Start();
        }

        public void Dispose()
        {
            m_objTimer.Dispose();
        }
    }

    internal static class Private
    {
        internal static T Get<T>(object p_objOwner, string p_strField)
        {
            return (T)p_objOwner.GetType().GetField(p_strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_objOwner);
        }
    }
}
