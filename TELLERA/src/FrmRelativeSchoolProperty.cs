/*
 * Loads one related-school record into a three-tab dialog (general, communication, note) and
 * writes the edits back through DataLayer.UpdateRelativeSchool. The constructor builds the
 * controls, translates the captions, and then copies the record into the controls while bFirstTime
 * keeps the change handlers silent. After loading, each handler compares its trimmed text or check
 * state with the stored record, sets its own flag, and calls FormDataChange to decide whether
 * Apply is enabled. Apply, or Enter outside the note box, copies the trimmed values into the
 * record, saves it, sets DialogResult, and disposes the form. Cancel disposes it with
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ALDA_Lib;
using TELLERA.NoticeWR;
namespace TELLERA 
{
	/// <summary>
	/// Dialog that edits one RelativeSchool record in place and saves it through the DataLayer.
	/// Apply is enabled only while at least one field differs from the stored record and both the
	/// code and the name are non-blank.
	/// </summary>
	public class FrmRelativeSchoolProperty: System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer controls, created and laid out in InitializeComponent, which must run before
		/// any of them is touched.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtSchoolCode;
		private System.Windows.Forms.TextBox txtSchoolName;
		private System.Windows.Forms.TextBox txtContact;
		private System.Windows.Forms.TextBox txtContactPhone;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.TextBox txtPCode;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtWeb;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.TabPage tabCommunication;
		private System.Windows.Forms.Label lblSchoolCode;
		private System.Windows.Forms.Label lblSchoolName;
		private System.Windows.Forms.Label lblContact;
		private System.Windows.Forms.Label lblContactPhone;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblPCode;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Label lblFacsimile;
		private System.ComponentModel.Container components = null;

		#region
		/// <summary>
		/// Used only by SaveRelativeSchool to write the record back.
		/// </summary>
		private DataLayer m_DataLayer=null;
		/// <summary>
		/// The caller's object. It is the baseline every change handler compares against, and
		/// SaveRelativeSchool overwrites its fields with the form values.
		/// </summary>
		private RelativeSchool theRelativeSchool=null;
		/// <summary>
		/// Stays true while InitailiseForm fills the controls, so the change handlers ignore the
		/// programmatic TextChanged and CheckedChanged events raised during loading.
		/// </summary>
		private bool bFirstTime=true;
		/// <summary>
		/// One flag per edited field, 1 to 13 in handler order from school code to status. Each is
		/// set when the field differs from the stored value and cleared again when it matches.
		/// </summary>
		private bool bChanged1=false;
		private bool bChanged2=false;
		private bool bChanged3=false;
		private bool bChanged4=false;
		private bool bChanged5=false;
		private bool bChanged6=false;
		private bool bChanged7=false;
		private bool bChanged8=false;
		private bool bChanged9=false;
		private bool bChanged10=false;
		private bool bChanged11=false;
		private bool bChanged12=false;
		private bool bChanged13=false;
		/// <summary>
		/// Required-field flags for the code (1) and name (2). They start true because they are
		/// only re-evaluated once the user edits those boxes.
		/// </summary>
		private bool bValidate1=true;
		private bool bValidate2=true;
		#endregion

		/// <summary>
		/// rs may be null: the fields then stay empty and Apply can never be enabled, because every
		/// change handler checks the record before calling FormDataChange.
		/// </summary>
		public FrmRelativeSchoolProperty(DataLayer dl,RelativeSchool rs)
		{
			InitializeComponent();

			// Runs before InitailiseForm so the school name loaded there replaces the translated
			// caption this call sets.
			InitialiseUILanguage();

			m_DataLayer=dl;
			theRelativeSchool=rs;

			InitailiseForm();
		}

		/// <summary>
		/// Save and Cancel call Dispose directly to close the dialog. The disposing branch releases
		/// the designer component container before the base form is torn down.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitailiseForm()
		{
			// Restored to the default cursor at the end of a normal load.
			this.Cursor=Cursors.WaitCursor;

			// Only FormDataChange can turn Apply on after this, and only once the user has made a
			// real edit.
			btnApply.Enabled=false;

			// With no record, this returns before bFirstTime is cleared, so every change handler
			// stays inert and Apply stays disabled.
			if(theRelativeSchool==null)
				return;

			// The caption becomes the school name, replacing the translated title set by
			// InitialiseUILanguage.
			this.Text=theRelativeSchool.RelativeSchoolName;
			// Each assignment here raises TextChanged or CheckedChanged, but the handlers return
			// at once because bFirstTime is still true.
			txtSchoolCode.Text=theRelativeSchool.RelativeSchoolNumber;

			txtSchoolName.Text=theRelativeSchool.RelativeSchoolName;
			txtContact.Text=theRelativeSchool.RelativeSchoolContact;
			txtContactPhone.Text=theRelativeSchool.RelativeSchoolCPhone;

			// Any non-zero stored status shows as checked.
			ckbStatus.Checked=Convert.ToBoolean(theRelativeSchool.RelativeSchoolStatus);

			txtAddress1.Text=theRelativeSchool.RelativeSchoolAddress1;
			txtAddress2.Text=theRelativeSchool.RelativeSchoolAddress2;
			txtPCode.Text=theRelativeSchool.RelativeSchoolPostCode;

			txtEmail.Text=theRelativeSchool.RelativeSchoolEmail;
			txtWeb.Text=theRelativeSchool.RelativeSchoolWeb;
			txtPhone.Text=theRelativeSchool.RelativeSchoolPhone;
			txtFax.Text=theRelativeSchool.RelativeSchoolFax;

			txtNote.Text=theRelativeSchool.RelativeSchoolNote;

			// Cleared only after every control is filled. Moving this earlier would flag the
			// loaded values as edits.
			bFirstTime=false;

			this.Cursor=Cursors.Default;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Besides the layout, this wires every input's change event to its handler in the Data
		/// Change region and hooks up Apply, Cancel, Help, KeyDown and Load. It also sets
		/// KeyPreview, which the Enter handling in FrmRelativeSchoolProperty_KeyDown depends on.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmRelativeSchoolProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.txtContactPhone = new System.Windows.Forms.TextBox();
			this.txtContact = new System.Windows.Forms.TextBox();
			this.txtSchoolName = new System.Windows.Forms.TextBox();
			this.lblContactPhone = new System.Windows.Forms.Label();
			this.lblContact = new System.Windows.Forms.Label();
			this.lblSchoolName = new System.Windows.Forms.Label();
			this.txtSchoolCode = new System.Windows.Forms.TextBox();
			this.lblSchoolCode = new System.Windows.Forms.Label();
			this.tabCommunication = new System.Windows.Forms.TabPage();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.lblFacsimile = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtWeb = new System.Windows.Forms.TextBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblPCode = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabCommunication.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabCommunication);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(328, 216);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.txtContactPhone);
			this.tabGeneral.Controls.Add(this.txtContact);
			this.tabGeneral.Controls.Add(this.txtSchoolName);
			this.tabGeneral.Controls.Add(this.lblContactPhone);
			this.tabGeneral.Controls.Add(this.lblContact);
			this.tabGeneral.Controls.Add(this.lblSchoolName);
			this.tabGeneral.Controls.Add(this.txtSchoolCode);
			this.tabGeneral.Controls.Add(this.lblSchoolCode);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(320, 190);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// ckbStatus
			// 
			this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbStatus.Location = new System.Drawing.Point(240, 16);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.Size = new System.Drawing.Size(56, 24);
			this.ckbStatus.TabIndex = 5;
			this.ckbStatus.Tag = "Global.Active";
			this.ckbStatus.Text = "Active";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// txtContactPhone
			// 
			this.txtContactPhone.Location = new System.Drawing.Point(120, 96);
			this.txtContactPhone.Name = "txtContactPhone";
			this.txtContactPhone.TabIndex = 3;
			this.txtContactPhone.Text = "";
			this.txtContactPhone.TextChanged += new System.EventHandler(this.txtContactPhone_TextChanged);
			// 
			// txtContact
			// 
			this.txtContact.Location = new System.Drawing.Point(120, 72);
			this.txtContact.Name = "txtContact";
			this.txtContact.TabIndex = 2;
			this.txtContact.Text = "";
			this.txtContact.TextChanged += new System.EventHandler(this.txtContact_TextChanged);
			// 
			// txtSchoolName
			// 
			this.txtSchoolName.Location = new System.Drawing.Point(120, 40);
			this.txtSchoolName.Name = "txtSchoolName";
			this.txtSchoolName.Size = new System.Drawing.Size(176, 20);
			this.txtSchoolName.TabIndex = 1;
			this.txtSchoolName.Text = "";
			this.txtSchoolName.TextChanged += new System.EventHandler(this.txtSchoolName_TextChanged);
			// 
			// lblContactPhone
			// 
			this.lblContactPhone.Location = new System.Drawing.Point(16, 96);
			this.lblContactPhone.Name = "lblContactPhone";
			this.lblContactPhone.Size = new System.Drawing.Size(96, 23);
			this.lblContactPhone.TabIndex = 4;
			this.lblContactPhone.Tag = "FrmTELLERA.ListView.GradeSchoolListView.ContactPhone";
			this.lblContactPhone.Text = "Contact Phone:";
			// 
			// lblContact
			// 
			this.lblContact.Location = new System.Drawing.Point(16, 72);
			this.lblContact.Name = "lblContact";
			this.lblContact.Size = new System.Drawing.Size(96, 23);
			this.lblContact.TabIndex = 3;
			this.lblContact.Tag = "FrmTELLERA.ListView.GradeSchoolListView.Contact";
			this.lblContact.Text = "Contact Person:";
			// 
			// lblSchoolName
			// 
			this.lblSchoolName.Location = new System.Drawing.Point(16, 40);
			this.lblSchoolName.Name = "lblSchoolName";
			this.lblSchoolName.Size = new System.Drawing.Size(96, 23);
			this.lblSchoolName.TabIndex = 2;
			this.lblSchoolName.Tag = "FrmTELLERA.ListView.GradeSchoolListView.SchoolName";
			this.lblSchoolName.Text = "School Name:";
			// 
			// txtSchoolCode
			// 
			this.txtSchoolCode.Location = new System.Drawing.Point(120, 16);
			this.txtSchoolCode.Name = "txtSchoolCode";
			this.txtSchoolCode.TabIndex = 0;
			this.txtSchoolCode.Text = "";
			this.txtSchoolCode.TextChanged += new System.EventHandler(this.txtSchoolCode_TextChanged);
			// 
			// lblSchoolCode
			// 
			this.lblSchoolCode.Location = new System.Drawing.Point(16, 16);
			this.lblSchoolCode.Name = "lblSchoolCode";
			this.lblSchoolCode.Size = new System.Drawing.Size(96, 23);
			this.lblSchoolCode.TabIndex = 0;
			this.lblSchoolCode.Tag = "FrmTELLERA.ListView.GradeSchoolListView.SchoolCode";
			this.lblSchoolCode.Text = "School Code:";
			// 
			// tabCommunication
			// 
			this.tabCommunication.Controls.Add(this.txtFax);
			this.tabCommunication.Controls.Add(this.lblFacsimile);
			this.tabCommunication.Controls.Add(this.txtPhone);
			this.tabCommunication.Controls.Add(this.lblPhone);
			this.tabCommunication.Controls.Add(this.txtWeb);
			this.tabCommunication.Controls.Add(this.lblURL);
			this.tabCommunication.Controls.Add(this.txtEmail);
			this.tabCommunication.Controls.Add(this.lblEmail);
			this.tabCommunication.Controls.Add(this.txtPCode);
			this.tabCommunication.Controls.Add(this.lblPCode);
			this.tabCommunication.Controls.Add(this.txtAddress2);
			this.tabCommunication.Controls.Add(this.lblAddress2);
			this.tabCommunication.Controls.Add(this.txtAddress1);
			this.tabCommunication.Controls.Add(this.lblAddress1);
			this.tabCommunication.Location = new System.Drawing.Point(4, 22);
			this.tabCommunication.Name = "tabCommunication";
			this.tabCommunication.Size = new System.Drawing.Size(320, 190);
			this.tabCommunication.TabIndex = 1;
			this.tabCommunication.Tag = "FrmEmployee.Communication";
			this.tabCommunication.Text = "Communication";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(88, 152);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(128, 20);
			this.txtFax.TabIndex = 10;
			this.txtFax.Text = "";
			this.txtFax.TextChanged += new System.EventHandler(this.txtFax_TextChanged);
			// 
			// lblFacsimile
			// 
			this.lblFacsimile.Location = new System.Drawing.Point(16, 152);
			this.lblFacsimile.Name = "lblFacsimile";
			this.lblFacsimile.Size = new System.Drawing.Size(64, 23);
			this.lblFacsimile.TabIndex = 11;
			this.lblFacsimile.Tag = "FrmSchoolInfo.Facsimile";
			this.lblFacsimile.Text = "Fax:";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(88, 128);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(128, 20);
			this.txtPhone.TabIndex = 9;
			this.txtPhone.Text = "";
			this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(16, 128);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(64, 23);
			this.lblPhone.TabIndex = 9;
			this.lblPhone.Tag = "Global.Phone";
			this.lblPhone.Text = "Phone:";
			// 
			// txtWeb
			// 
			this.txtWeb.Location = new System.Drawing.Point(88, 88);
			this.txtWeb.Name = "txtWeb";
			this.txtWeb.Size = new System.Drawing.Size(224, 20);
			this.txtWeb.TabIndex = 8;
			this.txtWeb.Text = "";
			this.txtWeb.TextChanged += new System.EventHandler(this.txtWeb_TextChanged);
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(16, 88);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(64, 23);
			this.lblURL.TabIndex = 8;
			this.lblURL.Tag = "FrmSchoolInfo.URL";
			this.lblURL.Text = "Web:";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(88, 64);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(224, 20);
			this.txtEmail.TabIndex = 7;
			this.txtEmail.Text = "";
			this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(16, 64);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(64, 23);
			this.lblEmail.TabIndex = 6;
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(256, 40);
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(56, 20);
			this.txtPCode.TabIndex = 6;
			this.txtPCode.Text = "";
			this.txtPCode.TextChanged += new System.EventHandler(this.txtPCode_TextChanged);
			// 
			// lblPCode
			// 
			this.lblPCode.Location = new System.Drawing.Point(208, 40);
			this.lblPCode.Name = "lblPCode";
			this.lblPCode.Size = new System.Drawing.Size(48, 23);
			this.lblPCode.TabIndex = 4;
			this.lblPCode.Tag = "Global.PCode";
			this.lblPCode.Text = "PCode:";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(88, 40);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.TabIndex = 5;
			this.txtAddress2.Text = "";
			this.txtAddress2.TextChanged += new System.EventHandler(this.txtAddress2_TextChanged);
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 40);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(64, 23);
			this.lblAddress2.TabIndex = 2;
			this.lblAddress2.Tag = "Global.Address2";
			this.lblAddress2.Text = "Address2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(88, 16);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(224, 20);
			this.txtAddress1.TabIndex = 4;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(16, 16);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(64, 23);
			this.lblAddress1.TabIndex = 0;
			this.lblAddress1.Tag = "Global.Address1";
			this.lblAddress1.Text = "Address1:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(320, 190);
			this.tabNote.TabIndex = 2;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(320, 190);
			this.txtNote.TabIndex = 11;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(248, 224);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 12;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(168, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(88, 224);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 14;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmRelativeSchoolProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 254);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmRelativeSchoolProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Relative School Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRelativeSchoolProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmRelativeSchoolProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabCommunication.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmRelativeSchoolProperty_Load(object sender, System.EventArgs e)
		{
			// Registers the dialog in the main form's shared list of open forms.
			frmMain.openForms.Add(this);
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Reaching this means Apply was enabled, which only happens after a handler has seen a
			// non-null record.
			SaveRelativeSchool();
		}

		private void SaveRelativeSchool()
		{
			// The result becomes OK only when the update reports exactly one affected row.
			// Otherwise, or on an exception, it stays None.
			this.DialogResult=DialogResult.None;

			this.Cursor=Cursors.WaitCursor;
			// Disabled first so a repeated Enter press cannot start a second save while this one
			// runs.
			btnApply.Enabled=false;  

			try
			{
				// Values are trimmed before saving, the same way the handlers trim before
				// comparing. For example, " AB12 " is stored as "AB12".
				theRelativeSchool.RelativeSchoolNumber=txtSchoolCode.Text.Trim();
				theRelativeSchool.RelativeSchoolName=txtSchoolName.Text.Trim();
				theRelativeSchool.RelativeSchoolAddress1=txtAddress1.Text.Trim();
				theRelativeSchool.RelativeSchoolAddress2=txtAddress2.Text.Trim();
				theRelativeSchool.RelativeSchoolPostCode=txtPCode.Text.Trim();
				theRelativeSchool.RelativeSchoolPhone=txtPhone.Text.Trim();
				theRelativeSchool.RelativeSchoolFax=txtFax.Text.Trim();
				theRelativeSchool.RelativeSchoolEmail=txtEmail.Text.Trim();
				theRelativeSchool.RelativeSchoolWeb=txtWeb.Text.Trim();
				theRelativeSchool.RelativeSchoolContact=txtContact.Text.Trim();
				theRelativeSchool.RelativeSchoolCPhone=txtContactPhone.Text.Trim();
				theRelativeSchool.RelativeSchoolNote=txtNote.Text.Trim();				
				// Status is stored as 1 or 0. This matches the comparison in
				// ckbStatus_CheckedChanged.
				theRelativeSchool.RelativeSchoolStatus=ckbStatus.Checked==true?1:0;

				// Any return other than 1, such as 0 or 2, leaves DialogResult at None.
				int nAffectedRows=-1;				
				nAffectedRows=m_DataLayer.UpdateRelativeSchool(theRelativeSchool);
				if(nAffectedRows==1)
					this.DialogResult=DialogResult.OK;

			}
			catch(Exception exp)
			{
				// Errors are only logged. The user gets no message, and the form still closes in
				// the finally block.
				LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
			}
			finally
			{
				// Reached on success, on a failed update and on an exception alike.
				this.Cursor=Cursors.Default;  		
				// Disposing closes the dialog whatever the outcome, so the caller reads
				// DialogResult to learn whether the save succeeded.
				this.Dispose();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The caller sees Cancel, and the record object is left untouched because no field was
			// copied into it.
			this.DialogResult=DialogResult.Cancel;
			this.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file built from the startup path in InitializeComponent at its
			// keyword index. The keyword is read through Helper.GetValueByKey.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyRelatedSchool"));
		}

		#region Data Change
		/// <summary>
		/// Every handler in this region follows one pattern: do nothing while loading or without a
		/// record, recompute only its own flag against the stored value, then let FormDataChange
		/// re-evaluate Apply from all the flags together. Only this handler and the school-name
		/// handler also update a required-field flag.
		/// </summary>
		private void txtSchoolCode_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{	
				if(theRelativeSchool!=null)
				{				
					// Compares trimmed text, so padding does not count as an edit: "AB12 " against
					// a stored "AB12" leaves the flag false. The same rule applies in every text
					// handler.
					if(txtSchoolCode.Text.Trim()!=theRelativeSchool.RelativeSchoolNumber)
						bChanged1=true;
					else
						bChanged1=false;

					// Whitespace-only input counts as empty, so a blank code disables Apply even
					// when other fields changed.
					if(txtSchoolCode.Text.Trim().Length>0)
						bValidate1=true;
					else
						bValidate1=false;

					FormDataChange();			
				}
			}
		}

		/// <summary>
		/// Example: clearing a name stored as "North" sets bChanged2 and clears bValidate2, so
		/// Apply is disabled. Typing "North" back clears both conditions, and Apply turns on again
		/// only if another field still differs.
		/// </summary>
		private void txtSchoolName_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{					
				if(theRelativeSchool!=null)
				{				
					if(txtSchoolName.Text.Trim()!=theRelativeSchool.RelativeSchoolName)
						bChanged2=true;
					else
						bChanged2=false;

					if(txtSchoolName.Text.Trim().Length>0)
						bValidate2=true;
					else
						bValidate2=false;

					FormDataChange();			
				}
			}
		}

		/// <summary>
		/// Optional field: an empty contact is a valid edit and can enable Apply on its own.
		/// </summary>
		private void txtContact_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{	
				if(theRelativeSchool!=null)
				{				
					if(txtContact.Text.Trim()!=theRelativeSchool.RelativeSchoolContact)
						bChanged3=true;
					else
						bChanged3=false;
					FormDataChange();			
				}
			}
		}

		private void txtContactPhone_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{	
				if(theRelativeSchool!=null)
				{				
					if(txtContactPhone.Text.Trim()!=theRelativeSchool.RelativeSchoolCPhone)
						bChanged4=true;
					else
						bChanged4=false;

					FormDataChange();			
				}	
			}
		}

		/// <summary>
		/// Each address line is tracked separately, so changing both sets two flags, and both must
		/// be reverted before Apply turns off.
		/// </summary>
		private void txtAddress1_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{					
				if(theRelativeSchool!=null)
				{				
					if(txtAddress1.Text.Trim()!=theRelativeSchool.RelativeSchoolAddress1)
						bChanged5=true;
					else
						bChanged5=false;
					FormDataChange();			
				}
			}
		}

		private void txtAddress2_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{					
				if(theRelativeSchool!=null)
				{				
					if(txtAddress2.Text.Trim()!=theRelativeSchool.RelativeSchoolAddress2)
						bChanged6=true;
					else
						bChanged6=false;
					FormDataChange();			
				}
			}
		}

		private void txtPCode_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{					
				if(theRelativeSchool!=null)
				{				
					if(txtPCode.Text.Trim()!=theRelativeSchool.RelativeSchoolPostCode)
						bChanged7=true;
					else
						bChanged7=false;
					FormDataChange();			
				}
			}
		}

		private void txtEmail_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{					
				if(theRelativeSchool!=null)
				{				
					if(txtEmail.Text.Trim()!=theRelativeSchool.RelativeSchoolEmail)
						bChanged8=true;
					else
						bChanged8=false;
					FormDataChange();			
				}
			}
		}

		private void txtWeb_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theRelativeSchool!=null)
				{				
					if(txtWeb.Text.Trim()!=theRelativeSchool.RelativeSchoolWeb)
						bChanged9=true;
					else
						bChanged9=false;
					FormDataChange();			
				}
			}
		}

		private void txtPhone_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{		
				if(theRelativeSchool!=null)
				{				
					if(txtPhone.Text.Trim()!=theRelativeSchool.RelativeSchoolPhone)
						bChanged10=true;
					else
						bChanged10=false;
					FormDataChange();			
				}
			}
		}

		private void txtFax_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{		
				if(theRelativeSchool!=null)
				{				
					if(txtFax.Text.Trim()!=theRelativeSchool.RelativeSchoolFax)
						bChanged11=true;
					else
						bChanged11=false;
					FormDataChange();			
				}
			}
		}

		/// <summary>
		/// Compares the trimmed rich-text content, so line breaks or spaces added only at the ends
		/// of the note do not count as an edit.
		/// </summary>
		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{		
				if(theRelativeSchool!=null)
				{				
					if(txtNote.Text.Trim()!=theRelativeSchool.RelativeSchoolNote)
						bChanged12=true;
					else
						bChanged12=false;
					FormDataChange();			
				}
			}
		
		}

		/// <summary>
		/// A change to the check box alone is enough to enable Apply.
		/// </summary>
		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{	
				if(theRelativeSchool!=null)
				{
					// Maps the check state to 1 or 0, the same encoding SaveRelativeSchool writes.
					int nTemp=0;
					nTemp=ckbStatus.Checked==true?1:0;

					// A stored status other than 0 or 1 shows as checked but never matches 1, so
					// it keeps this flag set. For example, stored 2 against checked 1 counts as
					// changed.
					if(nTemp!=theRelativeSchool.RelativeSchoolStatus)
						bChanged13=true;
					else
						bChanged13=false;

					FormDataChange();			
				}
			}
		}

		/// <summary>
		/// Called after every flag update, so Apply always reflects the current set of flags rather
		/// than the last edit alone.
		/// </summary>
		private void FormDataChange()
		{
			// Apply is enabled only when some field changed and both required fields are
			// non-blank. Every other combination falls through to disable it.
			if(bChanged1||bChanged2||bChanged3||bChanged4||
				bChanged5||bChanged6||bChanged7||bChanged8||
				bChanged9||bChanged10||bChanged11||bChanged12||bChanged13)
			{
				// Example: with only the fax edited, bChanged11 is true and both required flags
				// are still true, so Apply turns on. If the user then blanks the code, bValidate1
				// becomes false and Apply turns off even though the fax edit remains.
				if(bValidate1&&bValidate2)
				{
					btnApply.Enabled=true;
					return;
				}
			}	
			btnApply.Enabled=false;
		}


		#endregion

		/// <summary>
		/// Lets Enter act as Apply from any field on the General or Communication tabs.
		/// </summary>
		private void FrmRelativeSchoolProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the focused control does. The Enabled
			// check applies the same change and validity rules as clicking Apply.
			if(e.KeyCode==Keys.Enter && btnApply.Enabled==true && !txtNote.Focused)
			{
				// Skipped while the note box has focus, so Enter there stays a line break in the
				// multi-line note instead of saving.
				SaveRelativeSchool();
			}		
		}

		# region Initialise UI Language

		/// <summary>
		/// Replaces designer captions with localized text looked up per control. The designer Tag
		/// values appear to act as the lookup keys.
		/// </summary>
		private void InitialiseUILanguage()
		{			
			// Form

			this.Text=Helper.GetTextByControl(this);

			// btnApply
			btnApply.Text=Helper.GetTextByControl(this.btnApply);
			// btnCancel

			btnCancel.Text=Helper.GetTextByControl(this.btnCancel);
			// btnHelp

			btnHelp.Text=Helper.GetTextByControl(this.btnHelp);
			// tabGeneral
			tabGeneral.Text=Helper.GetTextByControl(this.tabGeneral);

			// tabNote
			tabNote.Text=Helper.GetTextByControl(this.tabNote);

			// tabCommunication
			tabCommunication.Text=Helper.GetTextByControl(this.tabCommunication);
			// lblAddress1
			lblAddress1.Text=Helper.GetTextByControl(this.lblAddress1);
			
			// lblAddress2
			lblAddress2.Text=Helper.GetTextByControl(this.lblAddress2);			
			// lblContact

			lblContact.Text=Helper.GetTextByControl(this.lblContact);

			// lblContactPhone
			lblContactPhone.Text=Helper.GetTextByControl(this.lblContactPhone);

			// lblEmail
			lblEmail.Text=Helper.GetTextByControl(this.lblEmail);
			// lblFacsimile

			lblFacsimile.Text=Helper.GetTextByControl(this.lblFacsimile);

			// lblPCode
			lblPCode.Text=Helper.GetTextByControl(this.lblPCode);

			// lblPhone
			lblPhone.Text=Helper.GetTextByControl(this.lblPhone);

			// lblSchoolCode
			lblSchoolCode.Text=Helper.GetTextByControl(this.lblSchoolCode);
			// lblSchoolName

			lblSchoolName.Text=Helper.GetTextByControl(this.lblSchoolName);
			// lblURL
			lblURL.Text=Helper.GetTextByControl(this.lblURL);
		}
		# endregion
	}
}
