/*
 * Keeps a list of .doc, .ppt and .xls files picked one by one or by scanning a folder, shows them
 * in a two-column grid, and hands them to an ExportProgress dialog for conversion. Two collections
 * are kept in step: m_arrayListSourceFile holds full paths while the grid's first cell holds only
 * the file name, and each add, remove, clear and rebuild touches both. The destination folder is
 * set through the folder browser into both the read-only text box and m_strDestinationPath, unless
 * the original-location checkbox is set, which empties it. bulkExport checks the inputs and the
 * Office version, runs the dialog modally, then keeps only the files that were not upgraded. Most
 * methods catch every exception, log its message and stack trace, and return without rethrowing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;
using System.Diagnostics;


namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    /// <summary>
    /// This class is the Bulk export user ui
    /// </summary>
    public class BulkExportUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// log file declaration for writing log
        /// </summary>
        private ILog m_CLogFile;
        /// <summary>
        /// string variable for destination path
        /// </summary>
        private string m_strDestinationPath;

        /// <summary>
        /// boolean variable
        /// </summary>
        public bool m_blsaveOriginal;
        /// <summary>
        /// Array list of source file
        /// </summary>
        public ArrayList m_arrayListSourceFile;
        /// <summary>
        /// Array list of temp source file
        /// </summary>
        private ArrayList m_arrayListTempSourceFile;
        /// <summary>
        /// object of export progress form
        /// </summary>
        private ExportProgress f_objExportProgress;
        /// <summary>
        /// object of conversion engine
        /// </summary>
        private ConversionEngine m_objConversionEngine;
        /// <summary>
        /// btn source file 
        /// </summary>
        private System.Windows.Forms.Button btnSourceFileBulkMode;
        /// <summary>
        /// Destination path for bulk file
        /// </summary>
        private System.Windows.Forms.Button btnDestinationPathBulkMode;
       /// <summary>
        /// textbox for destination folder path
       /// </summary>
        public System.Windows.Forms.TextBox txtDestinationPathFolderBulkMode;    
        /// <summary>
        /// Button for browse source path
        /// </summary>
        private System.Windows.Forms.Button btnSourcePathBulkMode;
        /// <summary>
        /// Tag for destination path
        /// </summary>
        private System.Windows.Forms.Label lblDestinationPath;
       /// <summary>
        /// group box for bulk export user control
       /// </summary>
        private System.Windows.Forms.GroupBox groupBoxBulkExport;    
        /// <summary>
        /// tag for destination folder name
        /// </summary>
        private System.Windows.Forms.Label lblDestinationFolderNameTag;
        /// <summary>
        /// datagrid to display source file
        /// </summary>
        public DataGridView dataGridView_sourceFile;
        /// <summary>
        /// button to remove file from data grid
        /// </summary>
        public System.Windows.Forms.Button btnRemove;
        /// <summary>
        /// button to remove all file from data grid
        /// </summary>
        public System.Windows.Forms.Button btnRemoveAll;
        /// <summary>
        /// Data gridview text box column to hold file path
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        /// <summary>
        /// Data grid view text box column for view file extension
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Extension;
       /// <summary>
        /// label 3 
       /// </summary>
        private System.Windows.Forms.Label label3;
       /// <summary>
       /// container object
       /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Checkbox for save original
        /// </summary>
         public System.Windows.Forms.CheckBox checkBoxSaveOrigianl;

        /// <summary>
        /// Creates the bulk export user control
        /// </summary>
        public BulkExportUserControl()
        {
            // Controls are built first, then the path lists, logger and engine; nothing here reads
            // the grid, so the order after InitializeComponent is free.
            InitializeComponent();
            m_strDestinationPath = string.Empty;
            m_arrayListSourceFile = new ArrayList();
            m_CLogFile = log4net.LogManager.GetLogger(" ");
            // With no arguments, XmlConfigurator.Configure reads the log4net section of the
            // application configuration file.
            log4net.Config.XmlConfigurator.Configure();
            m_arrayListTempSourceFile = new ArrayList();
            // In this class the engine is only asked for checkVersion and given the stop flag
            // through setFlagFromBulk.
            m_objConversionEngine = new ConversionEngine();
            // Runs at construction, before any bulkExport call reads ConfigurationReader.Title for
            // its alerts.
            ConfigurationReader.ReadConfigFile();

        }
        /// <summary>
        /// to browse source file
        /// </summary>
        private void sourceFileBrowser()
        {
            try
            {
                // The dialog filter limits what is listed, but each chosen name is checked again
                // below, so a file outside the filter is skipped.
                OpenFileDialog op = new OpenFileDialog();
                op.DefaultExt = "*.doc";
                op.Multiselect = true;
                op.Filter = "Doc,ppt,xls Files|*.doc;*.ppt;*.xls";
                DialogResult result = op.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // A cancelled dialog adds nothing, but the remove buttons check below still
                    // runs.
                    foreach (string strFilePath in op.FileNames)
                    {
                        FileInfo fi = new FileInfo(strFilePath);
                        // ToUpper makes the test case-insensitive, so "Report.Doc" gives ".DOC"
                        // and is accepted.
                        string extension = fi.Extension.ToUpper();
                        if (extension.Equals(".DOC") || extension.Equals(".PPT") || extension.Equals(".XLS"))
                        {
                            // Duplicates are judged by full path, so two files with the same name
                            // in different folders both get rows with the same first cell.
                            if (!m_arrayListSourceFile.Contains(strFilePath))
                            {
                                // The grid row and the path entry are added together, keeping row
                                // count equal to list count.
                                string[] obj = { fi.Name, this.getAppName(fi.Extension) };
                                dataGridView_sourceFile.Rows.Add(obj);
                                m_arrayListSourceFile.Add(strFilePath);
                            }
                        }
                    }
                    try
                    {
                        // Tooltips are reset for every row, not only new ones, so a name cut off
                        // by a narrow column can still be read. This inner try means a failure
                        // here is only logged and the buttons below are still enabled.
                        for (int count = 0; count < dataGridView_sourceFile.Rows.Count; count++)
                        {
                            dataGridView_sourceFile.Rows[count].Cells[0].ToolTipText = dataGridView_sourceFile.Rows[count].Cells[0].Value.ToString();
                        }

                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                    }
                }

                // Both remove buttons start disabled in the designer and are turned on only once
                // the grid has a row.
                if (dataGridView_sourceFile.Rows.Count > 0)
                {
                    this.btnRemove.Enabled = true;
                    this.btnRemoveAll.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to get the application name
        /// </summary>
        /// <param name="extn"></param>
        /// <returns></returns>
        private string getAppName(string extn)
        {
            // The extension is upper-cased before matching, so ".xls" and ".XLS" both map to the
            // Excel name; any other extension is returned unchanged, e.g. ".txt" gives ".txt".
            switch (extn.ToUpper())
            {
                case ".DOC":
                    return Messages.MSWORD;
                case ".XLS":
                    return Messages.MSEXCEL;
                case ".PPT":
                    return Messages.MSPOWERPOINT;
                default:
                    return extn;

            }
        }

        /// <summary>
        /// to browse destination folder path
        /// </summary>
        private void FolderPathBrowser()
        {
            try
            {
                // The chosen path goes to both the text box and m_strDestinationPath: bulkExport
                // checks the text box but passes the field to ExportProgress. A cancelled dialog
                // leaves both unchanged.
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtDestinationPathFolderBulkMode.Text = folderBrowserDialog1.SelectedPath;
                    m_strDestinationPath = this.txtDestinationPathFolderBulkMode.Text;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to initialize the bulk export function
        /// </summary>
        public void Initialize()
        {
            // Clears the destination, grid and both path lists; the checkbox, m_blsaveOriginal and
            // the remove buttons' state are left as they are.
            this.txtDestinationPathFolderBulkMode.Text = "";
            this.dataGridView_sourceFile.Rows.Clear();
            this.m_arrayListSourceFile.Clear();
            this.m_arrayListTempSourceFile.Clear();
            this.m_strDestinationPath = "";
        }
        /// <summary>
        /// to browse source path
        /// </summary>
        private void SourceFolderPathBrowser()
        {
            try
            {                
                // The new-folder button is hidden because the source must be an existing folder.
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.ShowNewFolderButton = false;
                string strSelectedPath = string.Empty;
                DialogResult result = fd.ShowDialog();
                // On cancel strSelectedPath stays empty; Directory.GetFiles then throws, the outer
                // catch logs it and the list is unchanged.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    strSelectedPath = fd.SelectedPath;
                }
                // AllDirectories walks every subfolder and "*.*" returns every file, so the
                // extension check below does all the filtering.
                string[] strFileName = Directory.GetFiles(strSelectedPath, "*.*", SearchOption.AllDirectories);
                FileInfo fi; string extension;
                foreach (string strFilePath in strFileName)
                {  
                    fi = new FileInfo(strFilePath);
                    extension = fi.Extension.ToUpper();
                    if (extension.Equals(".DOC") || extension.Equals(".PPT") || extension.Equals(".XLS"))
                    {
                        if (!m_arrayListSourceFile.Contains(strFilePath))
                        {
                            string[] obj = { fi.Name, this.getAppName(fi.Extension) };
                            // Paths from GetFiles under an absolute root are absolute, so they
                            // compare equal to paths added by sourceFileBrowser for the same file.
                            m_arrayListSourceFile.Add(fi.FullName);
                            dataGridView_sourceFile.Rows.Add(obj);
                        }
                    }
                }
                try
                {
                    for (int count = 0; count < dataGridView_sourceFile.Rows.Count; count++)
                    {
                        dataGridView_sourceFile.Rows[count].Cells[0].ToolTipText = dataGridView_sourceFile.Rows[count].Cells[0].Value.ToString();
                    }
                    
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                }
                 // Same rule as in sourceFileBrowser: the remove buttons are enabled once the grid
                 // holds any row.
                 if(dataGridView_sourceFile.Rows.Count>0)
                            {
                                this.btnRemove.Enabled = true;
                                this.btnRemoveAll.Enabled = true;
                            }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to remove file from datagrid
        /// </summary>
        private void removeSelectedFile()
        {
            try
            {
                // SelectedRows only lists whole selected rows, so full-row mode is forced before
                // it is read.
                this.dataGridView_sourceFile.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                int selectedRowCount = dataGridView_sourceFile.SelectedRows.Count;

                // The loop always works on SelectedRows[0] and counts down from the first count,
                // because each removal shrinks the selection; with three rows selected it runs
                // three times, each time deleting the current first selected row.
                while (selectedRowCount > 0)
                {
                    if (!dataGridView_sourceFile.SelectedRows[0].IsNewRow)
                    {
                        m_arrayListTempSourceFile.Clear();
                        foreach (string strFilePath in m_arrayListSourceFile)
                        {
                            FileInfo fi = new FileInfo(strFilePath);
                            string name = fi.Name;
                            // The match is on the bare file name from the grid's first cell. Only the
                            // first stored path with that name is collected, as the row stands for
                            // one file.
                            if (dataGridView_sourceFile.Rows[dataGridView_sourceFile.SelectedRows[0].Index].Cells[0].Value.ToString().Equals(name))
                            {
                                // m_arrayListTempSourceFile is emptied for each row, so paths
                                // gathered for earlier rows are not removed again.
                                m_arrayListTempSourceFile.Add(strFilePath);
                                break;
                            }
                        }
                        // Paths are removed in a second loop, because changing
                        // m_arrayListSourceFile while its foreach is running makes the enumerator
                        // throw.
                        foreach (string temp in m_arrayListTempSourceFile)
                        {
                            m_arrayListSourceFile.Remove(temp);
                        }

                        // The row goes after its path, so the index of SelectedRows[0] used in the
                        // name match is still the same row.
                        dataGridView_sourceFile.Rows.RemoveAt(dataGridView_sourceFile.SelectedRows[0].Index);
                        selectedRowCount--;
                    }
                }
                // The buttons are turned off only when no rows remain; a partial removal leaves
                // them on.
                if (dataGridView_sourceFile.Rows.Count == 0)
                {
                    this.btnRemove.Enabled = false;
                    this.btnRemoveAll.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to remove all file from datagrid
        /// </summary>
        private void removeAllFiles()
        {
            try
            {
                if (dataGridView_sourceFile.Rows.Count > 0)
                {
                    this.m_arrayListSourceFile.Clear();
                    // Rows.Clear empties the grid on the first pass, after which Rows.Count + 1 is
                    // 1 and the loop ends; with 4 rows it runs once.
                    for (int iRemoveRow = 0; iRemoveRow < dataGridView_sourceFile.Rows.Count + 1; iRemoveRow++)
                    {
                        this.dataGridView_sourceFile.Rows.Clear();
                    }
                }
                // The buttons are disabled even when the grid was already empty.
                this.btnRemove.Enabled = false;
                this.btnRemoveAll.Enabled = false;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// to start bulk export
        /// </summary>
        /// <param name="p_deleteFile">delete the original files after conversion</param>
        /// <param name="p_boolDefault">use the default naming</param>
        /// <param name="p_boolSuffix">append a suffix to the converted file names</param>
        /// <param name="p_strSuffix">suffix to append</param>
        public void bulkExport(bool p_deleteFile, bool p_boolDefault, bool p_boolSuffix, string p_strSuffix)
        {
            ArrayList arrayListFileCount = new ArrayList();
            ArrayList arrayListUpgradedFiles = new ArrayList();
            ArrayList arrayListNonUpgradedFiles = new ArrayList();
            bool versionCheck = false;
            try
            {
                // Each failed check shows an alert and returns before the engine or dialog is
                // touched.
                if (m_arrayListSourceFile.Count == 0)
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.SOURCE_REQUIRED_MSG);
                    return;
                }
                if (!m_blsaveOriginal)
                {
                    // A destination is required only when files are not saved at their original
                    // location; the text box is tested, not m_strDestinationPath.
                    if (txtDestinationPathFolderBulkMode.Text.Equals(string.Empty) || dataGridView_sourceFile.Rows.Count == 0)
                    {
                        Util.ShowAlert(ConfigurationReader.Title, Messages.DESTINATION_REQUIRED_MSG);
                        return;
                    }
                }
                
                // Without a suitable Office version no dialog is created and the lists stay as
                // they are.
                versionCheck = m_objConversionEngine.checkVersion();
                if (versionCheck == false)
                {
                    Util.ShowAlert(ConfigurationReader.Title, Messages.OFFICE_REQUIRED);
                    return;
                }
                // The first true flag, in the order default, delete, suffix, picks the fifth
                // argument; e.g. p_boolDefault and p_boolSuffix both true give 1 with an empty
                // suffix, as the suffix is passed only in the third branch.
                if (p_boolDefault)
                {
                    f_objExportProgress = new ExportProgress(this.m_arrayListSourceFile, m_strDestinationPath, m_blsaveOriginal, 1, 1, string.Empty);
                }
                else if (p_deleteFile)
                {
                    f_objExportProgress = new ExportProgress(this.m_arrayListSourceFile, m_strDestinationPath, m_blsaveOriginal, 1, 2, string.Empty);
                }
                else if (p_boolSuffix)
                {
                    f_objExportProgress = new ExportProgress(this.m_arrayListSourceFile, m_strDestinationPath, m_blsaveOriginal, 1, 3, p_strSuffix);
                }
                // ShowDialog is modal, so the code below runs after the dialog closes; while it is
                // open, updateBulkProgressBar reaches it through this field.
                f_objExportProgress.ShowDialog();

                // If every file was upgraded, both lists are cleared. Otherwise upgraded paths are
                // removed and the grid rebuilt from what is left: 5 files with 3 upgraded leave 2
                // rows. ArrayList.Remove ignores a path that is not in the list.
                if (f_objExportProgress.m_arrayListUpgradedFiles.Count != m_arrayListSourceFile.Count)
                {
                    foreach (string removeItem in this.f_objExportProgress.m_arrayListUpgradedFiles)
                    {
                        m_arrayListSourceFile.Remove(removeItem);
                    }
                    // The grid is rebuilt from the remaining paths instead of deleting rows one by
                    // one, so no row index has to be matched to a path.
                    dataGridView_sourceFile.Rows.Clear();        
                    foreach (string item in m_arrayListSourceFile)
                    {
                        // The rebuilt rows take the file name in the first cell, as the add
                        // methods do, so that Remove finds them.
                        string[] obj = { Path.GetFileName(item),this.getAppName(Path.GetExtension(item)) };
                        dataGridView_sourceFile.Rows.Add(obj);
                    }
                }
                else
                {
                    this.m_arrayListSourceFile.Clear();
                    dataGridView_sourceFile.Rows.Clear();
                }
                // The dialog is disposed only after its upgraded list has been read; the
                // destination is cleared so each run needs a new choice.
                f_objExportProgress.Dispose();
                txtDestinationPathFolderBulkMode.Text = string.Empty;
                m_strDestinationPath = string.Empty;                                  
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
           
        }
        /// <summary>
        /// event handler for btnSourceFileBulkMode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSourceFileBulkMode_Click(object sender, System.EventArgs e)
        {
            this.sourceFileBrowser();
        }

        /// <summary>
        /// event handler for btnDestinationPathBulkMode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDestinationPathBulkMode_Click(object sender, System.EventArgs e)
        {
            this.FolderPathBrowser();
        }

        /// <summary>
        /// event handler for btnSourcePathBulkMode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSourcePathBulkMode_Click(object sender, System.EventArgs e)
        {
            // The parent is disabled while the recursive folder scan runs; SourceFolderPathBrowser
            // catches its own exceptions, so re-enabling is always reached.
            this.Parent.Enabled = false;
            this.SourceFolderPathBrowser();
            this.Parent.Enabled = true;
        }

        /// <summary>
        /// event handler for btnRemove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            this.removeSelectedFile();
        }
        /// <summary>
        /// event handler for btnRemoveAll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveAll_Click(object sender, System.EventArgs e)
        {
            this.removeAllFiles();
        }

        /// <summary>
        /// to update the progress bar
        /// </summary>
        /// <param name="p_progressBarCount"></param>
        /// <param name="p_strFileName"></param>
        public void updateBulkProgressBar(int p_progressBarCount, string p_strFileName)
        {
            // Before the first bulkExport the field is null and progress updates are dropped.
            if (f_objExportProgress != null)
            {
                f_objExportProgress.UpdateProgress(p_progressBarCount, p_strFileName);
            }
        }
        /// <summary>
        /// to set flag from outside
        /// </summary>
        public void setFlagFromBulk()
        {
            // Sets the stop flag on this control's own engine instance, the one bulkExport uses
            // for checkVersion.
            this.m_objConversionEngine.m_blStopFlag = true;
        }

        /// <summary>
        /// Event Handler for savecheckbox changes 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSaveOrigianl_CheckedChanged(object sender, EventArgs e)
        {
            // Checking empties the destination and disables picking it, so bulkExport skips the
            // destination check. Unchecking re-enables the picker but does not restore the old
            // path, so one must be chosen again.
            if (checkBoxSaveOrigianl.Checked)
            {
                this.m_strDestinationPath = string.Empty;
                this.txtDestinationPathFolderBulkMode.Text = string.Empty;
                this.m_blsaveOriginal = true;
                this.txtDestinationPathFolderBulkMode.Enabled = false;
                this.btnDestinationPathBulkMode.Enabled = false;

            }
            else
            {
                this.m_blsaveOriginal = false;
                this.txtDestinationPathFolderBulkMode.Enabled = true;
                this.btnDestinationPathBulkMode.Enabled = true;
            }
        }

        /// <summary>
        /// to dispose the container object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal; base.Dispose
            // disposes the child controls added to this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the layout: the grid is read-only with file-name and application-name columns,
        /// full-row selection and no user-added rows, so IsNewRow never holds in
        /// removeSelectedFile. Both remove buttons start disabled, and the destination text box is
        /// read-only so only the folder browser fills it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDestinationPath = new System.Windows.Forms.Label();
            this.btnSourcePathBulkMode = new System.Windows.Forms.Button();
            this.txtDestinationPathFolderBulkMode = new System.Windows.Forms.TextBox();
            this.btnDestinationPathBulkMode = new System.Windows.Forms.Button();
            this.groupBoxBulkExport = new System.Windows.Forms.GroupBox();
            this.checkBoxSaveOrigianl = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.dataGridView_sourceFile = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDestinationFolderNameTag = new System.Windows.Forms.Label();
            this.btnSourceFileBulkMode = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxBulkExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sourceFile)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDestinationPath
            // 
            this.lblDestinationPath.AutoSize = true;
            this.lblDestinationPath.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationPath.Location = new System.Drawing.Point(28, 192);
            this.lblDestinationPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblDestinationPath.Name = "lblDestinationPath";
            this.lblDestinationPath.Size = new System.Drawing.Size(125, 14);
            this.lblDestinationPath.TabIndex = 3;
            this.lblDestinationPath.Text = "Destination Path :";
            // 
            // btnSourcePathBulkMode
            // 
            this.btnSourcePathBulkMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourcePathBulkMode.Location = new System.Drawing.Point(387, 41);
            this.btnSourcePathBulkMode.Margin = new System.Windows.Forms.Padding(10);
            this.btnSourcePathBulkMode.Name = "btnSourcePathBulkMode";
            this.btnSourcePathBulkMode.Size = new System.Drawing.Size(90, 20);
            this.btnSourcePathBulkMode.TabIndex = 1;
            this.btnSourcePathBulkMode.Text = " Add Folder";
            this.btnSourcePathBulkMode.UseVisualStyleBackColor = true;
            this.btnSourcePathBulkMode.Click += new System.EventHandler(this.btnSourcePathBulkMode_Click);
            // 
            // txtDestinationPathFolderBulkMode
            // 
            this.txtDestinationPathFolderBulkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDestinationPathFolderBulkMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinationPathFolderBulkMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinationPathFolderBulkMode.Location = new System.Drawing.Point(31, 224);
            this.txtDestinationPathFolderBulkMode.Margin = new System.Windows.Forms.Padding(0);
            this.txtDestinationPathFolderBulkMode.Name = "txtDestinationPathFolderBulkMode";
            this.txtDestinationPathFolderBulkMode.ReadOnly = true;
            this.txtDestinationPathFolderBulkMode.Size = new System.Drawing.Size(320, 22);
            this.txtDestinationPathFolderBulkMode.TabIndex = 6;
            // 
            // btnDestinationPathBulkMode
            // 
            this.btnDestinationPathBulkMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDestinationPathBulkMode.Location = new System.Drawing.Point(358, 224);
            this.btnDestinationPathBulkMode.Margin = new System.Windows.Forms.Padding(0);
            this.btnDestinationPathBulkMode.Name = "btnDestinationPathBulkMode";
            this.btnDestinationPathBulkMode.Size = new System.Drawing.Size(27, 20);
            this.btnDestinationPathBulkMode.TabIndex = 4;
            this.btnDestinationPathBulkMode.Text = "...";
            this.btnDestinationPathBulkMode.UseVisualStyleBackColor = true;
            this.btnDestinationPathBulkMode.Click += new System.EventHandler(this.btnDestinationPathBulkMode_Click);
            // 
            // groupBoxBulkExport
            // 
            this.groupBoxBulkExport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBulkExport.Controls.Add(this.checkBoxSaveOrigianl);
            this.groupBoxBulkExport.Controls.Add(this.btnRemove);
            this.groupBoxBulkExport.Controls.Add(this.btnRemoveAll);
            this.groupBoxBulkExport.Controls.Add(this.dataGridView_sourceFile);
            this.groupBoxBulkExport.Controls.Add(this.lblDestinationFolderNameTag);
            this.groupBoxBulkExport.Controls.Add(this.btnSourceFileBulkMode);
            this.groupBoxBulkExport.Controls.Add(this.txtDestinationPathFolderBulkMode);
            this.groupBoxBulkExport.Controls.Add(this.lblDestinationPath);
            this.groupBoxBulkExport.Controls.Add(this.btnSourcePathBulkMode);
            this.groupBoxBulkExport.Controls.Add(this.btnDestinationPathBulkMode);
            this.groupBoxBulkExport.Location = new System.Drawing.Point(80, 45);
            this.groupBoxBulkExport.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxBulkExport.Name = "groupBoxBulkExport";
            this.groupBoxBulkExport.Size = new System.Drawing.Size(486, 258);
            this.groupBoxBulkExport.TabIndex = 7;
            this.groupBoxBulkExport.TabStop = false;
            // 
            // checkBoxSaveOrigianl
            // 
            this.checkBoxSaveOrigianl.AutoSize = true;
            this.checkBoxSaveOrigianl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveOrigianl.Location = new System.Drawing.Point(35, 175);
            this.checkBoxSaveOrigianl.Name = "checkBoxSaveOrigianl";
            this.checkBoxSaveOrigianl.Size = new System.Drawing.Size(178, 18);
            this.checkBoxSaveOrigianl.TabIndex = 4;
            this.checkBoxSaveOrigianl.Text = "Export at original location";
            this.checkBoxSaveOrigianl.UseVisualStyleBackColor = true;
            this.checkBoxSaveOrigianl.CheckedChanged += new System.EventHandler(this.checkBoxSaveOrigianl_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(387, 65);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(10);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 20);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Enabled = false;
            this.btnRemoveAll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveAll.Location = new System.Drawing.Point(387, 89);
            this.btnRemoveAll.Margin = new System.Windows.Forms.Padding(10);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(90, 20);
            this.btnRemoveAll.TabIndex = 3;
            this.btnRemoveAll.Text = "Clear";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // dataGridView_sourceFile
            // 
            this.dataGridView_sourceFile.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridView_sourceFile.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_sourceFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_sourceFile.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_sourceFile.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_sourceFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_sourceFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_sourceFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_sourceFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.Extension});
            this.dataGridView_sourceFile.Location = new System.Drawing.Point(26, 16);
            this.dataGridView_sourceFile.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_sourceFile.Name = "dataGridView_sourceFile";
            this.dataGridView_sourceFile.ReadOnly = true;
            this.dataGridView_sourceFile.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView_sourceFile.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_sourceFile.RowTemplate.Height = 24;
            this.dataGridView_sourceFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_sourceFile.Size = new System.Drawing.Size(351, 150);
            this.dataGridView_sourceFile.TabIndex = 12;
            // 
            // FileName
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle4;
            this.FileName.HeaderText = "File Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.ToolTipText = "File Name";
            // 
            // Extension
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.Extension.DefaultCellStyle = dataGridViewCellStyle5;
            this.Extension.HeaderText = "Application Name";
            this.Extension.Name = "Extension";
            this.Extension.ReadOnly = true;
            this.Extension.ToolTipText = "Application Name";
            // 
            // lblDestinationFolderNameTag
            // 
            this.lblDestinationFolderNameTag.AutoSize = true;
            this.lblDestinationFolderNameTag.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationFolderNameTag.Location = new System.Drawing.Point(28, 206);
            this.lblDestinationFolderNameTag.Margin = new System.Windows.Forms.Padding(0);
            this.lblDestinationFolderNameTag.Name = "lblDestinationFolderNameTag";
            this.lblDestinationFolderNameTag.Size = new System.Drawing.Size(315, 14);
            this.lblDestinationFolderNameTag.TabIndex = 11;
            this.lblDestinationFolderNameTag.Text = "(Please select the destination folder path to export)";
            // 
            // btnSourceFileBulkMode
            // 
            this.btnSourceFileBulkMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourceFileBulkMode.Location = new System.Drawing.Point(387, 16);
            this.btnSourceFileBulkMode.Margin = new System.Windows.Forms.Padding(10);
            this.btnSourceFileBulkMode.Name = "btnSourceFileBulkMode";
            this.btnSourceFileBulkMode.Size = new System.Drawing.Size(90, 20);
            this.btnSourceFileBulkMode.TabIndex = 0;
            this.btnSourceFileBulkMode.Text = "Add Files";
            this.btnSourceFileBulkMode.UseVisualStyleBackColor = true;
            this.btnSourceFileBulkMode.Click += new System.EventHandler(this.btnSourceFileBulkMode_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(84, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Bulk Export Mode";
            // 
            // BulkExportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORTEZA.Properties.Resources.UI_bulk;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBoxBulkExport);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BulkExportUserControl";
            this.Size = new System.Drawing.Size(784, 423);
            this.groupBoxBulkExport.ResumeLayout(false);
            this.groupBoxBulkExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sourceFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
