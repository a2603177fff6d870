/*
 * Checks the new password on the client before storing it. The old entry is compared with the
 * password kept in CurrentUser, and the minimum length comes from a fresh GetUserDetails call.
 * Each failed check shows a Stop message and leaves the form open. Cancel closes the dialog
 * through its own DialogResult, with no handler.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Changes the signed-in user's password. DialogResult is OK once the server has stored it.
	/// </summary>
	public class FrmChangePassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblOldPassword;
		private System.Windows.Forms.TextBox txtOldPassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;

		public FrmChangePassword(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblOldPassword = new System.Windows.Forms.Label();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblOldPassword.Location = new System.Drawing.Point(16, 16);
			this.lblOldPassword.Size = new System.Drawing.Size(112, 23);
			this.lblOldPassword.Tag = "FrmChangePassword.Lable.lblOldPassword";
			this.txtOldPassword.Location = new System.Drawing.Point(136, 16);
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = new System.Drawing.Size(140, 20);
			this.txtOldPassword.TabIndex = 0;
			this.lblNewPassword.Location = new System.Drawing.Point(16, 44);
			this.lblNewPassword.Size = new System.Drawing.Size(112, 23);
			this.lblNewPassword.Tag = "FrmChangePassword.Lable.lblNewPassword";
			this.txtNewPassword.Location = new System.Drawing.Point(136, 44);
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(140, 20);
			this.txtNewPassword.TabIndex = 1;
			this.lblConfirmPassword.Location = new System.Drawing.Point(16, 72);
			this.lblConfirmPassword.Size = new System.Drawing.Size(112, 23);
			this.lblConfirmPassword.Tag = "FrmChangePassword.Lable.lblConfirmPassword";
			this.txtConfirmPassword.Location = new System.Drawing.Point(136, 72);
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(140, 20);
			this.txtConfirmPassword.TabIndex = 2;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(120, 108);
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(200, 108);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 142);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOldPassword, this.txtOldPassword, this.lblNewPassword, this.txtNewPassword, this.lblConfirmPassword, this.txtConfirmPassword, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmChangePassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmMain.MenuItem.mItemChangePassword";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The old password must be the one signed in with, the new one typed twice and at least as long
		/// as the user's password length. Later calls sign in with the new password.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			string msg = null;
			// The details are fetched before any check runs. If they come back null, the length
			// rule is skipped and only the other two checks apply.
			TELLERA.UserWR.User theUser = m_DataLayer.GetUserDetails(m_DataLayer.CurrentUser.UserID);
			if (txtOldPassword.Text != m_DataLayer.CurrentUser.UserPassword)
				msg = Helper.GetValueByKey("FrmChangePassword.Message.msgWrongOldPassword");
			else if (txtNewPassword.Text != txtConfirmPassword.Text)
				msg = Helper.GetValueByKey("FrmChangePassword.Message.msgPasswordsDiffer");
			else if (theUser != null && txtNewPassword.Text.Length < theUser.UserPassLength)
				msg = string.Format(Helper.GetValueByKey("FrmChangePassword.Message.msgPasswordTooShort"), theUser.UserPassLength);
			else if (m_DataLayer.UpdateUserPassword(m_DataLayer.CurrentUser.UserID, txtNewPassword.Text) > 0)
			{
				m_DataLayer.CurrentUser.UserPassword = txtNewPassword.Text;
				m_DataLayer.appInfo.Password = txtNewPassword.Text;
				MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"), Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.DialogResult = DialogResult.OK;
				return;
			}
			else
				msg = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			// Every failing branch reaches this line with its message. The success branch returns
			// first, so it never shows a Stop box.
			MessageBox.Show(msg, Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
