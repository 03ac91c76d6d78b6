using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;
using PrinoVex.Gadgets;

namespace TORTEZA
{
    /// <summary>
    /// Gets and checks for user selected options
    /// Display export settings dialog box and gets the export settings options from the user.
    /// </summary>
    public class ExportSettings : System.Windows.Forms.Form
    {        
        #region CTORS..DTORS
        /// <summary>
        /// Constructor which initializes all the variables
        /// </summary>
        public ExportSettings()
        {
            InitializeComponent();
            m_CLogFile = LogManager.GetLogger(" ");
            // log4net is configured from the application config file before anything is logged.
            // The logger is only written to in the catch blocks.
            XmlConfigurator.Configure();
            ConfigurationReader.ReadConfigFile();
        }
        #endregion

        #region MEMBERS

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.GroupBox grpbxExportSettings;
        private System.Windows.Forms.TextBox txtbxSuffix;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Label lblDeleteFile;
        private System.Windows.Forms.Label lblDefaultInfo;
        private System.Windows.Forms.Button btnExportSettingsOk;
        private System.Windows.Forms.RadioButton rdobtnSuffix;
        private System.Windows.Forms.RadioButton rdbtnDeleteFiles;
        private System.Windows.Forms.RadioButton rdbtnDefault;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label labelColin;

        private log4net.ILog m_CLogFile;
        #region PUBLIC
        /// <summary>
        /// variable for delete file
        /// </summary>
        public bool m_boolDeleteFile;
        /// <summary>
        /// variable for keep default file
        /// </summary>
        public bool m_boolKeepDefault;
        /// <summary>
        /// variable for add suffix
        /// </summary>
        public bool m_boolAddSuffix;
        /// <summary>
        ///  variable for suffix string
        /// </summary>
        public string m_strSuffix = string.Empty;
        /// <summary>
        /// variable for form dialog result
        /// </summary>
        public Boolean m_DialogResult;
 
        #endregion PUBLIC   
        #endregion MEMBERS
       
        #region Form Event Handlers
        /// <summary>
        /// Default settings for Export settings box.
        /// Takes care of the default check boxes when loading the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportSettings_Load(object sender, EventArgs e)
        {
            txtbxSuffix.Visible = false;
            labelColin.Visible = false;
            m_boolDeleteFile = false;
            m_boolKeepDefault = true;
            m_boolAddSuffix = false;
            // Each load starts from the keep-the-file state, matching rdbtnDefault.Checked in the
            // designer and the hidden suffix box.
            m_DialogResult = false;
        }  
 
        #endregion Form Event Handlers

        /// <summary>
        /// Event Handlers for radio buttons under the Export settings box.
        /// This include add suffix radio button, delete file radio button, default radio button and also the OK button.
        /// During the add suffix radio button the text box should be enable.
        /// During the delete file radio button none of the text box or other radio button should be available.
        /// during the default radio button none of the text box or other radio button should be available.
        /// When clicking OK button back to mainform.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbtnDefault_CheckedChanged_1(object sender, EventArgs e)
        {
            // CheckedChanged fires when a button is unchecked as well as checked. None of these
            // handlers test Checked, so each one writes its flags in both cases.
            try
            {
                /* Desc: the suffix box is hidden */
                txtbxSuffix.Visible = false;
                /* Desc: sets the default to true */
                m_boolKeepDefault = true;
                labelColin.Visible = false;
                /* Desc: sets all the other properties to false */
                m_boolDeleteFile = false;
                m_boolAddSuffix = false;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// There is no try block here, unlike the sibling handlers, so an exception would not be
        /// logged here.
        /// </summary>
        private void rdbtnDeleteFiles_CheckedChanged_1(object sender, EventArgs e)
        {
            /* Desc: the suffix box is hidden */
            txtbxSuffix.Visible = false;
            /* Desc: sets the deletefile property to true */
            m_boolDeleteFile = true;
            /* Desc: sets all other properties to false */
            m_boolAddSuffix = false;
            labelColin.Visible = false;
            m_boolKeepDefault = false;
        }

        private void rdobtnSuffix_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                /* Desc: if the user selects this radio button the add suffix box appears where the user can specify the suffix
                 * which he wants to save the file with */
                txtbxSuffix.Visible = true;
                labelColin.Visible = true;
                /* Desc: sets the add suffix property to true; thereby the suffix string is taken */
                m_boolAddSuffix = true;
                /* Desc: sets the default and deletefile property to false */
                m_boolKeepDefault = false;
                m_boolDeleteFile = false;
                /* Desc: sets the suffix string to the entered string */
                m_strSuffix = txtbxSuffix.Text;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void btnExportSettingsOk_Click_1(object sender, EventArgs e)
        {
            try
            {
                /* Desc: this sets the suffix property; takes whatever is user specifies and puts into suffix string */
                m_strSuffix = txtbxSuffix.Text;
                // These are the characters Windows forbids in file names. An empty suffix passes,
                // and MaxLength caps input at 20 characters.
                if (m_strSuffix.Contains("?") || m_strSuffix.Contains("/") || m_strSuffix.Contains("\\") ||
                    m_strSuffix.Contains(":") || m_strSuffix.Contains("<") || m_strSuffix.Contains(">") ||
                    m_strSuffix.Contains("*") || m_strSuffix.Contains("\"") || m_strSuffix.Contains("|"))
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.MSG_FILE_INVALID_CHAR);
                    txtbxSuffix.Clear();
                    // The FormClosing handler later replaces this null with the cleared box text.
                    m_strSuffix = null;
                    txtbxSuffix.Visible = false;
                    labelColin.Visible = false;
                    // The flags are reset here directly, so the fallback to keep-the-file holds
                    // whether or not a radio handler runs after Select.
                    m_boolDeleteFile = false;
                    m_boolKeepDefault = true;
                    m_boolAddSuffix = false;
                    // This moves the selection back to Default so the visible choice matches the
                    // reset flags. The dialog stays open so the user can choose again.
                    rdbtnDefault.Checked = true;
                    rdbtnDefault.Select();
                    return;
                }
                else
                {
                    // This stays false for any close other than an accepted OK, so the caller can
                    // tell a confirmed choice from a dismissed dialog.
                    m_DialogResult = true;
                    this.Close();
                }                
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void ExportSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // This runs on every close, including the title-bar close and the Close after OK, so
                // m_strSuffix always ends up as the box text. That text is empty after a refused
                // suffix, and it may be non-empty even when Default or Delete is chosen. Callers
                // should read m_boolAddSuffix rather than test the string.
                m_strSuffix = txtbxSuffix.Text;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on explicit disposal, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSettings));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.grpbxExportSettings = new System.Windows.Forms.GroupBox();
            this.labelColin = new System.Windows.Forms.Label();
            this.txtbxSuffix = new System.Windows.Forms.TextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblDeleteFile = new System.Windows.Forms.Label();
            this.lblDefaultInfo = new System.Windows.Forms.Label();
            this.rdobtnSuffix = new System.Windows.Forms.RadioButton();
            this.rdbtnDeleteFiles = new System.Windows.Forms.RadioButton();
            this.rdbtnDefault = new System.Windows.Forms.RadioButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnExportSettingsOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.grpbxExportSettings.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelBottom, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.41558F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.58442F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 250);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = global::TORTEZA.Properties.Resources.back1;
            this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTop.Controls.Add(this.grpbxExportSettings);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(508, 211);
            this.panelTop.TabIndex = 0;
            // 
            // grpbxExportSettings
            // 
            this.grpbxExportSettings.BackColor = System.Drawing.Color.Transparent;
            this.grpbxExportSettings.Controls.Add(this.labelColin);
            this.grpbxExportSettings.Controls.Add(this.txtbxSuffix);
            this.grpbxExportSettings.Controls.Add(this.lblSuffix);
            this.grpbxExportSettings.Controls.Add(this.lblDeleteFile);
            this.grpbxExportSettings.Controls.Add(this.lblDefaultInfo);
            this.grpbxExportSettings.Controls.Add(this.rdobtnSuffix);
            this.grpbxExportSettings.Controls.Add(this.rdbtnDeleteFiles);
            this.grpbxExportSettings.Controls.Add(this.rdbtnDefault);
            this.grpbxExportSettings.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxExportSettings.Location = new System.Drawing.Point(7, 6);
            this.grpbxExportSettings.Margin = new System.Windows.Forms.Padding(0);
            this.grpbxExportSettings.Name = "grpbxExportSettings";
            this.grpbxExportSettings.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpbxExportSettings.Size = new System.Drawing.Size(494, 197);
            this.grpbxExportSettings.TabIndex = 2;
            this.grpbxExportSettings.TabStop = false;
            this.grpbxExportSettings.Text = "Export Settings";
            // 
            // labelColin
            // 
            this.labelColin.AutoSize = true;
            this.labelColin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColin.Location = new System.Drawing.Point(278, 137);
            this.labelColin.Margin = new System.Windows.Forms.Padding(0);
            this.labelColin.Name = "labelColin";
            this.labelColin.Size = new System.Drawing.Size(12, 14);
            this.labelColin.TabIndex = 19;
            this.labelColin.Text = ":";
            this.labelColin.Visible = false;
            // 
            // txtbxSuffix
            // 
            this.txtbxSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtbxSuffix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtbxSuffix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbxSuffix.Location = new System.Drawing.Point(290, 134);
            this.txtbxSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxSuffix.MaxLength = 20;
            this.txtbxSuffix.Name = "txtbxSuffix";
            this.txtbxSuffix.Size = new System.Drawing.Size(194, 22);
            this.txtbxSuffix.TabIndex = 18;
            this.txtbxSuffix.Visible = false;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuffix.Location = new System.Drawing.Point(23, 163);
            this.lblSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(280, 14);
            this.lblSuffix.TabIndex = 17;
            this.lblSuffix.Text = "(Will add the provided suffix to source file(s) )";
            // 
            // lblDeleteFile
            // 
            this.lblDeleteFile.AutoSize = true;
            this.lblDeleteFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteFile.Location = new System.Drawing.Point(23, 105);
            this.lblDeleteFile.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeleteFile.Name = "lblDeleteFile";
            this.lblDeleteFile.Size = new System.Drawing.Size(219, 14);
            this.lblDeleteFile.TabIndex = 16;
            this.lblDeleteFile.Text = "(Will delete the source office file(s))";
            // 
            // lblDefaultInfo
            // 
            this.lblDefaultInfo.AutoSize = true;
            this.lblDefaultInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultInfo.Location = new System.Drawing.Point(23, 49);
            this.lblDefaultInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblDefaultInfo.Name = "lblDefaultInfo";
            this.lblDefaultInfo.Size = new System.Drawing.Size(145, 14);
            this.lblDefaultInfo.TabIndex = 15;
            this.lblDefaultInfo.Text = "(Keep the same file(s))";
            // 
            // rdobtnSuffix
            // 
            this.rdobtnSuffix.AutoSize = true;
            this.rdobtnSuffix.Location = new System.Drawing.Point(13, 137);
            this.rdobtnSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.rdobtnSuffix.Name = "rdobtnSuffix";
            this.rdobtnSuffix.Size = new System.Drawing.Size(202, 18);
            this.rdobtnSuffix.TabIndex = 2;
            this.rdobtnSuffix.Text = "Add suffix to source file(s)";
            this.rdobtnSuffix.UseVisualStyleBackColor = true;
            this.rdobtnSuffix.CheckedChanged += new System.EventHandler(this.rdobtnSuffix_CheckedChanged_1);
            // 
            // rdbtnDeleteFiles
            // 
            this.rdbtnDeleteFiles.AutoSize = true;
            this.rdbtnDeleteFiles.Location = new System.Drawing.Point(13, 80);
            this.rdbtnDeleteFiles.Margin = new System.Windows.Forms.Padding(0);
            this.rdbtnDeleteFiles.Name = "rdbtnDeleteFiles";
            this.rdbtnDeleteFiles.Size = new System.Drawing.Size(162, 18);
            this.rdbtnDeleteFiles.TabIndex = 1;
            this.rdbtnDeleteFiles.Text = "Delete source file(s)";
            this.rdbtnDeleteFiles.UseVisualStyleBackColor = true;
            this.rdbtnDeleteFiles.CheckedChanged += new System.EventHandler(this.rdbtnDeleteFiles_CheckedChanged_1);
            // 
            // rdbtnDefault
            // 
            this.rdbtnDefault.AutoSize = true;
            this.rdbtnDefault.Checked = true;
            this.rdbtnDefault.Location = new System.Drawing.Point(13, 28);
            this.rdbtnDefault.Margin = new System.Windows.Forms.Padding(0);
            this.rdbtnDefault.Name = "rdbtnDefault";
            this.rdbtnDefault.Size = new System.Drawing.Size(73, 18);
            this.rdbtnDefault.TabIndex = 0;
            this.rdbtnDefault.TabStop = true;
            this.rdbtnDefault.Text = "Default";
            this.rdbtnDefault.UseVisualStyleBackColor = true;
            this.rdbtnDefault.CheckedChanged += new System.EventHandler(this.rdbtnDefault_CheckedChanged_1);
            // 
            // panelBottom
            // 
            this.panelBottom.BackgroundImage = global::TORTEZA.Properties.Resources.back3;
            this.panelBottom.Controls.Add(this.btnExportSettingsOk);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 211);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(508, 39);
            this.panelBottom.TabIndex = 1;
            // 
            // btnExportSettingsOk
            // 
            this.btnExportSettingsOk.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportSettingsOk.Location = new System.Drawing.Point(188, 10);
            this.btnExportSettingsOk.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.btnExportSettingsOk.Name = "btnExportSettingsOk";
            this.btnExportSettingsOk.Size = new System.Drawing.Size(90, 20);
            this.btnExportSettingsOk.TabIndex = 14;
            this.btnExportSettingsOk.Text = "OK";
            this.btnExportSettingsOk.UseVisualStyleBackColor = true;
            this.btnExportSettingsOk.Click += new System.EventHandler(this.btnExportSettingsOk_Click_1);
            // 
            // ExportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(508, 250);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrinoVex Office Upgrade";
            this.Load += new System.EventHandler(this.ExportSettings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportSettings_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.grpbxExportSettings.ResumeLayout(false);
            this.grpbxExportSettings.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
