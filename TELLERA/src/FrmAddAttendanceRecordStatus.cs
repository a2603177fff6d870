/*
 * Takes one trimmed status name and sends it to the server as a new AttendanceRecordStatus. Apply
 * starts disabled and is switched by the text box on every change, so a blank or all-space name
 * cannot be submitted; both buttons dispose the form after setting DialogResult.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds an absent type (attendance record status).
	/// </summary>
	public class FrmAddAttendanceRecordStatus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;

		public FrmAddAttendanceRecordStatus(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblStatus
			this.lblStatus.Location = new System.Drawing.Point(16, 16);
			this.lblStatus.Size = new System.Drawing.Size(88, 23);
			this.lblStatus.Tag = "FrmStudent.AbsentType";
			// txtStatus
			this.txtStatus.Location = new System.Drawing.Point(112, 16);
			this.txtStatus.Size = new System.Drawing.Size(184, 20);
			this.txtStatus.TextChanged += new System.EventHandler(this.txtStatus_TextChanged);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(136, 56);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(216, 56);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddAttendanceRecordStatus
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStatus, this.txtStatus, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddAttendanceRecordStatus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.mItemAddAbusentType";
			this.ResumeLayout(false);
		}
		#endregion

		private void txtStatus_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtStatus.Text.Trim().Length > 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertAttendanceRecordStatus returns 1; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				// Apply is turned off before the call so it cannot be pressed again while the
				// insert runs.
				btnApply.Enabled = false;
				TELLERA.ClassWR.AttendanceRecordStatus theStatus = new TELLERA.ClassWR.AttendanceRecordStatus();
				// The same trimmed text that enabled Apply is what gets stored.
				theStatus.AttendanceRecordStatusName = txtStatus.Text.Trim();
				if (m_DataLayer.InsertAttendanceRecordStatus(theStatus) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// The exception is only logged, so DialogResult stays None rather than becoming
				// Abort.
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
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
