/*
 * Sends one Attendance made of the class ID passed in and the picked date to the server. Apply
 * needs no input check because the picker always holds a date; Cancel and Apply both dispose the
 * form, so the caller reads DialogResult.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds an attendance (a roll-call date) to a class.
	/// </summary>
	public class FrmAddAttendance : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int ClassID = -1;

		public FrmAddAttendance(DataLayer dl, int CID)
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
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblDate
			this.lblDate.Location = new System.Drawing.Point(16, 16);
			this.lblDate.Size = new System.Drawing.Size(96, 23);
			this.lblDate.Tag = "FrmTELLERA.ListView.AttendanceListView.AttendanceDate";
			// dateTimePicker1
			this.dateTimePicker1.Location = new System.Drawing.Point(120, 16);
			this.dateTimePicker1.Size = new System.Drawing.Size(184, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(144, 56);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(224, 56);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddAttendance
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDate, this.dateTimePicker1, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddAttendance";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmAddAttendance.Text";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertAttendance returns 1; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.ClassWR.Attendance theAttendance = new TELLERA.ClassWR.Attendance();
				theAttendance.AttendanceClassID = ClassID;
				// The picker's full value is sent, time of day included, unlike FrmAddBehavior,
				// which keeps only the date.
				theAttendance.AttendanceDate = dateTimePicker1.Value;
				if (m_DataLayer.InsertAttendance(theAttendance) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// After a logged exception DialogResult is still None, so the caller sees neither
				// OK nor Cancel.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void InitialiseUILanguage()
		{
			// Only the form's direct controls with a Tag are translated; controls without one keep
			// their designer text.
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
