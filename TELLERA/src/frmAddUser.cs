/*
 * A Windows Forms dialog that creates a login account for an employee and stores it through the
 * data layer. The constructor builds the controls, replaces their text with translated strings,
 * then fills the employee combo box with employees that have no account yet. Picking a name looks
 * it up in whichever list the Show All box points to and records that employee's id. The name and
 * password handlers each set one of three flags, and FormDataChange enables Apply only when all
 * three hold. SaveUser copies every control into a new user record, inserts it, sets DialogResult
 * to OK only on success, and then disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddUser.
	/// </summary>
	public class FrmAddUser : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		#endregion

		/// <summary>
		/// Supplied by the caller and used for three things: loading employees without an account,
		/// reading the logged-in user, and inserting the new user.
		/// </summary>
		private DataLayer m_DataLayer;
		/// <summary>
		/// Stays -1 until a name is matched; only a positive id lets the employee check pass.
		/// </summary>
		private int EmployeeID = -1;
		/// <summary>
		/// The full employee array passed to the constructor. It is shown when Show All is checked
		/// and is never reloaded by this form.
		/// </summary>
		private TELLERA.EmployeeWR.Employee[] allEmployeeList;
		/// <summary>
		/// Fetched from the data layer at start-up and again each time Show All is cleared. If the
		/// fetch returns null, the combo box keeps whatever items it already had.
		/// </summary>
		private TELLERA.EmployeeWR.Employee[] noUserAccountEmployeeList;
		/// <summary>
		/// The three flags track three checks: an employee is chosen, the login name is not blank,
		/// and the password is not blank. FormDataChange enables Apply only when all three are
		/// true.
		/// </summary>
		private bool  bValidate1;
		private bool  bValidate2;
		private bool  bValidate3;

        /// <summary>
        /// Holds employee names only, as strings. The selection handler maps a name back to an
        /// employee record by comparing names.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtPassword;
		/// <summary>
		/// Slider ranges and start values are 1–20 starting at 4 for length, 1–90 starting at 60
		/// for life, and 1–30 starting at 14 for early renew. Each Scroll handler copies its
		/// slider's value into the text box beside it.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarLength;
        private System.Windows.Forms.TextBox txtLength;
		private System.Windows.Forms.TrackBar trackBarPasswordLife;
        private System.Windows.Forms.TextBox txtLife;
		private System.Windows.Forms.TrackBar trackBarEarlyRenew;
        private System.Windows.Forms.TextBox txtEarlyRenew;
        private System.Windows.Forms.CheckBox ckbForceChange;
        private System.Windows.Forms.CheckBox ckbLoginEnable;
		private System.Windows.Forms.CheckBox ckbAccessTeaching;
        private System.Windows.Forms.CheckBox ckbAccessHR;
        private System.Windows.Forms.CheckBox ckbAccessStudent;
        private System.Windows.Forms.CheckBox ckbAccessAccounting;
        private System.Windows.Forms.CheckBox ckbAccessOffice;
        private System.Windows.Forms.CheckBox ckbAccessAdmin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.CheckBox ckbShowAll;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblEmployeeNo;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.Label lblEmployeeNumber;
		private System.Windows.Forms.Label lblPosition1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.GroupBox gbSecurity;
		private System.Windows.Forms.Label lblPasswordLength;
		private System.Windows.Forms.Label lblPasswordLife;
		private System.Windows.Forms.Label lblEarlyRenew;
		private System.Windows.Forms.GroupBox gbGroup;
		private System.Windows.Forms.GroupBox gbGeneral1;
		private System.Windows.Forms.GroupBox gbGeneral;
		
		public FrmAddUser(DataLayer dl, TELLERA.EmployeeWR.Employee[] eplt)
		{
			// The wait cursor stays on while controls are built and the employee list is loaded,
			// and is restored at the end of the constructor.
			this.Cursor = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This must run after InitializeComponent, because it replaces designer text on
            // controls created there.
            InitialiseUILanguage();

            if ((dl == null) || (eplt == null))
			{
				this.Dispose();
			}
			// m_DataLayer must be assigned before InitialiseForm runs, because InitialiseForm
			// calls GetNoUserAccountEmployeeList on it.
			m_DataLayer = dl;
			allEmployeeList = eplt;
			InitialiseForm();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose call (disposing true),
			// not from the finalizer path.
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddUser));
			this.gbGeneral1 = new System.Windows.Forms.GroupBox();
			this.gbGroup = new System.Windows.Forms.GroupBox();
			this.ckbAccessAdmin = new System.Windows.Forms.CheckBox();
			this.ckbAccessOffice = new System.Windows.Forms.CheckBox();
			this.ckbAccessAccounting = new System.Windows.Forms.CheckBox();
			this.ckbAccessStudent = new System.Windows.Forms.CheckBox();
			this.ckbAccessHR = new System.Windows.Forms.CheckBox();
			this.ckbAccessTeaching = new System.Windows.Forms.CheckBox();
			this.gbSecurity = new System.Windows.Forms.GroupBox();
			this.ckbLoginEnable = new System.Windows.Forms.CheckBox();
			this.ckbForceChange = new System.Windows.Forms.CheckBox();
			this.txtEarlyRenew = new System.Windows.Forms.TextBox();
			this.trackBarEarlyRenew = new System.Windows.Forms.TrackBar();
			this.lblEarlyRenew = new System.Windows.Forms.Label();
			this.txtLife = new System.Windows.Forms.TextBox();
			this.trackBarPasswordLife = new System.Windows.Forms.TrackBar();
			this.lblPasswordLife = new System.Windows.Forms.Label();
			this.txtLength = new System.Windows.Forms.TextBox();
			this.trackBarLength = new System.Windows.Forms.TrackBar();
			this.lblPasswordLength = new System.Windows.Forms.Label();
			this.gbGeneral = new System.Windows.Forms.GroupBox();
			this.lblPosition = new System.Windows.Forms.Label();
			this.lblPosition1 = new System.Windows.Forms.Label();
			this.lblEmployeeNo = new System.Windows.Forms.Label();
			this.lblEmployeeNumber = new System.Windows.Forms.Label();
			this.ckbShowAll = new System.Windows.Forms.CheckBox();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.cmbEmployee = new System.Windows.Forms.ComboBox();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.gbGeneral1.SuspendLayout();
			this.gbGroup.SuspendLayout();
			this.gbSecurity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarEarlyRenew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).BeginInit();
			this.gbGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbGeneral1
			// 
			this.gbGeneral1.Controls.Add(this.gbGroup);
			this.gbGeneral1.Controls.Add(this.gbSecurity);
			this.gbGeneral1.Controls.Add(this.gbGeneral);
			this.gbGeneral1.Location = new System.Drawing.Point(8, 0);
			this.gbGeneral1.Name = "gbGeneral1";
			this.gbGeneral1.Size = new System.Drawing.Size(408, 416);
			this.gbGeneral1.TabIndex = 0;
			this.gbGeneral1.TabStop = false;
			this.gbGeneral1.Tag = "";
			// 
			// gbGroup
			// 
			this.gbGroup.Controls.Add(this.ckbAccessAdmin);
			this.gbGroup.Controls.Add(this.ckbAccessOffice);
			this.gbGroup.Controls.Add(this.ckbAccessAccounting);
			this.gbGroup.Controls.Add(this.ckbAccessStudent);
			this.gbGroup.Controls.Add(this.ckbAccessHR);
			this.gbGroup.Controls.Add(this.ckbAccessTeaching);
			this.gbGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbGroup.Location = new System.Drawing.Point(8, 312);
			this.gbGroup.Name = "gbGroup";
			this.gbGroup.Size = new System.Drawing.Size(392, 96);
			this.gbGroup.TabIndex = 2;
			this.gbGroup.TabStop = false;
			this.gbGroup.Tag = "FrmUser.GroupPermisions";
			this.gbGroup.Text = "Group Permisions";
			// 
			// ckbAccessAdmin
			// 
			this.ckbAccessAdmin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessAdmin.Location = new System.Drawing.Point(216, 64);
			this.ckbAccessAdmin.Name = "ckbAccessAdmin";
			this.ckbAccessAdmin.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessAdmin.TabIndex = 5;
			this.ckbAccessAdmin.Tag = "FrmUser.AccessSysAdmin";
			this.ckbAccessAdmin.Text = "Access Administrator";
			// 
			// ckbAccessOffice
			// 
			this.ckbAccessOffice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessOffice.Location = new System.Drawing.Point(8, 64);
			this.ckbAccessOffice.Name = "ckbAccessOffice";
			this.ckbAccessOffice.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessOffice.TabIndex = 4;
			this.ckbAccessOffice.Tag = "FrmUser.AccessAdministration";
			this.ckbAccessOffice.Text = "Access Office";
			// 
			// ckbAccessAccounting
			// 
			this.ckbAccessAccounting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessAccounting.Location = new System.Drawing.Point(216, 40);
			this.ckbAccessAccounting.Name = "ckbAccessAccounting";
			this.ckbAccessAccounting.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessAccounting.TabIndex = 3;
			this.ckbAccessAccounting.Tag = "FrmUser.AccessAccounting";
			this.ckbAccessAccounting.Text = "Access Accounting";
			// 
			// ckbAccessStudent
			// 
			this.ckbAccessStudent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessStudent.Location = new System.Drawing.Point(8, 40);
			this.ckbAccessStudent.Name = "ckbAccessStudent";
			this.ckbAccessStudent.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessStudent.TabIndex = 2;
			this.ckbAccessStudent.Tag = "FrmUser.AccessStudent";
			this.ckbAccessStudent.Text = "Access Student";
			// 
			// ckbAccessHR
			// 
			this.ckbAccessHR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessHR.Location = new System.Drawing.Point(216, 16);
			this.ckbAccessHR.Name = "ckbAccessHR";
			this.ckbAccessHR.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessHR.TabIndex = 1;
			this.ckbAccessHR.Tag = "FrmUser.AccessHR";
			this.ckbAccessHR.Text = "Access HR";
			// 
			// ckbAccessTeaching
			// 
			this.ckbAccessTeaching.Checked = true;
			this.ckbAccessTeaching.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbAccessTeaching.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessTeaching.Location = new System.Drawing.Point(8, 16);
			this.ckbAccessTeaching.Name = "ckbAccessTeaching";
			this.ckbAccessTeaching.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessTeaching.TabIndex = 0;
			this.ckbAccessTeaching.Tag = "FrmUser.AccessTeaching";
			this.ckbAccessTeaching.Text = "Access Teaching";
			// 
			// gbSecurity
			// 
			this.gbSecurity.Controls.Add(this.ckbLoginEnable);
			this.gbSecurity.Controls.Add(this.ckbForceChange);
			this.gbSecurity.Controls.Add(this.txtEarlyRenew);
			this.gbSecurity.Controls.Add(this.trackBarEarlyRenew);
			this.gbSecurity.Controls.Add(this.lblEarlyRenew);
			this.gbSecurity.Controls.Add(this.txtLife);
			this.gbSecurity.Controls.Add(this.trackBarPasswordLife);
			this.gbSecurity.Controls.Add(this.lblPasswordLife);
			this.gbSecurity.Controls.Add(this.txtLength);
			this.gbSecurity.Controls.Add(this.trackBarLength);
			this.gbSecurity.Controls.Add(this.lblPasswordLength);
			this.gbSecurity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbSecurity.Location = new System.Drawing.Point(8, 136);
			this.gbSecurity.Name = "gbSecurity";
			this.gbSecurity.Size = new System.Drawing.Size(392, 168);
			this.gbSecurity.TabIndex = 1;
			this.gbSecurity.TabStop = false;
			this.gbSecurity.Tag = "FrmUser.SecurityPolicy";
			this.gbSecurity.Text = "Security Policy";
			// 
			// ckbLoginEnable
			// 
			this.ckbLoginEnable.Checked = true;
			this.ckbLoginEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbLoginEnable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbLoginEnable.Location = new System.Drawing.Point(152, 136);
			this.ckbLoginEnable.Name = "ckbLoginEnable";
			this.ckbLoginEnable.TabIndex = 11;
			this.ckbLoginEnable.Tag = "FrmUser.EnabledLogin";
			this.ckbLoginEnable.Text = "Enabled Login";
			// 
			// ckbForceChange
			// 
			this.ckbForceChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbForceChange.Location = new System.Drawing.Point(8, 136);
			this.ckbForceChange.Name = "ckbForceChange";
			this.ckbForceChange.Size = new System.Drawing.Size(96, 24);
			this.ckbForceChange.TabIndex = 10;
			this.ckbForceChange.Tag = "FrmUser.ForceChange";
			this.ckbForceChange.Text = "Force Change";
			// 
			// txtEarlyRenew
			// 
			this.txtEarlyRenew.Location = new System.Drawing.Point(352, 104);
			this.txtEarlyRenew.Name = "txtEarlyRenew";
			this.txtEarlyRenew.Size = new System.Drawing.Size(32, 20);
			this.txtEarlyRenew.TabIndex = 7;
			this.txtEarlyRenew.Text = "30";
			// 
			// trackBarEarlyRenew
			// 
			this.trackBarEarlyRenew.Location = new System.Drawing.Point(112, 96);
			this.trackBarEarlyRenew.Maximum = 30;
			this.trackBarEarlyRenew.Minimum = 1;
			this.trackBarEarlyRenew.Name = "trackBarEarlyRenew";
			this.trackBarEarlyRenew.Size = new System.Drawing.Size(240, 45);
			this.trackBarEarlyRenew.TabIndex = 7;
			this.trackBarEarlyRenew.Value = 14;
			this.trackBarEarlyRenew.Scroll += new System.EventHandler(this.trackBarEarlyRenew_Scroll);
			// 
			// lblEarlyRenew
			// 
			this.lblEarlyRenew.Location = new System.Drawing.Point(8, 104);
			this.lblEarlyRenew.Name = "lblEarlyRenew";
			this.lblEarlyRenew.Size = new System.Drawing.Size(104, 23);
			this.lblEarlyRenew.TabIndex = 6;
			this.lblEarlyRenew.Tag = "FrmUser.EarlyRenew";
			this.lblEarlyRenew.Text = "Early Renew:";
			// 
			// txtLife
			// 
			this.txtLife.Location = new System.Drawing.Point(352, 64);
			this.txtLife.Name = "txtLife";
			this.txtLife.Size = new System.Drawing.Size(32, 20);
			this.txtLife.TabIndex = 6;
			this.txtLife.Text = "90";
			// 
			// trackBarPasswordLife
			// 
			this.trackBarPasswordLife.Location = new System.Drawing.Point(112, 56);
			this.trackBarPasswordLife.Maximum = 90;
			this.trackBarPasswordLife.Minimum = 1;
			this.trackBarPasswordLife.Name = "trackBarPasswordLife";
			this.trackBarPasswordLife.Size = new System.Drawing.Size(240, 45);
			this.trackBarPasswordLife.TabIndex = 4;
			this.trackBarPasswordLife.TickFrequency = 5;
			this.trackBarPasswordLife.Value = 60;
			this.trackBarPasswordLife.Scroll += new System.EventHandler(this.trackBarPasswordLife_Scroll);
			// 
			// lblPasswordLife
			// 
			this.lblPasswordLife.Location = new System.Drawing.Point(8, 64);
			this.lblPasswordLife.Name = "lblPasswordLife";
			this.lblPasswordLife.Size = new System.Drawing.Size(104, 23);
			this.lblPasswordLife.TabIndex = 3;
			this.lblPasswordLife.Tag = "FrmUser.PasswordLife";
			this.lblPasswordLife.Text = "Password Life:";
			// 
			// txtLength
			// 
			this.txtLength.Location = new System.Drawing.Point(352, 24);
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(32, 20);
			this.txtLength.TabIndex = 5;
			this.txtLength.Text = "20";
			// 
			// trackBarLength
			// 
			this.trackBarLength.Location = new System.Drawing.Point(112, 16);
			this.trackBarLength.Maximum = 20;
			this.trackBarLength.Minimum = 1;
			this.trackBarLength.Name = "trackBarLength";
			this.trackBarLength.Size = new System.Drawing.Size(240, 45);
			this.trackBarLength.TabIndex = 1;
			this.trackBarLength.Value = 4;
			this.trackBarLength.Scroll += new System.EventHandler(this.trackBarLength_Scroll);
			// 
			// lblPasswordLength
			// 
			this.lblPasswordLength.Location = new System.Drawing.Point(8, 24);
			this.lblPasswordLength.Name = "lblPasswordLength";
			this.lblPasswordLength.Size = new System.Drawing.Size(104, 23);
			this.lblPasswordLength.TabIndex = 0;
			this.lblPasswordLength.Tag = "FrmUser.PasswordLength";
			this.lblPasswordLength.Text = "Password Length:";
			// 
			// gbGeneral
			// 
			this.gbGeneral.Controls.Add(this.lblPosition);
			this.gbGeneral.Controls.Add(this.lblPosition1);
			this.gbGeneral.Controls.Add(this.lblEmployeeNo);
			this.gbGeneral.Controls.Add(this.lblEmployeeNumber);
			this.gbGeneral.Controls.Add(this.ckbShowAll);
			this.gbGeneral.Controls.Add(this.dtpEndDate);
			this.gbGeneral.Controls.Add(this.dtpStartDate);
			this.gbGeneral.Controls.Add(this.lblEndDate);
			this.gbGeneral.Controls.Add(this.lblStartDate);
			this.gbGeneral.Controls.Add(this.txtPassword);
			this.gbGeneral.Controls.Add(this.lblPassword);
			this.gbGeneral.Controls.Add(this.txtName);
			this.gbGeneral.Controls.Add(this.lblUserName);
			this.gbGeneral.Controls.Add(this.cmbEmployee);
			this.gbGeneral.Controls.Add(this.lblEmployee);
			this.gbGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbGeneral.Location = new System.Drawing.Point(8, 8);
			this.gbGeneral.Name = "gbGeneral";
			this.gbGeneral.Size = new System.Drawing.Size(392, 120);
			this.gbGeneral.TabIndex = 0;
			this.gbGeneral.TabStop = false;
			this.gbGeneral.Tag = "Global.General";
			this.gbGeneral.Text = "General";
			// 
			// lblPosition
			// 
			this.lblPosition.Location = new System.Drawing.Point(280, 40);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.TabIndex = 15;
			// 
			// lblPosition1
			// 
			this.lblPosition1.Location = new System.Drawing.Point(208, 40);
			this.lblPosition1.Name = "lblPosition1";
			this.lblPosition1.Size = new System.Drawing.Size(64, 23);
			this.lblPosition1.TabIndex = 14;
			this.lblPosition1.Tag = "FrmTELLERA.TreeView.trvHR.Position";
			this.lblPosition1.Text = "Position:";
			// 
			// lblEmployeeNo
			// 
			this.lblEmployeeNo.Location = new System.Drawing.Point(96, 40);
			this.lblEmployeeNo.Name = "lblEmployeeNo";
			this.lblEmployeeNo.Size = new System.Drawing.Size(96, 23);
			this.lblEmployeeNo.TabIndex = 13;
			// 
			// lblEmployeeNumber
			// 
			this.lblEmployeeNumber.Location = new System.Drawing.Point(8, 40);
			this.lblEmployeeNumber.Name = "lblEmployeeNumber";
			this.lblEmployeeNumber.Size = new System.Drawing.Size(80, 23);
			this.lblEmployeeNumber.TabIndex = 12;
			this.lblEmployeeNumber.Tag = "FrmTELLERA.ListView.EmployeeListView.EmployeeID";
			this.lblEmployeeNumber.Text = "Employee No.:";
			// 
			// ckbShowAll
			// 
			this.ckbShowAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbShowAll.Location = new System.Drawing.Point(256, 16);
			this.ckbShowAll.Name = "ckbShowAll";
			this.ckbShowAll.Size = new System.Drawing.Size(128, 24);
			this.ckbShowAll.TabIndex = 11;
			this.ckbShowAll.Tag = "FrmEmployee.ShowAllEmployee";
			this.ckbShowAll.Text = "Show All Employees";
			this.ckbShowAll.CheckedChanged += new System.EventHandler(this.ckbShowAll_CheckedChanged);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(280, 88);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(104, 20);
			this.dtpEndDate.TabIndex = 4;
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(96, 88);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(96, 20);
			this.dtpStartDate.TabIndex = 3;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(208, 88);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(64, 23);
			this.lblEndDate.TabIndex = 8;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 88);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(80, 23);
			this.lblStartDate.TabIndex = 6;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(280, 64);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(104, 20);
			this.txtPassword.TabIndex = 2;
			this.txtPassword.Text = "";
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(208, 64);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(64, 23);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Tag = "FrmLogin.Lable.lblPassword";
			this.lblPassword.Text = "Password:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(96, 64);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(96, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 64);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(80, 23);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Tag = "Global.UserName";
			this.lblUserName.Text = "Login Name:";
			// 
			// cmbEmployee
			// 
			this.cmbEmployee.Location = new System.Drawing.Point(96, 16);
			this.cmbEmployee.Name = "cmbEmployee";
			this.cmbEmployee.Size = new System.Drawing.Size(152, 21);
			this.cmbEmployee.TabIndex = 0;
			this.cmbEmployee.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
			this.cmbEmployee.TextChanged += new System.EventHandler(this.cmbEmployee_TextChanged);
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(8, 16);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(80, 23);
			this.lblEmployee.TabIndex = 0;
			this.lblEmployee.Tag = "Global.Employee";
			this.lblEmployee.Text = "Employee:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(264, 424);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(344, 424);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 8;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(184, 424);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 10;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmAddUser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 454);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbGeneral1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddUser";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuUser.mItemAddUser";
			this.Text = "Add New User";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddUser_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddUser_Load);
			this.gbGeneral1.ResumeLayout(false);
			this.gbGroup.ResumeLayout(false);
			this.gbSecurity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarEarlyRenew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).EndInit();
			this.gbGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Puts the form into its starting state: Apply is off, the text boxes are synced to the
		/// sliders, a one-year date range is set, and employees without an account are listed.
		/// </summary>
		private void InitialiseForm()
		{
			try
			{
				// Apply stays off until the three validation flags are set by the selection and
				// text handlers.
				btnApply.Enabled = false;
				// The designer text shows each slider's maximum (20, 90, 30). Overwrite it with
				// the current values (4, 60, 14) so the boxes match the sliders.
				txtLength.Text = trackBarLength.Value.ToString();
				txtLife.Text = trackBarPasswordLife.Value.ToString();
				txtEarlyRenew.Text = trackBarEarlyRenew.Value.ToString();
				// The account is valid for one year by default. For example, a start on 15 March
				// gives an end on 15 March of the next year.
				dtpEndDate.Value = dtpStartDate.Value.AddMonths(12);

				// When this returns null, the combo box stays empty and no employee can be chosen,
				// so Apply can never be enabled.
				noUserAccountEmployeeList = m_DataLayer.GetNoUserAccountEmployeeList();
                if (noUserAccountEmployeeList != null)
                {
					InitialiseComboBoxEmployee(noUserAccountEmployeeList);
                }
            }
			catch (Exception Ex)
			{
                // Failures are only logged. The form stays open with an empty employee list.
                ALDA_Lib.LogError.Write(Ex.Message + "\r\n" + Ex.StackTrace);
			}
		}

        /// <summary>
        /// Replaces the combo items with the names from the given array, in array order. A null
        /// array leaves the current items untouched.
        /// </summary>
        private void InitialiseComboBoxEmployee(TELLERA.EmployeeWR.Employee[] theEmployeeList)
        {
			try
			{
                if (theEmployeeList != null)
                {
                	cmbEmployee.Items.Clear();
                	cmbEmployee.SelectedItem = string.Empty;
                	// For example, an array of three employees yields items at indexes 0 to 2 in
                	// the same order. Lookups still go by name, not by index.
                	for (int i=0; i<theEmployeeList.Length; i++)
					{
						cmbEmployee.Items.Add(theEmployeeList[i].EmployeeName);
					}
				}
            }
            catch (Exception Ex)
            {
                ALDA_Lib.LogError.Write(Ex.Message + "\r\n" + Ex.StackTrace);
            }
        }

		/// <summary>
		/// The text boxes only mirror the sliders. Nothing reads them back, so typed digits do not
		/// move the sliders.
		/// </summary>
		private void trackBarLength_Scroll(object sender, System.EventArgs e)
		{
			txtLength.Text = trackBarLength.Value.ToString();
		}

		private void trackBarPasswordLife_Scroll(object sender, System.EventArgs e)
		{
			txtLife.Text = trackBarPasswordLife.Value.ToString();
		}

        private void trackBarEarlyRenew_Scroll(object sender, System.EventArgs e)
        {
            txtEarlyRenew.Text = trackBarEarlyRenew.Value.ToString();
        }

        private void cmbEmployee_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Search the same list that filled the combo box. The selected name must be looked up
            // in the array the Show All box currently points to.
            TELLERA.EmployeeWR.Employee[] employeeList = null;
            // The id and labels are cleared before the search, so a selection with no matching
            // name leaves nothing stale from the previous pick.
            EmployeeID = -1;
            lblEmployeeNo.Text = string.Empty;
            lblPosition.Text = string.Empty;
            if (ckbShowAll.Checked)
            {
                employeeList = allEmployeeList;
            }
            else
            {
                employeeList = noUserAccountEmployeeList;
            }

            if (employeeList != null && cmbEmployee.SelectedItem != null)
            {
                for (int i = 0; i < employeeList.Length; i++)
                {
                    // The combo box holds names only, so employees are matched by display name. If
                    // two employees share a name, the first one in the list is used.
                    if (employeeList[i].EmployeeName == cmbEmployee.SelectedItem.ToString())
                    {
                        EmployeeID = employeeList[i].EmployeeID;
                        lblEmployeeNo.Text = employeeList[i].EmployeeNumber;
                        lblPosition.Text = employeeList[i].EmployeePosition;
                        break;
                    }
                }
            }

            // EmployeeID is only set on a match, so it stays -1 when nothing matches.
            if (EmployeeID > 0)
            {
                // After a valid pick, focus moves to the login name, the next required field.
                bValidate1 = true;
                txtName.Focus();
            }
            else
            {
                bValidate1 = false;
            }
            // Apply is recomputed on every selection, so choosing an unmatched name turns Apply
            // off again.
            FormDataChange();
        }

        /// <summary>
        /// Fires when the user types in the editable part of the combo box. For example, after
        /// picking a name and then adding one character, the text no longer equals the selected
        /// item, so the choice is dropped.
        /// </summary>
        private void cmbEmployee_TextChanged(object sender, System.EventArgs e)
        {
            // A typed name other than the chosen item leaves no employee chosen.
            if (cmbEmployee.SelectedItem == null || cmbEmployee.Text != cmbEmployee.SelectedItem.ToString())
            {
                EmployeeID = -1;
                lblEmployeeNo.Text = string.Empty;
                lblPosition.Text = string.Empty;
                bValidate1 = false;
                FormDataChange();
            }
        }

        /// <summary>
        /// SaveUser is reached here only while Apply is enabled, which requires an employee, a
        /// login name and a password.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
			SaveUser();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The form is disposed straight away; no user is saved.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose();
		}

		/// <summary>
		/// Builds a user record from the current controls and inserts it through the data layer.
		/// The outcome reaches the caller only through DialogResult, because the form is disposed
		/// afterwards.
		/// </summary>
		private void SaveUser()
		{
			try
			{
                // Reset to None so the caller sees OK only when InsertUser returns exactly 1. A
                // failed or throwing insert leaves it at None.
                this.DialogResult = DialogResult.None;
                this.Cursor = Cursors.WaitCursor;
                btnApply.Enabled = false;

				TELLERA.UserWR.User newUser = new TELLERA.UserWR.User();
				// Every account created by this form gets the Security user type.
				newUser.UserType = UserType.Security;
				// This is the id matched in the selection handler. It is positive here because
				// Apply is enabled only when bValidate1 is true.
				newUser.UserFID = EmployeeID;
				newUser.UserName = txtName.Text.Trim();
				// Both values are trimmed, as in the TextChanged checks. A password of only spaces
				// never enables Apply, and edge spaces are not stored.
				newUser.UserPassword = txtPassword.Text.Trim();
				newUser.UserStartDate = dtpStartDate.Value;
				newUser.UserEndDate = dtpEndDate.Value;

				// The policy values come from the sliders, not the text boxes. Text typed into
				// txtLength, txtLife or txtEarlyRenew is not saved.
				newUser.UserPassLength = trackBarLength.Value;
				newUser.UserPassLife = trackBarPasswordLife.Value;
				newUser.UserEarlyRenew = trackBarEarlyRenew.Value;

				// Each checkbox maps to the IsTrue values: checked gives yes, unchecked gives no.
				// The designer defaults leave login enabled and teaching access checked.
				newUser.UserForceChange = (ckbForceChange.Checked) ? IsTrue.yes : IsTrue.no;
                newUser.UserStatus = (ckbLoginEnable.Checked) ? IsTrue.yes : IsTrue.no;

				newUser.UserAccessTeaching = (ckbAccessTeaching.Checked) ? IsTrue.yes : IsTrue.no;
				newUser.UserAccessAccounting = (ckbAccessAccounting.Checked) ? IsTrue.yes : IsTrue.no;
				newUser.UserAccessAdmin = (ckbAccessAdmin.Checked) ? IsTrue.yes : IsTrue.no;
				newUser.UserAccessHR = (ckbAccessHR.Checked) ? IsTrue.yes : IsTrue.no;
				newUser.UserAccessOffice = (ckbAccessOffice.Checked) ? IsTrue.yes : IsTrue.no;
				newUser.UserAccessStudent = (ckbAccessStudent.Checked) ? IsTrue.yes : IsTrue.no;

				// The creator and the last modifier are both the logged-in user.
				newUser.UserCreatedBy = m_DataLayer.CurrentUser.UserFID;
				newUser.UserModifiedBy = m_DataLayer.CurrentUser.UserFID;
				// Only a return value of exactly 1 counts as success. A result of 0 or any other
				// number leaves DialogResult at None.
				int result = m_DataLayer.InsertUser(newUser);
                if (result == 1)
                {
					this.DialogResult = DialogResult.OK;
                }
			}
			catch(Exception Ex)
			{
                ALDA_Lib.LogError.Write(Ex.Message + "\r\n" + Ex.StackTrace);
			}
            finally
            {
			    // The form is disposed on every path, so the dialog closes whether or not the
			    // insert worked.
			    this.Dispose();
            }
        }

		/// <summary>
		/// Toggling Show All swaps the combo's source list. The selection handler reads the same
		/// checkbox, so the lookup list always matches the displayed names.
		/// </summary>
		private void ckbShowAll_CheckedChanged(object sender, System.EventArgs e)
		{
            if (ckbShowAll.Checked)
            {
				// The constructor's array is reused as is; it is not refreshed from the data
				// layer.
				InitialiseComboBoxEmployee(allEmployeeList);
            }
            else
            {
				// Reload from the data layer rather than reuse the earlier array, so the list is
				// current when switching back.
				noUserAccountEmployeeList = m_DataLayer.GetNoUserAccountEmployeeList();

                if (noUserAccountEmployeeList != null)
                {
					InitialiseComboBoxEmployee(noUserAccountEmployeeList);
				}
			}
		}

        /// <summary>
        /// Registers this form in the shared frmMain.openForms collection when it is first loaded.
        /// </summary>
        private void FrmAddUser_Load(object sender, System.EventArgs e)
        {
            frmMain.openForms.Add(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file at its keyword index, using the translated text for this form's
            // menu key.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuUser.mItemAddUser"));
        }

        private void FrmAddUser_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused control. Saving is gated on
            // btnApply.Enabled, so Enter follows the same checks as the button.
            if (e.KeyCode == Keys.Enter)
            {
                if (btnApply.Enabled)
                {
                    SaveUser();
                }
            }
        }

        /// <summary>
        /// The name is trimmed before the check, so "  " has length 0 and clears bValidate2, while
        /// " a " counts as filled.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length > 0)
            {
                bValidate2 = true;
            }
            else
            {
                bValidate2 = false;
            }
            FormDataChange();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // The same trimmed-length test as the login name. The password is also trimmed when
            // saved, so the checked text and the stored text agree.
            if (txtPassword.Text.Trim().Length > 0)
            {
                bValidate3 = true;
            }
            else
            {
                bValidate3 = false;
            }
            FormDataChange();
        }

        /// <summary>
        /// The only place that enables Apply. Each handler that changes a flag calls it straight
        /// afterwards.
        /// </summary>
        private void FormDataChange()
        {
            if (bValidate1 && bValidate2 && bValidate3)
            {
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Overwrites each listed control's designer text with the value Helper.GetTextByControl
        /// returns for it. Controls not listed here, such as ckbShowAll, keep their designer text.
        /// lblEmployeeNo and lblPosition are filled at run time instead.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);

            gbGeneral.Text = Helper.GetTextByControl(gbGeneral);
            lblEmployee.Text = Helper.GetTextByControl(lblEmployee);
            lblEmployeeNumber.Text = Helper.GetTextByControl(lblEmployeeNumber);
            lblEndDate.Text = Helper.GetTextByControl(lblEndDate);
            lblPassword.Text = Helper.GetTextByControl(lblPassword);
            lblPosition1.Text = Helper.GetTextByControl(lblPosition1);
            lblStartDate.Text = Helper.GetTextByControl(lblStartDate);
            lblUserName.Text = Helper.GetTextByControl(lblUserName);

            gbSecurity.Text = Helper.GetTextByControl(gbSecurity);
            lblPasswordLength.Text = Helper.GetTextByControl(lblPasswordLength);
            lblPasswordLife.Text = Helper.GetTextByControl(lblPasswordLife);
            lblEarlyRenew.Text = Helper.GetTextByControl(lblEarlyRenew);
            ckbForceChange.Text = Helper.GetTextByControl(ckbForceChange);
            ckbLoginEnable.Text = Helper.GetTextByControl(ckbLoginEnable);

            ckbAccessAccounting.Text = Helper.GetTextByControl(ckbAccessAccounting);
            ckbAccessAdmin.Text = Helper.GetTextByControl(ckbAccessAdmin);
            ckbAccessHR.Text = Helper.GetTextByControl(ckbAccessHR);
            ckbAccessOffice.Text = Helper.GetTextByControl(ckbAccessOffice);
            ckbAccessStudent.Text = Helper.GetTextByControl(ckbAccessStudent);
            ckbAccessTeaching.Text = Helper.GetTextByControl(ckbAccessTeaching);

            gbGroup.Text = Helper.GetTextByControl(gbGroup);
        }
    }
}
