/*
 * Shows a dialog that collects a relative school's code, name, address, contact details and note,
 * and inserts them through the DataLayer passed to the constructor. The constructor builds the
 * controls, relabels them through Helper.GetTextByControl, then clears bFirstTime so the code and
 * name TextChanged handlers start tracking whether both are filled in. FormDataChange turns those
 * two flags into the Apply button's enabled state. Clicking Apply, or pressing Enter outside the
 * note box while Apply is enabled, runs SaveRelativeSchool, which trims every field, sends one
 * RelativeSchool to InsertRelativeSchool and disposes the form whatever the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;
using System.Data.SqlClient;
using TELLERA.NoticeWR;

namespace TELLERA
{
	public class FrmAddRelativeSchool : Form
	{
		#region Member variables	
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtSchoolName;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.TextBox txtPcode;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtWeb;
		private System.Windows.Forms.TextBox txtContact;
		private System.Windows.Forms.TextBox txtCphone;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplied by the caller and only read by SaveRelativeSchool; if it is null the insert
		/// call throws, and SaveRelativeSchool catches and logs that like any other failure.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private int RelativeSchoolID = -1; //to hold current RelativeSchoolID
		private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.GroupBox gbSchoolInfo;
		/// <summary>
		/// Stays true until the constructor finishes, so the TextChanged handlers ignore changes
		/// made while the controls are being built.
		/// </summary>
		private bool bFirstTime = true;
		private System.Windows.Forms.Label lblSchoolCode;
		/// <summary>
		/// True while the trimmed school code is non-empty; only txtNumber_TextChanged sets it.
		/// </summary>
		private bool bValidate1 = false;
		/// <summary>
		/// True while the trimmed school name is non-empty; only txtSchoolName_TextChanged sets it.
		/// </summary>
		private bool bValidate2 = false;
		private System.Windows.Forms.Label lblSchoolName;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblPCode;
		private System.Windows.Forms.Label lblContact;
		private System.Windows.Forms.Label lblContactPhone;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Label lblFacsimile;
		#endregion
		

		#region  Construction code
		public FrmAddRelativeSchool(DataLayer dl)
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it replaces the designer texts of controls
			// created there.
			InitialiseUILanguage();
			m_DataLayer = dl;

			// Runs last because clearing bFirstTime there is what lets later typing in the code
			// and name boxes update the Apply state.
			InitialiseForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Initialise Form
		private void InitialiseForm()
		{
			// Apply starts disabled because both required fields start empty.
			btnApply.Enabled = false;
			// From here on, every text change in the code or name box re-evaluates Apply, starting
			// from two false flags.
			bFirstTime = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddRelativeSchool));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gbNote = new System.Windows.Forms.GroupBox();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.gbSchoolInfo = new System.Windows.Forms.GroupBox();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.lblSchoolCode = new System.Windows.Forms.Label();
			this.txtCphone = new System.Windows.Forms.TextBox();
			this.lblContactPhone = new System.Windows.Forms.Label();
			this.txtContact = new System.Windows.Forms.TextBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.txtWeb = new System.Windows.Forms.TextBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.lblFacsimile = new System.Windows.Forms.Label();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtPcode = new System.Windows.Forms.TextBox();
			this.lblPCode = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.txtSchoolName = new System.Windows.Forms.TextBox();
			this.lblSchoolName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.gbNote.SuspendLayout();
			this.gbSchoolInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gbNote);
			this.groupBox1.Controls.Add(this.gbSchoolInfo);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 368);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// gbNote
			// 
			this.gbNote.Controls.Add(this.txtNote);
			this.gbNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbNote.Location = new System.Drawing.Point(8, 248);
			this.gbNote.Name = "gbNote";
			this.gbNote.Size = new System.Drawing.Size(408, 112);
			this.gbNote.TabIndex = 1;
			this.gbNote.TabStop = false;
			this.gbNote.Tag = "Global.Note";
			this.gbNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(3, 16);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(402, 93);
			this.txtNote.TabIndex = 11;
			this.txtNote.Text = "";
			// 
			// gbSchoolInfo
			// 
			this.gbSchoolInfo.Controls.Add(this.txtNumber);
			this.gbSchoolInfo.Controls.Add(this.lblSchoolCode);
			this.gbSchoolInfo.Controls.Add(this.txtCphone);
			this.gbSchoolInfo.Controls.Add(this.lblContactPhone);
			this.gbSchoolInfo.Controls.Add(this.txtContact);
			this.gbSchoolInfo.Controls.Add(this.lblContact);
			this.gbSchoolInfo.Controls.Add(this.txtWeb);
			this.gbSchoolInfo.Controls.Add(this.lblURL);
			this.gbSchoolInfo.Controls.Add(this.txtEmail);
			this.gbSchoolInfo.Controls.Add(this.lblEmail);
			this.gbSchoolInfo.Controls.Add(this.txtPhone);
			this.gbSchoolInfo.Controls.Add(this.txtFax);
			this.gbSchoolInfo.Controls.Add(this.lblFacsimile);
			this.gbSchoolInfo.Controls.Add(this.lblPhone);
			this.gbSchoolInfo.Controls.Add(this.txtPcode);
			this.gbSchoolInfo.Controls.Add(this.lblPCode);
			this.gbSchoolInfo.Controls.Add(this.txtAddress2);
			this.gbSchoolInfo.Controls.Add(this.lblAddress2);
			this.gbSchoolInfo.Controls.Add(this.txtAddress1);
			this.gbSchoolInfo.Controls.Add(this.lblAddress1);
			this.gbSchoolInfo.Controls.Add(this.txtSchoolName);
			this.gbSchoolInfo.Controls.Add(this.lblSchoolName);
			this.gbSchoolInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbSchoolInfo.Location = new System.Drawing.Point(8, 16);
			this.gbSchoolInfo.Name = "gbSchoolInfo";
			this.gbSchoolInfo.Size = new System.Drawing.Size(408, 224);
			this.gbSchoolInfo.TabIndex = 0;
			this.gbSchoolInfo.TabStop = false;
			this.gbSchoolInfo.Tag = "frmMain.MenuItem.mItemSchoolLogo";
			this.gbSchoolInfo.Text = "School Information";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(112, 24);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(152, 20);
			this.txtNumber.TabIndex = 0;
			this.txtNumber.Text = "";
			this.txtNumber.TextChanged += new System.EventHandler(this.txtNumber_TextChanged);
			// 
			// lblSchoolCode
			// 
			this.lblSchoolCode.Location = new System.Drawing.Point(16, 24);
			this.lblSchoolCode.Name = "lblSchoolCode";
			this.lblSchoolCode.Size = new System.Drawing.Size(88, 23);
			this.lblSchoolCode.TabIndex = 20;
			this.lblSchoolCode.Tag = "FrmTELLERA.ListView.GradeSchoolListView.SchoolCode";
			this.lblSchoolCode.Text = "School Code:";
			// 
			// txtCphone
			// 
			this.txtCphone.Location = new System.Drawing.Point(296, 192);
			this.txtCphone.Name = "txtCphone";
			this.txtCphone.Size = new System.Drawing.Size(96, 20);
			this.txtCphone.TabIndex = 10;
			this.txtCphone.Text = "";
			// 
			// lblContactPhone
			// 
			this.lblContactPhone.Location = new System.Drawing.Point(208, 192);
			this.lblContactPhone.Name = "lblContactPhone";
			this.lblContactPhone.Size = new System.Drawing.Size(88, 23);
			this.lblContactPhone.TabIndex = 18;
			this.lblContactPhone.Tag = "FrmTELLERA.ListView.GradeSchoolListView.ContactPhone";
			this.lblContactPhone.Text = "Contact Tel:";
			// 
			// txtContact
			// 
			this.txtContact.Location = new System.Drawing.Point(112, 192);
			this.txtContact.Name = "txtContact";
			this.txtContact.Size = new System.Drawing.Size(88, 20);
			this.txtContact.TabIndex = 9;
			this.txtContact.Text = "";
			// 
			// lblContact
			// 
			this.lblContact.Location = new System.Drawing.Point(16, 192);
			this.lblContact.Name = "lblContact";
			this.lblContact.Size = new System.Drawing.Size(80, 23);
			this.lblContact.TabIndex = 16;
			this.lblContact.Tag = "FrmTELLERA.ListView.GradeSchoolListView.Contact";
			this.lblContact.Text = "Contact:";
			// 
			// txtWeb
			// 
			this.txtWeb.Location = new System.Drawing.Point(112, 168);
			this.txtWeb.Name = "txtWeb";
			this.txtWeb.Size = new System.Drawing.Size(280, 20);
			this.txtWeb.TabIndex = 8;
			this.txtWeb.Text = "";
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(16, 168);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(80, 23);
			this.lblURL.TabIndex = 14;
			this.lblURL.Tag = "FrmSchoolInfo.URL";
			this.lblURL.Text = "Web:";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(112, 144);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(280, 20);
			this.txtEmail.TabIndex = 7;
			this.txtEmail.Text = "";
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(16, 144);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(80, 23);
			this.lblEmail.TabIndex = 12;
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(112, 120);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(96, 20);
			this.txtPhone.TabIndex = 5;
			this.txtPhone.Text = "";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(288, 120);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(104, 20);
			this.txtFax.TabIndex = 6;
			this.txtFax.Text = "";
			// 
			// lblFacsimile
			// 
			this.lblFacsimile.Location = new System.Drawing.Point(232, 120);
			this.lblFacsimile.Name = "lblFacsimile";
			this.lblFacsimile.Size = new System.Drawing.Size(56, 23);
			this.lblFacsimile.TabIndex = 9;
			this.lblFacsimile.Tag = "FrmSchoolInfo.Facsimile";
			this.lblFacsimile.Text = "Fax:";
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(16, 120);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(80, 23);
			this.lblPhone.TabIndex = 8;
			this.lblPhone.Tag = "Global.Phone";
			this.lblPhone.Text = "Phone:";
			// 
			// txtPcode
			// 
			this.txtPcode.Location = new System.Drawing.Point(328, 96);
			this.txtPcode.Name = "txtPcode";
			this.txtPcode.Size = new System.Drawing.Size(64, 20);
			this.txtPcode.TabIndex = 4;
			this.txtPcode.Text = "";
			// 
			// lblPCode
			// 
			this.lblPCode.Location = new System.Drawing.Point(264, 96);
			this.lblPCode.Name = "lblPCode";
			this.lblPCode.Size = new System.Drawing.Size(64, 23);
			this.lblPCode.TabIndex = 6;
			this.lblPCode.Tag = "Global.PCode";
			this.lblPCode.Text = "Post Code:";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(112, 96);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(136, 20);
			this.txtAddress2.TabIndex = 3;
			this.txtAddress2.Text = "";
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 96);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(80, 23);
			this.lblAddress2.TabIndex = 4;
			this.lblAddress2.Tag = "Global.Address2";
			this.lblAddress2.Text = "Address2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(112, 72);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(280, 20);
			this.txtAddress1.TabIndex = 2;
			this.txtAddress1.Text = "";
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(16, 72);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(80, 23);
			this.lblAddress1.TabIndex = 2;
			this.lblAddress1.Tag = "Global.Address1";
			this.lblAddress1.Text = "Address1:";
			// 
			// txtSchoolName
			// 
			this.txtSchoolName.Location = new System.Drawing.Point(112, 48);
			this.txtSchoolName.Name = "txtSchoolName";
			this.txtSchoolName.Size = new System.Drawing.Size(280, 20);
			this.txtSchoolName.TabIndex = 1;
			this.txtSchoolName.Text = "";
			this.txtSchoolName.TextChanged += new System.EventHandler(this.txtSchoolName_TextChanged);
			// 
			// lblSchoolName
			// 
			this.lblSchoolName.Location = new System.Drawing.Point(16, 48);
			this.lblSchoolName.Name = "lblSchoolName";
			this.lblSchoolName.Size = new System.Drawing.Size(80, 23);
			this.lblSchoolName.TabIndex = 0;
			this.lblSchoolName.Tag = "FrmTELLERA.ListView.GradeSchoolListView.SchoolName";
			this.lblSchoolName.Text = "School Name:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(280, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(360, 376);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(200, 376);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmAddRelativeSchool
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(442, 406);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddRelativeSchool";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuSemesterSchool.mItemAddRelativeSchoolToSemester";
			this.Text = "Add Relative School";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddRelativeSchool_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddRelativeSchool_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbNote.ResumeLayout(false);
			this.gbSchoolInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Event handlers
		private void btnApply_Click(object sender, System.EventArgs e)
		{			
			SaveRelativeSchool();			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Dispose closes the form directly, so the Cancel result is set first.
			DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}
		#endregion

		#region Other functions
		/// <summary>
		/// DialogResult starts as None and becomes OK only when InsertRelativeSchool returns 1, so a
		/// failed or thrown insert is reported as unsuccessful. The form is
		/// disposed in every case, so one dialog saves at most once.
		/// </summary>
		private void SaveRelativeSchool()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply also blocks the Enter shortcut, which checks this button, from
			// starting a second save.
			btnApply.Enabled = false;
			try
			{				
				RelativeSchool relativeSchool= new RelativeSchool();
				
				// Still -1 here, because no other code in this form assigns it.
				relativeSchool.RelativeSchoolID = RelativeSchoolID;
				relativeSchool.RelativeSchoolNumber = txtNumber.Text.Trim();
				relativeSchool.RelativeSchoolName = txtSchoolName.Text.Trim();
				relativeSchool.RelativeSchoolAddress1 = txtAddress1.Text.Trim();
				relativeSchool.RelativeSchoolAddress2 = txtAddress2.Text.Trim();
				relativeSchool.RelativeSchoolPostCode = txtPcode.Text.Trim();
				relativeSchool.RelativeSchoolPhone = txtPhone.Text.Trim();
				relativeSchool.RelativeSchoolFax = txtFax.Text.Trim();
				relativeSchool.RelativeSchoolEmail = txtEmail.Text.Trim();
				relativeSchool.RelativeSchoolWeb = txtWeb.Text.Trim();
				relativeSchool.RelativeSchoolContact = txtContact.Text.Trim();
				relativeSchool.RelativeSchoolCPhone = txtCphone.Text.Trim();
				relativeSchool.RelativeSchoolNote = txtNote.Text.Trim();
				int iResult = -1;
				
				iResult = m_DataLayer.InsertRelativeSchool(relativeSchool);
				
				// Only exactly 1 counts as success; a return of 0 or 2 alike leaves DialogResult
				// at None.
				if( iResult == 1)
				{	
					this.DialogResult = DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				// Exceptions are only logged, not shown or rethrown, so the caller sees just the
				// None result.
				LogError.Write( ex.Message + "\r\n" + ex.StackTrace );
			}		
			finally
			{
				this.Cursor = Cursors.Default;
				// Runs in finally, so the dialog closes even after a logged exception, and the
				// user cannot correct the input and retry in this same form.
				this.Dispose(true);
			}
		}
		#endregion

		private void txtNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Skipped during construction; since the designer texts are empty, both flags stay
			// false until the user types.
			if( bFirstTime == false )
			{
				// Whitespace-only input counts as empty, matching the Trim applied when saving.
				if( txtNumber.Text.Trim().Length >0 )
				{
					bValidate1 = true;
				}
				else
				{
					bValidate1 = false;
				}
				// Called on every keystroke, so clearing the box again, or leaving only spaces,
				// disables Apply.
				FormDataChange();
			}
		}

		private void txtSchoolName_TextChanged(object sender, System.EventArgs e)
		{
			if( bFirstTime == false )
			{
				if( txtSchoolName.Text.Trim().Length >0 )
				{
					bValidate2 = true;
				}
				else
				{
					bValidate2 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// Apply is enabled only while both the code (bValidate1) and the name (bValidate2) are
		/// non-empty.
		/// </summary>
		private void FormDataChange()
		{
			// Example: code "S01" with name "   " gives true and false, so Apply stays disabled
			// until a non-space character is typed in the name.
			if( bValidate1 && bValidate2 )
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		private void FrmAddRelativeSchool_Load(object sender, System.EventArgs e)
		{
			// Adds this form to frmMain.openForms when the form first loads.
			frmMain.openForms.Add( this );
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set on helpProvider1 at its keyword index, using the keyword
			// that Helper.GetValueByKey returns for the add-relative-school menu key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuRelativeSchool.mItemAddRelativeSchool" ));	
		}

		private void FrmAddRelativeSchool_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter from every control; outside the note box it saves
			// whenever Apply is enabled.
			if( e.KeyCode == Keys.Enter && !txtNote.Focused )
			{
				// Testing Enabled applies the same code-and-name rule as the button, so Enter
				// cannot save a form with either required field empty.
				if( btnApply.Enabled == true )
				{
					SaveRelativeSchool();	
				}
			}
		}

		/// <summary>
		/// Each text comes from Helper.GetTextByControl for that control; the text boxes are not
		/// listed, so they keep their empty designer text.
		/// </summary>
		private void InitialiseUILanguage()
		{
			//Set the text of the form and controls manually
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(btnHelp);
			this.gbNote.Text = Helper.GetTextByControl(gbNote);
			this.gbSchoolInfo.Text = Helper.GetTextByControl(gbSchoolInfo);
			this.lblAddress1.Text = Helper.GetTextByControl(lblAddress1);
			this.lblAddress2.Text = Helper.GetTextByControl(lblAddress2);
			this.lblContact.Text = Helper.GetTextByControl(lblContact);
			this.lblContactPhone.Text = Helper.GetTextByControl(lblContactPhone);
			this.lblEmail.Text = Helper.GetTextByControl(lblEmail);
			this.lblFacsimile.Text = Helper.GetTextByControl(lblFacsimile);
			this.lblPCode.Text = Helper.GetTextByControl(lblPCode);
			this.lblPhone.Text = Helper.GetTextByControl(lblPhone);
			this.lblSchoolCode.Text = Helper.GetTextByControl(lblSchoolCode);
			this.lblSchoolName.Text = Helper.GetTextByControl(lblSchoolName);
			this.lblURL.Text = Helper.GetTextByControl(lblURL);
		}
	}
}
