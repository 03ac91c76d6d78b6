/*
 * Runs a three-page export wizard (home, single-file export and bulk export) inside one fixed-size
 * window. The constructor builds the layout, checks prerequisites, shows a blocking splash and
 * then configures log4net. FrmMain_Load reads the configuration, sets the title and the licence
 * banner, and creates the three page controls. All three are docked to fill the same panelMain,
 * and the Display methods switch between them by changing visibility and the bottom-bar buttons.
 * m_objenumStep records the current page, and the Back and Next/Export handlers branch on it.
 * Next/Export checks the current page's inputs, collects options from a modal ExportSettings
 * dialog and hands them to that page's export method.
 */
using System;
using System.Drawing;

namespace TORTEZA
{
    public class FrmMain : System.Windows.Forms.Form
    {
        //Note : Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottomPlaceHolderLeft = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.label_ExportPrgPercent = new System.Windows.Forms.Label();
            this.progressBar_ExportProgress = new System.Windows.Forms.ProgressBar();
            this.panel_Next_ExportButtonHolder = new System.Windows.Forms.Panel();
            this.button_Next_Export = new System.Windows.Forms.Button();
            this.panel_BackButtonHolder = new System.Windows.Forms.Panel();
            this.button_Back = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel_Header = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Header = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_Header = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_DemoLimitation = new System.Windows.Forms.TableLayoutPanel();
            this.label_DemoLimitation = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panel_Buttons.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.panelBottomPlaceHolderLeft.SuspendLayout();
            this.panel_Next_ExportButtonHolder.SuspendLayout();
            this.panel_BackButtonHolder.SuspendLayout();
            this.panel_Header.SuspendLayout();
            this.tableLayoutPanel_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Header)).BeginInit();
            this.tableLayoutPanel_DemoLimitation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Controls.Add(this.panel_Buttons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelMain, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panel_Header, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.65009F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.34991F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(784, 562);
            this.tableLayoutPanelMain.TabIndex = 0;
            this.tableLayoutPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanelMain_Paint);
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel_Buttons.Controls.Add(this.tableLayoutPanelBottom);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Buttons.Location = new System.Drawing.Point(0, 520);
            this.panel_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(784, 42);
            this.panel_Buttons.TabIndex = 2;
            this.panel_Buttons.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Buttons_Paint);
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(104)))), ((int)(((byte)(158)))));
            this.tableLayoutPanelBottom.ColumnCount = 3;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.76101F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.23899F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanelBottom.Controls.Add(this.panelBottomPlaceHolderLeft, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.panel_Next_ExportButtonHolder, 2, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.panel_BackButtonHolder, 1, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(784, 42);
            this.tableLayoutPanelBottom.TabIndex = 0;
            this.tableLayoutPanelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanelBottom_Paint);
            // 
            // panelBottomPlaceHolderLeft
            // 
            this.panelBottomPlaceHolderLeft.Controls.Add(this.btnExport);
            this.panelBottomPlaceHolderLeft.Controls.Add(this.label_ExportPrgPercent);
            this.panelBottomPlaceHolderLeft.Controls.Add(this.progressBar_ExportProgress);
            this.panelBottomPlaceHolderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomPlaceHolderLeft.Location = new System.Drawing.Point(0, 0);
            this.panelBottomPlaceHolderLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomPlaceHolderLeft.Name = "panelBottomPlaceHolderLeft";
            this.panelBottomPlaceHolderLeft.Size = new System.Drawing.Size(515, 42);
            this.panelBottomPlaceHolderLeft.TabIndex = 0;
            this.panelBottomPlaceHolderLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottomPlaceHolderLeft_Paint);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(415, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(104, 29);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label_ExportPrgPercent
            // 
            this.label_ExportPrgPercent.AutoSize = true;
            this.label_ExportPrgPercent.Location = new System.Drawing.Point(342, 12);
            this.label_ExportPrgPercent.Margin = new System.Windows.Forms.Padding(0);
            this.label_ExportPrgPercent.Name = "label_ExportPrgPercent";
            this.label_ExportPrgPercent.Size = new System.Drawing.Size(0, 16);
            this.label_ExportPrgPercent.TabIndex = 1;
            this.label_ExportPrgPercent.Visible = false;
            this.label_ExportPrgPercent.Click += new System.EventHandler(this.label_ExportPrgPercent_Click);
            // 
            // progressBar_ExportProgress
            // 
            this.progressBar_ExportProgress.Location = new System.Drawing.Point(97, 7);
            this.progressBar_ExportProgress.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar_ExportProgress.Name = "progressBar_ExportProgress";
            this.progressBar_ExportProgress.Size = new System.Drawing.Size(238, 23);
            this.progressBar_ExportProgress.Step = 0;
            this.progressBar_ExportProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_ExportProgress.TabIndex = 0;
            this.progressBar_ExportProgress.Visible = false;
            this.progressBar_ExportProgress.Click += new System.EventHandler(this.progressBar_ExportProgress_Click);
            // 
            // panel_Next_ExportButtonHolder
            // 
            this.panel_Next_ExportButtonHolder.Controls.Add(this.button_Next_Export);
            this.panel_Next_ExportButtonHolder.Location = new System.Drawing.Point(636, 6);
            this.panel_Next_ExportButtonHolder.Margin = new System.Windows.Forms.Padding(6);
            this.panel_Next_ExportButtonHolder.Name = "panel_Next_ExportButtonHolder";
            this.panel_Next_ExportButtonHolder.Size = new System.Drawing.Size(111, 29);
            this.panel_Next_ExportButtonHolder.TabIndex = 2;
            this.panel_Next_ExportButtonHolder.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Next_ExportButtonHolder_Paint);
            // 
            // button_Next_Export
            // 
            this.button_Next_Export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Next_Export.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Next_Export.Location = new System.Drawing.Point(0, 0);
            this.button_Next_Export.Margin = new System.Windows.Forms.Padding(6);
            this.button_Next_Export.Name = "button_Next_Export";
            this.button_Next_Export.Size = new System.Drawing.Size(111, 29);
            this.button_Next_Export.TabIndex = 6;
            this.button_Next_Export.Text = "Export";
            this.button_Next_Export.UseVisualStyleBackColor = true;
            this.button_Next_Export.Click += new System.EventHandler(this.button_Next_Export_Click);
            // 
            // panel_BackButtonHolder
            // 
            this.panel_BackButtonHolder.Controls.Add(this.button_Back);
            this.panel_BackButtonHolder.Location = new System.Drawing.Point(521, 6);
            this.panel_BackButtonHolder.Margin = new System.Windows.Forms.Padding(6);
            this.panel_BackButtonHolder.Name = "panel_BackButtonHolder";
            this.panel_BackButtonHolder.Size = new System.Drawing.Size(103, 29);
            this.panel_BackButtonHolder.TabIndex = 1;
            this.panel_BackButtonHolder.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_BackButtonHolder_Paint);
            // 
            // button_Back
            // 
            this.button_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Back.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back.Location = new System.Drawing.Point(0, 0);
            this.button_Back.Margin = new System.Windows.Forms.Padding(6);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(103, 29);
            this.button_Back.TabIndex = 0;
            this.button_Back.Text = "Back";
            this.button_Back.UseVisualStyleBackColor = true;
            this.button_Back.Visible = false;
            this.button_Back.Click += new System.EventHandler(this.button_Back_Click);
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 97);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(784, 423);
            this.panelMain.TabIndex = 3;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // panel_Header
            // 
            this.panel_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel_Header.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Header.BackgroundImage")));
            this.panel_Header.Controls.Add(this.tableLayoutPanel_Header);
            this.panel_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Header.Location = new System.Drawing.Point(0, 0);
            this.panel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Header.Name = "panel_Header";
            this.panel_Header.Size = new System.Drawing.Size(784, 97);
            this.panel_Header.TabIndex = 4;
            this.panel_Header.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Header_Paint);
            // 
            // tableLayoutPanel_Header
            // 
            this.tableLayoutPanel_Header.ColumnCount = 1;
            this.tableLayoutPanel_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Header.Controls.Add(this.pictureBox_Header, 0, 0);
            this.tableLayoutPanel_Header.Controls.Add(this.tableLayoutPanel_DemoLimitation, 0, 1);
            this.tableLayoutPanel_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Header.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Header.Name = "tableLayoutPanel_Header";
            this.tableLayoutPanel_Header.RowCount = 2;
            this.tableLayoutPanel_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.28866F));
            this.tableLayoutPanel_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.71134F));
            this.tableLayoutPanel_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Header.Size = new System.Drawing.Size(784, 97);
            this.tableLayoutPanel_Header.TabIndex = 0;
            this.tableLayoutPanel_Header.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_Header_Paint);
            // 
            // pictureBox_Header
            // 
            this.pictureBox_Header.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Header.BackgroundImage")));
            this.pictureBox_Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Header.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Header.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Header.Name = "pictureBox_Header";
            this.pictureBox_Header.Size = new System.Drawing.Size(784, 73);
            this.pictureBox_Header.TabIndex = 4;
            this.pictureBox_Header.TabStop = false;
            this.pictureBox_Header.Click += new System.EventHandler(this.pictureBox_Header_Click);
            // 
            // tableLayoutPanel_DemoLimitation
            // 
            this.tableLayoutPanel_DemoLimitation.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_DemoLimitation.ColumnCount = 1;
            this.tableLayoutPanel_DemoLimitation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_DemoLimitation.Controls.Add(this.label_DemoLimitation, 0, 0);
            this.tableLayoutPanel_DemoLimitation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_DemoLimitation.Location = new System.Drawing.Point(0, 73);
            this.tableLayoutPanel_DemoLimitation.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_DemoLimitation.Name = "tableLayoutPanel_DemoLimitation";
            this.tableLayoutPanel_DemoLimitation.RowCount = 1;
            this.tableLayoutPanel_DemoLimitation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_DemoLimitation.Size = new System.Drawing.Size(784, 24);
            this.tableLayoutPanel_DemoLimitation.TabIndex = 5;
            this.tableLayoutPanel_DemoLimitation.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_DemoLimitation_Paint);
            // 
            // label_DemoLimitation
            // 
            this.label_DemoLimitation.AutoSize = true;
            this.label_DemoLimitation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DemoLimitation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DemoLimitation.ForeColor = System.Drawing.Color.Red;
            this.label_DemoLimitation.Location = new System.Drawing.Point(1, 1);
            this.label_DemoLimitation.Margin = new System.Windows.Forms.Padding(0);
            this.label_DemoLimitation.Name = "label_DemoLimitation";
            this.label_DemoLimitation.Size = new System.Drawing.Size(782, 22);
            this.label_DemoLimitation.TabIndex = 0;
            this.label_DemoLimitation.Text = "Note : Bulk of Office files cannot be exported in demo version";
            this.label_DemoLimitation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_DemoLimitation.Click += new System.EventHandler(this.label_DemoLimitation_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Decryptor";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panel_Buttons.ResumeLayout(false);
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.panelBottomPlaceHolderLeft.ResumeLayout(false);
            this.panelBottomPlaceHolderLeft.PerformLayout();
            this.panel_Next_ExportButtonHolder.ResumeLayout(false);
            this.panel_BackButtonHolder.ResumeLayout(false);
            this.panel_Header.ResumeLayout(false);
            this.tableLayoutPanel_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Header)).EndInit();
            this.tableLayoutPanel_DemoLimitation.ResumeLayout(false);
            this.tableLayoutPanel_DemoLimitation.PerformLayout();
            this.ResumeLayout(false);

        }

        #region "Private Variable Declarations"
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panel_Buttons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.Panel panelBottomPlaceHolderLeft;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panel_BackButtonHolder;
        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.Panel panel_Next_ExportButtonHolder;
        private System.Windows.Forms.Button button_Next_Export;
        private System.Windows.Forms.ProgressBar progressBar_ExportProgress;
        private System.Windows.Forms.Label label_ExportPrgPercent;
        private System.Windows.Forms.Panel panel_Header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Header;
        private System.Windows.Forms.PictureBox pictureBox_Header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_DemoLimitation;
        private System.Windows.Forms.Label label_DemoLimitation;
        private System.Windows.Forms.Button btnExport;
        private bool m_isOfficeUpgrade = false;
        /// <summary>
        /// A new dialog is created on each Next/Export click. Its public result fields are read
        /// only after ShowDialog returns.
        /// </summary>
        private ExportSettings f_objExportSettings;
        /// <summary>
        /// Tells which page is showing; button_Back_Click and button_Next_Export_Click branch on
        /// it. Home gets no branch of its own, so a click made on Home falls through both checks.
        /// </summary>
        private enum Step
        {
            Home = 0,
            SingleExport = 1,
            BulkExport = 2,
        }

        /// <summary>
        /// A static logger shared by every instance; doSplash writes caught exceptions to it.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SQL Decryptor Reader");
        #endregion

        #region "Private Form Control Objects Declarations"
        /// <summary>
        /// Each page control is created once in FrmMain_Load and reused; later navigation only
        /// changes its visibility and calls its Initialize.
        /// </summary>
        private TORTEZA.Recovery.OfficeUpgrade.Controls.HomeUserControl m_objHome;
        private TORTEZA.Recovery.OfficeUpgrade.Controls.SingleExportUserControl m_objSingleExport;
        private TORTEZA.Recovery.OfficeUpgrade.Controls.BulkExportUserControl m_objBulkExport;
        /// <summary>
        /// Defaults to Home (0) until FrmMain_Load sets it explicitly.
        /// </summary>
        private Step m_objenumStep;
        #endregion

        #region "Constructor"
        public FrmMain()
        {
            // Must run first, because everything after it and every later handler uses the
            // controls it creates.
            InitializeComponent();
            CheckPrereqisites();
            doSplash();
            log4net.Config.XmlConfigurator.Configure();
        }
        #endregion

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // Applies only to Windows NT-family systems with a major version of 6 or higher,
                // which covers Vista and later.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                {
                    // WS_EX_COMPOSITED makes Windows paint the form and all its children in one
                    // double-buffered pass. This cuts flicker when the docked pages are shown and
                    // hidden over one another.
                    cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                }
                return cp;
            }
        }

        #region "Private Methods Declarations"
        private void CheckPrereqisites()
        {
            // Builds the requisite with only OfficeUpgrade set and passes it along with the flag
            // false.
            global::PrinoVex.Gadgets.Util.CheckPrerequisite(new global::PrinoVex.Gadgets.Requisite { OfficeUpgrade = true }, false);
        }

        /// <summary>
        /// Runs on the UI thread during construction, before any message loop for this form exists.
        /// </summary>
        private void doSplash()
        {
            try
            {
                Splash splash = new Splash();
                splash.Show();
                // Update forces a paint now, because nothing else can repaint the splash while the
                // thread sleeps.
                splash.Opacity = 1d;
                splash.Update();
                // Blocks the whole thread for 3000 ms (three seconds); the main window cannot
                // appear until this returns.
                System.Threading.Thread.Sleep(3000);
                splash.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged at Fatal level, message then stack trace, and not
                // rethrown, so construction continues without a splash.
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
        }

        /// <summary>
        /// Must run before DisplayHomePageUserControl, which dereferences m_objHome. It wires the
        /// home page's two events so they switch to the single or bulk page.
        /// </summary>
        private void AddHomePageUserControl()
        {
            try
            {
                m_objHome = new TORTEZA.Recovery.OfficeUpgrade.Controls.HomeUserControl();
                m_objHome.Dock = System.Windows.Forms.DockStyle.Fill;
                m_objHome.Visible = true;
                m_objHome.m_objevntGetStarted += new TORTEZA.Recovery.OfficeUpgrade.Controls.HomeUserControl.DisplaySingleExportUserControl(DisplaySingleExportUserControl);
                m_objHome.m_objevntGetStartedBulk += new TORTEZA.Recovery.OfficeUpgrade.Controls.HomeUserControl.DisplayBulkExportControl(DisplayBulkExportUserControl);
                // Added first, so it sits at index 0 of panelMain.Controls, the top of the
                // z-order. It therefore covers the two export pages added after it whenever it is
                // visible.
                panelMain.Controls.Add(m_objHome);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does not hide the export pages; it relies on the home control being topmost to cover
        /// them. It does not set m_objenumStep either, so callers do that after calling it.
        /// </summary>
        private void DisplayHomePageUserControl()
        {
            try
            {
                m_objHome.Visible = true;
                m_objHome.Initialize();
                // Home has no navigation, so every bottom-bar control is hidden here.
                button_Next_Export.Visible = false;
                button_Back.Visible = false;
                progressBar_ExportProgress.Visible = false;
                label_ExportPrgPercent.Visible = false;
                btnExport.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void AddSingleExportUserControl()
        {
            try
            {
                m_objSingleExport = new TORTEZA.Recovery.OfficeUpgrade.Controls.SingleExportUserControl();
                m_objSingleExport.Dock = System.Windows.Forms.DockStyle.Fill;
                // Added after the home page and before the bulk page, so it sits between them in
                // z-order.
                panelMain.Controls.Add(m_objSingleExport);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reached through the home page's event or from code. Only the home page is hidden,
        /// because the single page lies above the bulk page and covers it.
        /// </summary>
        private void DisplaySingleExportUserControl()
        {
            try
            {
                m_objenumStep = Step.SingleExport;
                m_objHome.Visible = false;
                m_objSingleExport.Visible = true;
                button_Back.Visible = true;
                m_objSingleExport.Initialize();
                progressBar_ExportProgress.Visible = false;
                label_ExportPrgPercent.Visible = false;
                // The caption must be "Export", because button_Next_Export_Click runs its input
                // checks only when the text equals exactly that string.
                button_Next_Export.Text = "Export";
                button_Next_Export.Visible = true;
                btnExport.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void AddBulkExportUserControl()
        {
            try
            {
                m_objBulkExport = new TORTEZA.Recovery.OfficeUpgrade.Controls.BulkExportUserControl();
                m_objBulkExport.Dock = System.Windows.Forms.DockStyle.Fill;
                // Added last, so it is the bottom-most page in panelMain.
                panelMain.Controls.Add(m_objBulkExport);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both the home page and the single page sit above this one, so both must be hidden for it
        /// to show.
        /// </summary>
        private void DisplayBulkExportUserControl()
        {
            try
            {
                m_objenumStep = Step.BulkExport;
                m_objHome.Visible = false;
                m_objSingleExport.Visible = false;
                m_objBulkExport.Visible = true;
                btnExport.Visible = false;
                button_Back.Visible = true;
                m_objBulkExport.Initialize();
                label_ExportPrgPercent.Visible = false;
                button_Next_Export.Visible = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region "Event Handlers"
        /// <summary>
        /// The configuration is read before the title is built from its Title and AppVersion
        /// values.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.ReadConfigFile();
                this.Text = TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title + " - " + TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.AppVersion;
                if (global::PrinoVex.Gadgets.Util.IsFullVersion())
                {
                    // A string comparison, so only the exact lowercase "true" takes the business
                    // branch. Any other value, including "True" or null, shows the
                    // personal-licence message instead.
                    if (TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.IsBusinessLicense != "true")
                    {
                        label_DemoLimitation.Text = Messages.PERSONAL_LIMIT_MSG;
                    }
                    else
                    {
                        // Hiding the header table also hides pictureBox_Header and the banner row,
                        // because both are its children.
                        tableLayoutPanel_Header.Visible = false;
                        pictureBox_Header.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                    this.Text = this.Text + " " + Messages.FULLVERSION;
                }
                else
                {
                    this.Text = this.Text + " " + Messages.DEMOVERSION;
                }
                // This order sets the z-order (home on top, then single, then bulk) that the
                // Display methods depend on. Home must also exist before
                // DisplayHomePageUserControl runs.
                AddHomePageUserControl();
                AddSingleExportUserControl();
                AddBulkExportUserControl();
                DisplayHomePageUserControl();
                m_objenumStep = Step.Home;
            }
            catch (Exception ex)
            {
                // The null-coalescing operator passes an empty string when Message is null.
                global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message ?? "");
            }
        }

        private void button_Back_Click(object sender, EventArgs e)
        {
            try
            {
                // Both export pages return to Home in the same way. On Home the button is hidden,
                // and a click there would match neither branch.
                if (m_objenumStep == Step.BulkExport)
                {
                    DisplayHomePageUserControl();
                    m_objenumStep = Step.Home;
                }
                else if (m_objenumStep == Step.SingleExport)
                {
                    DisplayHomePageUserControl();
                    m_objenumStep = Step.Home;
                }
            }
            catch (Exception ex)
            {
                global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message ?? "");
            }
        }

        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // The close is cancelled only when the user answers No. The prompt appears for
                // every close request made through this form's FormClosing event.
                if (System.Windows.Forms.DialogResult.No == global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.CLOSE_CONFIRM, global::PrinoVex.Gadgets.Choice.YESNO))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // If showing the prompt throws, Cancel stays false, so the form goes on closing
                // after the alert.
                global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message);
            }
        }

        private void button_Next_Export_Click(object sender, EventArgs e)
        {
            // Input checks run only while the caption is exactly "Export"; with any other caption
            // the code goes straight to the settings dialog.
            if (button_Next_Export.Text == "Export")
            {
                if (m_objenumStep == Step.SingleExport)
                {
                    // Each failed check shows one alert and returns before the dialog opens, so
                    // nothing is exported. An empty source is reported ahead of an empty
                    // destination.
                    if (m_objSingleExport.txtSourceFile.Text.Equals(string.Empty))
                    {
                        global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.SOURCE_REQUIRED_MSG);
                        return;
                    }
                    if (m_objSingleExport.txtDestinationPath.Text == "")
                    {
                        global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.DESTINATION_REQUIRED_MSG);
                        return;
                    }
                }
                else if (m_objenumStep == Step.BulkExport)
                {
                    // Bulk mode first requires at least one entry in the page's source list.
                    if (m_objBulkExport.m_arrayListSourceFile.Count == 0)
                    {
                        global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.SOURCE_REQUIRED_MSG);
                        return;
                    }
                    // A destination is required only when m_blsaveOriginal is false. In that case
                    // an empty grid is also reported with the destination message, even when the
                    // path text is filled in.
                    if (!m_objBulkExport.m_blsaveOriginal)
                    {
                        if (m_objBulkExport.txtDestinationPathFolderBulkMode.Text.Equals(string.Empty) || m_objBulkExport.dataGridView_sourceFile.Rows.Count == 0)
                        {
                            global::PrinoVex.Gadgets.Util.ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, Messages.DESTINATION_REQUIRED_MSG);
                            return;
                        }
                    }
                }
            }

            f_objExportSettings = new ExportSettings();
            // ShowDialog is modal, and m_DialogResult is read once it closes. When it is false the
            // method returns and nothing is exported.
            f_objExportSettings.ShowDialog();
            if (!f_objExportSettings.m_DialogResult)
            {
                return;
            }

            if (m_objenumStep == Step.SingleExport)
            {
                try
                {
                    // Navigation is disabled while the export runs synchronously on the UI thread.
                    // The finally block turns it back on whether the export succeeds or throws.
                    button_Back.Enabled = false;
                    button_Next_Export.Enabled = false;
                    // The four values from the dialog are passed positionally, in the order
                    // delete-file flag, keep-default flag, add-suffix flag, then the suffix text.
                    m_objSingleExport.singleFileExport(f_objExportSettings.m_boolDeleteFile, f_objExportSettings.m_boolKeepDefault, f_objExportSettings.m_boolAddSuffix, f_objExportSettings.m_strSuffix);
                }
                catch (Exception ex)
                {
                    global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message ?? "");
                }
                finally
                {
                    btnExport.Enabled = true;
                    button_Back.Enabled = true;
                    button_Next_Export.Enabled = true;
                }
            }
            else if (m_objenumStep == Step.BulkExport)
            {
                try
                {
                    btnExport.Enabled = false;
                    button_Back.Enabled = false;
                    button_Next_Export.Enabled = false;
                    // Same argument order as the single export; here btnExport is disabled too
                    // before the call.
                    m_objBulkExport.bulkExport(f_objExportSettings.m_boolDeleteFile, f_objExportSettings.m_boolKeepDefault, f_objExportSettings.m_boolAddSuffix, f_objExportSettings.m_strSuffix);
                }
                catch (Exception ex)
                {
                    global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message ?? "");
                }
                finally
                {
                    btnExport.Enabled = true;
                    button_Back.Enabled = true;
                    button_Next_Export.Enabled = true;
                    // The remove buttons follow the grid's row count after the export. For
                    // example, with 0 rows left both are disabled, and with 3 rows both are
                    // enabled.
                    if (m_objBulkExport.dataGridView_sourceFile.Rows.Count > 0)
                    {
                        m_objBulkExport.btnRemove.Enabled = true;
                        m_objBulkExport.btnRemoveAll.Enabled = true;
                    }
                    else
                    {
                        m_objBulkExport.btnRemove.Enabled = false;
                        m_objBulkExport.btnRemoveAll.Enabled = false;
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (m_objenumStep == Step.SingleExport)
            {
                try
                {
                    button_Back.Enabled = false;
                    button_Next_Export.Enabled = false;
                }
                catch (Exception ex)
                {
                    global::PrinoVex.Gadgets.Util.ShowAlert("", ex.Message ?? "");
                }
                finally
                {
                    btnExport.Enabled = true;
                    button_Back.Enabled = true;
                    button_Next_Export.Enabled = true;
                }
            }
        }

        private void panel_Buttons_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void tableLayoutPanelBottom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void panelBottomPlaceHolderLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void tableLayoutPanelMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void label_ExportPrgPercent_Click(object sender, EventArgs e)
        {
        }

        private void progressBar_ExportProgress_Click(object sender, EventArgs e)
        {
        }

        private void panel_Next_ExportButtonHolder_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void panel_BackButtonHolder_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void panelMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void panel_Header_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void tableLayoutPanel_Header_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void pictureBox_Header_Click(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel_DemoLimitation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void label_DemoLimitation_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
