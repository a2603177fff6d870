/*
 * Takes a start and a finish time as free text and inserts them as one new time-sheet period.
 * Apply is enabled only while both boxes hold non-blank text. Either button closes and disposes
 * the form with a DialogResult for the caller.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a period (start and finish time) to the time sheet.
	/// </summary>
	public class FrmAddTimeSheet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.TextBox txtStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.TextBox txtFinishTime;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;

		public FrmAddTimeSheet(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			// The TextChanged handlers are wired in InitializeComponent but fire only on edits, so
			// Apply starts disabled until both times are typed.
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStartTime = new System.Windows.Forms.Label();
			this.txtStartTime = new System.Windows.Forms.TextBox();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.txtFinishTime = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblStartTime
			this.lblStartTime.Location = new System.Drawing.Point(16, 16);
			this.lblStartTime.Size = new System.Drawing.Size(72, 23);
			this.lblStartTime.Tag = "FrmTELLERA.ListView.TimeSheetListView.StartTime";
			// txtStartTime
			this.txtStartTime.Location = new System.Drawing.Point(96, 16);
			this.txtStartTime.Size = new System.Drawing.Size(72, 20);
			this.txtStartTime.TextChanged += new System.EventHandler(this.FormDataChange);
			// lblEndTime
			this.lblEndTime.Location = new System.Drawing.Point(184, 16);
			this.lblEndTime.Size = new System.Drawing.Size(72, 23);
			this.lblEndTime.Tag = "FrmTELLERA.ListView.TimeSheetListView.EndTime";
			// txtFinishTime
			this.txtFinishTime.Location = new System.Drawing.Point(264, 16);
			this.txtFinishTime.Size = new System.Drawing.Size(72, 20);
			this.txtFinishTime.TextChanged += new System.EventHandler(this.FormDataChange);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(176, 56);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(256, 56);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddTimeSheet
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(352, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStartTime, this.txtStartTime, this.lblEndTime, this.txtFinishTime, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddTimeSheet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuTimeSheet.mItemAddNewTimeSheet";
			this.ResumeLayout(false);
		}
		#endregion

		private void FormDataChange(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtStartTime.Text.Trim().Length > 0 && txtFinishTime.Text.Trim().Length > 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertTimeSheet returns 1; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.TimetableWR.TimeSheet aTimeSheet = new TELLERA.TimetableWR.TimeSheet();
				// The times are not parsed here; trimmed text such as "08:00" is sent exactly as
				// typed.
				aTimeSheet.TimeSheetStartTime = txtStartTime.Text.Trim();
				aTimeSheet.TimeSheetEndTime = txtFinishTime.Text.Trim();
				if (m_DataLayer.InsertTimeSheet(aTimeSheet) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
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
