/*
 * Reads proxy settings from the appSettings section of the running program's configuration file
 * and a URL from a per-user registry key, shows them for editing, and writes them back on Apply.
 * Config is pointed at that file by path, and each value is read or written through an XPath query
 * on its add element. Each button sets a DialogResult and then closes the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Internet settings: the proxy (the Proxy.* keys of the program's configuration file, read by
	/// Com.GetProxyClient) and the home page of the "online" tree node (HKCU\Software\Alda\SMS, URL).
	/// </summary>
	public class FrmSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Relative to HKEY_CURRENT_USER; read in the constructor and written in btnApply_Click.
		/// </summary>
		private const string c_RegistryKey = @"Software\Alda\SMS";
		private System.Windows.Forms.CheckBox ckbUseProxyServer;
		private System.Windows.Forms.Label lblProxyServer;
		private System.Windows.Forms.TextBox txtProxyServer;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;

		public FrmSettings()
		{
			InitializeComponent();
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
			Config config = new Config();
			config.cfgFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			// Only the stored string "1" checks the box; any other value leaves it clear.
			ckbUseProxyServer.Checked = config.GetValue("//appSettings//add[@key='Proxy.UseProxyServer']") == "1";
			txtProxyServer.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyServer']");
			txtPort.Text = config.GetValue("//appSettings//add[@key='Proxy.Port']");
			txtUserName.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyUsername']");
			txtPassword.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyPassword']");
			// OpenSubKey opens the key read-only and returns null when it does not exist, which
			// leaves the URL box empty.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(c_RegistryKey);
			if (rk != null)
			{
				// A missing URL value reads as an empty string.
				txtURL.Text = (string)rk.GetValue("URL", string.Empty);
				rk.Close();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ckbUseProxyServer = new System.Windows.Forms.CheckBox();
			this.lblProxyServer = new System.Windows.Forms.Label();
			this.txtProxyServer = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.ckbUseProxyServer.Location = new System.Drawing.Point(16, 12);
			this.ckbUseProxyServer.Size = new System.Drawing.Size(260, 24);
			this.ckbUseProxyServer.Tag = "FrmSettings.ckbUseProxyServer";
			this.lblProxyServer.Location = new System.Drawing.Point(16, 44);
			this.lblProxyServer.Size = new System.Drawing.Size(96, 23);
			this.lblProxyServer.Tag = "FrmSettings.Lable.lblProxyServer";
			this.txtProxyServer.Location = new System.Drawing.Point(120, 44);
			this.txtProxyServer.Size = new System.Drawing.Size(160, 20);
			this.lblPort.Location = new System.Drawing.Point(16, 72);
			this.lblPort.Size = new System.Drawing.Size(96, 23);
			this.lblPort.Tag = "FrmSettings.Lable.lblPort";
			this.txtPort.Location = new System.Drawing.Point(120, 72);
			this.txtPort.Size = new System.Drawing.Size(60, 20);
			this.lblUserName.Location = new System.Drawing.Point(16, 100);
			this.lblUserName.Size = new System.Drawing.Size(96, 23);
			this.lblUserName.Tag = "Global.UserName";
			this.txtUserName.Location = new System.Drawing.Point(120, 100);
			this.txtUserName.Size = new System.Drawing.Size(160, 20);
			this.lblPassword.Location = new System.Drawing.Point(16, 128);
			this.lblPassword.Size = new System.Drawing.Size(96, 23);
			this.lblPassword.Tag = "FrmLogin.Lable.lblPassword";
			this.txtPassword.Location = new System.Drawing.Point(120, 128);
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(160, 20);
			this.lblURL.Location = new System.Drawing.Point(16, 164);
			this.lblURL.Size = new System.Drawing.Size(96, 23);
			this.lblURL.Tag = "FrmSettings.Lable.lblURL";
			this.txtURL.Location = new System.Drawing.Point(120, 164);
			this.txtURL.Size = new System.Drawing.Size(160, 20);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(124, 200);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(204, 200);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 236);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ckbUseProxyServer, this.lblProxyServer, this.txtProxyServer, this.lblPort, this.txtPort, this.lblUserName, this.txtUserName, this.lblPassword, this.txtPassword, this.lblURL, this.txtURL, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmMain.MenuItem.mItemInternet";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				Config config = new Config();
				config.cfgFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
				// Written back as "1" or "0", matching the test used when the box was filled.
				config.SetValue("//appSettings//add[@key='Proxy.UseProxyServer']", ckbUseProxyServer.Checked ? "1" : "0");
				config.SetValue("//appSettings//add[@key='Proxy.ProxyServer']", txtProxyServer.Text.Trim());
				config.SetValue("//appSettings//add[@key='Proxy.Port']", txtPort.Text.Trim());
				config.SetValue("//appSettings//add[@key='Proxy.ProxyUsername']", txtUserName.Text.Trim());
				// The password is stored exactly as typed, without the trimming applied to the
				// other fields.
				config.SetValue("//appSettings//add[@key='Proxy.ProxyPassword']", txtPassword.Text);
				// CreateSubKey opens the key for writing and creates it first if it is missing.
				RegistryKey rk = Registry.CurrentUser.CreateSubKey(c_RegistryKey);
				rk.SetValue("URL", txtURL.Text.Trim());
				rk.Close();
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// A failure in any of the writes above is logged and reported as Abort, and the
				// form still closes below.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				this.DialogResult = DialogResult.Abort;
			}
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
