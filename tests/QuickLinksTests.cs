/*
 * Checks that the home control's quick-links panel shows the buy link and that clicking it
 * launches a browser with the configured buy address. A shell script named IEXPLORE.EXE is placed
 * first on PATH, so the launch records its arguments to a file instead of opening a browser, and
 * the test polls for that file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;
using TORTEZA.Recovery.OfficeUpgrade.Controls;
using Xunit;

namespace TORTEZA.Tests
{
    public class QuickLinksTests
    {
        [Fact]
        public void Buy_ShowsInTheDemoAndStartsTheBrowserWithTheBuyAddress()
        {
            // A recording IEXPLORE.EXE of the test's own, first on PATH.
            string strFolder = TestFiles.NewFolder();
            string strCalled = Path.Combine(strFolder, "called.txt");
            // The script writes a .part file and then renames it, so the test never reads a
            // half-written file.
            File.WriteAllText(Path.Combine(strFolder, "IEXPLORE.EXE"), "#!/bin/sh\necho \"$@\" > " + strCalled + ".part && mv " + strCalled + ".part " + strCalled + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(strFolder, "IEXPLORE.EXE")).WaitForExit();
            string strPath = Environment.GetEnvironmentVariable("PATH");
            // Prepending makes this folder win over any real browser.
            Environment.SetEnvironmentVariable("PATH", strFolder + Path.PathSeparator + strPath);
            try
            {
                using (HomeUserControl objHome = new HomeUserControl())
                {
                    QuickLinksUserControl objQuickLinks = Private.Get<QuickLinksUserControl>(objHome, "m_objQuick");
                    LinkLabel objBuy = Private.Get<LinkLabel>(objQuickLinks, "linkLabelBuy");
                    Assert.True(objBuy.Visible);
                    Assert.True(Private.Get<Label>(objQuickLinks, "label1").Visible);
                    // OnLinkClicked is protected, so reflection raises the click as a user would.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(objBuy, new object[] { new LinkLabelLinkClickedEventArgs(objBuy.Links[0]) });
                }
                // Polls up to 100 times at 100 ms (about ten seconds), because the script runs as
                // a separate process.
                for (int intWait = 0; intWait < 100 && !File.Exists(strCalled); intWait++)
                {
                    Thread.Sleep(100);
                }
                // echo ends its output with a newline, hence the trailing "\n".
                Assert.Equal(ConfigurationReader.BuyOnlineSite + "\n", File.ReadAllText(strCalled));
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", strPath);
            }
        }
    }
}
