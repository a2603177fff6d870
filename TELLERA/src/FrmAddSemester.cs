/*
 * Gathers a semester's name, year and four dates and inserts them as a Semester record through the
 * DataLayer. The constructor fills the year list and keeps Apply off. Edits to the name or year
 * run FormDataChange. Apply builds the record, inserts it and disposes the form, leaving a
 * DialogResult for the caller.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a semester (name, year, dates); it starts as a waiting semester.
	/// </summary>
	public class FrmAddSemester : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSemester;
		private System.Windows.Forms.TextBox txtSemester;
		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.ComboBox cmbYear;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.Label lblRegStartDate;
		private System.Windows.Forms.DateTimePicker dtpRegStartDate;
		private System.Windows.Forms.Label lblRegEndDate;
		private System.Windows.Forms.DateTimePicker dtpRegEndDate;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;

		/// <summary>
		/// The year list is read here, which also sets the semester service address InsertSemester uses.
		/// Apply is enabled only by a non-blank name and a chosen year.
		/// </summary>
		public FrmAddSemester(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			// A null list leaves the year box empty, so Apply cannot be enabled.
			TELLERA.SemesterWR.eYear[] theYearList = m_DataLayer.GetYearList();
			if (theYearList != null)
			{
				for (int i = 0; i < theYearList.Length; i++)
					cmbYear.Items.Add(theYearList[i].YearName);
				// Choosing the first year fires FormDataChange, but the name is still blank, so
				// Apply stays off.
				cmbYear.SelectedIndex = 0;
			}
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSemester = new System.Windows.Forms.Label();
			this.txtSemester = new System.Windows.Forms.TextBox();
			this.lblYear = new System.Windows.Forms.Label();
			this.cmbYear = new System.Windows.Forms.ComboBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblRegStartDate = new System.Windows.Forms.Label();
			this.dtpRegStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblRegEndDate = new System.Windows.Forms.Label();
			this.dtpRegEndDate = new System.Windows.Forms.DateTimePicker();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblSemester.Location = new System.Drawing.Point(16, 16);
			this.lblSemester.Name = "lblSemester";
			this.lblSemester.Size = new System.Drawing.Size(96, 23);
			this.lblSemester.Tag = "FrmTELLERA.TreeView.trvStudent.Semester";
			this.lblSemester.Text = "Semester:";
			this.txtSemester.Location = new System.Drawing.Point(120, 16);
			this.txtSemester.Name = "txtSemester";
			this.txtSemester.Size = new System.Drawing.Size(160, 20);
			this.txtSemester.TabIndex = 0;
			this.txtSemester.TextChanged += new System.EventHandler(this.FormDataChange);
			this.lblYear.Location = new System.Drawing.Point(16, 44);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(96, 23);
			this.lblYear.Tag = "Global.Year";
			this.lblYear.Text = "Year:";
			this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYear.Location = new System.Drawing.Point(120, 44);
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new System.Drawing.Size(96, 21);
			this.cmbYear.TabIndex = 1;
			this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			this.lblStartDate.Location = new System.Drawing.Point(16, 72);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(96, 23);
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(120, 72);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(96, 20);
			this.dtpStartDate.TabIndex = 2;
			this.lblEndDate.Location = new System.Drawing.Point(16, 100);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(96, 23);
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(120, 100);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(96, 20);
			this.dtpEndDate.TabIndex = 3;
			this.lblRegStartDate.Location = new System.Drawing.Point(16, 128);
			this.lblRegStartDate.Name = "lblRegStartDate";
			this.lblRegStartDate.Size = new System.Drawing.Size(96, 23);
			this.lblRegStartDate.Tag = "FrmTELLERA.ListView.SemesterListView.RegStartDate";
			this.lblRegStartDate.Text = "Reg Start Date:";
			this.dtpRegStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpRegStartDate.Location = new System.Drawing.Point(120, 128);
			this.dtpRegStartDate.Name = "dtpRegStartDate";
			this.dtpRegStartDate.Size = new System.Drawing.Size(96, 20);
			this.dtpRegStartDate.TabIndex = 4;
			this.lblRegEndDate.Location = new System.Drawing.Point(16, 156);
			this.lblRegEndDate.Name = "lblRegEndDate";
			this.lblRegEndDate.Size = new System.Drawing.Size(96, 23);
			this.lblRegEndDate.Tag = "FrmTELLERA.ListView.SemesterListView.RegEndDate";
			this.lblRegEndDate.Text = "Reg End Date:";
			this.dtpRegEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpRegEndDate.Location = new System.Drawing.Point(120, 156);
			this.dtpRegEndDate.Name = "dtpRegEndDate";
			this.dtpRegEndDate.Size = new System.Drawing.Size(96, 20);
			this.dtpRegEndDate.TabIndex = 5;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(124, 192);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 6;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(204, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 226);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblSemester, this.txtSemester, this.lblYear, this.cmbYear,
				this.lblStartDate, this.dtpStartDate, this.lblEndDate, this.dtpEndDate, this.lblRegStartDate, this.dtpRegStartDate,
				this.lblRegEndDate, this.dtpRegEndDate, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddSemester";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.ContextMenuSemester.mItemAddNewSemester";
			this.Text = "Add New Semester";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when InsertSemester reports the new row; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Stays None unless the insert reports a positive result, so a result of 0 leaves the
			// caller with neither OK nor Cancel.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.SemesterWR.Semester theSemester = new TELLERA.SemesterWR.Semester();
				theSemester.SemesterName = txtSemester.Text.Trim();
				// The year box is a drop-down list, so this is the chosen year's name as text.
				theSemester.SemesterYear = cmbYear.Text;
				// .Date drops the time of day: a pick made at 14:30 is stored as midnight of that
				// day.
				theSemester.SemesterStartDate = dtpStartDate.Value.Date;
				theSemester.SemesterEndDate = dtpEndDate.Value.Date;
				theSemester.SemesterRegStartDate = dtpRegStartDate.Value.Date;
				theSemester.SemesterRegEndDate = dtpRegEndDate.Value.Date;
				// The note, message and warning fields are sent as empty strings rather than left
				// unset.
				theSemester.SemesterNote = string.Empty;
				theSemester.SemesterMessage = string.Empty;
				theSemester.SemesterWarnning = string.Empty;
				if (m_DataLayer.InsertSemester(theSemester) > 0)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				this.DialogResult = DialogResult.Abort;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Apply is not re-enabled, because the form is disposed whatever the outcome.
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
			// Both conditions are needed: a name of only spaces or no chosen year (index -1) keeps
			// Apply off. The date pickers are not wired here, so changing a date alone never
			// enables Apply.
			btnApply.Enabled = txtSemester.Text.Trim() != string.Empty && cmbYear.SelectedIndex > -1;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
