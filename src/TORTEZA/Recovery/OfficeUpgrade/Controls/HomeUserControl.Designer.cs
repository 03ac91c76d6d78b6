namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
    partial class HomeUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeUserControl));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel_HomePage = new System.Windows.Forms.TableLayoutPanel();
            this.panel_HomePage = new System.Windows.Forms.Panel();
            this.webBrowser_Updates = new System.Windows.Forms.WebBrowser();
            this.panel_HomePageButtons = new System.Windows.Forms.Panel();
            this.btnBulk = new System.Windows.Forms.Button();
            this.button_AboutUs = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.button_Updates = new System.Windows.Forms.Button();
            this.button_QuickLinks = new System.Windows.Forms.Button();
            this.label_HomePageTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel_HomePage.SuspendLayout();
            this.panel_HomePage.SuspendLayout();
            this.panel_HomePageButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "UI-home-quick-links.gif");
            this.imageList.Images.SetKeyName(1, "UI-home-software-updates.gif");
            this.imageList.Images.SetKeyName(2, "UI-home-about-us.gif");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel_HomePage
            // 
            this.tableLayoutPanel_HomePage.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_HomePage.ColumnCount = 2;
            this.tableLayoutPanel_HomePage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.36364F));
            this.tableLayoutPanel_HomePage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.63636F));
            this.tableLayoutPanel_HomePage.Controls.Add(this.panel_HomePage, 1, 0);
            this.tableLayoutPanel_HomePage.Controls.Add(this.panel_HomePageButtons, 0, 0);
            this.tableLayoutPanel_HomePage.Location = new System.Drawing.Point(59, 18);
            this.tableLayoutPanel_HomePage.Name = "tableLayoutPanel_HomePage";
            this.tableLayoutPanel_HomePage.RowCount = 1;
            this.tableLayoutPanel_HomePage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_HomePage.Size = new System.Drawing.Size(620, 285);
            this.tableLayoutPanel_HomePage.TabIndex = 3;
            // 
            // panel_HomePage
            // 
            this.panel_HomePage.Controls.Add(this.webBrowser_Updates);
            this.panel_HomePage.Location = new System.Drawing.Point(142, 25);
            this.panel_HomePage.Margin = new System.Windows.Forms.Padding(10, 25, 0, 0);
            this.panel_HomePage.Name = "panel_HomePage";
            this.panel_HomePage.Size = new System.Drawing.Size(370, 260);
            this.panel_HomePage.TabIndex = 0;
            // 
            // webBrowser_Updates
            // 
            this.webBrowser_Updates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_Updates.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_Updates.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser_Updates.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Updates.Name = "webBrowser_Updates";
            this.webBrowser_Updates.Size = new System.Drawing.Size(370, 260);
            this.webBrowser_Updates.TabIndex = 0;
            this.webBrowser_Updates.Url = new System.Uri("http://www.vendor.example/pupdates.html", System.UriKind.Absolute);
            this.webBrowser_Updates.Visible = false;
            // 
            // panel_HomePageButtons
            // 
            this.panel_HomePageButtons.Controls.Add(this.btnBulk);
            this.panel_HomePageButtons.Controls.Add(this.button_AboutUs);
            this.panel_HomePageButtons.Controls.Add(this.buttonStart);
            this.panel_HomePageButtons.Controls.Add(this.button_Updates);
            this.panel_HomePageButtons.Controls.Add(this.button_QuickLinks);
            this.panel_HomePageButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_HomePageButtons.Location = new System.Drawing.Point(0, 0);
            this.panel_HomePageButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_HomePageButtons.Name = "panel_HomePageButtons";
            this.panel_HomePageButtons.Size = new System.Drawing.Size(132, 285);
            this.panel_HomePageButtons.TabIndex = 0;
            // 
            // btnBulk
            // 
            this.btnBulk.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBulk.Location = new System.Drawing.Point(26, 47);
            this.btnBulk.Margin = new System.Windows.Forms.Padding(10);
            this.btnBulk.Name = "btnBulk";
            this.btnBulk.Size = new System.Drawing.Size(90, 30);
            this.btnBulk.TabIndex = 11;
            this.btnBulk.Text = "Bulk";
            this.btnBulk.UseVisualStyleBackColor = true;
            this.btnBulk.Click += new System.EventHandler(this.btnBulk_Click);
            // 
            // button_AboutUs
            // 
            this.button_AboutUs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_AboutUs.Location = new System.Drawing.Point(26, 253);
            this.button_AboutUs.Margin = new System.Windows.Forms.Padding(10);
            this.button_AboutUs.Name = "button_AboutUs";
            this.button_AboutUs.Size = new System.Drawing.Size(90, 30);
            this.button_AboutUs.TabIndex = 10;
            this.button_AboutUs.Text = "About Us";
            this.button_AboutUs.UseVisualStyleBackColor = true;
            this.button_AboutUs.Click += new System.EventHandler(this.button_AboutUs_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(26, 9);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(10);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(90, 30);
            this.buttonStart.TabIndex = 9;
            this.buttonStart.Text = "Export";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // button_Updates
            // 
            this.button_Updates.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Updates.Location = new System.Drawing.Point(26, 122);
            this.button_Updates.Margin = new System.Windows.Forms.Padding(10);
            this.button_Updates.Name = "button_Updates";
            this.button_Updates.Size = new System.Drawing.Size(90, 30);
            this.button_Updates.TabIndex = 8;
            this.button_Updates.Text = "Updates";
            this.button_Updates.UseVisualStyleBackColor = true;
            this.button_Updates.Click += new System.EventHandler(this.button_Updates_Click);
            // 
            // button_QuickLinks
            // 
            this.button_QuickLinks.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_QuickLinks.Location = new System.Drawing.Point(26, 84);
            this.button_QuickLinks.Margin = new System.Windows.Forms.Padding(10);
            this.button_QuickLinks.Name = "button_QuickLinks";
            this.button_QuickLinks.Size = new System.Drawing.Size(90, 30);
            this.button_QuickLinks.TabIndex = 7;
            this.button_QuickLinks.Text = "Quick Links";
            this.button_QuickLinks.UseVisualStyleBackColor = true;
            this.button_QuickLinks.Click += new System.EventHandler(this.button_QuickLinks_Click);
            // 
            // label_HomePageTitle
            // 
            this.label_HomePageTitle.AutoSize = true;
            this.label_HomePageTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(146)))), ((int)(((byte)(218)))));
            this.label_HomePageTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_HomePageTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.label_HomePageTitle.Image = ((System.Drawing.Image)(resources.GetObject("label_HomePageTitle.Image")));
            this.label_HomePageTitle.Location = new System.Drawing.Point(197, 17);
            this.label_HomePageTitle.Name = "label_HomePageTitle";
            this.label_HomePageTitle.Size = new System.Drawing.Size(121, 23);
            this.label_HomePageTitle.TabIndex = 4;
            this.label_HomePageTitle.Text = "Quick Links";
            // 
            // HomeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label_HomePageTitle);
            this.Controls.Add(this.tableLayoutPanel_HomePage);
            this.Name = "HomeUserControl";
            this.Size = new System.Drawing.Size(784, 423);
            this.tableLayoutPanel_HomePage.ResumeLayout(false);
            this.panel_HomePage.ResumeLayout(false);
            this.panel_HomePageButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_HomePage;
        private System.Windows.Forms.Panel panel_HomePage;
        private System.Windows.Forms.Panel panel_HomePageButtons;
        private System.Windows.Forms.Button button_AboutUs;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button button_Updates;
        private System.Windows.Forms.Button button_QuickLinks;
        private System.Windows.Forms.Label label_HomePageTitle;
        private System.Windows.Forms.WebBrowser webBrowser_Updates;
        private System.Windows.Forms.Button btnBulk;
    }
}
