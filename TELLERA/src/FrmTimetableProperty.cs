/*
 * A dialog that edits a timetable's start week, end week and note and saves them with
 * DataLayer.UpdateTimetable. The constructor adds every week from GetWeekList to both combo boxes
 * in list order, so a combo index equals an index into theWeekList. btnApply_Click maps the
 * selections back to WeekIDs through that array and writes the edits into the Timetable it was
 * given.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Edits the weeks and note of a timetable (UpdateTimetable changes nothing else).
	/// </summary>
	public class FrmTimetableProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStartWeek;
		private System.Windows.Forms.ComboBox cmbStartWeek;
		private System.Windows.Forms.Label lblEndWeek;
		private System.Windows.Forms.ComboBox cmbEndWeek;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// This is the caller's object itself, so Apply changes its fields in place before
		/// UpdateTimetable returns anything.
		/// </summary>
		private TELLERA.TimetableWR.Timetable theTimetable = null;
		private TELLERA.TimetableWR.Week[] theWeekList = null;

		public FrmTimetableProperty(DataLayer dl, TELLERA.TimetableWR.Timetable aTimetable)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			theTimetable = aTimetable;
			txtNote.Text = theTimetable.TimetableNote;
			// A null list leaves both combos empty at index -1, so FormDataChange can never enable
			// Apply.
			theWeekList = m_DataLayer.GetWeekList();
			if (theWeekList != null)
				for (int i = 0; i < theWeekList.Length; i++)
				{
					cmbStartWeek.Items.Add(theWeekList[i].WeekName);
					cmbEndWeek.Items.Add(theWeekList[i].WeekName);
					// If no WeekID matches the stored start or end week, that combo stays at -1
					// until the user picks one.
					if (theWeekList[i].WeekID == theTimetable.TimetableStartWeek)
						cmbStartWeek.SelectedIndex = i;
					if (theWeekList[i].WeekID == theTimetable.TimetableEndWeek)
						cmbEndWeek.SelectedIndex = i;
				}
			// Wired after filling, so Apply is enabled only by the user's changes.
			cmbStartWeek.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			cmbEndWeek.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			txtNote.TextChanged += new System.EventHandler(this.FormDataChange);
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStartWeek = new System.Windows.Forms.Label();
			this.cmbStartWeek = new System.Windows.Forms.ComboBox();
			this.lblEndWeek = new System.Windows.Forms.Label();
			this.cmbEndWeek = new System.Windows.Forms.ComboBox();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblStartWeek
			this.lblStartWeek.Location = new System.Drawing.Point(16, 16);
			this.lblStartWeek.Size = new System.Drawing.Size(88, 23);
			this.lblStartWeek.Tag = "FrmTELLERA.ListView.TimetableListView.StartWeek";
			// cmbStartWeek
			this.cmbStartWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStartWeek.Location = new System.Drawing.Point(112, 16);
			this.cmbStartWeek.Size = new System.Drawing.Size(184, 21);
			// lblEndWeek
			this.lblEndWeek.Location = new System.Drawing.Point(16, 48);
			this.lblEndWeek.Size = new System.Drawing.Size(88, 23);
			this.lblEndWeek.Tag = "FrmTELLERA.ListView.TimetableListView.EndWeek";
			// cmbEndWeek
			this.cmbEndWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndWeek.Location = new System.Drawing.Point(112, 48);
			this.cmbEndWeek.Size = new System.Drawing.Size(184, 21);
			// lblNote
			this.lblNote.Location = new System.Drawing.Point(16, 80);
			this.lblNote.Size = new System.Drawing.Size(88, 23);
			this.lblNote.Tag = "Global.Note";
			// txtNote
			this.txtNote.Location = new System.Drawing.Point(112, 80);
			this.txtNote.Size = new System.Drawing.Size(184, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(136, 120);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(216, 120);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmTimetableProperty
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 154);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStartWeek, this.cmbStartWeek, this.lblEndWeek, this.cmbEndWeek, this.lblNote, this.txtNote, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTimetableProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTimetable.Text";
			this.ResumeLayout(false);
		}
		#endregion

		private void FormDataChange(object sender, System.EventArgs e)
		{
			// Both weeks must be chosen: with the start week found but the end week at -1, typing
			// a note leaves Apply disabled.
			btnApply.Enabled = cmbStartWeek.SelectedIndex >= 0 && cmbEndWeek.SelectedIndex >= 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when UpdateTimetable returns 1; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				// This is set before the call, so any return other than 1, or an exception that is
				// only logged, closes the form with None.
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				theTimetable.TimetableStartWeek = theWeekList[cmbStartWeek.SelectedIndex].WeekID;
				theTimetable.TimetableEndWeek = theWeekList[cmbEndWeek.SelectedIndex].WeekID;
				// The note is stored trimmed, so a note of spaces alone is saved with no text.
				theTimetable.TimetableNote = txtNote.Text.Trim();
				if (m_DataLayer.UpdateTimetable(theTimetable) == 1)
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
