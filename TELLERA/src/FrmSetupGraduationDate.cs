/*
 * A modal dialog that sends one date and a one-letter type to DataLayer.SetupGraduationDate for
 * the class passed to the constructor. The constructor builds the controls before
 * InitialiseUILanguage, because localization replaces the text of each control that already
 * carries a Tag. ClassID and the data layer are read only when Apply is clicked. Both buttons set
 * DialogResult and then dispose the form.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Sets the primary, junior or high school graduation date of every student of the class ClassID.
	/// </summary>
	public class FrmSetupGraduationDate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.RadioButton rdbPrimary;
		private System.Windows.Forms.RadioButton rdbJunior;
		private System.Windows.Forms.RadioButton rdbHigh;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private int ClassID = -1;

		public FrmSetupGraduationDate(DataLayer dl, int CID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			ClassID = CID;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDate = new System.Windows.Forms.Label();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.rdbPrimary = new System.Windows.Forms.RadioButton();
			this.rdbJunior = new System.Windows.Forms.RadioButton();
			this.rdbHigh = new System.Windows.Forms.RadioButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblDate.Location = new System.Drawing.Point(16, 16);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(96, 23);
			this.lblDate.Tag = "FrmEmployee.GraduationDate";
			this.lblDate.Text = "Graduation Date:";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(120, 16);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(96, 20);
			this.dtpDate.TabIndex = 0;
			this.rdbPrimary.Checked = true;
			this.rdbPrimary.Location = new System.Drawing.Point(16, 48);
			this.rdbPrimary.Name = "rdbPrimary";
			this.rdbPrimary.Size = new System.Drawing.Size(200, 20);
			this.rdbPrimary.TabIndex = 1;
			this.rdbPrimary.Tag = "FrmStudent.PGDate";
			this.rdbPrimary.Text = "Primary School Graduation";
			this.rdbJunior.Location = new System.Drawing.Point(16, 72);
			this.rdbJunior.Name = "rdbJunior";
			this.rdbJunior.Size = new System.Drawing.Size(200, 20);
			this.rdbJunior.TabIndex = 2;
			this.rdbJunior.Tag = "FrmStudent.JGDate";
			this.rdbJunior.Text = "Junior School Graduation";
			this.rdbHigh.Location = new System.Drawing.Point(16, 96);
			this.rdbHigh.Name = "rdbHigh";
			this.rdbHigh.Size = new System.Drawing.Size(200, 20);
			this.rdbHigh.TabIndex = 3;
			this.rdbHigh.Tag = "FrmStudent.HGDate";
			this.rdbHigh.Text = "High School Graduation";
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(76, 132);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 4;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(156, 132);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 166);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDate, this.dtpDate, this.rdbPrimary, this.rdbJunior, this.rdbHigh,
				this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSetupGraduationDate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuClassStuddentResult.mItemSetupGraduationDate";
			this.Text = "Setup Graduation Date";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Type P, J or H picks the date to set. SetupGraduationDate returns the number of students
		/// changed, so OK means no failure (-1); the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Reset first, so a return of -1 leaves the result at None; only the catch sets Abort.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				// rdbPrimary starts checked, so an untouched form sends "P"; when neither Primary
				// nor Junior is checked, the type is "H".
				string Type = rdbPrimary.Checked ? "P" : (rdbJunior.Checked ? "J" : "H");
				// Value.Date drops the time of day that the DateTimePicker carries.
				if (m_DataLayer.SetupGraduationDate(ClassID, dtpDate.Value.Date, m_DataLayer.CurrentUser.UserFID, Type) > -1)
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
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
