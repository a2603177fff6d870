/*
 * A dialog that shows one user account on four tabs, lets the operator edit its login, date,
 * permission and password-policy fields, and saves them through the data layer. The constructor
 * builds the controls, localises their captions, then copies the given user into them while
 * bFirstTime keeps the change handlers quiet. After that, each control event compares its control
 * with the loaded user, sets that field's flag, and FormDataChange enables Apply while any flag is
 * set. Apply or Enter calls SaveUser, which copies every control back into the user, calls
 * UpdateUser and disposes the dialog. Cancel disposes it without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmUserProperty.
	/// </summary>
	public class FrmUserProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;

		/// <summary>
		/// Labels without the 1 suffix show the user's data and have no Tag; the matching label
		/// ending in 1 is the caption that InitialiseUILanguage localises.
		/// </summary>
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblModifiedBy;

		private System.Windows.Forms.TextBox txtLoginName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.CheckBox ckbForceChange;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblLastLoginTime;
		private System.Windows.Forms.Label lblLastLogoutTime;
		private System.Windows.Forms.Label lblTotalLoginTimes;
		/// <summary>
		/// Each policy has a text box and a track bar that mirror each other: Scroll writes the
		/// box, and the box's TextChanged moves the bar through MoveBar.
		/// </summary>
		private System.Windows.Forms.TextBox txtPasswordLength;
		private System.Windows.Forms.TrackBar trackBarPasswordLife;
		private System.Windows.Forms.TextBox txtPasswordLife;
		private System.Windows.Forms.TrackBar trackBarEarlyRenew;
		private System.Windows.Forms.TextBox txtEarlyRenew;
		private System.Windows.Forms.CheckBox ckbAccessAdmin;
		private System.Windows.Forms.CheckBox ckbAccessOffice;
		private System.Windows.Forms.CheckBox ckbAccessAccounting;
		private System.Windows.Forms.CheckBox ckbAccessStudent;
		private System.Windows.Forms.CheckBox ckbAccessHR;
		private System.Windows.Forms.CheckBox ckbAccessTeaching;
		private System.Windows.Forms.Label lblLastPasswordChange;
		private System.Windows.Forms.TrackBar trackBarPasswordLength;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.Label lblLastLoginIP;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabLoginInfo;
		private System.Windows.Forms.TabPage tabPermissions;
		private System.Windows.Forms.TabPage tabSecurityPolicy;
		private System.Windows.Forms.Label lblEmployee1;
		private System.Windows.Forms.Label lblPosition1;
		private System.Windows.Forms.Label lblCreatedBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblLastPSWChange1;
		private System.Windows.Forms.Label lblLastLogoutTime1;
		private System.Windows.Forms.Label lblLastLoginTime1;
		private System.Windows.Forms.Label lblLastLoginIP1;
		private System.Windows.Forms.Label lblLoginHits1;
		private System.Windows.Forms.Label lblPasswordLength;
		private System.Windows.Forms.Label lblPasswordLife;
		private System.Windows.Forms.Label lblEarlyRenew;
		/// <summary>
		/// Only its HelpNamespace is used, as the help file path built from
		/// Application.StartupPath, the SupportPath value and the file name, and it is passed to
		/// Help.ShowHelp.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Data layer used for the update call and to read the signed-in user, who is recorded as
		/// the modifier on save.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// SaveUser writes the control values straight into this object before calling UpdateUser,
		/// so its fields hold the edited values even when the update does not return 1 or throws.
		/// Every change handler checks it for null before comparing.
		/// </summary>
		private TELLERA.UserWR.User theUser = null;
		/// <summary>
		/// Stays true while InitialiseForm fills the controls, so the change handlers ignore the
		/// events that filling raises. It is cleared only at the end of InitialiseForm. When no
		/// user is given it stays true, and Apply is never enabled.
		/// </summary>
		private bool bFirstTime = true;

		/// <summary>
		/// One flag per editable field, true while that field differs from the loaded user. Each
		/// handler recomputes only its own flag, so setting a field back to its loaded value clears
		/// it again. Apply stays enabled only while at least one flag is set.
		/// </summary>
		private bool bChanged1 = false;
		/// <summary>
		/// With bChanged1, the flags follow the handlers in order: 1 login name, 2 password, 3
		/// start date, 4 end date, 5 force change, 6 status, 7 teaching, 8 HR, 9 student, 10
		/// accounting, 11 office, 12 admin, 13 password length, 14 password life, 15 early renew.
		/// </summary>
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;
		private bool bChanged7 = false;
		private bool bChanged8 = false;
		private bool bChanged9 = false;
		private bool bChanged10 = false;
		private bool bChanged11 = false;
		private bool bChanged12 = false;
		private bool bChanged13 = false;
		private bool bChanged14 = false;
		private bool bChanged15 = false;

		#region Constructor & Init methods

		/// <summary>
		/// Takes the data layer used for saving and the user to show; either may be stored as null,
		/// but SaveUser dereferences both.
		/// </summary>
		public FrmUserProperty(DataLayer dl, TELLERA.UserWR.User us)
		{
			// The wait cursor covers the resource lookups and the filling of the controls, and is
			// reset once InitialiseForm returns.
			Cursor = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs before InitialiseForm, so the user name written to the title there replaces the
			// localised title. With no user, the localised title remains.
			InitialiseUILanguage();
			
			// Both fields must be set before InitialiseForm, which reads theUser, and before any
			// save, which reads m_DataLayer.
			m_DataLayer = dl;
			theUser = us;

			InitialiseForm();

			Cursor = Cursors.Default;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Cancel and SaveUser call Dispose() directly, which reaches here with disposing true
			// and releases the designer container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmUserProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblCreatedBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblPosition = new System.Windows.Forms.Label();
			this.lblPosition1 = new System.Windows.Forms.Label();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.lblEmployee1 = new System.Windows.Forms.Label();
			this.tabLoginInfo = new System.Windows.Forms.TabPage();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblLastLoginIP = new System.Windows.Forms.Label();
			this.lblLastLoginIP1 = new System.Windows.Forms.Label();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblLastPasswordChange = new System.Windows.Forms.Label();
			this.lblLastPSWChange1 = new System.Windows.Forms.Label();
			this.lblTotalLoginTimes = new System.Windows.Forms.Label();
			this.lblLoginHits1 = new System.Windows.Forms.Label();
			this.lblLastLogoutTime = new System.Windows.Forms.Label();
			this.lblLastLogoutTime1 = new System.Windows.Forms.Label();
			this.lblLastLoginTime = new System.Windows.Forms.Label();
			this.lblLastLoginTime1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.ckbForceChange = new System.Windows.Forms.CheckBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtLoginName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.tabPermissions = new System.Windows.Forms.TabPage();
			this.ckbAccessAdmin = new System.Windows.Forms.CheckBox();
			this.ckbAccessOffice = new System.Windows.Forms.CheckBox();
			this.ckbAccessAccounting = new System.Windows.Forms.CheckBox();
			this.ckbAccessStudent = new System.Windows.Forms.CheckBox();
			this.ckbAccessHR = new System.Windows.Forms.CheckBox();
			this.ckbAccessTeaching = new System.Windows.Forms.CheckBox();
			this.tabSecurityPolicy = new System.Windows.Forms.TabPage();
			this.txtEarlyRenew = new System.Windows.Forms.TextBox();
			this.trackBarEarlyRenew = new System.Windows.Forms.TrackBar();
			this.lblEarlyRenew = new System.Windows.Forms.Label();
			this.txtPasswordLife = new System.Windows.Forms.TextBox();
			this.trackBarPasswordLife = new System.Windows.Forms.TrackBar();
			this.lblPasswordLife = new System.Windows.Forms.Label();
			this.txtPasswordLength = new System.Windows.Forms.TextBox();
			this.trackBarPasswordLength = new System.Windows.Forms.TrackBar();
			this.lblPasswordLength = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabLoginInfo.SuspendLayout();
			this.tabPermissions.SuspendLayout();
			this.tabSecurityPolicy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarEarlyRenew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLength)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabLoginInfo);
			this.tabControl1.Controls.Add(this.tabPermissions);
			this.tabControl1.Controls.Add(this.tabSecurityPolicy);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(368, 288);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblCreatedBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.lblPosition);
			this.tabGeneral.Controls.Add(this.lblPosition1);
			this.tabGeneral.Controls.Add(this.lblEmployee);
			this.tabGeneral.Controls.Add(this.lblEmployee1);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(360, 262);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			this.tabGeneral.ToolTipText = "General";
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(96, 168);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(232, 23);
			this.lblModifiedBy.TabIndex = 12;
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(16, 168);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 11;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(96, 144);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(232, 23);
			this.lblModifyDate.TabIndex = 10;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(16, 144);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 9;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(96, 112);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(232, 23);
			this.lblCreatedBy.TabIndex = 8;
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point(16, 112);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblCreatedBy1.TabIndex = 7;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(96, 88);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(232, 23);
			this.lblCreateDate.TabIndex = 6;
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(16, 88);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateDate1.TabIndex = 5;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 4);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// lblPosition
			// 
			this.lblPosition.Location = new System.Drawing.Point(96, 40);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(144, 23);
			this.lblPosition.TabIndex = 3;
			// 
			// lblPosition1
			// 
			this.lblPosition1.Location = new System.Drawing.Point(16, 40);
			this.lblPosition1.Name = "lblPosition1";
			this.lblPosition1.Size = new System.Drawing.Size(72, 23);
			this.lblPosition1.TabIndex = 2;
			this.lblPosition1.Tag = "FrmTELLERA.TreeView.trvHR.Position";
			this.lblPosition1.Text = "Position:";
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(96, 16);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(144, 23);
			this.lblEmployee.TabIndex = 1;
			// 
			// lblEmployee1
			// 
			this.lblEmployee1.Location = new System.Drawing.Point(16, 16);
			this.lblEmployee1.Name = "lblEmployee1";
			this.lblEmployee1.Size = new System.Drawing.Size(72, 23);
			this.lblEmployee1.TabIndex = 0;
			this.lblEmployee1.Tag = "Global.Employee";
			this.lblEmployee1.Text = "Employee:";
			// 
			// tabLoginInfo
			// 
			this.tabLoginInfo.Controls.Add(this.lblStartDate);
			this.tabLoginInfo.Controls.Add(this.lblLastLoginIP);
			this.tabLoginInfo.Controls.Add(this.lblLastLoginIP1);
			this.tabLoginInfo.Controls.Add(this.dtpEndDate);
			this.tabLoginInfo.Controls.Add(this.dtpStartDate);
			this.tabLoginInfo.Controls.Add(this.lblLastPasswordChange);
			this.tabLoginInfo.Controls.Add(this.lblLastPSWChange1);
			this.tabLoginInfo.Controls.Add(this.lblTotalLoginTimes);
			this.tabLoginInfo.Controls.Add(this.lblLoginHits1);
			this.tabLoginInfo.Controls.Add(this.lblLastLogoutTime);
			this.tabLoginInfo.Controls.Add(this.lblLastLogoutTime1);
			this.tabLoginInfo.Controls.Add(this.lblLastLoginTime);
			this.tabLoginInfo.Controls.Add(this.lblLastLoginTime1);
			this.tabLoginInfo.Controls.Add(this.groupBox2);
			this.tabLoginInfo.Controls.Add(this.ckbStatus);
			this.tabLoginInfo.Controls.Add(this.ckbForceChange);
			this.tabLoginInfo.Controls.Add(this.lblEndDate);
			this.tabLoginInfo.Controls.Add(this.txtPassword);
			this.tabLoginInfo.Controls.Add(this.lblPassword);
			this.tabLoginInfo.Controls.Add(this.txtLoginName);
			this.tabLoginInfo.Controls.Add(this.lblUserName);
			this.tabLoginInfo.Location = new System.Drawing.Point(4, 22);
			this.tabLoginInfo.Name = "tabLoginInfo";
			this.tabLoginInfo.Size = new System.Drawing.Size(360, 262);
			this.tabLoginInfo.TabIndex = 1;
			this.tabLoginInfo.Tag = "FrmUser.LoginInfo";
			this.tabLoginInfo.Text = "Login Information";
			this.tabLoginInfo.ToolTipText = "Login Information";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 64);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStartDate.TabIndex = 23;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			// 
			// lblLastLoginIP
			// 
			this.lblLastLoginIP.Location = new System.Drawing.Point(136, 208);
			this.lblLastLoginIP.Name = "lblLastLoginIP";
			this.lblLastLoginIP.Size = new System.Drawing.Size(88, 23);
			this.lblLastLoginIP.TabIndex = 22;
			// 
			// lblLastLoginIP1
			// 
			this.lblLastLoginIP1.Location = new System.Drawing.Point(8, 208);
			this.lblLastLoginIP1.Name = "lblLastLoginIP1";
			this.lblLastLoginIP1.Size = new System.Drawing.Size(120, 23);
			this.lblLastLoginIP1.TabIndex = 21;
			this.lblLastLoginIP1.Tag = "FrmUser.LastLoginIP";
			this.lblLastLoginIP1.Text = "Last Login IP:";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(232, 64);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(88, 20);
			this.dtpEndDate.TabIndex = 20;
			this.dtpEndDate.ValueChanged += new System.EventHandler(this.dtpEndDate_ValueChanged);
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(80, 64);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(88, 20);
			this.dtpStartDate.TabIndex = 19;
			this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
			// 
			// lblLastPasswordChange
			// 
			this.lblLastPasswordChange.Location = new System.Drawing.Point(136, 184);
			this.lblLastPasswordChange.Name = "lblLastPasswordChange";
			this.lblLastPasswordChange.Size = new System.Drawing.Size(208, 23);
			this.lblLastPasswordChange.TabIndex = 18;
			// 
			// lblLastPSWChange1
			// 
			this.lblLastPSWChange1.Location = new System.Drawing.Point(8, 184);
			this.lblLastPSWChange1.Name = "lblLastPSWChange1";
			this.lblLastPSWChange1.Size = new System.Drawing.Size(120, 23);
			this.lblLastPSWChange1.TabIndex = 17;
			this.lblLastPSWChange1.Tag = "FrmUser.LastPSWChange";
			this.lblLastPSWChange1.Text = "Last Pwd Change:";
			// 
			// lblTotalLoginTimes
			// 
			this.lblTotalLoginTimes.Location = new System.Drawing.Point(136, 232);
			this.lblTotalLoginTimes.Name = "lblTotalLoginTimes";
			this.lblTotalLoginTimes.Size = new System.Drawing.Size(88, 23);
			this.lblTotalLoginTimes.TabIndex = 16;
			this.lblTotalLoginTimes.Text = "0";
			// 
			// lblLoginHits1
			// 
			this.lblLoginHits1.Location = new System.Drawing.Point(8, 232);
			this.lblLoginHits1.Name = "lblLoginHits1";
			this.lblLoginHits1.Size = new System.Drawing.Size(120, 23);
			this.lblLoginHits1.TabIndex = 15;
			this.lblLoginHits1.Tag = "FrmUser.LoginHits";
			this.lblLoginHits1.Text = "Login Hits:";
			// 
			// lblLastLogoutTime
			// 
			this.lblLastLogoutTime.Location = new System.Drawing.Point(136, 160);
			this.lblLastLogoutTime.Name = "lblLastLogoutTime";
			this.lblLastLogoutTime.Size = new System.Drawing.Size(208, 23);
			this.lblLastLogoutTime.TabIndex = 14;
			// 
			// lblLastLogoutTime1
			// 
			this.lblLastLogoutTime1.Location = new System.Drawing.Point(8, 160);
			this.lblLastLogoutTime1.Name = "lblLastLogoutTime1";
			this.lblLastLogoutTime1.Size = new System.Drawing.Size(120, 23);
			this.lblLastLogoutTime1.TabIndex = 13;
			this.lblLastLogoutTime1.Tag = "FrmUser.LastLogoutTime";
			this.lblLastLogoutTime1.Text = "Last Logout Time:";
			// 
			// lblLastLoginTime
			// 
			this.lblLastLoginTime.Location = new System.Drawing.Point(136, 136);
			this.lblLastLoginTime.Name = "lblLastLoginTime";
			this.lblLastLoginTime.Size = new System.Drawing.Size(208, 23);
			this.lblLastLoginTime.TabIndex = 12;
			// 
			// lblLastLoginTime1
			// 
			this.lblLastLoginTime1.Location = new System.Drawing.Point(8, 136);
			this.lblLastLoginTime1.Name = "lblLastLoginTime1";
			this.lblLastLoginTime1.Size = new System.Drawing.Size(120, 23);
			this.lblLastLoginTime1.TabIndex = 11;
			this.lblLastLoginTime1.Tag = "FrmUser.LastLoginTime";
			this.lblLastLoginTime1.Text = "Last Login Time:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 4);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			// 
			// ckbStatus
			// 
			this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbStatus.Location = new System.Drawing.Point(184, 96);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.TabIndex = 9;
			this.ckbStatus.Tag = "FrmUser.EnabledLogin";
			this.ckbStatus.Text = "Login Enable";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// ckbForceChange
			// 
			this.ckbForceChange.Checked = true;
			this.ckbForceChange.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbForceChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbForceChange.Location = new System.Drawing.Point(8, 96);
			this.ckbForceChange.Name = "ckbForceChange";
			this.ckbForceChange.Size = new System.Drawing.Size(152, 24);
			this.ckbForceChange.TabIndex = 8;
			this.ckbForceChange.Tag = "FrmUser.NewPasswordRequest";
			this.ckbForceChange.Text = "New Password Request";
			this.ckbForceChange.CheckedChanged += new System.EventHandler(this.ckbForceChange_CheckedChanged);
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(176, 64);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(64, 23);
			this.lblEndDate.TabIndex = 6;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(80, 40);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(136, 20);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.Text = "";
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 40);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(72, 23);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Tag = "FrmLogin.Lable.lblPassword";
			this.lblPassword.Text = "Password:";
			// 
			// txtLoginName
			// 
			this.txtLoginName.Location = new System.Drawing.Point(80, 16);
			this.txtLoginName.Name = "txtLoginName";
			this.txtLoginName.Size = new System.Drawing.Size(136, 20);
			this.txtLoginName.TabIndex = 1;
			this.txtLoginName.Text = "";
			this.txtLoginName.TextChanged += new System.EventHandler(this.txtLoginName_TextChanged);
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 16);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(72, 23);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Tag = "Global.UserName";
			this.lblUserName.Text = "Login Name:";
			// 
			// tabPermissions
			// 
			this.tabPermissions.Controls.Add(this.ckbAccessAdmin);
			this.tabPermissions.Controls.Add(this.ckbAccessOffice);
			this.tabPermissions.Controls.Add(this.ckbAccessAccounting);
			this.tabPermissions.Controls.Add(this.ckbAccessStudent);
			this.tabPermissions.Controls.Add(this.ckbAccessHR);
			this.tabPermissions.Controls.Add(this.ckbAccessTeaching);
			this.tabPermissions.Location = new System.Drawing.Point(4, 22);
			this.tabPermissions.Name = "tabPermissions";
			this.tabPermissions.Size = new System.Drawing.Size(360, 262);
			this.tabPermissions.TabIndex = 3;
			this.tabPermissions.Tag = "FrmUser.GroupPermisions";
			this.tabPermissions.Text = "Group Permissions";
			this.tabPermissions.ToolTipText = "Permissions";
			// 
			// ckbAccessAdmin
			// 
			this.ckbAccessAdmin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessAdmin.Location = new System.Drawing.Point(184, 64);
			this.ckbAccessAdmin.Name = "ckbAccessAdmin";
			this.ckbAccessAdmin.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessAdmin.TabIndex = 11;
			this.ckbAccessAdmin.Tag = "FrmUser.AccessSysAdmin";
			this.ckbAccessAdmin.Text = "Access Administrator";
			this.ckbAccessAdmin.CheckedChanged += new System.EventHandler(this.ckbAccessAdmin_CheckedChanged);
			// 
			// ckbAccessOffice
			// 
			this.ckbAccessOffice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessOffice.Location = new System.Drawing.Point(24, 64);
			this.ckbAccessOffice.Name = "ckbAccessOffice";
			this.ckbAccessOffice.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessOffice.TabIndex = 10;
			this.ckbAccessOffice.Tag = "FrmUser.AccessAdministration";
			this.ckbAccessOffice.Text = "Access Office";
			this.ckbAccessOffice.CheckedChanged += new System.EventHandler(this.ckbAccessOffice_CheckedChanged);
			// 
			// ckbAccessAccounting
			// 
			this.ckbAccessAccounting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessAccounting.Location = new System.Drawing.Point(184, 40);
			this.ckbAccessAccounting.Name = "ckbAccessAccounting";
			this.ckbAccessAccounting.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessAccounting.TabIndex = 9;
			this.ckbAccessAccounting.Tag = "FrmUser.AccessAccounting";
			this.ckbAccessAccounting.Text = "Access Accounting";
			this.ckbAccessAccounting.CheckedChanged += new System.EventHandler(this.ckbAccessAccounting_CheckedChanged);
			// 
			// ckbAccessStudent
			// 
			this.ckbAccessStudent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessStudent.Location = new System.Drawing.Point(24, 40);
			this.ckbAccessStudent.Name = "ckbAccessStudent";
			this.ckbAccessStudent.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessStudent.TabIndex = 8;
			this.ckbAccessStudent.Tag = "FrmUser.AccessStudent";
			this.ckbAccessStudent.Text = "Access Student";
			this.ckbAccessStudent.CheckedChanged += new System.EventHandler(this.ckbAccessStudent_CheckedChanged);
			// 
			// ckbAccessHR
			// 
			this.ckbAccessHR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessHR.Location = new System.Drawing.Point(184, 16);
			this.ckbAccessHR.Name = "ckbAccessHR";
			this.ckbAccessHR.Size = new System.Drawing.Size(152, 24);
			this.ckbAccessHR.TabIndex = 7;
			this.ckbAccessHR.Tag = "FrmUser.AccessHR";
			this.ckbAccessHR.Text = "Access HR";
			this.ckbAccessHR.CheckedChanged += new System.EventHandler(this.ckbAccessHR_CheckedChanged);
			// 
			// ckbAccessTeaching
			// 
			this.ckbAccessTeaching.Checked = true;
			this.ckbAccessTeaching.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbAccessTeaching.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAccessTeaching.Location = new System.Drawing.Point(24, 16);
			this.ckbAccessTeaching.Name = "ckbAccessTeaching";
			this.ckbAccessTeaching.Size = new System.Drawing.Size(136, 24);
			this.ckbAccessTeaching.TabIndex = 6;
			this.ckbAccessTeaching.Tag = "FrmUser.AccessTeaching";
			this.ckbAccessTeaching.Text = "Access Teaching";
			this.ckbAccessTeaching.CheckedChanged += new System.EventHandler(this.ckbAccessTeaching_CheckedChanged);
			// 
			// tabSecurityPolicy
			// 
			this.tabSecurityPolicy.Controls.Add(this.txtEarlyRenew);
			this.tabSecurityPolicy.Controls.Add(this.trackBarEarlyRenew);
			this.tabSecurityPolicy.Controls.Add(this.lblEarlyRenew);
			this.tabSecurityPolicy.Controls.Add(this.txtPasswordLife);
			this.tabSecurityPolicy.Controls.Add(this.trackBarPasswordLife);
			this.tabSecurityPolicy.Controls.Add(this.lblPasswordLife);
			this.tabSecurityPolicy.Controls.Add(this.txtPasswordLength);
			this.tabSecurityPolicy.Controls.Add(this.trackBarPasswordLength);
			this.tabSecurityPolicy.Controls.Add(this.lblPasswordLength);
			this.tabSecurityPolicy.Location = new System.Drawing.Point(4, 22);
			this.tabSecurityPolicy.Name = "tabSecurityPolicy";
			this.tabSecurityPolicy.Size = new System.Drawing.Size(360, 262);
			this.tabSecurityPolicy.TabIndex = 2;
			this.tabSecurityPolicy.Tag = "FrmUser.SecurityPolicy";
			this.tabSecurityPolicy.Text = "Security Policy";
			this.tabSecurityPolicy.ToolTipText = "Security Policy";
			// 
			// txtEarlyRenew
			// 
			this.txtEarlyRenew.Location = new System.Drawing.Point(312, 184);
			this.txtEarlyRenew.Name = "txtEarlyRenew";
			this.txtEarlyRenew.Size = new System.Drawing.Size(32, 20);
			this.txtEarlyRenew.TabIndex = 8;
			this.txtEarlyRenew.Text = "30";
			this.txtEarlyRenew.TextChanged += new System.EventHandler(this.txtEarlyRenew_TextChanged);
			// 
			// trackBarEarlyRenew
			// 
			this.trackBarEarlyRenew.Location = new System.Drawing.Point(8, 184);
			this.trackBarEarlyRenew.Maximum = 30;
			this.trackBarEarlyRenew.Name = "trackBarEarlyRenew";
			this.trackBarEarlyRenew.Size = new System.Drawing.Size(296, 45);
			this.trackBarEarlyRenew.TabIndex = 7;
			this.trackBarEarlyRenew.Scroll += new System.EventHandler(this.trackBarEarlyRenew_Scroll);
			// 
			// lblEarlyRenew
			// 
			this.lblEarlyRenew.Location = new System.Drawing.Point(16, 160);
			this.lblEarlyRenew.Name = "lblEarlyRenew";
			this.lblEarlyRenew.Size = new System.Drawing.Size(136, 23);
			this.lblEarlyRenew.TabIndex = 6;
			this.lblEarlyRenew.Tag = "FrmUser.EarlyRenew";
			this.lblEarlyRenew.Text = "Password Early Renew:";
			// 
			// txtPasswordLife
			// 
			this.txtPasswordLife.Location = new System.Drawing.Point(312, 112);
			this.txtPasswordLife.Name = "txtPasswordLife";
			this.txtPasswordLife.Size = new System.Drawing.Size(32, 20);
			this.txtPasswordLife.TabIndex = 5;
			this.txtPasswordLife.Text = "90";
			this.txtPasswordLife.TextChanged += new System.EventHandler(this.txtPasswordLife_TextChanged);
			// 
			// trackBarPasswordLife
			// 
			this.trackBarPasswordLife.Location = new System.Drawing.Point(8, 112);
			this.trackBarPasswordLife.Maximum = 90;
			this.trackBarPasswordLife.Minimum = 1;
			this.trackBarPasswordLife.Name = "trackBarPasswordLife";
			this.trackBarPasswordLife.Size = new System.Drawing.Size(296, 45);
			this.trackBarPasswordLife.TabIndex = 4;
			this.trackBarPasswordLife.TickFrequency = 5;
			this.trackBarPasswordLife.Value = 1;
			this.trackBarPasswordLife.Scroll += new System.EventHandler(this.trackBarPasswordLife_Scroll);
			// 
			// lblPasswordLife
			// 
			this.lblPasswordLife.Location = new System.Drawing.Point(16, 88);
			this.lblPasswordLife.Name = "lblPasswordLife";
			this.lblPasswordLife.Size = new System.Drawing.Size(88, 23);
			this.lblPasswordLife.TabIndex = 3;
			this.lblPasswordLife.Tag = "FrmUser.PasswordLife";
			this.lblPasswordLife.Text = "Password Life:";
			// 
			// txtPasswordLength
			// 
			this.txtPasswordLength.Location = new System.Drawing.Point(312, 40);
			this.txtPasswordLength.Name = "txtPasswordLength";
			this.txtPasswordLength.Size = new System.Drawing.Size(32, 20);
			this.txtPasswordLength.TabIndex = 2;
			this.txtPasswordLength.Text = "20";
			this.txtPasswordLength.TextChanged += new System.EventHandler(this.txtPasswordLength_TextChanged);
			// 
			// trackBarPasswordLength
			// 
			this.trackBarPasswordLength.Location = new System.Drawing.Point(8, 40);
			this.trackBarPasswordLength.Maximum = 20;
			this.trackBarPasswordLength.Minimum = 1;
			this.trackBarPasswordLength.Name = "trackBarPasswordLength";
			this.trackBarPasswordLength.Size = new System.Drawing.Size(296, 45);
			this.trackBarPasswordLength.TabIndex = 1;
			this.trackBarPasswordLength.Value = 1;
			this.trackBarPasswordLength.Scroll += new System.EventHandler(this.trackBarPasswrodLength_Scroll);
			// 
			// lblPasswordLength
			// 
			this.lblPasswordLength.Location = new System.Drawing.Point(16, 16);
			this.lblPasswordLength.Name = "lblPasswordLength";
			this.lblPasswordLength.TabIndex = 0;
			this.lblPasswordLength.Tag = "FrmUser.PasswordLength";
			this.lblPasswordLength.Text = "Password Length:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(208, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(288, 296);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(128, 296);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmUserProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 326);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmUserProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuUser.mItemAddUser";
			this.Text = "User Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUserProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmUserProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabLoginInfo.ResumeLayout(false);
			this.tabPermissions.ResumeLayout(false);
			this.tabSecurityPolicy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarEarlyRenew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPasswordLength)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies the user into the controls. Apply starts disabled and is enabled only by the
		/// change handlers after this finishes.
		/// </summary>
		private void InitialiseForm()
		{
			btnApply.Enabled = false;

			// With no user the controls keep their designer defaults, and bFirstTime is never
			// cleared, so every handler stays silent.
			if (theUser == null)
			{
				return;
			}

			this.Text = theUser.UserName;
			lblEmployee.Text = theUser.UserRealName;
			lblPosition.Text = theUser.UserPosition;

			// Dates use the format string from the language resources, so the display follows the
			// selected language.
			lblCreateDate.Text = theUser.UserCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			// The creator and modifier names are shown exactly as the user object holds them.
			lblCreatedBy.Text = theUser.CreatedBy;
			lblModifyDate.Text = theUser.UserModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifiedBy.Text = theUser.ModifiedBy;

			txtLoginName.Text = theUser.UserName;
			txtPassword.Text = theUser.UserPassword;
			// DateTimePicker.Value throws ArgumentOutOfRangeException for a date outside the
			// picker's MinDate to MaxDate range, so a stored DateTime.MinValue, the marker used
			// below for never, cannot be shown here.
			dtpStartDate.Value = theUser.UserStartDate;
			dtpEndDate.Value = theUser.UserEndDate;
			// Stored flags are integers, and any nonzero value shows as checked. The handlers
			// compare against 1 or 0, so a stored value such as 2 still counts as changed after
			// its box is toggled and toggled back.
			ckbForceChange.Checked = Convert.ToBoolean(theUser.UserForceChange);
			ckbStatus.Checked = Convert.ToBoolean(theUser.UserStatus);
			// DateTime.MinValue marks an event that has not happened yet and is shown as the
			// localised "Never" text.
			if (theUser.UserLastLoginTime != DateTime.MinValue)
			{
				lblLastLoginTime.Text = theUser.UserLastLoginTime.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			}
			else
			{
				lblLastLoginTime.Text = Helper.GetValueByKey("FrmUser.Never");
			}

			if (theUser.UserLastLogoutTime != DateTime.MinValue)
			{
				lblLastLogoutTime.Text = theUser.UserLastLogoutTime.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			}
			else
			{
				lblLastLogoutTime.Text = Helper.GetValueByKey("FrmUser.Never");
			}

			if (theUser.UserLastPassChange != DateTime.MinValue)
			{
				lblLastPasswordChange.Text = theUser.UserLastPassChange.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			}
			else
			{
				lblLastPasswordChange.Text = Helper.GetValueByKey("FrmUser.Never");
			}

			// The login count is shown as a plain number, e.g. 42 becomes "42", with no localised
			// format.
			lblTotalLoginTimes.Text = theUser.UserCount.ToString();
			lblLastLoginIP.Text = theUser.UserLastIP;

			// TrackBar.Value throws ArgumentOutOfRangeException outside the bar's range. Stored
			// values must lie within 1 to 20 for length, 1 to 90 for life and 0 to 30 for early
			// renew. The text boxes are filled from the bars so both show the same number.
			trackBarPasswordLength.Value = theUser.UserPassLength;
			txtPasswordLength.Text = trackBarPasswordLength.Value.ToString();
			trackBarPasswordLife.Value = theUser.UserPassLife;
			txtPasswordLife.Text = trackBarPasswordLife.Value.ToString();
			trackBarEarlyRenew.Value = theUser.UserEarlyRenew;
			txtEarlyRenew.Text = trackBarEarlyRenew.Value.ToString();

			// Setting Checked raises each box's CheckedChanged, which returns at once because
			// bFirstTime is still true.
			ckbAccessAccounting.Checked = Convert.ToBoolean(theUser.UserAccessAccounting);
			ckbAccessAdmin.Checked = Convert.ToBoolean(theUser.UserAccessAdmin);
			ckbAccessHR.Checked = Convert.ToBoolean(theUser.UserAccessHR);
			ckbAccessStudent.Checked = Convert.ToBoolean(theUser.UserAccessStudent);
			ckbAccessOffice.Checked = Convert.ToBoolean(theUser.UserAccessOffice);
			ckbAccessTeaching.Checked = Convert.ToBoolean(theUser.UserAccessTeaching);
			
			// From here on, every control event is compared with theUser. Any later code that
			// writes to a control will set that control's flag.
			bFirstTime = false;
		}

		/// <summary>
		/// This is the same save path that the Enter key takes.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveUser();
		}

		/// <summary>
		/// Disposing closes the dialog without writing anything to the user object.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The result is set to Cancel before disposing, so it reads Cancel rather than None.
			DialogResult = DialogResult.Cancel;
			Dispose();
		}

		/// <summary>
		/// Writing the text box raises its TextChanged, and that handler checks a slider move
		/// against the loaded value. The bars have no change handler of their own.
		/// </summary>
		private void trackBarPasswrodLength_Scroll(object sender, System.EventArgs e)
		{
			// Scroll fires only when the operator moves the bar, not when MoveBar assigns Value,
			// so the bar and box do not feed each other in a loop. For example, dragging the bar
			// to 8 writes "8". That text's handler compares it with the stored length, sets or
			// clears flag 13, and MoveBar sets the bar to the 8 it already holds.
			txtPasswordLength.Text = trackBarPasswordLength.Value.ToString();
		}

		private void trackBarPasswordLife_Scroll(object sender, System.EventArgs e)
		{
			// Same mirroring as the length bar, for the 1 to 90 life range.
			txtPasswordLife.Text = trackBarPasswordLife.Value.ToString();
		}

		private void trackBarEarlyRenew_Scroll(object sender, System.EventArgs e)
		{
			// Same mirroring again, for the 0 to 30 early-renew range.
			txtEarlyRenew.Text = trackBarEarlyRenew.Value.ToString();
		}

		/// <summary>
		/// Writes every control back to the user and asks the data layer to update it. The dialog
		/// is disposed in every case. DialogResult is OK only when UpdateUser returns 1; after a
		/// failed update, or an exception that is only logged, it stays None.
		/// </summary>
		private void SaveUser()
		{
			try
			{
				// DialogResult is reset so that only a successful update below turns it into OK.
				DialogResult = DialogResult.None;
				Cursor = Cursors.WaitCursor;
				// Disabling Apply first also stops the Enter key handler from starting a second
				// save, since that handler checks this button.
				btnApply.Enabled = false;

				// Both values are trimmed before storing, so " abc " is saved as "abc". The change
				// handlers compare the untrimmed text.
				theUser.UserName = txtLoginName.Text.Trim();
				theUser.UserPassword = txtPassword.Text.Trim();

				// The full picker values, time of day included, are stored, although the handlers
				// compare only the dates.
				theUser.UserStartDate = dtpStartDate.Value;
				theUser.UserEndDate = dtpEndDate.Value;

				// The numeric policies are read from the bars; a number typed in a box beside them
				// moves its bar.
				theUser.UserPassLength = trackBarPasswordLength.Value;
				theUser.UserPassLife = trackBarPasswordLife.Value;
				theUser.UserEarlyRenew = trackBarEarlyRenew.Value;

				// Every flag is written back as 1 or 0 from its box, so a stored 2 becomes 1 on
				// any save, even when its box was never touched.
				theUser.UserForceChange = (ckbForceChange.Checked == true) ? 1 : 0;
				theUser.UserStatus = (ckbStatus.Checked == true) ? 1 : 0;

				theUser.UserAccessTeaching = (ckbAccessTeaching.Checked == true) ? 1 : 0;
				theUser.UserAccessAccounting = (ckbAccessAccounting.Checked == true) ? 1 : 0;
				theUser.UserAccessAdmin = (ckbAccessAdmin.Checked == true) ? 1 : 0;
				theUser.UserAccessHR = (ckbAccessHR.Checked == true) ? 1 : 0;
				theUser.UserAccessOffice = (ckbAccessOffice.Checked == true) ? 1 : 0;
				theUser.UserAccessStudent = (ckbAccessStudent.Checked == true) ? 1 : 0;

				// The account is stamped with the signed-in user as its last modifier.
				theUser.UserModifiedBy = m_DataLayer.CurrentUser.UserFID;

				// Only a return of exactly 1 sets OK; 0 or any other value leaves DialogResult at
				// None.
				int result = m_DataLayer.UpdateUser(theUser);
				if (result == 1)
				{
					DialogResult = DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				// No message box is raised here; the exception goes only to
				// ALDA_Lib.LogError.Write, and the finally block still closes the dialog.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				// The cursor is restored before disposal, whether the update succeeded, failed or
				// threw.
				Cursor = Cursors.Default;
				// Runs after success and failure alike, so the dialog closes even when the update
				// was not applied.
				Dispose();
			}
		}

		private void txtLoginName_TextChanged(object sender, System.EventArgs e)
		{
			// Both checks are needed: bFirstTime covers events raised while InitialiseForm fills
			// the controls, and the null check covers a dialog opened without a user.
			if (!bFirstTime && theUser != null)
			{
				// The raw text is compared, so adding only a trailing space counts as a change.
				if (txtLoginName.Text != theUser.UserName)
				{
					bChanged1 = true;
				}
				else
				{
					bChanged1 = false;
				}

				// FormDataChange re-evaluates all fifteen flags, so clearing this flag disables
				// Apply only if no other field differs.
				FormDataChange();
			}
		}

		/// <summary>
		/// Follows the login-name pattern, comparing the box text with the stored password and
		/// setting flag 2.
		/// </summary>
		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				if (txtPassword.Text != theUser.UserPassword)
				{
					bChanged2 = true;
				}
				else
				{
					bChanged2 = false;
				}

				FormDataChange();
			}
		}

		private void dtpStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Only the date part is compared, so a different time of day on the same date does
				// not count as a change.
				if (dtpStartDate.Value.Date != theUser.UserStartDate.Date)
				{
					bChanged3 = true;
				}
				else
				{
					bChanged3 = false;
				}

				FormDataChange();
			}
		}

		/// <summary>
		/// Same date-only rule as the start date, for flag 4.
		/// </summary>
		private void dtpEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				if (dtpEndDate.Value.Date != theUser.UserEndDate.Date)
				{
					bChanged4 = true;
				}
				else
				{
					bChanged4 = false;
				}

				FormDataChange();
			}
		}

		private void ckbForceChange_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// The box state becomes 1 or 0 before comparing. For example, with a stored 1,
				// unchecking gives 0 and sets flag 5, and checking again gives 1 and clears it.
				int i = (ckbForceChange.Checked == true) ? 1 : 0;
				if (i != theUser.UserForceChange)
				{
					bChanged5 = true;
				}
				else
				{
					bChanged5 = false;
				}

				FormDataChange();
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Same 1-or-0 comparison for the login-enabled box and flag 6.
				int i = (ckbStatus.Checked == true) ? 1 : 0;
				if (i != theUser.UserStatus)
				{
					bChanged6 = true;
				}
				else
				{
					bChanged6 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessTeaching_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Each access box from here down repeats this comparison against its own stored
				// field and flag: 7 teaching, 8 HR, 9 student, 10 accounting, 11 office and 12
				// admin.
				int i = (ckbAccessTeaching.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessTeaching)
				{
					bChanged7 = true;
				}
				else
				{
					bChanged7 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessHR_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				int i = (ckbAccessHR.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessHR)
				{
					bChanged8 = true;
				}
				else
				{
					bChanged8 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessStudent_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				int i = (ckbAccessStudent.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessStudent)
				{
					bChanged9 = true;
				}
				else
				{
					bChanged9 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessAccounting_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				int i = (ckbAccessAccounting.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessAccounting)
				{
					bChanged10 = true;
				}
				else
				{
					bChanged10 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessOffice_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				int i = (ckbAccessOffice.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessOffice)
				{
					bChanged11 = true;
				}
				else
				{
					bChanged11 = false;
				}

				FormDataChange();
			}
		}

		private void ckbAccessAdmin_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				int i = (ckbAccessAdmin.Checked == true) ? 1 : 0;
				if (i != theUser.UserAccessAdmin)
				{
					bChanged12 = true;
				}
				else
				{
					bChanged12 = false;
				}

				FormDataChange();
			}
		}

		private void txtPasswordLength_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Compares the trimmed text with the stored number, so the same number typed with
				// surrounding spaces is not a change.
				if (txtPasswordLength.Text.Trim() != theUser.UserPassLength.ToString())
				{
					bChanged13 = true;
				}
				else
				{
					bChanged13 = false;
				}

				// The flag is decided from the text before the bar moves. Typing "8" over a stored
				// 12 sets flag 13 and moves the bar to 8, which is the value SaveUser reads.
				MoveBar(trackBarPasswordLength, txtPasswordLength);
				FormDataChange();
			}
		}

		private void txtPasswordLife_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Same text-against-number comparison for password life and flag 14.
				if (txtPasswordLife.Text.Trim() != theUser.UserPassLife.ToString())
				{
					bChanged14 = true;
				}
				else
				{
					bChanged14 = false;
				}
				
				MoveBar(trackBarPasswordLife, txtPasswordLife);
				FormDataChange();
			}
		}

		private void txtEarlyRenew_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime && theUser != null)
			{
				// Same comparison for early renew and flag 15.
				if (txtEarlyRenew.Text.Trim() != theUser.UserEarlyRenew.ToString())
				{
					bChanged15 = true;
				}
				else
				{
					bChanged15 = false;
				}

				MoveBar(trackBarEarlyRenew, txtEarlyRenew);
				FormDataChange();
			}
		}

		/// <summary>
		/// A number typed in a policy's box, within its bar's range, moves the bar that Apply saves.
		/// </summary>
		private void MoveBar(TrackBar bar, TextBox box)
		{
			// The bar is left unchanged when the text is empty, is not a number, or lies outside
			// the bar's range. For the life bar (1 to 90), "45" moves it to 45, while "0", "abc"
			// or "" leave it where it is.
			int typed;
			// The range check keeps the Value setter from throwing ArgumentOutOfRangeException,
			// and since this assignment raises no Scroll, the box is not rewritten.
			if (int.TryParse(box.Text.Trim(), out typed) && typed >= bar.Minimum && typed <= bar.Maximum)
				bar.Value = typed;
		}

		/// <summary>
		/// Called by every change handler after it has updated its own flag.
		/// </summary>
		private void FormDataChange()
		{
			// Apply is enabled exactly when at least one field differs from its loaded value.
			if (bChanged1 || bChanged2 || bChanged3 ||
				bChanged4 || bChanged5 || bChanged6 ||
				bChanged7 || bChanged8 || bChanged9 ||
				bChanged10 || bChanged11 || bChanged12 ||
				bChanged13 || bChanged14 || bChanged15)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		/// <summary>
		/// Load runs when the dialog is first shown, after the constructor has already filled the
		/// controls, and adds the dialog to frmMain.openForms.
		/// </summary>
		private void FrmUserProperty_Load(object sender, System.EventArgs e)
		{			
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// KeyPreview is set on the form, so Enter reaches this handler even while a child control
		/// has focus. It saves only when a change has enabled Apply.
		/// </summary>
		private void FrmUserProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (btnApply.Enabled == true)
				{
					// Enter goes through the same SaveUser as the Apply button, so it also closes
					// the dialog afterwards.
					SaveUser();
				}
			}
		}		
		#region Multi-language support
		/// <summary>
		/// Initialise the UI with selected Language Support
		/// </summary>
		private void InitialiseUILanguage()
		{
			//Form
			this.Text = Helper.GetTextByControl(this);

			//Button
			btnApply.Text = Helper.GetTextByControl(btnApply);
			// Each control that InitialiseUILanguage localises has a designer Tag key such as
			// Global.Button.btnCancel. The text returned for the control replaces the designer's
			// English text.
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);

			//TabPage
			tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
			// Tab captions are localised the same way, from Tags such as FrmUser.LoginInfo.
			tabLoginInfo.Text = Helper.GetTextByControl(tabLoginInfo);
			tabPermissions.Text = Helper.GetTextByControl(tabPermissions);
			tabSecurityPolicy.Text = Helper.GetTextByControl(tabSecurityPolicy);

			//General
			lblEmployee1.Text = Helper.GetTextByControl(lblEmployee1);
			// Only the caption labels ending in 1 are localised; the data labels beside them are
			// filled later by InitialiseForm.
			lblPosition1.Text = Helper.GetTextByControl(lblPosition1);
			lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
			lblCreatedBy1.Text = Helper.GetTextByControl(lblCreatedBy1);
			lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
			lblModifyDate1.Text = Helper.GetTextByControl(lblModifyDate1);
			ckbForceChange.Text = Helper.GetTextByControl(ckbForceChange);
			ckbStatus.Text = Helper.GetTextByControl(ckbStatus);

			//Login Info
			lblLastLoginIP1.Text = Helper.GetTextByControl(lblLastLoginIP1);
			lblLastLoginTime1.Text = Helper.GetTextByControl(lblLastLoginTime1);
			lblLastLogoutTime1.Text = Helper.GetTextByControl(lblLastLogoutTime1);
			lblLastPSWChange1.Text = Helper.GetTextByControl(lblLastPSWChange1);
			lblLoginHits1.Text = Helper.GetTextByControl(lblLoginHits1);
			lblEndDate.Text = Helper.GetTextByControl(lblEndDate);
			lblPassword.Text = Helper.GetTextByControl(lblPassword);
			lblStartDate.Text = Helper.GetTextByControl(lblStartDate);
			lblUserName.Text = Helper.GetTextByControl(lblUserName);

			//Security Policy
			lblPasswordLength.Text = Helper.GetTextByControl(lblPasswordLength);
			// The policy captions are localised here; the numbers in the boxes come from the bars
			// in InitialiseForm.
			lblPasswordLife.Text = Helper.GetTextByControl(lblPasswordLife);
			lblEarlyRenew.Text = Helper.GetTextByControl(lblEarlyRenew);
			ckbForceChange.Text = Helper.GetTextByControl(ckbForceChange);
			ckbStatus.Text = Helper.GetTextByControl(ckbStatus);

			//Permissions
			ckbAccessAccounting.Text = Helper.GetTextByControl(ckbAccessAccounting);
			// The permission boxes get localised captions; their checked state is set later from
			// the user.
			ckbAccessAdmin.Text = Helper.GetTextByControl(ckbAccessAdmin);
			ckbAccessHR.Text = Helper.GetTextByControl(ckbAccessHR);
			ckbAccessOffice.Text = Helper.GetTextByControl(ckbAccessOffice);
			ckbAccessStudent.Text = Helper.GetTextByControl(ckbAccessStudent);
			ckbAccessTeaching.Text = Helper.GetTextByControl(ckbAccessTeaching);
		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the keyword looked up from the language
			// resources.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyUser"));
		}
	}
}
