/*
 * Shows a panel of help, support, knowledge-base, issue-report, license and buy links, and opens a
 * local file or web page for whichever one is clicked. The constructor builds the controls and
 * gets a logger. It then shows the buy link and its caption only when Util.IsFullVersion returns
 * false. Each click handler starts a separate process for its target. If that throws, the handler
 * logs the message and stack trace, so a failed launch never reaches the caller.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Diagnostics;

using System.IO;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.officeUpgrade;

namespace TORTEZA.Recovery.OfficeUpgrade.Controls
{
	public class QuickLinksUserControl : UserControl
	{
		#region log4net object used for logging
		/// <summary>
		/// Logger used by every click handler. It is assigned in the constructor, so the handlers
		/// depend on construction having completed.
		/// </summary>
		private ILog m_CLogFile;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.LinkLabel linkLabel_Help;
		private System.Windows.Forms.Label label_Help;
		private System.Windows.Forms.LinkLabel linkLabel_OnlineSupport;
		private System.Windows.Forms.Label label_OnlineSupport;
		private System.Windows.Forms.LinkLabel linkLabel_KB;
		private System.Windows.Forms.Label label_KB;
		private System.Windows.Forms.LinkLabel linkLabel_ReportIssue;
		private System.Windows.Forms.Label label_ReportIssue;
		private System.Windows.Forms.LinkLabel linkLabel_Licence;
		private System.Windows.Forms.Label label_Licence;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabelBuy;

		public QuickLinksUserControl()
		{
			// Must run before the visibility toggle below, because linkLabelBuy and label1 stay
			// null until it creates them.
			InitializeComponent();
			m_CLogFile = log4net.LogManager.GetLogger(" ");
			// Reloads log4net settings from the XML configuration each time an instance is
			// constructed.
			log4net.Config.XmlConfigurator.Configure();
			// Both branches set visibility explicitly, so the outcome does not depend on the
			// designer's default for these two controls.
			if (Util.IsFullVersion())
			{
				linkLabelBuy.Visible = false;
				label1.Visible = false;
			}
			else
			{
				linkLabelBuy.Visible = true;
				label1.Visible = true;
			}
		}

		#region [This Event occurs when user clicks Help link to open our user help.]
		private void linkLabel_Help_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Resolves the help file against the executable's folder, not the working
				// directory. If the executable sits in folder D, the target becomes D followed by
				// a backslash and the ConfigurationReader.HelpFile value.
				String strAppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath); 
				// Opening a path this way hands it to its associated application. A missing file
				// or missing association throws, and the catch logs it.
				Process.Start(strAppPath + "\\" + ConfigurationReader.HelpFile);
			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN HELP FILE LINK");
				// Message and stack trace go out as separate error entries after the fixed tag
				// line.
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}
		}
		#endregion

		#region [This Event occurs when user clicks on OnlineSupport link to open our Request Help page.]
		private void linkLabel_OnlineSupport_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process pr = new Process();
				// The browser executable is named without a path, and the address is its only
				// argument. If the executable cannot be resolved, Start throws and the catch logs
				// it.
				pr.StartInfo.FileName = "IEXPLORE.EXE";
				pr.StartInfo.Arguments = @"http://messenger.providesupport.com/messenger/example.html";
				pr.Start();
			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN ONLINE SUPPORT FILE LINK");
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}
		}
		#endregion

		#region [This Event occurs when user clicks on KB link to open our KB website.]
		private void linkLabel_KB_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process pr = new Process();
				pr.StartInfo.FileName = "IEXPLORE.EXE";
				// Same launch pattern as Online Support, pointed at the knowledge-base address.
				pr.StartInfo.Arguments = @"http://kb.example/";
				pr.Start();
			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN KB FILE LINK");
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}
		}
		#endregion

		#region [This Event occurs when user clicks on Report Issue link.]
		private void linkLabel_ReportIssue_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process pr = new Process();
				pr.StartInfo.FileName = "IEXPLORE.EXE";
				// Same launch pattern, pointed at the ticket-submission page.
				pr.StartInfo.Arguments = @"http://kb.example/index.php?_m=tickets&_a=submit";
				pr.Start();

			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN REPORT ISSUE FILE LINK");
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}
		}
		#endregion

		#region [This Event occurs when user clicks on License link to open License Text file.]
		private void linkLabel_Licence_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				String strAppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath); 
				// The license file name is fixed and is looked up in the executable's folder.
				Process.Start(strAppPath + "\\License.txt");
			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN LICENSE FILE LINK");
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}

		}
		#endregion

		/// <summary>
		/// Empty handler. It is still subscribed in InitializeComponent, so removing it means
		/// removing that subscription too.
		/// </summary>
		private void QuickLinksUserControl_Load(Object sender, EventArgs e)
		{
		}

		private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process pr = new Process();
				pr.StartInfo.FileName = "IEXPLORE.EXE";
				// The address comes from configuration rather than a literal. The link is only
				// visible when the product is not the full version.
				pr.StartInfo.Arguments = ConfigurationReader.BuyOnlineSite;
				pr.Start();
			}
			catch (Exception EX)
			{
				//Write Log in log file
				m_CLogFile.Error("ERROR IN BUY LINK");
				m_CLogFile.Error(EX.Message);
				m_CLogFile.Error(EX.StackTrace);
			}
		}

		/// <summary>
		/// Disposes the designer container. Child controls added to Controls are disposed by the
		/// base Control.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabel_Help = new System.Windows.Forms.LinkLabel();
			this.label_Help = new System.Windows.Forms.Label();
			this.linkLabel_OnlineSupport = new System.Windows.Forms.LinkLabel();
			this.label_OnlineSupport = new System.Windows.Forms.Label();
			this.linkLabel_KB = new System.Windows.Forms.LinkLabel();
			this.label_KB = new System.Windows.Forms.Label();
			this.linkLabel_ReportIssue = new System.Windows.Forms.LinkLabel();
			this.label_ReportIssue = new System.Windows.Forms.Label();
			this.linkLabel_Licence = new System.Windows.Forms.LinkLabel();
			this.label_Licence = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// linkLabel_Help
			// 
			this.linkLabel_Help.AutoSize = true;
			this.linkLabel_Help.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel_Help.Location = new System.Drawing.Point(20, 9);
			this.linkLabel_Help.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabel_Help.Name = "linkLabel_Help";
			this.linkLabel_Help.Size = new System.Drawing.Size(41, 16);
			this.linkLabel_Help.TabIndex = 4;
			this.linkLabel_Help.TabStop = true;
			this.linkLabel_Help.Text = "Help";
			this.linkLabel_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Help_LinkClicked);
			// 
			// label_Help
			// 
			this.label_Help.AutoSize = true;
			this.label_Help.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Help.Location = new System.Drawing.Point(20, 32);
			this.label_Help.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Help.Name = "label_Help";
			this.label_Help.Size = new System.Drawing.Size(400, 16);
			this.label_Help.TabIndex = 5;
			this.label_Help.Text = "Read about PrinoVex Office Upgrade product and its usage";
			// 
			// linkLabel_OnlineSupport
			// 
			this.linkLabel_OnlineSupport.AutoSize = true;
			this.linkLabel_OnlineSupport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel_OnlineSupport.Location = new System.Drawing.Point(20, 60);
			this.linkLabel_OnlineSupport.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabel_OnlineSupport.Name = "linkLabel_OnlineSupport";
			this.linkLabel_OnlineSupport.Size = new System.Drawing.Size(115, 16);
			this.linkLabel_OnlineSupport.TabIndex = 6;
			this.linkLabel_OnlineSupport.TabStop = true;
			this.linkLabel_OnlineSupport.Text = "Online Support";
			this.linkLabel_OnlineSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_OnlineSupport_LinkClicked);
			// 
			// label_OnlineSupport
			// 
			this.label_OnlineSupport.AutoSize = true;
			this.label_OnlineSupport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_OnlineSupport.Location = new System.Drawing.Point(21, 86);
			this.label_OnlineSupport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_OnlineSupport.Name = "label_OnlineSupport";
			this.label_OnlineSupport.Size = new System.Drawing.Size(469, 16);
			this.label_OnlineSupport.TabIndex = 7;
			this.label_OnlineSupport.Text = "Live chat with PrinoVex Certified Recovery expert for troubleshooting";
			// 
			// linkLabel_KB
			// 
			this.linkLabel_KB.AutoSize = true;
			this.linkLabel_KB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel_KB.Location = new System.Drawing.Point(21, 115);
			this.linkLabel_KB.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabel_KB.Name = "linkLabel_KB";
			this.linkLabel_KB.Size = new System.Drawing.Size(127, 16);
			this.linkLabel_KB.TabIndex = 8;
			this.linkLabel_KB.TabStop = true;
			this.linkLabel_KB.Text = "Knowledge Base";
			this.linkLabel_KB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_KB_LinkClicked);
			// 
			// label_KB
			// 
			this.label_KB.AutoSize = true;
			this.label_KB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_KB.Location = new System.Drawing.Point(21, 141);
			this.label_KB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_KB.Name = "label_KB";
			this.label_KB.Size = new System.Drawing.Size(467, 16);
			this.label_KB.TabIndex = 9;
			this.label_KB.Text = "Articles, FAQ's, Known Issues and related material can be found here";
			// 
			// linkLabel_ReportIssue
			// 
			this.linkLabel_ReportIssue.AutoSize = true;
			this.linkLabel_ReportIssue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel_ReportIssue.Location = new System.Drawing.Point(21, 167);
			this.linkLabel_ReportIssue.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabel_ReportIssue.Name = "linkLabel_ReportIssue";
			this.linkLabel_ReportIssue.Size = new System.Drawing.Size(100, 16);
			this.linkLabel_ReportIssue.TabIndex = 10;
			this.linkLabel_ReportIssue.TabStop = true;
			this.linkLabel_ReportIssue.Text = "Report Issue";
			this.linkLabel_ReportIssue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ReportIssue_LinkClicked);
			// 
			// label_ReportIssue
			// 
			this.label_ReportIssue.AutoSize = true;
			this.label_ReportIssue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_ReportIssue.Location = new System.Drawing.Point(21, 193);
			this.label_ReportIssue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_ReportIssue.Name = "label_ReportIssue";
			this.label_ReportIssue.Size = new System.Drawing.Size(461, 16);
			this.label_ReportIssue.TabIndex = 11;
			this.label_ReportIssue.Text = "Submit ticket related ot product issues such as product not working";
			// 
			// linkLabel_Licence
			// 
			this.linkLabel_Licence.AutoSize = true;
			this.linkLabel_Licence.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel_Licence.Location = new System.Drawing.Point(21, 219);
			this.linkLabel_Licence.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabel_Licence.Name = "linkLabel_Licence";
			this.linkLabel_Licence.Size = new System.Drawing.Size(63, 16);
			this.linkLabel_Licence.TabIndex = 12;
			this.linkLabel_Licence.TabStop = true;
			this.linkLabel_Licence.Text = "License";
			this.linkLabel_Licence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Licence_LinkClicked);
			// 
			// label_Licence
			// 
			this.label_Licence.AutoSize = true;
			this.label_Licence.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Licence.Location = new System.Drawing.Point(21, 245);
			this.label_Licence.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Licence.Name = "label_Licence";
			this.label_Licence.Size = new System.Drawing.Size(167, 16);
			this.label_Licence.TabIndex = 13;
			this.label_Licence.Text = "View license information";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(20, 294);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(107, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "Get full version";
			// 
			// linkLabelBuy
			// 
			this.linkLabelBuy.AutoSize = true;
			this.linkLabelBuy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabelBuy.Location = new System.Drawing.Point(20, 270);
			this.linkLabelBuy.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.linkLabelBuy.Name = "linkLabelBuy";
			this.linkLabelBuy.Size = new System.Drawing.Size(36, 16);
			this.linkLabelBuy.TabIndex = 14;
			this.linkLabelBuy.TabStop = true;
			this.linkLabelBuy.Text = "Buy";
			this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
			// 
			// QuickLinksUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkLabelBuy);
			this.Controls.Add(this.label_Licence);
			this.Controls.Add(this.linkLabel_Licence);
			this.Controls.Add(this.label_ReportIssue);
			this.Controls.Add(this.linkLabel_ReportIssue);
			this.Controls.Add(this.label_KB);
			this.Controls.Add(this.linkLabel_KB);
			this.Controls.Add(this.label_OnlineSupport);
			this.Controls.Add(this.linkLabel_OnlineSupport);
			this.Controls.Add(this.label_Help);
			this.Controls.Add(this.linkLabel_Help);
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "QuickLinksUserControl";
			this.Size = new System.Drawing.Size(511, 365);
			this.Load += new System.EventHandler(this.QuickLinksUserControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
