/*
 * A seven-page setup wizard (welcome, database, mail, SMS, proxy, school details, activation) that
 * loads server settings from web.config through Config and writes them back on each Next, Previous
 * and test click. Navigation runs through btnNext_Click, btnProvious_Click, GoNext and
 * TaggleButtons, which decide by tab index; the database and proxy pages advance only when their
 * check succeeds. On reaching the school page the database is probed for existing users or
 * students, and that result (bFreshLicense) decides whether activation creates a school and admin
 * account or renews or unlocks an existing license. Activation copies the form into instance
 * fields, sends them to the activation service through DataLayer and parses the returned license
 * string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ALDA_Lib;

namespace SELRENO
{
	public class frmConfig : System.Windows.Forms.Form
	{
		private const int MaxTag = 7;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbpWelcom;
		private System.Windows.Forms.TabPage tbpDB;
		private System.Windows.Forms.TabPage tbpMail;
		private System.Windows.Forms.TabPage tbpSMS;
		private System.Windows.Forms.TabPage tbpProxy;
		private System.Windows.Forms.TabPage tbpSchool;
		private System.Windows.Forms.TabPage tbpCode;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnProvious;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblDatabaseServer;
		private System.Windows.Forms.GroupBox gbDatabase;
		private System.Windows.Forms.TextBox txtDatabaseServer;
		private System.Windows.Forms.Label lblDatabaseUser;
		private System.Windows.Forms.TextBox txtDatabaseUser;
		private System.Windows.Forms.Label lblDatabasePass;
		private System.Windows.Forms.TextBox txtDatabasePass;
		private System.Windows.Forms.Button btnDBTest;
		private System.Windows.Forms.GroupBox gbMail;
		private System.Windows.Forms.Label lblMailServer;
		private System.Windows.Forms.TextBox txtMailServer;
		private System.Windows.Forms.CheckBox ckbSSL;
		private System.Windows.Forms.Label lblEmailAccount;
		private System.Windows.Forms.TextBox txtEmailAccount;
		private System.Windows.Forms.Label lblEmailPassword;
		private System.Windows.Forms.Button btnEmailTest;
		private System.Windows.Forms.TextBox txtEmailPassword;
		private System.Windows.Forms.Button btnMailTest;
		private System.Windows.Forms.GroupBox gbSMS;
		private System.Windows.Forms.Label lblSMSUserName;
		private System.Windows.Forms.TextBox txtSMSUserName;
		private System.Windows.Forms.Label lblSMSPassword;
		private System.Windows.Forms.TextBox txtSMSPassword;
		private System.Windows.Forms.Label lblSMSNote;
		private System.Windows.Forms.GroupBox gbProxy;
		private System.Windows.Forms.CheckBox ckbUseProxyServer;
		private System.Windows.Forms.Label lblProxyServer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProxyServer;
		private System.Windows.Forms.Label lblProxyPort;
		private System.Windows.Forms.TextBox txtProxyPort;
		private System.Windows.Forms.Label lblProxyUserName;
		private System.Windows.Forms.TextBox txtProxyUserName;
		private System.Windows.Forms.Label lblProxyPassword;
		private System.Windows.Forms.Button btnProxyTest;
		private System.Windows.Forms.TextBox txtProxyPassword;
		private System.Windows.Forms.GroupBox gbSchool;
		private System.Windows.Forms.Label lblSchoolName;
		private System.Windows.Forms.TextBox txtSchoolName;
		private System.Windows.Forms.GroupBox gbActivation;
		private System.Windows.Forms.TextBox code1;
		private System.Windows.Forms.TextBox code2;
		private System.Windows.Forms.TextBox code3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblSchoolType;
		private System.Windows.Forms.ComboBox cmbSchoolType;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.TextBox txtPostCode;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.Label lblPhone1;
		private System.Windows.Forms.TextBox txtPhone1;
		private System.Windows.Forms.Label lblPhone2;
		private System.Windows.Forms.TextBox txtPhone2;
		private System.Windows.Forms.Label lblSchoolEmail;
		private System.Windows.Forms.TextBox txtSchoolEmail;
		private System.Windows.Forms.Label lblSchoolWeb;
		private System.Windows.Forms.TextBox txtSchoolWeb;
		private System.Windows.Forms.Label lblActivationNote;
		private System.Windows.Forms.Button btnActivation;
		private System.Windows.Forms.TextBox txtMailPort;
		private System.Windows.Forms.Label lblMailPort;
		private System.Windows.Forms.GroupBox gbDataType;
		private System.Windows.Forms.RadioButton rdbSQL;
		private System.Windows.Forms.RadioButton rdbMySQL;
		private System.Windows.Forms.Label lblDatabaseName;
		private System.Windows.Forms.TextBox txtDatabaseName;
		private System.Windows.Forms.Button btnDefaultDatabaseServer;
		private System.Windows.Forms.Button btnSMSTest;
		private MessageBoxButtons buttons = MessageBoxButtons.OK;
		private string message = string.Empty;
		/// <summary>
		/// Title used for every MessageBox this form shows.
		/// </summary>
		private string caption = Helper.GetValueByKey("AppName");
		private string path = string.Empty;
		/// <summary>
		/// Appended to the ActivationURL setting to build the address probed by
		/// IsActivationServerAvaliable.
		/// </summary>
		private string testpage = "test.cfm";
		/// <summary>
		/// Settings store bound to web.config in the constructor; every read and write of wizard
		/// settings goes through it.
		/// </summary>
		private Config config;
		/// <summary>
		/// True when the database had no users and no students when the school page was reached; it
		/// picks which license types are accepted and which page Get Code opens.
		/// </summary>
		private bool bFreshLicense = false;
		/// <summary>
		/// One flag per required school-page field (name, type, address 1, admin user, admin
		/// password); FormDataChange enables Next only when all five are true.
		/// </summary>
		private bool bValidate1 = false;
		private bool bValidate2 = false;
		private bool bValidate3 = false;
		private bool bValidate4 = false;
		private bool bValidate5 = false;
		/// <summary>
		/// One flag per activation-code box, true while that box holds exactly four characters.
		/// </summary>
		private bool bCode1 = false;
		private bool bCode2 = false;
		private bool bCode3 = false;
		private bool bCode4 = false;
		/// <summary>
		/// The six combo items; their order matters because GetLicensString sends SelectedIndex + 1
		/// as the school type.
		/// </summary>
		private string type1 = Helper.GetValueByKey("School.Type1");
		private string type2 = Helper.GetValueByKey("School.Type2");
		private string type3 = Helper.GetValueByKey("School.Type3");
		private string type4 = Helper.GetValueByKey("School.Type4");
		private string type5 = Helper.GetValueByKey("School.Type5");
		private string type6 = Helper.GetValueByKey("School.Type6");
		private string theTestUrl = string.Empty;
		/// <summary>
		/// Seconds, kept as text; the constructor replaces this default with the
		/// AuthenticationTicket.Timeout setting, and callers convert it with Convert.ToInt16.
		/// </summary>
		private string TimeoutSeconds = "2";
		/// <summary>
		/// Snapshot of the form taken by GetLicensString; NewLicense reads these fields later, so
		/// activation depends on GetLicensString having run first.
		/// </summary>
		private string code = string.Empty;
		private string user = string.Empty;
		private string pass = string.Empty;
		private string name = string.Empty;
		private int type = 0;
		private string IP = string.Empty;
		private string address1 = string.Empty;
		private string address2 = string.Empty;
		private string pcode = string.Empty;
		private string phone1 = string.Empty;
		private string phone2 = string.Empty;
		private string fax = string.Empty;
		private string email = string.Empty;
		private string web = string.Empty;
		private DataLayer m_DataLayer = null;

		/// <summary>
		/// License values parsed from the activation reply: days and users stay as text, and ltype
		/// starts at -1, which no case in btnActivation_Click accepts.
		/// </summary>
		private string ldays = "0";
		private int ltype = -1;
		private string lusers = "0";
		private System.Windows.Forms.Label lblAdminUser;
		private System.Windows.Forms.TextBox txtAdminUser;
		private System.Windows.Forms.Label lblAdminPasswrod;
		private System.Windows.Forms.TextBox txtAdminPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox code4;
		private System.Windows.Forms.Label lblmsgCode;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnGetCode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmConfig()
		{
			// Controls must exist before InitialiseUILanguage can replace their texts.
			InitializeComponent();
			InitialiseUILanguage();
			config = new Config();
			config.cfgFile = @"web.config";
			// Timeout for the connectivity probes; a value of "5" gives a 5000 ms web request
			// timeout in IsInternetConnected.
			TimeoutSeconds = config.GetValue("//appSettings//add[@key='AuthenticationTicket.Timeout']");
			m_DataLayer = new DataLayer();
			path = config.GetValue("//appSettings//add[@key='Proxy.ProxyServer']");
			// Sets the buttons for page 0: Next on, Previous off.
			TaggleButtons();
			FillCombox();
			// Stays disabled until all four code boxes are filled and the activation server
			// answers.
			btnActivation.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConfig));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbpWelcom = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbpDB = new System.Windows.Forms.TabPage();
			this.gbDatabase = new System.Windows.Forms.GroupBox();
			this.btnDefaultDatabaseServer = new System.Windows.Forms.Button();
			this.txtDatabaseName = new System.Windows.Forms.TextBox();
			this.lblDatabaseName = new System.Windows.Forms.Label();
			this.gbDataType = new System.Windows.Forms.GroupBox();
			this.rdbMySQL = new System.Windows.Forms.RadioButton();
			this.rdbSQL = new System.Windows.Forms.RadioButton();
			this.btnDBTest = new System.Windows.Forms.Button();
			this.txtDatabasePass = new System.Windows.Forms.TextBox();
			this.lblDatabasePass = new System.Windows.Forms.Label();
			this.txtDatabaseUser = new System.Windows.Forms.TextBox();
			this.lblDatabaseUser = new System.Windows.Forms.Label();
			this.txtDatabaseServer = new System.Windows.Forms.TextBox();
			this.lblDatabaseServer = new System.Windows.Forms.Label();
			this.tbpMail = new System.Windows.Forms.TabPage();
			this.gbMail = new System.Windows.Forms.GroupBox();
			this.btnMailTest = new System.Windows.Forms.Button();
			this.txtEmailPassword = new System.Windows.Forms.TextBox();
			this.lblEmailPassword = new System.Windows.Forms.Label();
			this.txtEmailAccount = new System.Windows.Forms.TextBox();
			this.lblEmailAccount = new System.Windows.Forms.Label();
			this.ckbSSL = new System.Windows.Forms.CheckBox();
			this.txtMailPort = new System.Windows.Forms.TextBox();
			this.lblMailPort = new System.Windows.Forms.Label();
			this.txtMailServer = new System.Windows.Forms.TextBox();
			this.lblMailServer = new System.Windows.Forms.Label();
			this.tbpSMS = new System.Windows.Forms.TabPage();
			this.gbSMS = new System.Windows.Forms.GroupBox();
			this.btnSMSTest = new System.Windows.Forms.Button();
			this.lblSMSNote = new System.Windows.Forms.Label();
			this.txtSMSPassword = new System.Windows.Forms.TextBox();
			this.lblSMSPassword = new System.Windows.Forms.Label();
			this.txtSMSUserName = new System.Windows.Forms.TextBox();
			this.lblSMSUserName = new System.Windows.Forms.Label();
			this.tbpProxy = new System.Windows.Forms.TabPage();
			this.gbProxy = new System.Windows.Forms.GroupBox();
			this.txtProxyPassword = new System.Windows.Forms.TextBox();
			this.btnProxyTest = new System.Windows.Forms.Button();
			this.lblProxyPassword = new System.Windows.Forms.Label();
			this.txtProxyUserName = new System.Windows.Forms.TextBox();
			this.lblProxyUserName = new System.Windows.Forms.Label();
			this.txtProxyPort = new System.Windows.Forms.TextBox();
			this.lblProxyPort = new System.Windows.Forms.Label();
			this.txtProxyServer = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblProxyServer = new System.Windows.Forms.Label();
			this.ckbUseProxyServer = new System.Windows.Forms.CheckBox();
			this.tbpSchool = new System.Windows.Forms.TabPage();
			this.gbSchool = new System.Windows.Forms.GroupBox();
			this.txtAdminPassword = new System.Windows.Forms.TextBox();
			this.lblAdminPasswrod = new System.Windows.Forms.Label();
			this.txtAdminUser = new System.Windows.Forms.TextBox();
			this.lblAdminUser = new System.Windows.Forms.Label();
			this.txtSchoolWeb = new System.Windows.Forms.TextBox();
			this.lblSchoolWeb = new System.Windows.Forms.Label();
			this.txtSchoolEmail = new System.Windows.Forms.TextBox();
			this.lblSchoolEmail = new System.Windows.Forms.Label();
			this.txtPhone2 = new System.Windows.Forms.TextBox();
			this.lblPhone2 = new System.Windows.Forms.Label();
			this.txtPhone1 = new System.Windows.Forms.TextBox();
			this.lblPhone1 = new System.Windows.Forms.Label();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.txtPostCode = new System.Windows.Forms.TextBox();
			this.lblPostCode = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.cmbSchoolType = new System.Windows.Forms.ComboBox();
			this.lblSchoolType = new System.Windows.Forms.Label();
			this.txtSchoolName = new System.Windows.Forms.TextBox();
			this.lblSchoolName = new System.Windows.Forms.Label();
			this.tbpCode = new System.Windows.Forms.TabPage();
			this.gbActivation = new System.Windows.Forms.GroupBox();
			this.btnGetCode = new System.Windows.Forms.Button();
			this.lblmsgCode = new System.Windows.Forms.Label();
			this.btnActivation = new System.Windows.Forms.Button();
			this.lblActivationNote = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.code4 = new System.Windows.Forms.TextBox();
			this.code3 = new System.Windows.Forms.TextBox();
			this.code2 = new System.Windows.Forms.TextBox();
			this.code1 = new System.Windows.Forms.TextBox();
			this.btnEmailTest = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnProvious = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tbpWelcom.SuspendLayout();
			this.tbpDB.SuspendLayout();
			this.gbDatabase.SuspendLayout();
			this.gbDataType.SuspendLayout();
			this.tbpMail.SuspendLayout();
			this.gbMail.SuspendLayout();
			this.tbpSMS.SuspendLayout();
			this.gbSMS.SuspendLayout();
			this.tbpProxy.SuspendLayout();
			this.gbProxy.SuspendLayout();
			this.tbpSchool.SuspendLayout();
			this.gbSchool.SuspendLayout();
			this.tbpCode.SuspendLayout();
			this.gbActivation.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbpWelcom);
			this.tabControl1.Controls.Add(this.tbpDB);
			this.tabControl1.Controls.Add(this.tbpMail);
			this.tabControl1.Controls.Add(this.tbpSMS);
			this.tabControl1.Controls.Add(this.tbpProxy);
			this.tabControl1.Controls.Add(this.tbpSchool);
			this.tabControl1.Controls.Add(this.tbpCode);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(3, 6);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(360, 264);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 0;
			// 
			// tbpWelcom
			// 
			this.tbpWelcom.Controls.Add(this.pictureBox1);
			this.tbpWelcom.Controls.Add(this.label8);
			this.tbpWelcom.Controls.Add(this.label1);
			this.tbpWelcom.Location = new System.Drawing.Point(4, 5);
			this.tbpWelcom.Name = "tbpWelcom";
			this.tbpWelcom.Size = new System.Drawing.Size(352, 255);
			this.tbpWelcom.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(24, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(312, 72);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(312, 64);
			this.label8.TabIndex = 1;
			this.label8.Text = "The Configuration Wizard will allow you to configure the School Management Syste" +
				"m server. To continue, click Next button.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(24, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to School Management System Server Configuration Winzard 1.0.0";
			// 
			// tbpDB
			// 
			this.tbpDB.Controls.Add(this.gbDatabase);
			this.tbpDB.Location = new System.Drawing.Point(4, 5);
			this.tbpDB.Name = "tbpDB";
			this.tbpDB.Size = new System.Drawing.Size(352, 255);
			this.tbpDB.TabIndex = 1;
			// 
			// gbDatabase
			// 
			this.gbDatabase.Controls.Add(this.btnDefaultDatabaseServer);
			this.gbDatabase.Controls.Add(this.txtDatabaseName);
			this.gbDatabase.Controls.Add(this.lblDatabaseName);
			this.gbDatabase.Controls.Add(this.gbDataType);
			this.gbDatabase.Controls.Add(this.btnDBTest);
			this.gbDatabase.Controls.Add(this.txtDatabasePass);
			this.gbDatabase.Controls.Add(this.lblDatabasePass);
			this.gbDatabase.Controls.Add(this.txtDatabaseUser);
			this.gbDatabase.Controls.Add(this.lblDatabaseUser);
			this.gbDatabase.Controls.Add(this.txtDatabaseServer);
			this.gbDatabase.Controls.Add(this.lblDatabaseServer);
			this.gbDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDatabase.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDatabase.Location = new System.Drawing.Point(0, 0);
			this.gbDatabase.Name = "gbDatabase";
			this.gbDatabase.Size = new System.Drawing.Size(352, 255);
			this.gbDatabase.TabIndex = 0;
			this.gbDatabase.TabStop = false;
			this.gbDatabase.Tag = "Database.title";
			this.gbDatabase.Text = "Database";
			// 
			// btnDefaultDatabaseServer
			// 
			this.btnDefaultDatabaseServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDefaultDatabaseServer.Location = new System.Drawing.Point(288, 72);
			this.btnDefaultDatabaseServer.Name = "btnDefaultDatabaseServer";
			this.btnDefaultDatabaseServer.Size = new System.Drawing.Size(48, 24);
			this.btnDefaultDatabaseServer.TabIndex = 10;
			this.btnDefaultDatabaseServer.Tag = "Database.btnDBDefault";
			this.btnDefaultDatabaseServer.Text = "Default";
			this.btnDefaultDatabaseServer.Click += new System.EventHandler(this.btnDefaultDatabaseServer_Click);
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.Location = new System.Drawing.Point(128, 96);
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new System.Drawing.Size(208, 20);
			this.txtDatabaseName.TabIndex = 9;
			this.txtDatabaseName.Text = "";
			// 
			// lblDatabaseName
			// 
			this.lblDatabaseName.Location = new System.Drawing.Point(16, 96);
			this.lblDatabaseName.Name = "lblDatabaseName";
			this.lblDatabaseName.Size = new System.Drawing.Size(112, 23);
			this.lblDatabaseName.TabIndex = 8;
			this.lblDatabaseName.Tag = "Database.DatabaseName";
			this.lblDatabaseName.Text = "Database Name:";
			// 
			// gbDataType
			// 
			this.gbDataType.Controls.Add(this.rdbMySQL);
			this.gbDataType.Controls.Add(this.rdbSQL);
			this.gbDataType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDataType.Location = new System.Drawing.Point(128, 16);
			this.gbDataType.Name = "gbDataType";
			this.gbDataType.Size = new System.Drawing.Size(208, 48);
			this.gbDataType.TabIndex = 7;
			this.gbDataType.TabStop = false;
			this.gbDataType.Tag = "Database.Type";
			this.gbDataType.Text = "Database Type";
			// 
			// rdbMySQL
			// 
			this.rdbMySQL.Enabled = false;
			this.rdbMySQL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbMySQL.Location = new System.Drawing.Point(104, 16);
			this.rdbMySQL.Name = "rdbMySQL";
			this.rdbMySQL.Size = new System.Drawing.Size(80, 24);
			this.rdbMySQL.TabIndex = 1;
			this.rdbMySQL.Text = "MySQL";
			// 
			// rdbSQL
			// 
			this.rdbSQL.Checked = true;
			this.rdbSQL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbSQL.Location = new System.Drawing.Point(16, 16);
			this.rdbSQL.Name = "rdbSQL";
			this.rdbSQL.Size = new System.Drawing.Size(80, 24);
			this.rdbSQL.TabIndex = 0;
			this.rdbSQL.TabStop = true;
			this.rdbSQL.Text = "SQL";
			// 
			// btnDBTest
			// 
			this.btnDBTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDBTest.Location = new System.Drawing.Point(136, 176);
			this.btnDBTest.Name = "btnDBTest";
			this.btnDBTest.Size = new System.Drawing.Size(200, 23);
			this.btnDBTest.TabIndex = 6;
			this.btnDBTest.Tag = "Database.btnDBTest";
			this.btnDBTest.Text = "Test Database Connection";
			this.btnDBTest.Click += new System.EventHandler(this.btnDBTest_Click);
			// 
			// txtDatabasePass
			// 
			this.txtDatabasePass.Location = new System.Drawing.Point(128, 144);
			this.txtDatabasePass.Name = "txtDatabasePass";
			this.txtDatabasePass.PasswordChar = '*';
			this.txtDatabasePass.Size = new System.Drawing.Size(208, 20);
			this.txtDatabasePass.TabIndex = 5;
			this.txtDatabasePass.Text = "";
			// 
			// lblDatabasePass
			// 
			this.lblDatabasePass.Location = new System.Drawing.Point(16, 144);
			this.lblDatabasePass.Name = "lblDatabasePass";
			this.lblDatabasePass.Size = new System.Drawing.Size(112, 23);
			this.lblDatabasePass.TabIndex = 4;
			this.lblDatabasePass.Tag = "Database.DatabasePass";
			this.lblDatabasePass.Text = "Database Password:";
			// 
			// txtDatabaseUser
			// 
			this.txtDatabaseUser.Location = new System.Drawing.Point(128, 120);
			this.txtDatabaseUser.Name = "txtDatabaseUser";
			this.txtDatabaseUser.Size = new System.Drawing.Size(208, 20);
			this.txtDatabaseUser.TabIndex = 3;
			this.txtDatabaseUser.Text = "";
			// 
			// lblDatabaseUser
			// 
			this.lblDatabaseUser.Location = new System.Drawing.Point(16, 120);
			this.lblDatabaseUser.Name = "lblDatabaseUser";
			this.lblDatabaseUser.Size = new System.Drawing.Size(112, 23);
			this.lblDatabaseUser.TabIndex = 2;
			this.lblDatabaseUser.Tag = "Database.DatabaseUser";
			this.lblDatabaseUser.Text = "Database User:";
			// 
			// txtDatabaseServer
			// 
			this.txtDatabaseServer.Location = new System.Drawing.Point(128, 72);
			this.txtDatabaseServer.Name = "txtDatabaseServer";
			this.txtDatabaseServer.Size = new System.Drawing.Size(152, 20);
			this.txtDatabaseServer.TabIndex = 1;
			this.txtDatabaseServer.Text = "Localhost";
			// 
			// lblDatabaseServer
			// 
			this.lblDatabaseServer.Location = new System.Drawing.Point(16, 72);
			this.lblDatabaseServer.Name = "lblDatabaseServer";
			this.lblDatabaseServer.Size = new System.Drawing.Size(112, 23);
			this.lblDatabaseServer.TabIndex = 0;
			this.lblDatabaseServer.Tag = "Database.DatabaseServer";
			this.lblDatabaseServer.Text = "Database Server:";
			// 
			// tbpMail
			// 
			this.tbpMail.Controls.Add(this.gbMail);
			this.tbpMail.Location = new System.Drawing.Point(4, 5);
			this.tbpMail.Name = "tbpMail";
			this.tbpMail.Size = new System.Drawing.Size(352, 255);
			this.tbpMail.TabIndex = 2;
			// 
			// gbMail
			// 
			this.gbMail.Controls.Add(this.btnMailTest);
			this.gbMail.Controls.Add(this.txtEmailPassword);
			this.gbMail.Controls.Add(this.lblEmailPassword);
			this.gbMail.Controls.Add(this.txtEmailAccount);
			this.gbMail.Controls.Add(this.lblEmailAccount);
			this.gbMail.Controls.Add(this.ckbSSL);
			this.gbMail.Controls.Add(this.txtMailPort);
			this.gbMail.Controls.Add(this.lblMailPort);
			this.gbMail.Controls.Add(this.txtMailServer);
			this.gbMail.Controls.Add(this.lblMailServer);
			this.gbMail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbMail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbMail.Location = new System.Drawing.Point(0, 0);
			this.gbMail.Name = "gbMail";
			this.gbMail.Size = new System.Drawing.Size(352, 255);
			this.gbMail.TabIndex = 0;
			this.gbMail.TabStop = false;
			this.gbMail.Tag = "Mail.title";
			this.gbMail.Text = "mail server";
			// 
			// btnMailTest
			// 
			this.btnMailTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMailTest.Location = new System.Drawing.Point(128, 152);
			this.btnMailTest.Name = "btnMailTest";
			this.btnMailTest.Size = new System.Drawing.Size(208, 23);
			this.btnMailTest.TabIndex = 9;
			this.btnMailTest.Tag = "Mail.btnMailTest";
			this.btnMailTest.Text = "Test Mail Settings";
			this.btnMailTest.Click += new System.EventHandler(this.btnMailTest_Click);
			// 
			// txtEmailPassword
			// 
			this.txtEmailPassword.Location = new System.Drawing.Point(128, 120);
			this.txtEmailPassword.Name = "txtEmailPassword";
			this.txtEmailPassword.PasswordChar = '*';
			this.txtEmailPassword.Size = new System.Drawing.Size(208, 20);
			this.txtEmailPassword.TabIndex = 8;
			this.txtEmailPassword.Text = "";
			// 
			// lblEmailPassword
			// 
			this.lblEmailPassword.Location = new System.Drawing.Point(24, 120);
			this.lblEmailPassword.Name = "lblEmailPassword";
			this.lblEmailPassword.Size = new System.Drawing.Size(96, 23);
			this.lblEmailPassword.TabIndex = 7;
			this.lblEmailPassword.Tag = "Mail.Password";
			this.lblEmailPassword.Text = "Email Password:";
			// 
			// txtEmailAccount
			// 
			this.txtEmailAccount.Location = new System.Drawing.Point(128, 88);
			this.txtEmailAccount.Name = "txtEmailAccount";
			this.txtEmailAccount.Size = new System.Drawing.Size(208, 20);
			this.txtEmailAccount.TabIndex = 6;
			this.txtEmailAccount.Text = "";
			// 
			// lblEmailAccount
			// 
			this.lblEmailAccount.Location = new System.Drawing.Point(24, 88);
			this.lblEmailAccount.Name = "lblEmailAccount";
			this.lblEmailAccount.Size = new System.Drawing.Size(96, 23);
			this.lblEmailAccount.TabIndex = 5;
			this.lblEmailAccount.Tag = "Mail.EmailAccount";
			this.lblEmailAccount.Text = "Email Account:";
			// 
			// ckbSSL
			// 
			this.ckbSSL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbSSL.Location = new System.Drawing.Point(232, 56);
			this.ckbSSL.Name = "ckbSSL";
			this.ckbSSL.TabIndex = 4;
			this.ckbSSL.Text = "SSL";
			// 
			// txtMailPort
			// 
			this.txtMailPort.Location = new System.Drawing.Point(128, 56);
			this.txtMailPort.Name = "txtMailPort";
			this.txtMailPort.Size = new System.Drawing.Size(64, 20);
			this.txtMailPort.TabIndex = 3;
			this.txtMailPort.Text = "";
			// 
			// lblMailPort
			// 
			this.lblMailPort.Location = new System.Drawing.Point(24, 56);
			this.lblMailPort.Name = "lblMailPort";
			this.lblMailPort.Size = new System.Drawing.Size(96, 23);
			this.lblMailPort.TabIndex = 2;
			this.lblMailPort.Tag = "Mail.Port";
			this.lblMailPort.Text = "Port:";
			// 
			// txtMailServer
			// 
			this.txtMailServer.Location = new System.Drawing.Point(128, 24);
			this.txtMailServer.Name = "txtMailServer";
			this.txtMailServer.Size = new System.Drawing.Size(208, 20);
			this.txtMailServer.TabIndex = 1;
			this.txtMailServer.Text = "";
			// 
			// lblMailServer
			// 
			this.lblMailServer.Location = new System.Drawing.Point(24, 24);
			this.lblMailServer.Name = "lblMailServer";
			this.lblMailServer.Size = new System.Drawing.Size(96, 23);
			this.lblMailServer.TabIndex = 0;
			this.lblMailServer.Tag = "Mail.MailServer";
			this.lblMailServer.Text = "Mail Server:";
			// 
			// tbpSMS
			// 
			this.tbpSMS.Controls.Add(this.gbSMS);
			this.tbpSMS.Location = new System.Drawing.Point(4, 5);
			this.tbpSMS.Name = "tbpSMS";
			this.tbpSMS.Size = new System.Drawing.Size(352, 255);
			this.tbpSMS.TabIndex = 3;
			// 
			// gbSMS
			// 
			this.gbSMS.Controls.Add(this.btnSMSTest);
			this.gbSMS.Controls.Add(this.lblSMSNote);
			this.gbSMS.Controls.Add(this.txtSMSPassword);
			this.gbSMS.Controls.Add(this.lblSMSPassword);
			this.gbSMS.Controls.Add(this.txtSMSUserName);
			this.gbSMS.Controls.Add(this.lblSMSUserName);
			this.gbSMS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSMS.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbSMS.Location = new System.Drawing.Point(0, 0);
			this.gbSMS.Name = "gbSMS";
			this.gbSMS.Size = new System.Drawing.Size(352, 255);
			this.gbSMS.TabIndex = 0;
			this.gbSMS.TabStop = false;
			this.gbSMS.Tag = "SMS.title";
			this.gbSMS.Text = "Short Message Service Settings";
			// 
			// btnSMSTest
			// 
			this.btnSMSTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSMSTest.Location = new System.Drawing.Point(40, 96);
			this.btnSMSTest.Name = "btnSMSTest";
			this.btnSMSTest.Size = new System.Drawing.Size(296, 23);
			this.btnSMSTest.TabIndex = 5;
			this.btnSMSTest.Tag = "SMS.btnSMSTest";
			this.btnSMSTest.Text = "Test Short Message Service Settings";
			this.btnSMSTest.Click += new System.EventHandler(this.btnSMSTest_Click);
			// 
			// lblSMSNote
			// 
			this.lblSMSNote.Location = new System.Drawing.Point(32, 136);
			this.lblSMSNote.Name = "lblSMSNote";
			this.lblSMSNote.Size = new System.Drawing.Size(304, 40);
			this.lblSMSNote.TabIndex = 4;
			this.lblSMSNote.Tag = "SMS.Note";
			this.lblSMSNote.Text = "Note: Currently it is available in Australia only. If your are in any country oth" +
				"er than Australia, please skip it.";
			// 
			// txtSMSPassword
			// 
			this.txtSMSPassword.Location = new System.Drawing.Point(136, 64);
			this.txtSMSPassword.Name = "txtSMSPassword";
			this.txtSMSPassword.PasswordChar = '*';
			this.txtSMSPassword.Size = new System.Drawing.Size(200, 20);
			this.txtSMSPassword.TabIndex = 3;
			this.txtSMSPassword.Text = "";
			// 
			// lblSMSPassword
			// 
			this.lblSMSPassword.Location = new System.Drawing.Point(40, 64);
			this.lblSMSPassword.Name = "lblSMSPassword";
			this.lblSMSPassword.Size = new System.Drawing.Size(80, 23);
			this.lblSMSPassword.TabIndex = 2;
			this.lblSMSPassword.Tag = "SMS.Password";
			this.lblSMSPassword.Text = "Password";
			// 
			// txtSMSUserName
			// 
			this.txtSMSUserName.Location = new System.Drawing.Point(136, 32);
			this.txtSMSUserName.Name = "txtSMSUserName";
			this.txtSMSUserName.Size = new System.Drawing.Size(200, 20);
			this.txtSMSUserName.TabIndex = 1;
			this.txtSMSUserName.Text = "";
			// 
			// lblSMSUserName
			// 
			this.lblSMSUserName.Location = new System.Drawing.Point(40, 32);
			this.lblSMSUserName.Name = "lblSMSUserName";
			this.lblSMSUserName.Size = new System.Drawing.Size(80, 23);
			this.lblSMSUserName.TabIndex = 0;
			this.lblSMSUserName.Tag = "SMS.UserName";
			this.lblSMSUserName.Text = "User Name";
			// 
			// tbpProxy
			// 
			this.tbpProxy.Controls.Add(this.gbProxy);
			this.tbpProxy.Location = new System.Drawing.Point(4, 5);
			this.tbpProxy.Name = "tbpProxy";
			this.tbpProxy.Size = new System.Drawing.Size(352, 255);
			this.tbpProxy.TabIndex = 4;
			// 
			// gbProxy
			// 
			this.gbProxy.Controls.Add(this.txtProxyPassword);
			this.gbProxy.Controls.Add(this.btnProxyTest);
			this.gbProxy.Controls.Add(this.lblProxyPassword);
			this.gbProxy.Controls.Add(this.txtProxyUserName);
			this.gbProxy.Controls.Add(this.lblProxyUserName);
			this.gbProxy.Controls.Add(this.txtProxyPort);
			this.gbProxy.Controls.Add(this.lblProxyPort);
			this.gbProxy.Controls.Add(this.txtProxyServer);
			this.gbProxy.Controls.Add(this.label2);
			this.gbProxy.Controls.Add(this.lblProxyServer);
			this.gbProxy.Controls.Add(this.ckbUseProxyServer);
			this.gbProxy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbProxy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbProxy.Location = new System.Drawing.Point(0, 0);
			this.gbProxy.Name = "gbProxy";
			this.gbProxy.Size = new System.Drawing.Size(352, 255);
			this.gbProxy.TabIndex = 0;
			this.gbProxy.TabStop = false;
			this.gbProxy.Tag = "Proxy.title";
			this.gbProxy.Text = "Proxy Server Settings";
			// 
			// txtProxyPassword
			// 
			this.txtProxyPassword.Location = new System.Drawing.Point(120, 128);
			this.txtProxyPassword.Name = "txtProxyPassword";
			this.txtProxyPassword.PasswordChar = '*';
			this.txtProxyPassword.Size = new System.Drawing.Size(224, 20);
			this.txtProxyPassword.TabIndex = 10;
			this.txtProxyPassword.Text = "";
			// 
			// btnProxyTest
			// 
			this.btnProxyTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnProxyTest.Location = new System.Drawing.Point(120, 160);
			this.btnProxyTest.Name = "btnProxyTest";
			this.btnProxyTest.Size = new System.Drawing.Size(224, 23);
			this.btnProxyTest.TabIndex = 11;
			this.btnProxyTest.Tag = "Proxy.btnProxyTest";
			this.btnProxyTest.Text = "Test Proxy Server Settings";
			this.btnProxyTest.Click += new System.EventHandler(this.btnProxyTest_Click);
			// 
			// lblProxyPassword
			// 
			this.lblProxyPassword.Location = new System.Drawing.Point(32, 128);
			this.lblProxyPassword.Name = "lblProxyPassword";
			this.lblProxyPassword.Size = new System.Drawing.Size(80, 23);
			this.lblProxyPassword.TabIndex = 8;
			this.lblProxyPassword.Tag = "Proxy.ProxyPassword";
			this.lblProxyPassword.Text = "Password";
			// 
			// txtProxyUserName
			// 
			this.txtProxyUserName.Location = new System.Drawing.Point(120, 104);
			this.txtProxyUserName.Name = "txtProxyUserName";
			this.txtProxyUserName.Size = new System.Drawing.Size(224, 20);
			this.txtProxyUserName.TabIndex = 7;
			this.txtProxyUserName.Text = "";
			// 
			// lblProxyUserName
			// 
			this.lblProxyUserName.Location = new System.Drawing.Point(32, 104);
			this.lblProxyUserName.Name = "lblProxyUserName";
			this.lblProxyUserName.Size = new System.Drawing.Size(80, 23);
			this.lblProxyUserName.TabIndex = 6;
			this.lblProxyUserName.Tag = "Proxy.ProxyUserName";
			this.lblProxyUserName.Text = "User Name";
			// 
			// txtProxyPort
			// 
			this.txtProxyPort.Location = new System.Drawing.Point(120, 80);
			this.txtProxyPort.Name = "txtProxyPort";
			this.txtProxyPort.Size = new System.Drawing.Size(224, 20);
			this.txtProxyPort.TabIndex = 5;
			this.txtProxyPort.Text = "";
			// 
			// lblProxyPort
			// 
			this.lblProxyPort.Location = new System.Drawing.Point(32, 80);
			this.lblProxyPort.Name = "lblProxyPort";
			this.lblProxyPort.Size = new System.Drawing.Size(80, 23);
			this.lblProxyPort.TabIndex = 4;
			this.lblProxyPort.Tag = "Proxy.ProxyPort";
			this.lblProxyPort.Text = "Port";
			// 
			// txtProxyServer
			// 
			this.txtProxyServer.Location = new System.Drawing.Point(156, 56);
			this.txtProxyServer.Name = "txtProxyServer";
			this.txtProxyServer.Size = new System.Drawing.Size(188, 20);
			this.txtProxyServer.TabIndex = 3;
			this.txtProxyServer.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(120, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "http://";
			// 
			// lblProxyServer
			// 
			this.lblProxyServer.Location = new System.Drawing.Point(32, 56);
			this.lblProxyServer.Name = "lblProxyServer";
			this.lblProxyServer.Size = new System.Drawing.Size(80, 23);
			this.lblProxyServer.TabIndex = 1;
			this.lblProxyServer.Tag = "Proxy.ProxyServer";
			this.lblProxyServer.Text = "Proxy Server";
			// 
			// ckbUseProxyServer
			// 
			this.ckbUseProxyServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbUseProxyServer.Location = new System.Drawing.Point(128, 24);
			this.ckbUseProxyServer.Name = "ckbUseProxyServer";
			this.ckbUseProxyServer.TabIndex = 0;
			this.ckbUseProxyServer.Tag = "Proxy.UseProxyServer";
			this.ckbUseProxyServer.Text = "Use Proxy Server";
			this.ckbUseProxyServer.CheckedChanged += new System.EventHandler(this.ckbUseProxyServer_CheckedChanged);
			// 
			// tbpSchool
			// 
			this.tbpSchool.Controls.Add(this.gbSchool);
			this.tbpSchool.Location = new System.Drawing.Point(4, 5);
			this.tbpSchool.Name = "tbpSchool";
			this.tbpSchool.Size = new System.Drawing.Size(352, 255);
			this.tbpSchool.TabIndex = 5;
			// 
			// gbSchool
			// 
			this.gbSchool.Controls.Add(this.txtAdminPassword);
			this.gbSchool.Controls.Add(this.lblAdminPasswrod);
			this.gbSchool.Controls.Add(this.txtAdminUser);
			this.gbSchool.Controls.Add(this.lblAdminUser);
			this.gbSchool.Controls.Add(this.txtSchoolWeb);
			this.gbSchool.Controls.Add(this.lblSchoolWeb);
			this.gbSchool.Controls.Add(this.txtSchoolEmail);
			this.gbSchool.Controls.Add(this.lblSchoolEmail);
			this.gbSchool.Controls.Add(this.txtPhone2);
			this.gbSchool.Controls.Add(this.lblPhone2);
			this.gbSchool.Controls.Add(this.txtPhone1);
			this.gbSchool.Controls.Add(this.lblPhone1);
			this.gbSchool.Controls.Add(this.txtFax);
			this.gbSchool.Controls.Add(this.lblFax);
			this.gbSchool.Controls.Add(this.txtPostCode);
			this.gbSchool.Controls.Add(this.lblPostCode);
			this.gbSchool.Controls.Add(this.txtAddress2);
			this.gbSchool.Controls.Add(this.lblAddress2);
			this.gbSchool.Controls.Add(this.txtAddress1);
			this.gbSchool.Controls.Add(this.lblAddress1);
			this.gbSchool.Controls.Add(this.cmbSchoolType);
			this.gbSchool.Controls.Add(this.lblSchoolType);
			this.gbSchool.Controls.Add(this.txtSchoolName);
			this.gbSchool.Controls.Add(this.lblSchoolName);
			this.gbSchool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSchool.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbSchool.Location = new System.Drawing.Point(0, 0);
			this.gbSchool.Name = "gbSchool";
			this.gbSchool.Size = new System.Drawing.Size(352, 255);
			this.gbSchool.TabIndex = 0;
			this.gbSchool.TabStop = false;
			this.gbSchool.Tag = "School.title";
			this.gbSchool.Text = "School Information";
			// 
			// txtAdminPassword
			// 
			this.txtAdminPassword.Location = new System.Drawing.Point(256, 216);
			this.txtAdminPassword.MaxLength = 10;
			this.txtAdminPassword.Name = "txtAdminPassword";
			this.txtAdminPassword.Size = new System.Drawing.Size(88, 20);
			this.txtAdminPassword.TabIndex = 23;
			this.txtAdminPassword.Text = "";
			this.txtAdminPassword.TextChanged += new System.EventHandler(this.txtAdminPassword_TextChanged);
			// 
			// lblAdminPasswrod
			// 
			this.lblAdminPasswrod.Location = new System.Drawing.Point(192, 216);
			this.lblAdminPasswrod.Name = "lblAdminPasswrod";
			this.lblAdminPasswrod.Size = new System.Drawing.Size(56, 23);
			this.lblAdminPasswrod.TabIndex = 22;
			this.lblAdminPasswrod.Tag = "School.AdminPassword";
			this.lblAdminPasswrod.Text = "Password:";
			// 
			// txtAdminUser
			// 
			this.txtAdminUser.Location = new System.Drawing.Point(96, 216);
			this.txtAdminUser.MaxLength = 10;
			this.txtAdminUser.Name = "txtAdminUser";
			this.txtAdminUser.Size = new System.Drawing.Size(80, 20);
			this.txtAdminUser.TabIndex = 21;
			this.txtAdminUser.Text = "";
			this.txtAdminUser.TextChanged += new System.EventHandler(this.txtAdminUser_TextChanged);
			// 
			// lblAdminUser
			// 
			this.lblAdminUser.Location = new System.Drawing.Point(16, 216);
			this.lblAdminUser.Name = "lblAdminUser";
			this.lblAdminUser.Size = new System.Drawing.Size(72, 23);
			this.lblAdminUser.TabIndex = 20;
			this.lblAdminUser.Tag = "School.AdminUserName";
			this.lblAdminUser.Text = "Admin User:";
			// 
			// txtSchoolWeb
			// 
			this.txtSchoolWeb.Location = new System.Drawing.Point(96, 192);
			this.txtSchoolWeb.Name = "txtSchoolWeb";
			this.txtSchoolWeb.Size = new System.Drawing.Size(248, 20);
			this.txtSchoolWeb.TabIndex = 19;
			this.txtSchoolWeb.Text = "";
			// 
			// lblSchoolWeb
			// 
			this.lblSchoolWeb.Location = new System.Drawing.Point(16, 192);
			this.lblSchoolWeb.Name = "lblSchoolWeb";
			this.lblSchoolWeb.Size = new System.Drawing.Size(72, 23);
			this.lblSchoolWeb.TabIndex = 18;
			this.lblSchoolWeb.Tag = "School.Web";
			this.lblSchoolWeb.Text = "Web Site:";
			// 
			// txtSchoolEmail
			// 
			this.txtSchoolEmail.Location = new System.Drawing.Point(96, 168);
			this.txtSchoolEmail.Name = "txtSchoolEmail";
			this.txtSchoolEmail.Size = new System.Drawing.Size(248, 20);
			this.txtSchoolEmail.TabIndex = 17;
			this.txtSchoolEmail.Text = "";
			// 
			// lblSchoolEmail
			// 
			this.lblSchoolEmail.Location = new System.Drawing.Point(16, 168);
			this.lblSchoolEmail.Name = "lblSchoolEmail";
			this.lblSchoolEmail.Size = new System.Drawing.Size(80, 23);
			this.lblSchoolEmail.TabIndex = 16;
			this.lblSchoolEmail.Tag = "School.Email";
			this.lblSchoolEmail.Text = "Email:";
			// 
			// txtPhone2
			// 
			this.txtPhone2.Location = new System.Drawing.Point(248, 144);
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(96, 20);
			this.txtPhone2.TabIndex = 15;
			this.txtPhone2.Text = "";
			// 
			// lblPhone2
			// 
			this.lblPhone2.Location = new System.Drawing.Point(192, 144);
			this.lblPhone2.Name = "lblPhone2";
			this.lblPhone2.Size = new System.Drawing.Size(56, 23);
			this.lblPhone2.TabIndex = 14;
			this.lblPhone2.Tag = "School.Phone2";
			this.lblPhone2.Text = "Phone 2:";
			// 
			// txtPhone1
			// 
			this.txtPhone1.Location = new System.Drawing.Point(96, 144);
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(88, 20);
			this.txtPhone1.TabIndex = 13;
			this.txtPhone1.Text = "";
			// 
			// lblPhone1
			// 
			this.lblPhone1.Location = new System.Drawing.Point(16, 144);
			this.lblPhone1.Name = "lblPhone1";
			this.lblPhone1.Size = new System.Drawing.Size(80, 23);
			this.lblPhone1.TabIndex = 12;
			this.lblPhone1.Tag = "School.Phone1";
			this.lblPhone1.Text = "Phone 1:";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(247, 120);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(97, 20);
			this.txtFax.TabIndex = 11;
			this.txtFax.Text = "";
			// 
			// lblFax
			// 
			this.lblFax.Location = new System.Drawing.Point(192, 120);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(40, 23);
			this.lblFax.TabIndex = 10;
			this.lblFax.Tag = "School.Fax";
			this.lblFax.Text = "Fax:";
			// 
			// txtPostCode
			// 
			this.txtPostCode.Location = new System.Drawing.Point(96, 120);
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Size = new System.Drawing.Size(88, 20);
			this.txtPostCode.TabIndex = 9;
			this.txtPostCode.Text = "";
			// 
			// lblPostCode
			// 
			this.lblPostCode.Location = new System.Drawing.Point(16, 120);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(80, 23);
			this.lblPostCode.TabIndex = 8;
			this.lblPostCode.Tag = "School.PostCode";
			this.lblPostCode.Text = "Post Code";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(96, 96);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(248, 20);
			this.txtAddress2.TabIndex = 7;
			this.txtAddress2.Text = "";
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 96);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(80, 23);
			this.lblAddress2.TabIndex = 6;
			this.lblAddress2.Tag = "School.Address2";
			this.lblAddress2.Text = "Addrss 2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(96, 72);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(248, 20);
			this.txtAddress1.TabIndex = 5;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(16, 72);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(80, 23);
			this.lblAddress1.TabIndex = 4;
			this.lblAddress1.Tag = "School.Address1";
			this.lblAddress1.Text = "Address 1:";
			// 
			// cmbSchoolType
			// 
			this.cmbSchoolType.Location = new System.Drawing.Point(96, 48);
			this.cmbSchoolType.Name = "cmbSchoolType";
			this.cmbSchoolType.Size = new System.Drawing.Size(248, 21);
			this.cmbSchoolType.TabIndex = 3;
			this.cmbSchoolType.SelectedIndexChanged += new System.EventHandler(this.cmbSchoolType_SelectedIndexChanged);
			// 
			// lblSchoolType
			// 
			this.lblSchoolType.Location = new System.Drawing.Point(16, 48);
			this.lblSchoolType.Name = "lblSchoolType";
			this.lblSchoolType.Size = new System.Drawing.Size(80, 23);
			this.lblSchoolType.TabIndex = 2;
			this.lblSchoolType.Tag = "School.Type";
			this.lblSchoolType.Text = "School Type:";
			// 
			// txtSchoolName
			// 
			this.txtSchoolName.Location = new System.Drawing.Point(96, 24);
			this.txtSchoolName.Name = "txtSchoolName";
			this.txtSchoolName.Size = new System.Drawing.Size(248, 20);
			this.txtSchoolName.TabIndex = 1;
			this.txtSchoolName.Text = "";
			this.txtSchoolName.TextChanged += new System.EventHandler(this.txtSchoolName_TextChanged);
			// 
			// lblSchoolName
			// 
			this.lblSchoolName.Location = new System.Drawing.Point(16, 24);
			this.lblSchoolName.Name = "lblSchoolName";
			this.lblSchoolName.Size = new System.Drawing.Size(80, 23);
			this.lblSchoolName.TabIndex = 0;
			this.lblSchoolName.Tag = "School.Name";
			this.lblSchoolName.Text = "School Name:";
			// 
			// tbpCode
			// 
			this.tbpCode.Controls.Add(this.gbActivation);
			this.tbpCode.Location = new System.Drawing.Point(4, 5);
			this.tbpCode.Name = "tbpCode";
			this.tbpCode.Size = new System.Drawing.Size(352, 255);
			this.tbpCode.TabIndex = 6;
			// 
			// gbActivation
			// 
			this.gbActivation.Controls.Add(this.btnGetCode);
			this.gbActivation.Controls.Add(this.lblmsgCode);
			this.gbActivation.Controls.Add(this.btnActivation);
			this.gbActivation.Controls.Add(this.lblActivationNote);
			this.gbActivation.Controls.Add(this.label16);
			this.gbActivation.Controls.Add(this.label15);
			this.gbActivation.Controls.Add(this.label14);
			this.gbActivation.Controls.Add(this.code4);
			this.gbActivation.Controls.Add(this.code3);
			this.gbActivation.Controls.Add(this.code2);
			this.gbActivation.Controls.Add(this.code1);
			this.gbActivation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbActivation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbActivation.Location = new System.Drawing.Point(0, 0);
			this.gbActivation.Name = "gbActivation";
			this.gbActivation.Size = new System.Drawing.Size(352, 255);
			this.gbActivation.TabIndex = 0;
			this.gbActivation.TabStop = false;
			this.gbActivation.Tag = "Activation.title";
			this.gbActivation.Text = "Activation";
			// 
			// btnGetCode
			// 
			this.btnGetCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGetCode.Location = new System.Drawing.Point(24, 88);
			this.btnGetCode.Name = "btnGetCode";
			this.btnGetCode.Size = new System.Drawing.Size(160, 23);
			this.btnGetCode.TabIndex = 15;
			this.btnGetCode.Tag = "Button.btnGetCode";
			this.btnGetCode.Text = "Get Free Activation Code";
			this.btnGetCode.Click += new System.EventHandler(this.btnGetCode_Click);
			// 
			// lblmsgCode
			// 
			this.lblmsgCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblmsgCode.Location = new System.Drawing.Point(24, 128);
			this.lblmsgCode.Name = "lblmsgCode";
			this.lblmsgCode.Size = new System.Drawing.Size(312, 96);
			this.lblmsgCode.TabIndex = 14;
			// 
			// btnActivation
			// 
			this.btnActivation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnActivation.Location = new System.Drawing.Point(200, 88);
			this.btnActivation.Name = "btnActivation";
			this.btnActivation.Size = new System.Drawing.Size(128, 23);
			this.btnActivation.TabIndex = 13;
			this.btnActivation.Tag = "Activation.btnActivation";
			this.btnActivation.Text = "Activate It Now";
			this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
			// 
			// lblActivationNote
			// 
			this.lblActivationNote.Location = new System.Drawing.Point(32, 24);
			this.lblActivationNote.Name = "lblActivationNote";
			this.lblActivationNote.Size = new System.Drawing.Size(304, 23);
			this.lblActivationNote.TabIndex = 12;
			this.lblActivationNote.Tag = "Activation.ActivationNote";
			this.lblActivationNote.Text = "Activation Code:";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(240, 56);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(8, 23);
			this.label16.TabIndex = 11;
			this.label16.Text = "-";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(176, 56);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(8, 23);
			this.label15.TabIndex = 10;
			this.label15.Text = "-";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(112, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(8, 23);
			this.label14.TabIndex = 9;
			this.label14.Text = "-";
			// 
			// code4
			// 
			this.code4.Location = new System.Drawing.Point(248, 56);
			this.code4.MaxLength = 4;
			this.code4.Name = "code4";
			this.code4.Size = new System.Drawing.Size(56, 20);
			this.code4.TabIndex = 8;
			this.code4.Text = "";
			this.code4.TextChanged += new System.EventHandler(this.Code4_TextChanged);
			// 
			// code3
			// 
			this.code3.Location = new System.Drawing.Point(184, 56);
			this.code3.MaxLength = 4;
			this.code3.Name = "code3";
			this.code3.Size = new System.Drawing.Size(56, 20);
			this.code3.TabIndex = 7;
			this.code3.Text = "";
			this.code3.TextChanged += new System.EventHandler(this.code3_TextChanged);
			// 
			// code2
			// 
			this.code2.Location = new System.Drawing.Point(120, 56);
			this.code2.MaxLength = 4;
			this.code2.Name = "code2";
			this.code2.Size = new System.Drawing.Size(56, 20);
			this.code2.TabIndex = 6;
			this.code2.Text = "";
			this.code2.TextChanged += new System.EventHandler(this.code2_TextChanged);
			// 
			// code1
			// 
			this.code1.Location = new System.Drawing.Point(56, 56);
			this.code1.MaxLength = 4;
			this.code1.Name = "code1";
			this.code1.Size = new System.Drawing.Size(56, 20);
			this.code1.TabIndex = 5;
			this.code1.Text = "";
			this.code1.TextChanged += new System.EventHandler(this.code1_TextChanged);
			// 
			// btnEmailTest
			// 
			this.btnEmailTest.Location = new System.Drawing.Point(0, 0);
			this.btnEmailTest.Name = "btnEmailTest";
			this.btnEmailTest.TabIndex = 0;
			// 
			// btnNext
			// 
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNext.Location = new System.Drawing.Point(200, 272);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 1;
			this.btnNext.Tag = "Button.btnNext";
			this.btnNext.Text = "Next>>";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnProvious
			// 
			this.btnProvious.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnProvious.Location = new System.Drawing.Point(120, 272);
			this.btnProvious.Name = "btnProvious";
			this.btnProvious.TabIndex = 2;
			this.btnProvious.Tag = "Button.btnProvious";
			this.btnProvious.Text = "<<Provious";
			this.btnProvious.Click += new System.EventHandler(this.btnProvious_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(280, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "Button.btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 302);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnProvious);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "AppName";
			this.Load += new System.EventHandler(this.frmConfig_Load);
			this.tabControl1.ResumeLayout(false);
			this.tbpWelcom.ResumeLayout(false);
			this.tbpDB.ResumeLayout(false);
			this.gbDatabase.ResumeLayout(false);
			this.gbDataType.ResumeLayout(false);
			this.tbpMail.ResumeLayout(false);
			this.gbMail.ResumeLayout(false);
			this.tbpSMS.ResumeLayout(false);
			this.gbSMS.ResumeLayout(false);
			this.tbpProxy.ResumeLayout(false);
			this.gbProxy.ResumeLayout(false);
			this.tbpSchool.ResumeLayout(false);
			this.gbSchool.ResumeLayout(false);
			this.tbpCode.ResumeLayout(false);
			this.gbActivation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region main()
		/// <summary>
		/// The main entry point for the application.
		/// </summary>

		[STAThread]
		static void Main() 
		{
			// Visual styles must be enabled before any control is created, so this precedes
			// constructing the form.
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new frmConfig());
		}
		#endregion

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Saves the current page's fields before moving, so the stored settings match the
			// screen even when the move is refused.
			WriteWebConfig();
			GoNext();
		}

		/// <summary>
		/// Advances one page unless already on the last; on page 1 (database) and page 4 (proxy)
		/// the move happens only inside the check, which increments SelectedIndex on success and
		/// otherwise leaves the user on the page.
		/// </summary>
		private void GoNext()
		{
			if (tabControl1.SelectedIndex < (tabControl1.TabPages.Count - 1))
			{
				if (tabControl1.SelectedIndex == 1)
				{
					CheckDatabaseConnection();
				}
				else if (tabControl1.SelectedIndex == 4)
				{
					CheckProxySettings();
				}
				else
				{
					btnNext.Enabled = true;
					btnProvious.Enabled = true;
					tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
				}
			}
			// Runs after every attempt, including refused ones, so the buttons match whichever
			// page is now shown.
			TaggleButtons();
		}

		private void btnProvious_Click(object sender, System.EventArgs e)
		{
			// Previous also saves, so edits made on a page are kept when stepping back.
			WriteWebConfig();
			if (tabControl1.SelectedIndex > 0)
			{
				tabControl1.SelectedIndex = tabControl1.SelectedIndex - 1;
			}
			TaggleButtons();
		}

		/// <summary>
		/// Sets Next/Previous by page. On page 5 it checks the database: if empty, Next waits for
		/// FormDataChange; otherwise it jumps to page 6 and calls GoNext, which at the last page
		/// does not advance and calls back here, where the page 6 branch turns both buttons off.
		/// </summary>
		private void TaggleButtons()
		{
			if (tabControl1.SelectedIndex == 0)
			{
				btnNext.Enabled = true;
				btnProvious.Enabled = false;
			}
			else if (tabControl1.SelectedIndex == 5)
			{
				// A database query runs on each arrival at the school page, so the fresh/renew
				// decision reflects the database as it is then.
				bFreshLicense = IsDatabaseEmpty();
				if (bFreshLicense)
				{
					btnNext.Enabled = false;
				}
				else
				{
					tabControl1.SelectedIndex = 6;
					// For an existing installation the Get Code button is relabelled to the
					// renewal text, matching btnGetCode_Click, which opens RenewURL when
					// bFreshLicense is false.
					btnGetCode.Text = Helper.GetValueByKey("Button.btnGetCode2");
					GoNext();
				}
			}
			else if (tabControl1.SelectedIndex == 6)
			{
				btnNext.Enabled = false;
				btnProvious.Enabled = false;
			}
			else
			{
				btnNext.Enabled = true;
				btnProvious.Enabled = true;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Disposing the form ends Application.Run in Main, which closes the wizard.
			this.Dispose(true);
		}

		/// <summary>
		/// Copies every page's fields into config in one pass, trimming text; the flags are stored
		/// as "true"/"false" for SSL and "1"/"0" for proxy, the same forms ReadWebConfig checks
		/// for.
		/// </summary>
		private void WriteWebConfig()
		{
			string type = "SQL";
			if(rdbMySQL.Checked)
			{
				type = "MySQL";
			}
			config.SetValue("//appSettings//add[@key='RDBMS']", type);
			config.SetValue("//appSettings//add[@key='DATABASE.Server']", txtDatabaseServer.Text.Trim());
			config.SetValue("//appSettings//add[@key='DATABASE.Database']", txtDatabaseName.Text.Trim());
			config.SetValue("//appSettings//add[@key='DATABASE.Username']", txtDatabaseUser.Text.Trim());
			config.SetValue("//appSettings//add[@key='DATABASE.Password']", txtDatabasePass.Text.Trim());
			
			config.SetValue("//appSettings//add[@key='Email.SmtpServer']", txtMailServer.Text.Trim());
			config.SetValue("//appSettings//add[@key='Email.Port']", txtMailPort.Text.Trim());
			string SSL = "false";
			if (ckbSSL.Checked)
			{
				SSL = "true";
			}
			config.SetValue("//appSettings//add[@key='Email.SSL']", SSL);
			config.SetValue("//appSettings//add[@key='Email.FromAccount']", txtEmailAccount.Text.Trim());  
			config.SetValue("//appSettings//add[@key='Email.Password']", txtEmailPassword.Text.Trim());
			
			config.SetValue("//appSettings//add[@key='SMS.UserID']", txtSMSUserName.Text.Trim());
			config.SetValue("//appSettings//add[@key='SMS.Password']", txtSMSPassword.Text.Trim());

			string bUseProxy = "0";
			if (ckbUseProxyServer.Checked)
			{
				bUseProxy = "1";
			}
			config.SetValue("//appSettings//add[@key='Proxy.UseProxyServer']", bUseProxy);
			config.SetValue("//appSettings//add[@key='Proxy.ProxyServer']", txtProxyServer.Text.Trim());
			config.SetValue("//appSettings//add[@key='Proxy.Port']", txtProxyPort.Text.Trim());
			config.SetValue("//appSettings//add[@key='Proxy.ProxyUsername']", txtProxyUserName.Text.Trim());
			config.SetValue("//appSettings//add[@key='Proxy.ProxyPassword']", txtProxyPassword.Text.Trim());

		}
        
		/// <summary>
		/// Fills every page from config. An RDBMS value other than "SQL" or "MySQL" leaves the
		/// radio buttons as the designer set them (SQL checked); SSL and proxy count as on only for
		/// the exact strings "true" and "1".
		/// </summary>
		private void ReadWebConfig()
		{
			string type = config.GetValue("//appSettings//add[@key='RDBMS']");
			if(type == "SQL")
			{
				rdbSQL.Checked = true;
			}
			else if(type == "MySQL")
			{
				rdbMySQL.Checked = true;
			}

			txtDatabaseServer.Text = config.GetValue("//appSettings//add[@key='DATABASE.Server']");
			txtDatabaseName.Text = config.GetValue("//appSettings//add[@key='DATABASE.Database']");
			txtDatabaseUser.Text = config.GetValue("//appSettings//add[@key='DATABASE.Username']");
			txtDatabasePass.Text = config.GetValue("//appSettings//add[@key='DATABASE.Password']");
			
			txtMailServer.Text = config.GetValue("//appSettings//add[@key='Email.SmtpServer']");
			txtMailPort.Text = config.GetValue("//appSettings//add[@key='Email.Port']");
			string SSL = config.GetValue("//appSettings//add[@key='Email.SSL']");
			if (SSL=="true")
			{
				ckbSSL.Checked = true;
			}
			else
			{
				ckbSSL.Checked = false;
			}
			txtEmailAccount.Text = config.GetValue("//appSettings//add[@key='Email.FromAccount']");
			txtEmailPassword.Text = config.GetValue("//appSettings//add[@key='Email.Password']");
			
			txtSMSUserName.Text = config.GetValue("//appSettings//add[@key='SMS.UserID']");
			txtSMSPassword.Text = config.GetValue("//appSettings//add[@key='SMS.Password']");

			string bUseProxyServer = config.GetValue("//appSettings//add[@key='Proxy.UseProxyServer']");
			if (bUseProxyServer=="1")
			{
				ckbUseProxyServer.Checked = true;
			}
			else
			{
				ckbUseProxyServer.Checked = false;
			}
			txtProxyServer.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyServer']");
			txtProxyPort.Text = config.GetValue("//appSettings//add[@key='Proxy.Port']");
			txtProxyUserName.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyUsername']");
			txtProxyPassword.Text = config.GetValue("//appSettings//add[@key='Proxy.ProxyPassword']");

		}

		private void frmConfig_Load(object sender, System.EventArgs e)
		{
			ReadWebConfig();
			// Setting the checkbox in ReadWebConfig raises CheckedChanged only if the value
			// changes, so this call sets the proxy fields' enabled state when it does not.
			TaggleProxySettings();
		}

		private void btnProxyTest_Click(object sender, System.EventArgs e)
		{
			WriteWebConfig();
			CheckProxySettings();
		}

		/// <summary>
		/// Tests internet access by requesting the Url.Google setting through the configured proxy;
		/// on success it shows the connected message and advances one page, otherwise it shows the
		/// disconnected message and stays.
		/// </summary>
		private void CheckProxySettings()
		{
			Cursor = Cursors.WaitCursor;
			// Disabled during the blocking request so the test cannot be started again, and
			// re-enabled after either outcome.
			btnProxyTest.Enabled = false;
			string theMsg = string.Empty;
			MessageBoxIcon icon = MessageBoxIcon.Information;

			theTestUrl = config.GetValue("//appSettings//add[@key='Url.Google']");
			if (IsInternetConnected(theTestUrl,Convert.ToInt16(TimeoutSeconds)))
			{
				theMsg = Helper.GetValueByKey("Proxy.msgConnected");
				MessageBox.Show(theMsg,caption,buttons,icon);
				tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
			}
			else
			{
				theMsg = Helper.GetValueByKey("Proxy.msgDisconnected");
				MessageBox.Show(theMsg,caption,buttons,icon);
			}
			Cursor = Cursors.Default;
			btnProxyTest.Enabled = true;
		}

		private void ckbUseProxyServer_CheckedChanged(object sender, System.EventArgs e)
		{
			TaggleProxySettings();
		}

		private void TaggleProxySettings()
		{
			if (ckbUseProxyServer.Checked)
			{
				txtProxyServer.Enabled = true;
				txtProxyPort.Enabled = true;
				txtProxyUserName.Enabled = true;
				txtProxyPassword.Enabled = true;
			}
			else
			{
				txtProxyServer.Enabled = false;
				txtProxyPort.Enabled = false;
				txtProxyUserName.Enabled = false;
				txtProxyPassword.Enabled = false;
			}
		}

		private void btnDBTest_Click(object sender, System.EventArgs e)
		{
			WriteWebConfig();
			CheckDatabaseConnection();
		}

		/// <summary>
		/// Treats a non-null table from GetLevelList as a working connection and then advances one
		/// page. An exception is only logged: no message box is shown and the page does not change.
		/// </summary>
		private void CheckDatabaseConnection()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				DataTable returnTable = null;

				DB db = new DB();
				returnTable = db.GetLevelList();
				if (returnTable != null)
				{
					message = Helper.GetValueByKey("Database.megDatabaseConnectionSuccess");
					// This increment is how GoNext leaves page 1, so advancing past the database
					// page needs a successful query.
					tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
				}
				else 
				{
					message = Helper.GetValueByKey("Database.megDatabaseConnectionFailed");
				}
				MessageBox.Show(message,caption,buttons);
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void btnDefaultDatabaseServer_Click(object sender, System.EventArgs e)
		{
			txtDatabaseServer.Text = "Localhost";
		}
	
		private void btnMailTest_Click(object sender, System.EventArgs e)
		{
			WriteWebConfig();
			CheckMailServerSettings();
		}

		/// <summary>
		/// Sends a test mail from the entered account to the same account; a positive result from
		/// sendMail counts as success. Exceptions are logged without a message box.
		/// </summary>
		private void CheckMailServerSettings()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				int iResult =-1;

				iResult = ALDA_Lib.Email.sendMail(txtEmailAccount.Text.Trim(), txtEmailAccount.Text.Trim(), string.Empty, string.Empty, "Mail Server Settings Testing", "Testing was successful!");
				if(iResult > 0)
				{
					message = Helper.GetValueByKey("Mail.msgMailConnectionSuccess");
					MessageBox.Show(message,caption,buttons);
				}
				else 
				{
					message = Helper.GetValueByKey("Mail.msgMailConnectionFailed");
					MessageBox.Show(message,caption,buttons);
				}
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		
		private void btnSMSTest_Click(object sender, System.EventArgs e)
		{
			WriteWebConfig();
			CheckSMSSettings();
		}

		/// <summary>
		/// Counts the SMS settings as valid when connect followed by disconnect completes without
		/// throwing; the inner catch logs the error and leaves iResult at -1, so the failure
		/// message is shown.
		/// </summary>
		private void CheckSMSSettings()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				int iResult =-1;
				// the server's SMS gateway, at the endpoint and with the account just written
				EMSWS.SMS sms = new EMSWS.SMS();
				// The endpoint comes from the SMS.Url setting, which this form does not edit.
				sms.gateway.Url = config.GetValue("//appSettings//add[@key='SMS.Url']");
				try
				{
					sms.gateway.disconnect(sms.gateway.connect(txtSMSUserName.Text.Trim(), txtSMSPassword.Text.Trim()));
					iResult = 1;
				}
				catch (Exception ex)
				{
					ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
				}

				if(iResult > 0)
				{
					message = Helper.GetValueByKey("SMS.msgSMSConnectionSuccess");
				}
				else 
				{
					message = Helper.GetValueByKey("SMS.msgSMSConnectionFailed");
				}
				MessageBox.Show(message,caption,buttons);
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The five handlers below each set one validation flag from whether their field is
		/// non-blank after trimming, then let FormDataChange recompute Next.
		/// </summary>
		private void txtSchoolName_TextChanged(object sender, System.EventArgs e)
		{
			if(txtSchoolName.Text.Trim().Length > 0)
			{
				bValidate1 = true;
			}
			else
			{
				bValidate1 = false;
			}
			FormDataChange();
		}

		private void cmbSchoolType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen, which counts as not valid.
			if(cmbSchoolType.SelectedIndex>=0)
			{
				bValidate2 =  true;
			}
			else
			{
				bValidate2 = false;
			}
			FormDataChange();
		}

		private void txtAddress1_TextChanged(object sender, System.EventArgs e)
		{
			if(txtAddress1.Text.Trim().Length > 0)
			{
				bValidate3 =  true;
			}
			else
			{
				bValidate3 = false;
			}
			FormDataChange();
		}

		private void txtAdminUser_TextChanged(object sender, System.EventArgs e)
		{
			if(txtAdminUser.Text.Trim().Length > 0)
			{
				bValidate4 =  true;
			}
			else
			{
				bValidate4 = false;
			}
			FormDataChange();
		}

		private void txtAdminPassword_TextChanged(object sender, System.EventArgs e)
		{
			if(txtAdminPassword.Text.Trim().Length > 0)
			{
				bValidate5 =  true;
			}
			else
			{
				bValidate5 = false;
			}
			FormDataChange();
		}

		/// <summary>
		/// Next on the school page is enabled only when name, type, address 1, admin user and admin
		/// password are all filled; clearing any one disables it again.
		/// </summary>
		private void FormDataChange()
		{
			if (bValidate1 && bValidate2 && bValidate3 && bValidate4 && bValidate5)
			{
				btnNext.Enabled = true;
			}
			else
			{
				btnNext.Enabled = false;
			}
		}

		/// <summary>
		/// Reports the database as empty only when both eUser and eStudent return a count of zero;
		/// it stops at the first table with rows, so eStudent is not queried when eUser has any.
		/// </summary>
		private bool IsDatabaseEmpty()
		{
			int iCounter = 0;
			iCounter = GetCounterByTable("eUser");
			if (iCounter > 0)
			{
				return false;
			}
			iCounter = GetCounterByTable("eStudent");
			if (iCounter > 0)
			{
				return false;
			}
			return true;
		}

		private int GetCounterByTable(string tblName)
		{
			DB db = new DB();		
			return db.GetCounterByTable(tblName);
		}

		private void FillCombox()
		{
			cmbSchoolType.Items.Clear();
			cmbSchoolType.Items.Add(type1);
			cmbSchoolType.Items.Add(type2);
			cmbSchoolType.Items.Add(type3);
			cmbSchoolType.Items.Add(type4);
			cmbSchoolType.Items.Add(type5);
			cmbSchoolType.Items.Add(type6);
		}
		
		/// <summary>
		/// The four code handlers upper-case their box as the user types; a box counts as filled
		/// only at exactly four characters after trimming, the same as its MaxLength.
		/// </summary>
		private void code1_TextChanged(object sender, System.EventArgs e)
		{
			code1.Text = code1.Text.ToUpper();
			if(code1.Text.Trim().Length == 4)
			{
				bCode1 =  true;
			}
			else
			{
				bCode1 = false;
			}
			FormCodeChange();
		}

		private void code2_TextChanged(object sender, System.EventArgs e)
		{
			code2.Text = code2.Text.ToUpper();
			if(code2.Text.Trim().Length == 4)
			{
				bCode2 =  true;
			}
			else
			{
				bCode2 = false;
			}
			FormCodeChange();
		}

		private void code3_TextChanged(object sender, System.EventArgs e)
		{
			code3.Text = code3.Text.ToUpper();
			if(code3.Text.Trim().Length == 4)
			{
				bCode3 =  true;
			}
			else
			{
				bCode3 = false;
			}
			FormCodeChange();
		}

		private void Code4_TextChanged(object sender, System.EventArgs e)
		{
			code4.Text = code4.Text.ToUpper();
			if(code4.Text.Trim().Length == 4)
			{
				bCode4 =  true;
			}
			else
			{
				bCode4 = false;
			}
			FormCodeChange();
		}

		/// <summary>
		/// Once all four boxes are filled it probes the activation server, a blocking web request
		/// on each change while they stay full; Activate is enabled only if the server answers, and
		/// otherwise the not-available message is shown.
		/// </summary>
		private void FormCodeChange()
		{
			if (bCode1 && bCode2 && bCode3 && bCode4)
			{
				if (IsActivationServerAvaliable())
				{
					btnActivation.Enabled = true;
				}
				else
				{
					message = Helper.GetValueByKey("Activation.msgActivationServerNotAvaliable");
					lblmsgCode.Text = message;
					btnActivation.Enabled = false;
				}
			}
			else
			{
				btnActivation.Enabled = false;
			}
		}
		
		/// <summary>
		/// Fetches a license string, splits it on 'A' and reads parts 1 to 3 as days, type and
		/// users; for example "XA30A2A50" gives ldays "30", ltype 2 and lusers "50". An empty
		/// string from GetLicensString means the request failed.
		/// </summary>
		private void btnActivation_Click(object sender, System.EventArgs e)
		{
			string theLicenseCode = GetLicensString();
			if (theLicenseCode !=string.Empty)
			{
				try
				{
					// Part 0 is skipped; a reply with fewer than four parts or a non-numeric type
					// throws and lands in the catch below.
					string[] licResult = theLicenseCode.Split('A');
					ldays = licResult[1];
					ltype = int.Parse(licResult[2]);
					lusers = licResult[3];
				}
				catch
				{
					// On a parse failure days and users fall back to "0", while ltype keeps the
					// last value assigned to it, -1 if none, which the switch sends to the
					// invalid-type message.
					ldays = "0";  
					lusers ="0";
				}
			}
			else
			{
				message = Helper.GetValueByKey("Activation.msgActivationFailed");
				lblmsgCode.Text = message;          
				return;
			}

			// Type 1 is accepted only for an empty database and types 2 and 3 only for a non-empty
			// one; any other combination shows the invalid-type message.
			switch(ltype)
			{
				case 1:
					if (bFreshLicense)
					{
						NewLicense();
					}
					else
					{
						message = Helper.GetValueByKey("Activation.msgLicenseTypeInvalid");
						lblmsgCode.Text = message;
					}
					break;
				case 2:
					if (!bFreshLicense)
					{
						RenewLicense();
					}
					else
					{
						message = Helper.GetValueByKey("Activation.msgLicenseTypeInvalid");
						lblmsgCode.Text = message;
					}
					break;
				case 3:
					if (!bFreshLicense)
					{
						UnlockLicense();
					}
					else
					{
						message = Helper.GetValueByKey("Activation.msgLicenseTypeInvalid");
						lblmsgCode.Text = message;
					}
					break;
				default:
					message = Helper.GetValueByKey("Activation.msgLicenseTypeInvalid");
					lblmsgCode.Text = message;
					break;
			}
		}

		/// <summary>
		/// Creates the admin account, then the school record from the values captured by
		/// GetLicensString and the parsed license; if the school insert fails it deletes all user
		/// accounts so the admin account made a moment earlier does not remain.
		/// </summary>
		private void NewLicense()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				int iResult = CreateAdminUserAccount(user,pass);
				if(iResult <= 0)
				{
					message = Helper.GetValueByKey("Activation.msgActivationFailed");
					lblmsgCode.Text = message;
					return;
				}
				School mySchool = new School();
				mySchool.SchoolName = this.name;
	
				mySchool.SchoolAddress1 = this.address1;
				mySchool.SchoolAddress2 = this.address2;
				mySchool.SchoolPostCode = this.pcode;
				mySchool.SchoolPhone1 = this.phone1;
				mySchool.SchoolFax = this.fax;
				mySchool.SchoolEmail = this.email;
				mySchool.SchoolWeb = this.web;

				mySchool.SchoolLicense = this.ldays.ToString();
				mySchool.SchoolLicense2 = this.lusers.ToString();
				mySchool.SchoolType = this.ltype;
					
				iResult = CreateSchool(mySchool);
				if (iResult > 0)
				{
					// The success text is formatted with the admin user name and password as its
					// two arguments.
					message = string.Format(Helper.GetValueByKey("Activation.msgNewLicenseSuccess"),user,pass);
					lblmsgCode.Text = message;
					// Disabled after success so the same code cannot be applied twice from this
					// screen.
					btnActivation.Enabled = false;
				}
				else
				{
					DeleteAllUserAccount();
					message = Helper.GetValueByKey("Activation.msgActivationFailed");
					lblmsgCode.Text = message;
				}
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
				message = Helper.GetValueByKey("Activation.msgActivationFailed");
				lblmsgCode.Text = message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void RenewLicense()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				DB db = new DB();
				// Writes the newly parsed days and users to the existing school; a positive result
				// counts as success.
				int iResult = db.UpdateSchoolLicense(ldays,lusers);
				if (iResult > 0)
				{
					message = Helper.GetValueByKey("Activation.msgUpdateLicenseSuccess");
					lblmsgCode.Text = message;
					btnActivation.Enabled = false;
				}
				else
				{
					message = Helper.GetValueByKey("Activation.msgUpdateLicenseFailed");
					lblmsgCode.Text = message;
				}
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
				message = Helper.GetValueByKey("Activation.msgUpdateLicenseFailed");
				lblmsgCode.Text = message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void UnlockLicense()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				DB db = new DB();
				int iResult = db.UnlockSchoolLicense();
				if (iResult > 0)
				{
					message = Helper.GetValueByKey("Activation.msgUnlockLicenseSuccess");
					lblmsgCode.Text = message;
					btnActivation.Enabled = false;
				}
				else
				{
					message = Helper.GetValueByKey("Activation.msgUnlockLicenseFailed");
					lblmsgCode.Text = message;
				}
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
				message = Helper.GetValueByKey("Activation.msgUpdateLicenseFailed");
				lblmsgCode.Text = message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Requests ActivationURL + "test.cfm" with the configured timeout; any exception,
		/// including one from converting TimeoutSeconds, gives false.
		/// </summary>
		private bool IsActivationServerAvaliable()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				theTestUrl = config.GetValue("//appSettings//add[@key='ActivationURL']") + testpage;
				if (IsInternetConnected(theTestUrl,Convert.ToInt16(TimeoutSeconds)))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Captures the current form values into the instance fields, joins the four code boxes
		/// into one upper-case code, and sends them with the machine's IP to the activation service
		/// at ActivationURL. Any exception is logged and turns into an empty string, which the
		/// caller treats as failure.
		/// </summary>
		private string GetLicensString()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				code = code1.Text.Trim().ToUpper() + code2.Text.Trim().ToUpper() + code3.Text.Trim().ToUpper() + code4.Text.Trim().ToUpper();
				user = txtAdminUser.Text.Trim();
				pass = txtAdminPassword.Text.Trim();
				name = txtSchoolName.Text.Trim();
				IP = Com.GetIP();
				address1 =  txtAddress1.Text.Trim();
				address2 = txtAddress2.Text.Trim();
				pcode = txtPostCode.Text.Trim();
				phone1 = txtPhone1.Text.Trim();
				phone2 = txtPhone2.Text.Trim();
				fax = txtFax.Text.Trim();
				email = txtSchoolEmail.Text.Trim();
				web = txtSchoolWeb.Text.Trim();
				// Converts the zero-based combo index to a one-based type: the third item (index
				// 2) is sent as 3.
				type = int.Parse(cmbSchoolType.SelectedIndex.ToString())+1;
				string url = config.GetValue("//appSettings//add[@key='ActivationURL']");
				string licCode = m_DataLayer.Activation(
					code,
					name,
					type,
					user,
					pass,
					IP,
					address1,
					address2,
					pcode,
					phone1,
					fax,
					email,
					web,
					url);
				return licCode;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +Environment.NewLine+ ex.StackTrace);
				return string.Empty;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private int CreateAdminUserAccount(string user,string pass)
		{
			int iResult = -1;
			DB db = new DB();
			iResult = db.CreateAdminUserAccount(user,pass);
			return iResult;
		}

		private int DeleteAllUserAccount()
		{
			int iResult = -1;
			DB db = new DB();
			iResult = db.DeleteAllUserAccount();
			return iResult;
		}

		private int CreateSchool(School mySchool)
		{
			int iResult = -1;
			DB db = new DB();
			iResult = db.AddSchool(mySchool);
			return iResult;
		}

		/// <summary>
		/// Returns true when a response arrives within timeoutSeconds * 1000 ms, using the proxy
		/// from Helper when one is returned. Any exception, such as a timeout, unreachable host or
		/// an error status from GetResponse, is logged and gives false.
		/// </summary>
		private bool IsInternetConnected(string url, int timeoutSeconds)
		{
			System.Net.WebResponse objResponse = null;
			try
			{
				System.Net.WebRequest objRequest = System.Net.WebRequest.Create(url);
				objRequest.Timeout = (timeoutSeconds * 1000);
				System.Net.WebProxy myProxy = Helper.GetProxyClient();
				if (myProxy != null)
				{
					objRequest.Proxy = myProxy;
				}
				objResponse = objRequest.GetResponse();
				if (objResponse != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message +"\r\n"+ ex.StackTrace);
				return false;
			}
			finally
			{
				// The response is closed in finally so the connection is released whether the
				// method returns true or an exception was raised after the response arrived.
				if (objResponse != null)
				{
					objResponse.Close();
				}
			}
		}

		/// <summary>
		/// Opens the home page for a new installation or the renewal page for an existing one, the
		/// same choice that drives the button label set in TaggleButtons.
		/// </summary>
		private void btnGetCode_Click(object sender, System.EventArgs e)
		{
			if (bFreshLicense)
			{
				Help.ShowHelp(this, Helper.GetValueByKey("HomeURL"));
			}
			else
			{
				Help.ShowHelp(this, Helper.GetValueByKey("RenewURL"));
			}
		}

		/// <summary>
		/// Replaces the designer's English texts with the strings Helper returns for each control;
		/// it runs in the constructor before the form is shown, and TaggleButtons may later relabel
		/// btnGetCode.
		/// </summary>
		private void InitialiseUILanguage() {
			this.Text = Helper.GetTextByControl(this);
			gbDatabase.Text = Helper.GetTextByControl(gbDatabase);
			lblDatabaseServer.Text = Helper.GetTextByControl(lblDatabaseServer);
			lblDatabaseName.Text = Helper.GetTextByControl(lblDatabaseName);
			lblDatabaseUser.Text = Helper.GetTextByControl(lblDatabaseUser);
			lblDatabasePass.Text = Helper.GetTextByControl(lblDatabasePass);
			btnDBTest.Text = Helper.GetTextByControl(btnDBTest);
			btnDefaultDatabaseServer.Text = Helper.GetTextByControl(btnDefaultDatabaseServer);
			gbMail.Text = Helper.GetTextByControl(gbMail);
			lblMailServer.Text = Helper.GetTextByControl(lblMailServer);
			lblMailPort.Text = Helper.GetTextByControl(lblMailPort);
			lblEmailAccount.Text = Helper.GetTextByControl(lblEmailAccount);
			lblEmailPassword.Text = Helper.GetTextByControl(lblEmailPassword);
			btnEmailTest.Text = Helper.GetTextByControl(btnEmailTest);
			gbSMS.Text = Helper.GetTextByControl(gbSMS);
			lblSMSUserName.Text = Helper.GetTextByControl(lblSMSUserName);
			lblSMSPassword.Text = Helper.GetTextByControl(lblSMSPassword);
			lblSMSNote.Text = Helper.GetTextByControl(lblSMSNote);
			btnSMSTest.Text = Helper.GetTextByControl(btnSMSTest);
			
			gbProxy.Text = Helper.GetTextByControl(gbProxy);
			ckbUseProxyServer.Text = Helper.GetTextByControl(ckbUseProxyServer);
			lblProxyServer.Text = Helper.GetTextByControl(lblProxyServer);
			lblProxyPort.Text = Helper.GetTextByControl(lblProxyPort);
			lblProxyUserName.Text = Helper.GetTextByControl(lblProxyUserName);
			lblProxyPassword.Text = Helper.GetTextByControl(lblProxyPassword);
			btnProxyTest.Text = Helper.GetTextByControl(btnProxyTest);
			gbSchool.Text = Helper.GetTextByControl(gbSchool);
			lblSchoolName.Text = Helper.GetTextByControl(lblSchoolName);
			lblSchoolType.Text = Helper.GetTextByControl(lblSchoolType);
			lblAddress1.Text = Helper.GetTextByControl(lblAddress1);
			lblAddress2.Text = Helper.GetTextByControl(lblAddress2);
			lblPostCode.Text = Helper.GetTextByControl(lblPostCode);
			lblFax.Text = Helper.GetTextByControl(lblFax);
			lblPhone1.Text = Helper.GetTextByControl(lblPhone1);
			lblPhone2.Text = Helper.GetTextByControl(lblPhone2);
			lblSchoolEmail.Text = Helper.GetTextByControl(lblSchoolEmail);
			lblSchoolWeb.Text = Helper.GetTextByControl(lblSchoolWeb);
			lblAdminUser.Text = Helper.GetTextByControl(lblAdminUser);
			lblAdminPasswrod.Text = Helper.GetTextByControl(lblAdminPasswrod);
			gbActivation.Text = Helper.GetTextByControl(gbActivation);
			lblActivationNote.Text = Helper.GetTextByControl(lblActivationNote);
			btnActivation.Text = Helper.GetTextByControl(btnActivation);

			btnProvious.Text = Helper.GetTextByControl(btnProvious);
			btnNext.Text = Helper.GetTextByControl(btnNext);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);

			btnGetCode.Text = Helper.GetTextByControl(btnGetCode);
		}
	}
}
