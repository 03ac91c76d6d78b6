/*
 * Shows three labels: the constructor builds them, reloads the configuration so Title and
 * AppVersion are set before they are read, and takes the company name from Messages.
 */
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    /// <summary>
    /// The page behind Home's About Us button: the product's title, version and company.
    /// </summary>
    public class AboutUsUserControl : UserControl
    {
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCompany;

        public AboutUsUserControl()
        {
            InitializeComponent();
            ConfigurationReader.ReadConfigFile();
            lblTitle.Text = ConfigurationReader.Title;
            // A missing AppVersion key gives just "Version ", since concatenating null adds
            // nothing.
            lblVersion.Text = "Version " + ConfigurationReader.AppVersion;
            lblCompany.Text = Messages.COMPANYNAME;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(20, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(20, 60);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(20, 90);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.TabIndex = 2;
            // 
            // AboutUsUserControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompany);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AboutUsUserControl";
            this.Size = new System.Drawing.Size(370, 260);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
