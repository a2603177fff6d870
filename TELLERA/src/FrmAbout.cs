/*
 * Assembles the whole dialog text in the constructor into one label from localised format strings,
 * then only waits for Close. The DataLayer must be set before construction ends, since the
 * constructor reads its appInfo and, when a server name is present, also calls SMSAccountBalance
 * to fill the last line.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Program name and version; once connected also the school, the licence days left and the SMS balance.
	/// </summary>
	public class FrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnClose;
		private DataLayer m_DataLayer = null;

		public FrmAbout(DataLayer dl)
		{
			InitializeComponent();
			m_DataLayer = dl;
			this.Text = Helper.GetTextByControl(this);
			btnClose.Text = Helper.GetTextByControl(btnClose);
			lblInfo.Text = Helper.GetValueByKey("Global.AppName") + "\r\n" + string.Format(Helper.GetValueByKey("FrmAbout.Message.msgVersion"), Application.ProductVersion);
			// An empty Server name skips the school, licence and SMS lines.
			if (m_DataLayer.appInfo.Server != string.Empty)
			{
				lblInfo.Text += "\r\n\r\n" + string.Format(Helper.GetValueByKey("FrmAbout.Message.msgSchool"), m_DataLayer.appInfo.SchoolName)
					+ "\r\n" + string.Format(Helper.GetValueByKey("FrmAbout.Message.msgLicense"), m_DataLayer.appInfo.LicenseLife)
					+ "\r\n" + string.Format(Helper.GetValueByKey("FrmAbout.Message.msgSMSBalance"), m_DataLayer.SMSAccountBalance());
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblInfo.Location = new System.Drawing.Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(264, 104);
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(204, 128);
			this.btnClose.Name = "btnClose";
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 162);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblInfo, this.btnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmMain.MenuItem.mItemAbout";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
