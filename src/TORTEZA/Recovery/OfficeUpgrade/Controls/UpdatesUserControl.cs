using System.Windows.Forms;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    /// <summary>
    /// The page behind Home's Updates button. The updates themselves are shown by Home's own
    /// webBrowser_Updates, so this page holds nothing of its own.
    /// </summary>
    public class UpdatesUserControl : UserControl
    {
        public UpdatesUserControl()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UpdatesUserControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "UpdatesUserControl";
            this.Size = new System.Drawing.Size(370, 260);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
