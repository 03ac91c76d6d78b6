using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    /// <summary>
    /// Dialog that upgrades the given files away from the UI thread and shows the progress
    /// </summary>
    public class ExportProgress : System.Windows.Forms.Form
    {
        /// <summary>
        /// log file declaration for writing log
        /// </summary>
        private ILog m_CLogFile;
        /// <summary>
        /// files to upgrade
        /// </summary>
        private ArrayList m_arrayListSourceFile;
        /// <summary>
        /// destination folder, empty when the files are upgraded at their original location
        /// </summary>
        private string m_strDestinationPath;
        /// <summary>
        /// upgrade at the original location
        /// </summary>
        private bool m_blsaveOriginal;
        /// <summary>
        /// what happens to the originals: 1 keeps them, 2 deletes them, 3 adds the suffix
        /// </summary>
        private int m_intOption;
        /// <summary>
        /// suffix for option 3
        /// </summary>
        private string m_strSuffix;
        /// <summary>
        /// object of conversion engine
        /// </summary>
        private ConversionEngine m_objConversionEngine;
        /// <summary>
        /// result of the conversion
        /// </summary>
        private bool m_blSucessfull;
        /// <summary>
        /// Array list of the files that failed to upgrade
        /// </summary>
        private ArrayList m_arrayListFailedFiles;
        /// <summary>
        /// Array list of the upgraded files
        /// </summary>
        public ArrayList m_arrayListUpgradedFiles;
        /// <summary>
        /// runs the conversion away from the UI thread
        /// </summary>
        private BackgroundWorker m_objWorker;
        /// <summary>
        /// progress of the conversion
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarExport;
        /// <summary>
        /// name of the file being upgraded
        /// </summary>
        private System.Windows.Forms.Label lblFileName;
        /// <summary>
        /// button to stop the conversion
        /// </summary>
        private System.Windows.Forms.Button btnStop;
        /// <summary>
        /// container object
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the progress dialog for the files
        /// </summary>
        /// <param name="p_arrayListSourceFile">files to upgrade</param>
        /// <param name="p_strDestinationPath">destination folder</param>
        /// <param name="p_blSaveOriginal">upgrade at the original location</param>
        /// <param name="p_intMode">export mode</param>
        /// <param name="p_intOption">1 keeps the originals, 2 deletes them, 3 adds the suffix</param>
        /// <param name="p_strSuffix">suffix for option 3</param>
        public ExportProgress(ArrayList p_arrayListSourceFile, string p_strDestinationPath, bool p_blSaveOriginal, int p_intMode, int p_intOption, string p_strSuffix)
        {
            InitializeComponent();
            m_CLogFile = log4net.LogManager.GetLogger(" ");
            log4net.Config.XmlConfigurator.Configure();
            ConfigurationReader.ReadConfigFile();
            m_arrayListSourceFile = p_arrayListSourceFile;
            m_strDestinationPath = p_strDestinationPath;
            m_blsaveOriginal = p_blSaveOriginal;
            m_intOption = p_intOption;
            m_strSuffix = p_strSuffix;
            m_arrayListUpgradedFiles = new ArrayList();
            m_arrayListFailedFiles = new ArrayList();
            m_objConversionEngine = new ConversionEngine();
            m_objConversionEngine.UpdateProgressBarEvent += new ConversionEngine.UpdateProgressBarDelegate(m_objConversionEngine_UpdateProgressBarEvent);
        }

        /// <summary>
        /// to update the progress bar
        /// </summary>
        /// <param name="p_progressBarCount"></param>
        /// <param name="p_strFileName"></param>
        public void UpdateProgress(int p_progressBarCount, string p_strFileName)
        {
            progressBarExport.Value = p_progressBarCount;
            lblFileName.Text = p_strFileName;
        }

        /// <summary>
        /// event handler for the engine's progress, raised on the worker thread
        /// </summary>
        private void m_objConversionEngine_UpdateProgressBarEvent(int p_intProgressUpdateValue, string p_strFileName)
        {
            m_objWorker.ReportProgress(p_intProgressUpdateValue, p_strFileName);
        }

        private void ExportProgress_Shown(object sender, EventArgs e)
        {
            m_objWorker.RunWorkerAsync();
        }

        private void m_objWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_blSucessfull = m_objConversionEngine.ConvetFile(m_arrayListSourceFile, m_strDestinationPath, m_blsaveOriginal, out m_arrayListUpgradedFiles, out m_arrayListFailedFiles);
        }

        private void m_objWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UpdateProgress(e.ProgressPercentage, (string)e.UserState);
        }

        /// <summary>
        /// After the run the originals of the upgraded files are kept, deleted or renamed, and the
        /// result is shown.
        /// </summary>
        private void m_objWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!m_blSucessfull)
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.EXPORT_ERROR_MSG);
                    return;
                }
                if (m_intOption == 2)
                {
                    m_objConversionEngine.DeleteOriginalFile(m_arrayListUpgradedFiles);
                }
                else if (m_intOption == 3)
                {
                    m_objConversionEngine.AddSuffixToFileName(m_arrayListUpgradedFiles, m_strSuffix);
                }
                Util.ShowAlert(ConfigurationReader.Title, Messages.EXPORT_COMPLETE_MSG + m_arrayListUpgradedFiles.Count + " file(s) upgraded and " + m_arrayListFailedFiles.Count + " file(s) failed.");
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// event handler for btnStop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The engine checks the flag before each file, so the file being upgraded is finished.
                if (Util.ShowAlert(ConfigurationReader.Title, Messages.STOP_EXPORT_CONFIRM, Choice.YESNO) == DialogResult.Yes)
                {
                    m_objConversionEngine.m_blStopFlag = true;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to dispose the container object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.m_objWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBarExport
            // 
            this.progressBarExport.Location = new System.Drawing.Point(20, 45);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(380, 23);
            this.progressBarExport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarExport.TabIndex = 0;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Location = new System.Drawing.Point(20, 15);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(380, 20);
            this.lblFileName.TabIndex = 1;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(165, 85);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 28);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // m_objWorker
            // 
            this.m_objWorker.WorkerReportsProgress = true;
            this.m_objWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_objWorker_DoWork);
            this.m_objWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_objWorker_ProgressChanged);
            this.m_objWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_objWorker_RunWorkerCompleted);
            // 
            // ExportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 125);
            this.ControlBox = false;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.progressBarExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExportProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrinoVex Office Upgrade";
            this.Shown += new System.EventHandler(this.ExportProgress_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
