/*
 * Gathers a student's number, name, sex, date of birth, start date and optional barcode, and
 * inserts the student into the class given to the constructor in one InsertStudent call.
 * FormDataChange is wired to both the number and name boxes and keeps Apply in step with them.
 * Apply builds the Student, sets DialogResult from the insert's result and disposes the form.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a new student and enrols it in the class ClassID.
	/// </summary>
	public class FrmAddNewStudent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.TextBox txtStudentNumber;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.RadioButton rdbMale;
		private System.Windows.Forms.RadioButton rdbFemale;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Stays -1 until the constructor stores the caller's class ID, which is passed unchanged
		/// to InsertStudent.
		/// </summary>
		private int ClassID = -1;

		/// <summary>
		/// f is the main window the caller passes; this form does not use it. Apply is enabled only
		/// by a non-blank number and name.
		/// </summary>
		public FrmAddNewStudent(DataLayer dl, int CID, System.Windows.Forms.Form f)
		{
			InitializeComponent();
			// This runs after InitializeComponent, so the looked-up texts replace the designer's
			// default texts on every tagged control.
			InitialiseUILanguage();
			m_DataLayer = dl;
			ClassID = CID;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStudentNumber = new System.Windows.Forms.Label();
			this.txtStudentNumber = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblSex = new System.Windows.Forms.Label();
			this.rdbMale = new System.Windows.Forms.RadioButton();
			this.rdbFemale = new System.Windows.Forms.RadioButton();
			this.lblDOB = new System.Windows.Forms.Label();
			this.dtpDOB = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblBarcode = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblStudentNumber.Location = new System.Drawing.Point(16, 16);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.Size = new System.Drawing.Size(96, 23);
			this.lblStudentNumber.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber.Text = "Student No.:";
			this.txtStudentNumber.Location = new System.Drawing.Point(120, 16);
			this.txtStudentNumber.Name = "txtStudentNumber";
			this.txtStudentNumber.Size = new System.Drawing.Size(136, 20);
			this.txtStudentNumber.TabIndex = 0;
			this.txtStudentNumber.TextChanged += new System.EventHandler(this.FormDataChange);
			this.lblName.Location = new System.Drawing.Point(16, 44);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(96, 23);
			this.lblName.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblName.Text = "Name:";
			this.txtName.Location = new System.Drawing.Point(120, 44);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(184, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.FormDataChange);
			this.lblSex.Location = new System.Drawing.Point(16, 72);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(96, 23);
			this.lblSex.Tag = "Global.Sex";
			this.lblSex.Text = "Sex:";
			this.rdbMale.Checked = true;
			this.rdbMale.Location = new System.Drawing.Point(120, 72);
			this.rdbMale.Name = "rdbMale";
			this.rdbMale.Size = new System.Drawing.Size(48, 20);
			this.rdbMale.TabIndex = 2;
			this.rdbMale.Tag = "Global.Male";
			this.rdbMale.Text = "M";
			this.rdbFemale.Location = new System.Drawing.Point(176, 72);
			this.rdbFemale.Name = "rdbFemale";
			this.rdbFemale.Size = new System.Drawing.Size(48, 20);
			this.rdbFemale.TabIndex = 3;
			this.rdbFemale.Tag = "Global.Female";
			this.rdbFemale.Text = "F";
			this.lblDOB.Location = new System.Drawing.Point(16, 100);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(96, 23);
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblDOB.Text = "Date of Birth:";
			this.dtpDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(120, 100);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(96, 20);
			this.dtpDOB.TabIndex = 4;
			this.lblStartDate.Location = new System.Drawing.Point(16, 128);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(96, 23);
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(120, 128);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(96, 20);
			this.dtpStartDate.TabIndex = 5;
			this.lblBarcode.Location = new System.Drawing.Point(16, 156);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Size = new System.Drawing.Size(96, 23);
			this.lblBarcode.Tag = "FrmEmployee.Barcode";
			this.lblBarcode.Text = "Barcode:";
			this.txtBarcode.Location = new System.Drawing.Point(120, 156);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(136, 20);
			this.txtBarcode.TabIndex = 6;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(148, 192);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 7;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(228, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 226);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStudentNumber, this.txtStudentNumber, this.lblName, this.txtName,
				this.lblSex, this.rdbMale, this.rdbFemale, this.lblDOB, this.dtpDOB, this.lblStartDate, this.dtpStartDate,
				this.lblBarcode, this.txtBarcode, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddNewStudent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuStudent.mItemAddNewStudent";
			this.Text = "Add New Student";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A blank barcode lets the server generate one. DialogResult is OK only when InsertStudent
		/// returns the new StudentID; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.StudentWR.Student theStudent = new TELLERA.StudentWR.Student();
				theStudent.StudentNumber = txtStudentNumber.Text.Trim();
				theStudent.StudentName = txtName.Text.Trim();
				// The sex is stored as the text looked up for Global.Male or Global.Female,
				// whichever radio button is checked.
				theStudent.StudentSex = (rdbMale.Checked ? Helper.GetValueByKey("Global.Male") : Helper.GetValueByKey("Global.Female"));
				// .Date drops the time part that the pickers carry, so only the day is stored.
				theStudent.StudentDOB = dtpDOB.Value.Date;
				theStudent.StudentStartDate = dtpStartDate.Value.Date;
				theStudent.StudentBarcode = txtBarcode.Text.Trim();
				// Every new student is stored with status 1.
				theStudent.StudentStatus = 1;
				theStudent.StudentCreatedBy = m_DataLayer.CurrentUser.UserFID;
				theStudent.StudentModifiedBy = m_DataLayer.CurrentUser.UserFID;
				// The third argument is 1 when the trimmed barcode is empty and 0 otherwise. For
				// example, a barcode of "  " trims to empty and sends 1.
				if (m_DataLayer.InsertStudent(theStudent, ClassID, theStudent.StudentBarcode == string.Empty ? 1 : 0) > 0)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// Abort marks an exception, as distinct from None when the insert returns no
				// positive ID.
				this.DialogResult = DialogResult.Abort;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void FormDataChange(object sender, System.EventArgs e)
		{
			// Both fields must be non-blank after trimming. For example, a number of "  " keeps
			// Apply off even when a name is typed.
			btnApply.Enabled = txtStudentNumber.Text.Trim() != string.Empty && txtName.Text.Trim() != string.Empty;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
