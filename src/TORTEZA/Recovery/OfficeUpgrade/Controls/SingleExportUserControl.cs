/*
 * Lets the user pick one Office document and a destination folder, then hands them to an
 * ExportProgress dialog. The two browse buttons fill read-only text boxes. A host calls
 * singleFileExport with option flags chosen elsewhere; it checks both paths and a ConversionEngine
 * check before building a one-item list and showing the dialog modally. After the dialog closes,
 * Initialize clears both boxes so the next export starts empty. Errors while browsing or exporting
 * are only logged, never shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using log4net;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    /// <summary>
    /// This class is the Single export user ui
    /// </summary>
    public class SingleExportUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// log file declaration for writing log
        /// </summary>
        private ILog m_CLogFile;
        /// <summary>
        /// object of export progress form
        /// </summary>
        private ExportProgress f_objExportProgress;
        /// <summary>
        /// object of conversion engine
        /// </summary>
        private ConversionEngine m_objConversionEngine;
        /// <summary>
        /// textbox for source file path
        /// </summary>
        public System.Windows.Forms.TextBox txtSourceFile;
        /// <summary>
        /// textbox for destination folder path
        /// </summary>
        public System.Windows.Forms.TextBox txtDestinationPath;
        /// <summary>
        /// Button for browse source file
        /// </summary>
        private System.Windows.Forms.Button btnSourceFile;
        /// <summary>
        /// Button for browse destination path
        /// </summary>
        private System.Windows.Forms.Button btnDestinationPath;
        /// <summary>
        /// Tag for source file
        /// </summary>
        private System.Windows.Forms.Label lblSourceFile;
        /// <summary>
        /// Tag for destination path
        /// </summary>
        private System.Windows.Forms.Label lblDestinationPath;
        /// <summary>
        /// group box for single export user control
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSingleExport;
        /// <summary>
        /// label 3
        /// </summary>
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Creates the single export user control
        /// </summary>
        public SingleExportUserControl()
        {
            InitializeComponent();
            // Configure reads log4net's settings from the application's configuration file, and it
            // runs again each time one of these controls is built.
            m_CLogFile = log4net.LogManager.GetLogger(" ");
            log4net.Config.XmlConfigurator.Configure();
            m_objConversionEngine = new ConversionEngine();
            // Loads Title, which every alert box in singleFileExport uses as its caption.
            ConfigurationReader.ReadConfigFile();
        }

        /// <summary>
        /// to browse source file
        /// </summary>
        private void sourceFileBrowser()
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.DefaultExt = "*.doc";
                op.Multiselect = false;
                // One filter entry offering only the legacy .doc, .ppt and .xls formats;
                // Multiselect is off, so exactly one path comes back.
                op.Filter = "Doc,ppt,xls Files|*.doc;*.ppt;*.xls";
                if (op.ShowDialog() == DialogResult.OK)
                {
                    // The text box is read-only, so this dialog is how the user fills it;
                    // cancelling keeps the previous path.
                    this.txtSourceFile.Text = op.FileName;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to browse destination folder path
        /// </summary>
        private void FolderPathBrowser()
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling leaves the previously chosen folder in place.
                    this.txtDestinationPath.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to initialize the single export function
        /// </summary>
        public void Initialize()
        {
            // Run after each export, so both paths must be picked again before the next one.
            this.txtSourceFile.Text = "";
            this.txtDestinationPath.Text = "";
        }

        /// <summary>
        /// to start single export
        /// </summary>
        /// <param name="p_deleteFile">delete the original file after conversion</param>
        /// <param name="p_boolDefault">keep the original file</param>
        /// <param name="p_boolSuffix">append a suffix to the original file name</param>
        /// <param name="p_strSuffix">suffix to append</param>
        public void singleFileExport(bool p_deleteFile, bool p_boolDefault, bool p_boolSuffix, string p_strSuffix)
        {
            try
            {
                // Checks stop at the first failure, in this order: source, destination, then the
                // ConversionEngine check, so a missing path is reported without consulting the
                // engine.
                if (txtSourceFile.Text.Equals(string.Empty))
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.SOURCE_REQUIRED_MSG);
                    return;
                }
                if (txtDestinationPath.Text.Equals(string.Empty))
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.DESTINATION_REQUIRED_MSG);
                    return;
                }
                if (!m_objConversionEngine.checkVersion())
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.OFFICE_REQUIRED);
                    return;
                }
                // ExportProgress takes a list of paths; here it always holds exactly one.
                ArrayList arrayListSourceFile = new ArrayList();
                arrayListSourceFile.Add(txtSourceFile.Text);
                // The same option codes as the bulk export: 1 keeps the original, 2 deletes it and
                // 3 adds the suffix.
                if (p_boolDefault)
                {
                    // p_boolDefault wins over the other flags: with p_boolDefault and p_deleteFile
                    // both true, code 1 is passed and the original is kept.
                    f_objExportProgress = new ExportProgress(arrayListSourceFile, txtDestinationPath.Text, false, 1, 1, string.Empty);
                }
                else if (p_deleteFile)
                {
                    f_objExportProgress = new ExportProgress(arrayListSourceFile, txtDestinationPath.Text, false, 1, 2, string.Empty);
                }
                else if (p_boolSuffix)
                {
                    // Only this branch passes p_strSuffix; the other two pass an empty string
                    // whatever the suffix holds.
                    f_objExportProgress = new ExportProgress(arrayListSourceFile, txtDestinationPath.Text, false, 1, 3, p_strSuffix);
                }
                // ShowDialog blocks until the progress dialog closes, so Initialize runs only
                // after the export is over.
                f_objExportProgress.ShowDialog();
                Initialize();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message, and the paths stay in the
                // boxes because Initialize is skipped.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// event handler for btnSourceFile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSourceFile_Click(object sender, System.EventArgs e)
        {
            this.sourceFileBrowser();
        }

        /// <summary>
        /// event handler for btnDestinationPath
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDestinationPath_Click(object sender, System.EventArgs e)
        {
            this.FolderPathBrowser();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: both path boxes are read-only, and the two "..." buttons are wired to
        /// the browse handlers at the end of their sections.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSingleExport = new System.Windows.Forms.GroupBox();
            this.lblSourceFile = new System.Windows.Forms.Label();
            this.txtSourceFile = new System.Windows.Forms.TextBox();
            this.btnSourceFile = new System.Windows.Forms.Button();
            this.lblDestinationPath = new System.Windows.Forms.Label();
            this.txtDestinationPath = new System.Windows.Forms.TextBox();
            this.btnDestinationPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxSingleExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSingleExport
            // 
            this.groupBoxSingleExport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSingleExport.Controls.Add(this.lblSourceFile);
            this.groupBoxSingleExport.Controls.Add(this.txtSourceFile);
            this.groupBoxSingleExport.Controls.Add(this.btnSourceFile);
            this.groupBoxSingleExport.Controls.Add(this.lblDestinationPath);
            this.groupBoxSingleExport.Controls.Add(this.txtDestinationPath);
            this.groupBoxSingleExport.Controls.Add(this.btnDestinationPath);
            this.groupBoxSingleExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSingleExport.Location = new System.Drawing.Point(60, 60);
            this.groupBoxSingleExport.Name = "groupBoxSingleExport";
            this.groupBoxSingleExport.Size = new System.Drawing.Size(660, 150);
            this.groupBoxSingleExport.TabIndex = 0;
            this.groupBoxSingleExport.TabStop = false;
            // 
            // lblSourceFile
            // 
            this.lblSourceFile.AutoSize = true;
            this.lblSourceFile.Location = new System.Drawing.Point(20, 40);
            this.lblSourceFile.Name = "lblSourceFile";
            this.lblSourceFile.Size = new System.Drawing.Size(120, 13);
            this.lblSourceFile.TabIndex = 0;
            this.lblSourceFile.Text = "Source File :";
            // 
            // txtSourceFile
            // 
            this.txtSourceFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSourceFile.Location = new System.Drawing.Point(150, 37);
            this.txtSourceFile.Name = "txtSourceFile";
            this.txtSourceFile.ReadOnly = true;
            this.txtSourceFile.Size = new System.Drawing.Size(420, 21);
            this.txtSourceFile.TabIndex = 1;
            // 
            // btnSourceFile
            // 
            this.btnSourceFile.Location = new System.Drawing.Point(580, 35);
            this.btnSourceFile.Name = "btnSourceFile";
            this.btnSourceFile.Size = new System.Drawing.Size(50, 25);
            this.btnSourceFile.TabIndex = 2;
            this.btnSourceFile.Text = "...";
            this.btnSourceFile.UseVisualStyleBackColor = true;
            this.btnSourceFile.Click += new System.EventHandler(this.btnSourceFile_Click);
            // 
            // lblDestinationPath
            // 
            this.lblDestinationPath.AutoSize = true;
            this.lblDestinationPath.Location = new System.Drawing.Point(20, 90);
            this.lblDestinationPath.Name = "lblDestinationPath";
            this.lblDestinationPath.Size = new System.Drawing.Size(120, 13);
            this.lblDestinationPath.TabIndex = 3;
            this.lblDestinationPath.Text = "Destination Path :";
            // 
            // txtDestinationPath
            // 
            this.txtDestinationPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationPath.Location = new System.Drawing.Point(150, 87);
            this.txtDestinationPath.Name = "txtDestinationPath";
            this.txtDestinationPath.ReadOnly = true;
            this.txtDestinationPath.Size = new System.Drawing.Size(420, 21);
            this.txtDestinationPath.TabIndex = 4;
            // 
            // btnDestinationPath
            // 
            this.btnDestinationPath.Location = new System.Drawing.Point(580, 85);
            this.btnDestinationPath.Name = "btnDestinationPath";
            this.btnDestinationPath.Size = new System.Drawing.Size(50, 25);
            this.btnDestinationPath.TabIndex = 5;
            this.btnDestinationPath.Text = "...";
            this.btnDestinationPath.UseVisualStyleBackColor = true;
            this.btnDestinationPath.Click += new System.EventHandler(this.btnDestinationPath_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(60, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "Single Export Mode";
            // 
            // SingleExportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORTEZA.Properties.Resources.UI_export;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBoxSingleExport);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SingleExportUserControl";
            this.Size = new System.Drawing.Size(784, 423);
            this.groupBoxSingleExport.ResumeLayout(false);
            this.groupBoxSingleExport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
