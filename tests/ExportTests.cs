/*
 * Drives the WinForms export screens through their own controls: buttons are pressed with
 * PerformClick, and a Dialogs scope collects the message texts in m_listMessages while its
 * delegates answer questions or act on each opened form. SingleExportTests opens a fresh main
 * window per test and moves from Home to the single export page. Its Export helper fills the two
 * fields, passes Export Settings to a per-test action and returns the messages shown.
 * ExportSettingsTests checks suffix validation on the settings dialog alone. BulkExportTests fills
 * the bulk list and grid directly, then exports, stops, removes and clears entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.Recovery.OfficeUpgrade.Controls;
using Xunit;

namespace TORTEZA.Tests
{
    /// <summary>
    /// Single export from the main window: Home's Export, the two fields, the bottom Export button,
    /// Export Settings and the progress dialog.
    /// </summary>
    public class SingleExportTests : IDisposable
    {
        /// <summary>
        /// Expected completion text for a one-file export; the counts inside it are part of the
        /// exact match.
        /// </summary>
        private const string COMPLETED = "The conversion process has been completed with 1 file(s) upgraded and 0 file(s) failed.";
        private readonly FrmMain m_objForm;
        private readonly SingleExportUserControl m_objSingle;
        /// <summary>
        /// New folders per test, since xUnit builds the class afresh for each test and each theory
        /// row.
        /// </summary>
        private readonly string m_strSource = TestFiles.NewFolder();
        private readonly string m_strDestination = TestFiles.NewFolder();
        /// <summary>
        /// Every form opened during Export calls, kept for the whole test so assertions can ask
        /// whether Export Settings or the progress dialog appeared.
        /// </summary>
        private readonly List<Form> m_listDialogs = new List<Form>();

        public SingleExportTests()
        {
            // The form is shown first because PerformClick has no effect on a control that cannot
            // be selected, and controls of a hidden form cannot be selected.
            m_objForm = new FrmMain();
            m_objForm.Show();
            // Clicking Home's start button moves the window to the single export page, where every
            // test here begins.
            Private.Get<Button>(Private.Get<HomeUserControl>(m_objForm, "m_objHome"), "buttonStart").PerformClick();
            m_objSingle = Private.Get<SingleExportUserControl>(m_objForm, "m_objSingleExport");
        }

        public void Dispose()
        {
            // Each test's window is disposed here so forms do not pile up across tests.
            m_objForm.Dispose();
        }

        /// <summary>
        /// Fills the fields and clicks the bottom Export button; p_actSettings acts on Export Settings.
        /// </summary>
        private List<string> Export(string p_strSource, string p_strDestination, Action<ExportSettings> p_actSettings)
        {
            m_objSingle.txtSourceFile.Text = p_strSource;
            m_objSingle.txtDestinationPath.Text = p_strDestination;
            // Every opened form is recorded, but only Export Settings receives the test's action.
            Dialogs objDialogs = new Dialogs(null, f =>
            {
                m_listDialogs.Add(f);
                if (f is ExportSettings)
                {
                    p_actSettings((ExportSettings)f);
                }
            });
            // Dialogs is active only around the click, and the export has finished by the time the
            // click returns, so every message it showed is in the returned list.
            using (objDialogs)
            {
                Private.Get<Button>(m_objForm, "button_Next_Export").PerformClick();
            }
            return objDialogs.m_listMessages;
        }

        /// <summary>
        /// Builds the Export Settings action: choose a radio button by name, fill the suffix box
        /// (empty by default), then confirm with OK.
        /// </summary>
        private static Action<ExportSettings> Choose(string p_strOption, string p_strSuffix = "")
        {
            return s =>
            {
                Private.Get<RadioButton>(s, p_strOption).Checked = true;
                Private.Get<TextBox>(s, "txtbxSuffix").Text = p_strSuffix;
                Private.Get<Button>(s, "btnExportSettingsOk").PerformClick();
            };
        }

        [Theory]
        [InlineData("rdbtnDefault", "", "letter.doc")]
        [InlineData("rdbtnDeleteFiles", "", null)]
        [InlineData("rdobtnSuffix", "UP", "letter_UP.doc")]
        public void SingleExport_UpgradesTheFileAndKeepsDeletesOrRenamesTheOriginal(string p_strOption, string p_strSuffix, string p_strOriginalAfter)
        {
            string strLetter = TestFiles.Legacy(m_strSource, "letter.doc");

            List<string> listMessages = Export(strLetter, m_strDestination, Choose(p_strOption, p_strSuffix));

            Assert.Equal(new[] { COMPLETED }, listMessages);
            Assert.Contains(m_listDialogs, f => f is ExportProgress);
            Assert.NotNull(TestFiles.Single(m_strDestination, "letter.docx"));
            // The source folder listing shows what became of the original: rdbtnDefault keeps
            // letter.doc, rdbtnDeleteFiles leaves the folder empty, and rdobtnSuffix with UP
            // renames it to letter_UP.doc.
            Assert.Equal(p_strOriginalAfter == null ? new string[0] : new[] { p_strOriginalAfter }, Directory.GetFiles(m_strSource).Select(Path.GetFileName));
            // A finished export clears the source field, unlike the cancelled case below.
            Assert.Equal("", m_objSingle.txtSourceFile.Text);
        }

        [Fact]
        public void SingleExport_EmptySourceOrDestinationIsRefusedBeforeTheSettings()
        {
            // Each empty field gets its own message and no form is recorded, so Export Settings
            // never opens. The second call's source path is never created, which shows the
            // destination check does not need the file.
            Assert.Equal(new[] { "Please select source files to convert." }, Export("", m_strDestination, Choose("rdbtnDefault")));
            Assert.Equal(new[] { "Please select the destination path to convert file." }, Export(Path.Combine(m_strSource, "letter.doc"), "", Choose("rdbtnDefault")));
            Assert.Empty(m_listDialogs);
        }

        [Fact]
        public void SingleExport_SettingsClosedWithoutOkCancelsTheExport()
        {
            string strLetter = TestFiles.Legacy(m_strSource, "letter.doc");

            // Closing Export Settings without OK shows no message at all.
            Assert.Empty(Export(strLetter, m_strDestination, s => s.Close()));

            // Cancelling leaves no trace: no progress dialog, no output, and the source field
            // still holds the path.
            Assert.DoesNotContain(m_listDialogs, f => f is ExportProgress);
            Assert.Empty(Directory.GetFiles(m_strDestination, "*", SearchOption.AllDirectories));
            Assert.Equal(strLetter, m_objSingle.txtSourceFile.Text);
        }
    }

    public class ExportSettingsTests
    {
        [Fact]
        public void ExportSettings_RefusesASuffixWithAForbiddenCharacterFallsBackToDefaultAndStaysOpen()
        {
            // The dialog is shown modally on its own, outside the main window, so suffix
            // validation is tested in isolation.
            using (ExportSettings objSettings = new ExportSettings())
            {
                bool blDefaultChecked = false, blSuffixShown = true, blStillOpen = false;
                // OK is clicked outside the timer's tick, so that the timer can answer the message it opens.
                Dialogs objDialogs = new Dialogs(null, f => f.BeginInvoke((Action)delegate
                {
                    Private.Get<RadioButton>(objSettings, "rdobtnSuffix").Checked = true;
                    // The slash is one of the forbidden characters, so OK must be refused.
                    Private.Get<TextBox>(objSettings, "txtbxSuffix").Text = "a/b";
                    Private.Get<Button>(objSettings, "btnExportSettingsOk").PerformClick();
                    // The state is read while the dialog is still shown after the refusal, and
                    // only then is it closed so ShowDialog can return.
                    blDefaultChecked = Private.Get<RadioButton>(objSettings, "rdbtnDefault").Checked;
                    blSuffixShown = Private.Get<TextBox>(objSettings, "txtbxSuffix").Visible;
                    blStillOpen = objSettings.Visible;
                    objSettings.Close();
                }));
                using (objDialogs)
                {
                    objSettings.ShowDialog();
                }
                // The exact text is asserted, including its wording and the listed characters.
                Assert.Equal(new[] { "A file name can't contain the any one of the character:\n \\ / : * < > ? | \"" }, objDialogs.m_listMessages);
                Assert.True(blDefaultChecked);
                Assert.False(blSuffixShown);
                Assert.True(blStillOpen);
                // After the refusal the dialog's own flags say: keep the default, add no suffix,
                // report no OK result.
                Assert.True(objSettings.m_boolKeepDefault);
                Assert.False(objSettings.m_boolAddSuffix);
                Assert.False(objSettings.m_DialogResult);
            }
        }
    }

    public class BulkExportTests
    {
        /// <summary>
        /// Fills the list and the grid as Add Files does.
        /// </summary>
        private static void Add(BulkExportUserControl p_objBulk, params string[] p_arrFiles)
        {
            foreach (string strFile in p_arrFiles)
            {
                p_objBulk.m_arrayListSourceFile.Add(strFile);
                p_objBulk.dataGridView_sourceFile.Rows.Add(Path.GetFileName(strFile), "");
            }
        }

        /// <summary>
        /// Selects the grid's row p_intRow alone and clicks Remove.
        /// </summary>
        private static void Remove(BulkExportUserControl p_objBulk, int p_intRow)
        {
            // Enabled is forced because PerformClick does nothing on a disabled button; the grid
            // then has exactly this one row selected.
            p_objBulk.btnRemove.Enabled = true;
            p_objBulk.dataGridView_sourceFile.ClearSelection();
            p_objBulk.dataGridView_sourceFile.Rows[p_intRow].Selected = true;
            p_objBulk.btnRemove.PerformClick();
        }

        private static void AssertListed(BulkExportUserControl p_objBulk, params string[] p_arrFiles)
        {
            // The list must hold full paths and the grid's first column their file names, both in
            // the same order.
            Assert.Equal(p_arrFiles, p_objBulk.m_arrayListSourceFile.Cast<string>());
            Assert.Equal(p_arrFiles.Select(Path.GetFileName), p_objBulk.dataGridView_sourceFile.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void BulkExport_UpgradedFilesLeaveTheListAndFailedOnesStayAndCanBeRemoved()
        {
            string strFolder = TestFiles.NewFolder();
            string strGood = TestFiles.Legacy(strFolder, "letter.doc");
            string strBad = Path.Combine(strFolder, "notes.ppt");
            // A text file copied under a .ppt name is the input expected to fail.
            File.Copy(TestFiles.Data("letter.txt"), strBad);
            using (Form objHost = new Form())
            {
                BulkExportUserControl objBulk = new BulkExportUserControl();
                objHost.Controls.Add(objBulk);
                // Shown in a host form so that Remove's PerformClick can act later.
                objHost.Show();
                Add(objBulk, strGood, strBad);
                objBulk.checkBoxSaveOrigianl.Checked = true;
                Dialogs objDialogs = new Dialogs();
                using (objDialogs)
                {
                    // With these arguments the upgraded file is written next to its source, as the
                    // letter.docx check below confirms.
                    objBulk.bulkExport(false, true, false, string.Empty);
                }
                Assert.Equal(new[] { "The conversion process has been completed with 1 file(s) upgraded and 1 file(s) failed." }, objDialogs.m_listMessages);
                // Only the failed file stays listed; the upgraded one has left both the list and
                // the grid.
                AssertListed(objBulk, strBad);
                Assert.True(File.Exists(Path.Combine(strFolder, "letter.docx")));

                Remove(objBulk, 0);
                AssertListed(objBulk);
            }
        }

        [Fact]
        public void BulkExport_StopEndsTheExportAfterTheCurrentFileAndTheRestStays()
        {
            string strFolder = TestFiles.NewFolder();
            string strFirst = TestFiles.Legacy(strFolder, "first.doc");
            string strSecond = TestFiles.Legacy(strFolder, "second.doc");
            using (BulkExportUserControl objBulk = new BulkExportUserControl())
            {
                Add(objBulk, strFirst, strSecond);
                objBulk.checkBoxSaveOrigianl.Checked = true;
                // Questions are answered Yes, and each opened form gets a queued click on its
                // btnStop, so the stop request is asked about and confirmed.
                Dialogs objDialogs = new Dialogs(t => DialogResult.Yes,
                    f => f.BeginInvoke((Action)(() => Private.Get<Button>(f, "btnStop").PerformClick())));
                using (objDialogs)
                {
                    objBulk.bulkExport(false, true, false, string.Empty);
                }
                // The confirmation comes before the completion message, which counts only the
                // first file; the second stays in the list.
                Assert.Equal(new[] { "Are you sure you want to stop the conversion process?", "The conversion process has been completed with 1 file(s) upgraded and 0 file(s) failed." }, objDialogs.m_listMessages);
                Assert.Equal(new[] { strSecond }, objBulk.m_arrayListSourceFile.Cast<string>());
            }
        }

        [Fact]
        public void RemoveAndClear_TakeFilesOffTheListAndTheGrid()
        {
            // These paths are never created, because only the list and grid handling is checked
            // here.
            using (Form objHost = new Form())
            {
                BulkExportUserControl objBulk = new BulkExportUserControl();
                objHost.Controls.Add(objBulk);
                objHost.Show();
                Add(objBulk, "/tmp/a.doc", "/tmp/b.xls", "/tmp/c.ppt");
                // Enabled by hand so that the final PerformClick on it can act.
                objBulk.btnRemoveAll.Enabled = true;

                // Row 1 is b.xls, so a.doc and c.ppt remain.
                Remove(objBulk, 1);
                AssertListed(objBulk, "/tmp/a.doc", "/tmp/c.ppt");

                // A file added again after its removal stays when another row goes.
                Add(objBulk, "/tmp/b.xls");
                Remove(objBulk, 0);
                AssertListed(objBulk, "/tmp/c.ppt", "/tmp/b.xls");

                // Of two files with one name in two folders, a row's removal takes one.
                Add(objBulk, "/tmp/other/c.ppt");
                // Row 0 is /tmp/c.ppt, so /tmp/other/c.ppt, appended last, stays in the list.
                Remove(objBulk, 0);
                AssertListed(objBulk, "/tmp/b.xls", "/tmp/other/c.ppt");

                objBulk.btnRemoveAll.PerformClick();
                Assert.Empty(objBulk.m_arrayListSourceFile);
                Assert.Equal(0, objBulk.dataGridView_sourceFile.Rows.Count);
                // Clearing also disables both buttons while the list is empty.
                Assert.False(objBulk.btnRemove.Enabled || objBulk.btnRemoveAll.Enabled);
            }
        }
    }
}
