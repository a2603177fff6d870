/*
 * Passes user name, password and server address to DataLayer.Login and turns its result into a
 * message and a DialogResult. Setting OK ends the modal dialog. Leaving the result unset keeps the
 * form open for another attempt. A forced password change opens FrmChangePassword on the same
 * DataLayer, and the sign-in completes only if that dialog returns OK. Cancel closes through its
 * own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Signs in to the server typed by the user (host:port). DialogResult is OK once the user may work.
	/// </summary>
	public class FrmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;

		public FrmLogin(DataLayer dl, System.Windows.Forms.Form f)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblUserName.Location = new System.Drawing.Point(16, 16);
			this.lblUserName.Size = new System.Drawing.Size(80, 23);
			this.lblUserName.Tag = "Global.UserName";
			this.txtUserName.Location = new System.Drawing.Point(104, 16);
			this.txtUserName.Size = new System.Drawing.Size(160, 20);
			this.txtUserName.TabIndex = 0;
			this.lblPassword.Location = new System.Drawing.Point(16, 44);
			this.lblPassword.Size = new System.Drawing.Size(80, 23);
			this.lblPassword.Tag = "FrmLogin.Lable.lblPassword";
			this.txtPassword.Location = new System.Drawing.Point(104, 44);
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(160, 20);
			this.txtPassword.TabIndex = 1;
			this.lblServer.Location = new System.Drawing.Point(16, 72);
			this.lblServer.Size = new System.Drawing.Size(80, 23);
			this.lblServer.Tag = "FrmLogin.Lable.lblServer";
			this.txtServer.Location = new System.Drawing.Point(104, 72);
			this.txtServer.Size = new System.Drawing.Size(160, 20);
			this.txtServer.TabIndex = 2;
			this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnConnect.Location = new System.Drawing.Point(108, 108);
			this.btnConnect.TabIndex = 3;
			this.btnConnect.Tag = "frmMain.MenuItem.mConnect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(188, 108);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.AcceptButton = this.btnConnect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 142);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblUserName, this.txtUserName, this.lblPassword, this.txtPassword, this.lblServer, this.txtServer, this.btnConnect, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmMain.MenuItem.mConnect";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each result of Login: success (with a warning when the licence or the password is about to
		/// expire), a forced password change, or a refusal that keeps the form open.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// The user name and server are trimmed, but the password is passed as typed, so
			// leading or trailing spaces count.
			DataLayerResult result = m_DataLayer.Login(txtUserName.Text.Trim(), txtPassword.Text, txtServer.Text.Trim());
			this.Cursor = Cursors.Default;
			switch (result)
			{
				case DataLayerResult.Success:
					this.DialogResult = DialogResult.OK;
					break;
				case DataLayerResult.SuccessEarlyRenewal:
					// UserPassLife and LicenseLife are read after Login returns, and they fill the
					// placeholder in the localised text.
					ShowMessage(string.Format(Helper.GetValueByKey("FrmLogin.Message.msgPasswordEarlyRenewal"), m_DataLayer.CurrentUser.UserPassLife), MessageBoxIcon.Information);
					this.DialogResult = DialogResult.OK;
					break;
				case DataLayerResult.LicenseEarlyRenewal:
					ShowMessage(string.Format(Helper.GetValueByKey("FrmLogin.Message.msgLicenseEarlyRenewal"), m_DataLayer.appInfo.LicenseLife), MessageBoxIcon.Warning);
					this.DialogResult = DialogResult.OK;
					break;
				case DataLayerResult.SuccessForceChangePassword:
					ShowMessage(Helper.GetValueByKey("FrmLogin.Message.msgForceChangePassword"), MessageBoxIcon.Warning);
					// If the change dialog is cancelled or fails, no result is set and the login
					// form stays open.
					if (new FrmChangePassword(m_DataLayer).ShowDialog() == DialogResult.OK)
						this.DialogResult = DialogResult.OK;
					break;
				// An expired licence shows its own message and sets no result, so the user cannot
				// continue.
				case DataLayerResult.LicenseExpired:
					ShowMessage(Helper.GetValueByKey("FrmLogin.Message.msgLicenseExpired"), MessageBoxIcon.Stop);
					break;
				// This covers every other result value. Focus returns to the password box so it
				// can be typed again.
				default:
					ShowMessage(Helper.GetValueByKey("FrmLogin.Message.msgAuthenticationFailure"), MessageBoxIcon.Stop);
					txtPassword.Focus();
					break;
			}
		}

		private void ShowMessage(string msg, MessageBoxIcon icon)
		{
			MessageBox.Show(msg, Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, icon);
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
