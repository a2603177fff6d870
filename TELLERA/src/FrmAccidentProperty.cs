/*
 * Shows one accident record with the student or employee it involves, lets the user edit the
 * occurrence date, description, note and closed state, and saves the changes through a DataLayer.
 * The constructor translates the control captions, then fills the controls from the accident and a
 * person lookup. Each edit handler compares its control with the stored accident, sets its own
 * change flag, and calls FormDataChange to enable or disable Apply. Apply, or Enter outside the
 * text boxes, copies the controls back into the accident, calls UpdateAccident, sets DialogResult
 * and disposes the form, while Cancel disposes it with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAccidentProperty.
	/// </summary>
	public class FrmAccidentProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox txtDesc;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabDesc;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.Label lblOccuredDate;
		private System.Windows.Forms.Label lblIdentifer;
		private System.Windows.Forms.Label lblGender;
		private System.Windows.Forms.Label lblType1;
		private System.Windows.Forms.Label lblName1;
		private System.Windows.Forms.Label lblDateOfBrith;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblGreatedBy1;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Supplies the person lookups, the current user and the update call, and is used for the
		/// whole life of the form.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private TELLERA.NoticeWR.Accident theAccident = null;
		/// <summary>
		/// Holds 1 (open) or 3 (closed), is set only by ckbStatus_CheckedChanged, and is written to
		/// AccidentStatus on save.
		/// </summary>
		private int status = 1;

		private bool bFirstTime = false;
		/// <summary>
		/// The four flags track date, status, description and note, in that order, and each is true
		/// while its control differs from the stored accident.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		/// <summary>
		/// Starts true, so changes to other fields can enable Apply before the description box has
		/// raised any event.
		/// </summary>
		private bool bValidate = true;
		
		
		/// <summary>
		/// The accident may be null, in which case every field stays empty and Apply stays
		/// disabled.
		/// </summary>
		public FrmAccidentProperty(DataLayer dl, TELLERA.NoticeWR.Accident adt)
		{
			this.Cursor = Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, since it rewrites the text of controls created
			// there.
			InitialiseUILanguage();

			m_DataLayer = dl;
			theAccident = adt;
			// theAccident must be set before this call, because filling the controls raises their
			// change handlers, which compare against it and so leave the change flags false.
			InitialiseForm();

			this.Cursor = Cursors.Default;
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

		//Intialise the form
		private void InitialiseForm()
		{
			// On a missing accident, an unknown person type or a failed person lookup, the
			// remaining fields stay empty.
			btnApply.Enabled = false;
			if (theAccident == null)
				return;

			// "S" marks a student and "E" an employee.
			if(theAccident.AccidentPersonType.Equals("S"))
			{
				if(!DisplayStudnet(theAccident.AccidentPersonID))
					return;
			}
			else if(theAccident.AccidentPersonType.Equals("E"))
			{
				if(!DisplayEmployee(theAccident.AccidentPersonID))
					return;
			}
			else
				return;
			
			dateTimePicker1.Value = theAccident.AccidentDateTime;
			lblCreatedBy.Text = theAccident.CreatedBy;
			// Both audit dates use the format string stored under Global.DateTimeFormatString,
			// while the birth date uses Global.DateFormatString.
			lblCreateDate.Text = theAccident.AccidentCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifiedBy.Text = theAccident.ModifiedBy;
			lblModifyDate.Text = theAccident.AccidentModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));

			txtDesc.Text = theAccident.AccidentDesc;
			txtNote.Text = theAccident.AccidentNote;

			// Setting Checked to true raises ckbStatus_CheckedChanged, and that handler is what
			// sets the status field to 3.
			if(theAccident.AccidentStatus == 3)
				ckbStatus.Checked = true;
			else
				ckbStatus.Checked = false;
		}
		
		//Display student Info
		private bool DisplayStudnet(int StudentID)
		{
			// Returns false when the lookup yields null, which makes InitialiseForm stop before
			// the date, audit and text fields are filled.
			TELLERA.StudentWR.Student theStudent = m_DataLayer.GetStudentDetails(StudentID);

			if(theStudent == null)
				return false;

			lblType.Text = Helper.GetValueByKey("Global.Student");
			lblID.Text = theStudent.StudentNumber;
			lblName.Text = theStudent.StudentName;
			lblSex.Text = theStudent.StudentSex;
			lblDOB.Text = theStudent.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			
			return true;
		}
		
		//Display employee info
		private bool DisplayEmployee(int EmployeeID)
		{
			// Mirrors DisplayStudnet for employees, with the type label read from Global.Employee.
			TELLERA.EmployeeWR.Employee theEmployee = m_DataLayer.GetEmployeeDetails(EmployeeID);
			
			if(theEmployee == null)
				return false;

			lblType.Text = Helper.GetValueByKey("Global.Employee");
			lblID.Text = theEmployee.EmployeeNumber;
			lblName.Text = theEmployee.EmployeeName;
			lblSex.Text = theEmployee.EmployeeSex;
			lblDOB.Text = theEmployee.EmployeeDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			
			return true;
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAccidentProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.lblType1 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.lblGreatedBy1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblDateOfBrith = new System.Windows.Forms.Label();
			this.lblSex = new System.Windows.Forms.Label();
			this.lblGender = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblName1 = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.lblIdentifer = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblOccuredDate = new System.Windows.Forms.Label();
			this.tabDesc = new System.Windows.Forms.TabPage();
			this.txtDesc = new System.Windows.Forms.RichTextBox();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabDesc.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabDesc);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(376, 312);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.lblType1);
			this.tabGeneral.Controls.Add(this.lblType);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.lblGreatedBy1);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.lblDOB);
			this.tabGeneral.Controls.Add(this.lblDateOfBrith);
			this.tabGeneral.Controls.Add(this.lblSex);
			this.tabGeneral.Controls.Add(this.lblGender);
			this.tabGeneral.Controls.Add(this.lblName);
			this.tabGeneral.Controls.Add(this.lblName1);
			this.tabGeneral.Controls.Add(this.lblID);
			this.tabGeneral.Controls.Add(this.lblIdentifer);
			this.tabGeneral.Controls.Add(this.dateTimePicker1);
			this.tabGeneral.Controls.Add(this.lblOccuredDate);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(368, 286);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// lblType1
			// 
			this.lblType1.Location = new System.Drawing.Point(208, 16);
			this.lblType1.Name = "lblType1";
			this.lblType1.Size = new System.Drawing.Size(64, 23);
			this.lblType1.TabIndex = 21;
			this.lblType1.Tag = "Global.Type";
			this.lblType1.Text = "Type:";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(272, 16);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(88, 23);
			this.lblType.TabIndex = 20;
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(104, 184);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(248, 23);
			this.lblModifyDate.TabIndex = 19;
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(104, 160);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(248, 23);
			this.lblModifiedBy.TabIndex = 18;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(104, 136);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(248, 23);
			this.lblCreateDate.TabIndex = 17;
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(104, 112);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(248, 23);
			this.lblCreatedBy.TabIndex = 16;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(16, 184);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(80, 23);
			this.lblModifyDate1.TabIndex = 15;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(16, 160);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(80, 23);
			this.lblModifiedBy1.TabIndex = 14;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(16, 136);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(80, 23);
			this.lblCreateDate1.TabIndex = 13;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// lblGreatedBy1
			// 
			this.lblGreatedBy1.Location = new System.Drawing.Point(16, 112);
			this.lblGreatedBy1.Name = "lblGreatedBy1";
			this.lblGreatedBy1.Size = new System.Drawing.Size(80, 23);
			this.lblGreatedBy1.TabIndex = 12;
			this.lblGreatedBy1.Tag = "Global.CreatedBy";
			this.lblGreatedBy1.Text = "Created By:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 4);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// ckbStatus
			// 
			this.ckbStatus.Location = new System.Drawing.Point(16, 256);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.Size = new System.Drawing.Size(136, 24);
			this.ckbStatus.TabIndex = 10;
			this.ckbStatus.Tag = "FrmAccident.CloseAccideent";
			this.ckbStatus.Text = "Close this accideent";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(272, 64);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(88, 23);
			this.lblDOB.TabIndex = 9;
			// 
			// lblDateOfBrith
			// 
			this.lblDateOfBrith.Location = new System.Drawing.Point(208, 64);
			this.lblDateOfBrith.Name = "lblDateOfBrith";
			this.lblDateOfBrith.Size = new System.Drawing.Size(64, 23);
			this.lblDateOfBrith.TabIndex = 8;
			this.lblDateOfBrith.Tag = "Global.DateOfBrith";
			this.lblDateOfBrith.Text = "DOB:";
			// 
			// lblSex
			// 
			this.lblSex.Location = new System.Drawing.Point(104, 64);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(88, 23);
			this.lblSex.TabIndex = 7;
			// 
			// lblGender
			// 
			this.lblGender.Location = new System.Drawing.Point(16, 64);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(80, 23);
			this.lblGender.TabIndex = 6;
			this.lblGender.Tag = "Global.Sex";
			this.lblGender.Text = "Sex:";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(272, 40);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(88, 23);
			this.lblName.TabIndex = 5;
			// 
			// lblName1
			// 
			this.lblName1.Location = new System.Drawing.Point(208, 40);
			this.lblName1.Name = "lblName1";
			this.lblName1.Size = new System.Drawing.Size(64, 23);
			this.lblName1.TabIndex = 4;
			this.lblName1.Tag = "Global.Name";
			this.lblName1.Text = "Name:";
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(104, 40);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(88, 23);
			this.lblID.TabIndex = 3;
			// 
			// lblIdentifer
			// 
			this.lblIdentifer.Location = new System.Drawing.Point(16, 40);
			this.lblIdentifer.Name = "lblIdentifer";
			this.lblIdentifer.Size = new System.Drawing.Size(80, 23);
			this.lblIdentifer.TabIndex = 2;
			this.lblIdentifer.Tag = "Global.ID";
			this.lblIdentifer.Text = "ID:";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(104, 16);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(96, 20);
			this.dateTimePicker1.TabIndex = 1;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// lblOccuredDate
			// 
			this.lblOccuredDate.Location = new System.Drawing.Point(16, 16);
			this.lblOccuredDate.Name = "lblOccuredDate";
			this.lblOccuredDate.Size = new System.Drawing.Size(80, 23);
			this.lblOccuredDate.TabIndex = 0;
			this.lblOccuredDate.Tag = "FrmTELLERA.ListView.AccidentListView.OccuredDate";
			this.lblOccuredDate.Text = "Occured Date:";
			// 
			// tabDesc
			// 
			this.tabDesc.Controls.Add(this.txtDesc);
			this.tabDesc.Location = new System.Drawing.Point(4, 22);
			this.tabDesc.Name = "tabDesc";
			this.tabDesc.Size = new System.Drawing.Size(368, 286);
			this.tabDesc.TabIndex = 1;
			this.tabDesc.Tag = "Global.Description";
			this.tabDesc.Text = "Description";
			// 
			// txtDesc
			// 
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDesc.Location = new System.Drawing.Point(0, 0);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtDesc.Size = new System.Drawing.Size(368, 286);
			this.txtDesc.TabIndex = 0;
			this.txtDesc.Text = "";
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(368, 286);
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
			this.txtNote.Size = new System.Drawing.Size(368, 286);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(216, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(296, 320);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(136, 320);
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
			// FrmAccidentProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 350);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAccidentProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvAdmin.WorkplaceAccident";
			this.Text = "Accident Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAccidentProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmAccidentProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabDesc.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveAccident();
		}

		/// <summary>
		/// DialogResult is reset to None so that only an update returning 1 yields OK; a failed
		/// update or an exception leaves None, and the exception is only logged.
		/// </summary>
		private void SaveAccident()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply also blocks a second save from the Enter key, which checks Enabled.
			btnApply.Enabled = false;
			
			try
			{	
				// The picker's Value, including its time of day, replaces the stored date and
				// time.
				theAccident.AccidentDateTime = dateTimePicker1.Value;
				theAccident.AccidentDesc = txtDesc.Text.Trim();
				theAccident.AccidentNote = txtNote.Text.Trim();
				// The modifier is always the user who is signed in, whoever made the original
				// record.
				theAccident.AccidentModifiedBy = m_DataLayer.CurrentUser.UserFID;
				theAccident.AccidentStatus = status;
						
				const int updateOK = 1;

				// Any result other than 1 is not reported to the user and only leaves DialogResult
				// at None.
				int result = m_DataLayer.UpdateAccident(theAccident);
				if(result == updateOK)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed whether or not the save succeeded, so the user cannot retry
				// from this dialog.
				this.Dispose(true);
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The result is set before disposal so that code that reads DialogResult after the
			// dialog closes sees Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theAccident != null)
			{
				// Value carries the time of day as well, so a picker showing the same date can
				// still count as changed.
				if(dateTimePicker1.Value != theAccident.AccidentDateTime)
					bChanged1 = true;
				else
					bChanged1 = false;
				
				FormDataChange();
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			// Status 3 means closed and 1 means open. Since setting Checked to false on an
			// unchecked box raises no event, any stored status other than 3 stays 1 here and is
			// saved back as 1.
			status = ckbStatus.Checked ? 3 : 1;
			if(!bFirstTime && theAccident != null)
			{
				// For example, with a stored status of 3, unchecking gives 1, which differs, so
				// the flag is set; checking again gives 3, which matches, so the flag is cleared.
				if(status != theAccident.AccidentStatus)
					bChanged2 = true;
				else
					bChanged2 = false;

				FormDataChange();
			}
		}

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theAccident != null)
			{
				// Stored text is compared against the trimmed box text, so a stored description
				// with trailing spaces counts as changed as soon as it is loaded.
				if(txtDesc.Text.Trim() != theAccident.AccidentDesc)
					bChanged3 = true;
				else
					bChanged3 = false;

				// An empty or whitespace-only description blocks saving even when other fields
				// have changed.
				if(txtDesc.Text.Trim().Length > 0)
					bValidate = true;
				else
					bValidate = false;

				FormDataChange();
			}		
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theAccident != null)
			{
				// The note is compared after trimming, like the description, but it is not
				// validated, so an empty note can be saved.
				if(txtNote.Text.Trim() != theAccident.AccidentNote)
					bChanged4 = true;
				else
					bChanged4 = false;

				FormDataChange();
			}		
		}
		
		//form data changed event
		private void FormDataChange()
		{
			// Apply is enabled only when at least one field differs from the stored record and the
			// description is not blank.
			if((bChanged1 || bChanged2 || bChanged3 || bChanged4) && bValidate)
				btnApply.Enabled = true;
			else
				btnApply.Enabled = false;
		}
		
		private void FrmAccidentProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this instance in the main form's shared list of open forms as soon as it
			// loads.
			frmMain.openForms.Add(this);			
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the keyword index of the help file at "accident". The file path is built from
			// the startup folder, the SupportPath setting and the file name.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "accident");
		}

		private void FrmAccidentProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter typed outside the description and note boxes saves when
			// Apply is enabled.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled && !txtDesc.Focused && !txtNote.Focused) //ENTER key
				SaveAccident();
		}

		private void InitialiseUILanguage()
		{
			// Each control listed here has a Tag key in the designer, such as Global.Type, and its
			// English designer caption is replaced with the text Helper returns for that control.
			// Labels that show values have no Tag and are filled by InitialiseForm instead.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			lblOccuredDate.Text = Helper.GetTextByControl(lblOccuredDate);
			lblIdentifer.Text = Helper.GetTextByControl(lblIdentifer);
			lblGender.Text = Helper.GetTextByControl(lblGender);
			lblType1.Text = Helper.GetTextByControl(lblType1);
			lblName1.Text = Helper.GetTextByControl(lblName1);
			lblDateOfBrith.Text = Helper.GetTextByControl(lblDateOfBrith);
			lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
			lblGreatedBy1.Text = Helper.GetTextByControl(lblGreatedBy1);
			lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
			lblModifyDate1.Text = Helper.GetTextByControl(lblModifyDate1);
			tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
			tabDesc.Text = Helper.GetTextByControl(tabDesc);
			tabNote.Text = Helper.GetTextByControl(tabNote);
			ckbStatus.Text = Helper.GetTextByControl(ckbStatus);
		}
	}
}
