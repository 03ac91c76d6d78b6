/*
 * Builds the home screen: a column of buttons on the left and a content panel that switches
 * between three child views and a web browser. The constructor sets up logging, reads the
 * configuration, creates the three views docked to fill panel_HomePage, and then shows the quick
 * links view. Each navigation button disables itself, enables the other buttons and sets the
 * Visible flags of the child views. Export and Bulk pass control to the host by raising events,
 * and Bulk first checks the licence.
 */
using System;
using System.Windows.Forms;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    public partial class HomeUserControl : UserControl
    {
        #region Local Variables
        /// <summary>
        /// The three child views share panel_HomePage with webBrowser_Updates. They are created
        /// once in the constructor, and after that only their Visible flags change. If creating one
        /// fails, its field stays null, so later Display calls throw inside their try blocks and
        /// the error is logged.
        /// </summary>
        QuickLinksUserControl m_objQuick;
        UpdatesUserControl m_objUpdate;
        AboutUsUserControl m_objAboutUs;

        /// <summary>
        /// Every catch block in this class writes to this logger, so it must be assigned before any
        /// Add or Display method runs.
        /// </summary>
        log4net.ILog m_CLogFile;

        #endregion

        #region Custom Events

        #region Declarations
        /// <summary>
        /// These are parameterless callbacks, so the host receives no data and decides what to show
        /// when they fire.
        /// </summary>
        public delegate void DisplaySingleExportUserControl();
        public delegate void DisplayConnectUserControl();
        public delegate void DisplayBulkExportControl();
        #endregion

        #region Events
       
        /// <summary>
        /// Raised by buttonStart_Click without a null check. A host must subscribe before the
        /// button can be clicked; otherwise the call throws and the error is only logged.
        /// </summary>
        public event DisplaySingleExportUserControl m_objevntGetStarted;
        /// <summary>
        /// Raised by btnBulk_Click only after both licence checks pass. It has the same
        /// subscription rule as m_objevntGetStarted.
        /// </summary>
        public event DisplayBulkExportControl m_objevntGetStartedBulk;
        #endregion
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public HomeUserControl()
        {
            InitializeComponent();
            // The logger is fetched first because the catch blocks of the Add methods called below
            // write to it.
            m_CLogFile = log4net.LogManager.GetLogger(" ");
            log4net.Config.XmlConfigurator.Configure();
            // Runs before the views are built and before btnBulk_Click reads
            // ConfigurationReader.IsBusinessLicense and Title.
            TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.ReadConfigFile();
            // All three views must exist before Initialize runs, because its Display call sets
            // Visible on each of them.
            AddQuickLinksUserControl();
            AddUpdatesUserControl();
            AddAboutUsUserControl();
            Initialize();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Function called from Main Form to Show Quick Link User Control
        /// </summary>
        public void Initialize()
        {
            // Resets the screen to the quick links view with Export and Bulk enabled. Disabling
            // the Quick Links button marks it as the current view. button_AboutUs and
            // button_Updates keep whatever Enabled state they already had.
            DisplayQuickLinksUserControl();
            //Button Start is now Enabled all the time.
            buttonStart.Enabled = true;
            btnBulk.Enabled = true;

            button_QuickLinks.Enabled = false;
        }

        /// <summary>
        /// Add Quick Links User Control
        /// </summary>
        private void AddQuickLinksUserControl()
        {
            try
            {
                //Create Quick Links User Control
                m_objQuick = new QuickLinksUserControl();
                // Fill docking stacks every child view over the same area of panel_HomePage, so
                // the Visible flag alone decides which view is seen.
                m_objQuick.Dock = DockStyle.Fill;
                m_objQuick.Visible = true;
                //Add to Panel Home Page Panel
                panel_HomePage.Controls.Add(m_objQuick);
               
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + " AddQuickLinksUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Add Updates User Control
        /// </summary>
        private void AddUpdatesUserControl()
        {
            try
            {
                //Create Updates User Control
                m_objUpdate = new UpdatesUserControl();
                m_objUpdate.Dock = DockStyle.Fill;
                m_objUpdate.Visible = false;
                //Add to Panel Home Page Panel
                panel_HomePage.Controls.Add(m_objUpdate);
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + " AddUpdatesUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Add About User Control
        /// </summary>
        private void AddAboutUsUserControl()
        {
            try
            {
                //Create About Us User Control
                m_objAboutUs = new AboutUsUserControl();
                m_objAboutUs.Dock = DockStyle.Fill;
                m_objAboutUs.Visible = false;
                //Add to Panel Home Page Panel
                panel_HomePage.Controls.Add(m_objAboutUs);
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + " AddAboutUsUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Display QuickLinks User Control
        /// </summary>
        private void DisplayQuickLinksUserControl()
        {
            try
            {
                // Each Display method sets all four visibility flags, not just the one to show, so
                // switching works from any previous view.
                label_HomePageTitle.Text = "QUICK LINKS";
                m_objQuick.Visible = true;
                m_objUpdate.Visible = false;
                m_objAboutUs.Visible = false;
                webBrowser_Updates.Visible = false;

            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + " DisplayQuickLinksUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Display Updates User Control
        /// </summary>
        private void DisplayUpdatesUserControl()
        {
            try
            {
                label_HomePageTitle.Text = "PRINOVEX SOFTWARE UPDATES";
                m_objUpdate.Visible = true;
                m_objQuick.Visible = false;
                m_objAboutUs.Visible = false;
                // The Updates view is the only one that also shows the web browser, whose Url is
                // set in the designer.
                webBrowser_Updates.Visible = true;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + "DisplayUpdatesUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Display About UserControl
        /// </summary>
        private void DisplayAboutUsUserControl()
        {
            try
            {
                label_HomePageTitle.Text = "ABOUT US";
                m_objAboutUs.Visible = true;
                m_objQuick.Visible = false;
                m_objUpdate.Visible = false;
                webBrowser_Updates.Visible = false;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN " + "DisplayAboutUsUserControl");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
            }
        /// <summary>
        /// A public entry point that reruns Initialize. Unlike the other methods, it drops any
        /// exception without writing to the log.
        /// </summary>
        public void InitHomeUserControl()
        {
            try
            {
               Initialize();
            }
            catch{
            }
        }
        #endregion
        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Export disables itself and enables all three navigation buttons, so none of them
                // marks a current view while the host handles the export.
                button_AboutUs.Enabled = true;
                button_Updates.Enabled = true;
                button_QuickLinks.Enabled = true;
                buttonStart.Enabled = false;

                m_objevntGetStarted();
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN Button Export clicked");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void button_QuickLinks_Click(object sender, EventArgs e)
        {
            try
            {
                // The button for the view being shown is disabled and the other three are enabled,
                // so the disabled button marks the current view. The Updates and About Us handlers
                // follow the same pattern.
                button_AboutUs.Enabled = true;
                button_Updates.Enabled = true;
                button_QuickLinks.Enabled = false;
                buttonStart.Enabled = true;
                DisplayQuickLinksUserControl();
            }
            catch (Exception ex)
            {   
                m_CLogFile.Error("ERROR IN Quick links clicked");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void button_Updates_Click(object sender, EventArgs e)
        {
            try
            {
                button_AboutUs.Enabled = true;
                button_Updates.Enabled = false;
                button_QuickLinks.Enabled = true;
                buttonStart.Enabled = true;
                DisplayUpdatesUserControl();
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN Button update clicked");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void button_AboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                button_AboutUs.Enabled = false;
                button_Updates.Enabled = true;
                button_QuickLinks.Enabled = true;
                buttonStart.Enabled = true;
                DisplayAboutUsUserControl();
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN About us clicked");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void btnBulk_Click(object sender, EventArgs e)
        {
            try
            {
                // Bulk has two checks: the build must be the full version, and IsBusinessLicense
                // must read TRUE in any letter case, so "true" or "True" passes but "yes" does
                // not. If either check fails, an alert titled from the configuration appears and
                // the buttons stay as they were.
                if (global::PrinoVex.Gadgets.Util.IsFullVersion())
                {
                    // A null IsBusinessLicense makes ToUpper throw. The catch below logs that
                    // exception, and no alert is shown.
                    if (TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.IsBusinessLicense.ToUpper().Equals("TRUE")) 
                    {
                        button_AboutUs.Enabled = true;
                        button_Updates.Enabled = true;
                        button_QuickLinks.Enabled = true;
                        // Unlike Export, Bulk does not disable itself here; only Export is
                        // disabled.
                        buttonStart.Enabled = false;
                        m_objevntGetStartedBulk();
                    }
                    else
                    {
                        global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.BUSINES_LICENSE_ALERT);
                    }
                }
                else
                {
                    global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.DEMO_ALERT);
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN Button Bulk clicked");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

    }
}
