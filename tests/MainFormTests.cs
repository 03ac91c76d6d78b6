/*
 * Checks the main window's starting state, its close confirmation, Home's page switching, the
 * refused bulk mode and the Back button. Each test uses a new FrmMain, shown in the constructor
 * and disposed afterwards. Buttons are pressed with PerformClick, inner controls are reached
 * through Private.Get, and a Dialogs scope answers or records the message boxes they raise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORTEZA.Recovery.OfficeUpgrade.Controls;
using Xunit;

namespace TORTEZA.Tests
{
    /// <summary>
    /// The main window as Program.Main opens it: the splash, then Home.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly FrmMain m_objForm;
        private readonly HomeUserControl m_objHome;

        public MainFormTests()
        {
            m_objForm = new FrmMain();
            // Shown so that controls can be clicked and their Visible values reflect the real
            // layout.
            m_objForm.Show();
            m_objHome = Private.Get<HomeUserControl>(m_objForm, "m_objHome");
        }

        public void Dispose()
        {
            m_objForm.Dispose();
        }

        [Fact]
        public void Start_ShowsHomeWithTheDemoTitleAndNote()
        {
            // The demo build is recognised by its title and by the red note shown under it.
            Assert.Equal("PrinoVex Office Upgrade - 1.0 (Demo Version)", m_objForm.Text);
            Label objNote = Private.Get<Label>(m_objForm, "label_DemoLimitation");
            Assert.True(objNote.Visible);
            Assert.Equal(Color.Red, objNote.ForeColor);
            Assert.Equal("Note : Bulk of Office files cannot be exported in demo version", objNote.Text);
            Assert.True(m_objHome.Visible);
            Assert.Equal("QUICK LINKS", Private.Get<Label>(m_objHome, "label_HomePageTitle").Text);
            Assert.True(Private.Get<QuickLinksUserControl>(m_objHome, "m_objQuick").Visible);
        }

        [Fact]
        public void Close_AsksFirstAndNoKeepsTheWindowOpen()
        {
            // Answering No to the close question must cancel the close; the same form is then
            // closed again with Yes.
            Dialogs objNo = new Dialogs(t => DialogResult.No);
            using (objNo)
            {
                m_objForm.Close();
            }
            Assert.Equal(new[] { "Are you sure you want to close PrinoVex Office Upgrade?" }, objNo.m_listMessages);
            Assert.True(m_objForm.Visible);
            using (new Dialogs(t => DialogResult.Yes))
            {
                m_objForm.Close();
            }
            // Visible turns false only once the close goes through.
            Assert.False(m_objForm.Visible);
        }

        [Fact]
        public void HomePages_SwitchThePageAndItsTitleAndDisableTheirOwnButton()
        {
            Label objTitle = Private.Get<Label>(m_objHome, "label_HomePageTitle");
            Button objUpdates = Private.Get<Button>(m_objHome, "button_Updates");
            Button objAboutUs = Private.Get<Button>(m_objHome, "button_AboutUs");
            Button objQuickLinks = Private.Get<Button>(m_objHome, "button_QuickLinks");

            // Each Home page button switches the title and the shown page and disables itself
            // while its page is current; the other buttons stay enabled.
            objUpdates.PerformClick();
            Assert.Equal("PRINOVEX SOFTWARE UPDATES", objTitle.Text);
            Assert.True(Private.Get<WebBrowser>(m_objHome, "webBrowser_Updates").Visible);
            Assert.False(objUpdates.Enabled);
            Assert.True(objQuickLinks.Enabled);

            objAboutUs.PerformClick();
            AboutUsUserControl objAbout = Private.Get<AboutUsUserControl>(m_objHome, "m_objAboutUs");
            Assert.Equal("ABOUT US", objTitle.Text);
            Assert.True(objAbout.Visible);
            Assert.False(Private.Get<WebBrowser>(m_objHome, "webBrowser_Updates").Visible);
            Assert.False(objAboutUs.Enabled);
            // The three About labels are joined with a bar so that one assertion covers all of
            // them.
            Assert.Equal("PrinoVex Office Upgrade|Version 1.0|SelriVel Technology Private Limited",
                string.Join("|", Private.Get<Label>(objAbout, "lblTitle").Text, Private.Get<Label>(objAbout, "lblVersion").Text, Private.Get<Label>(objAbout, "lblCompany").Text));

            objQuickLinks.PerformClick();
            Assert.Equal("QUICK LINKS", objTitle.Text);
            Assert.False(objAbout.Visible);
            Assert.False(objQuickLinks.Enabled);
        }

        [Fact]
        public void Bulk_ShowsTheDemoAlertAndStaysHome()
        {
            Dialogs objDialogs = new Dialogs();
            using (objDialogs)
            {
                // In the demo build Bulk only raises an alert; the step enum, read through its
                // ToString, stays at Home.
                Private.Get<Button>(m_objHome, "btnBulk").PerformClick();
            }
            Assert.Equal(new[] { "Bulk export mode is not available in Demo version. Please purchase full version to use this feature." }, objDialogs.m_listMessages);
            Assert.True(m_objHome.Visible);
            Assert.Equal("Home", Private.Get<object>(m_objForm, "m_objenumStep").ToString());
        }

        [Fact]
        public void Back_ReturnsHomeFromTheExportPage()
        {
            Button objBack = Private.Get<Button>(m_objForm, "button_Back");
            Private.Get<Button>(m_objHome, "buttonStart").PerformClick();
            Assert.False(m_objHome.Visible);
            Assert.True(Private.Get<SingleExportUserControl>(m_objForm, "m_objSingleExport").Visible);

            // Back leaves the export page for Home, hides itself there, and brings back Home's
            // default Quick Links page.
            objBack.PerformClick();
            Assert.True(m_objHome.Visible);
            Assert.False(objBack.Visible);
            Assert.Equal("QUICK LINKS", Private.Get<Label>(m_objHome, "label_HomePageTitle").Text);
        }
    }
}
