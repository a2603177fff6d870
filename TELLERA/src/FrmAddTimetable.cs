/*
 * Lets the user pick a first and last week from the week list, a main or additional type and a
 * note, then inserts a timetable for the class whose ID the constructor receives. Both week combos
 * are filled in the order of theWeekList, so each selected index maps straight back to a WeekID.
 * If GetWeekList returns null, the combos stay empty and Apply stays disabled.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a main or additional timetable to a class for a range of weeks; the server builds its
	/// days and sessions and makes it the current one.
	/// </summary>
	public class FrmAddTimetable : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStartWeek;
		private System.Windows.Forms.ComboBox cmbStartWeek;
		private System.Windows.Forms.Label lblEndWeek;
		private System.Windows.Forms.ComboBox cmbEndWeek;
		private System.Windows.Forms.RadioButton rdbMain;
		private System.Windows.Forms.RadioButton rdbAdditional;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int ClassID = -1;
		private TELLERA.TimetableWR.Week[] theWeekList = null;

		/// <summary>
		/// The whole list of weeks is preselected; with no weeks set up Apply stays disabled.
		/// </summary>
		public FrmAddTimetable(DataLayer dl, int CID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			ClassID = CID;
			theWeekList = m_DataLayer.GetWeekList();
			// No change handlers are wired on this form, so this is the only place Apply's state
			// is set before a click.
			btnApply.Enabled = theWeekList != null;
			if (theWeekList == null)
				return;
			for (int i = 0; i < theWeekList.Length; i++)
			{
				cmbStartWeek.Items.Add(theWeekList[i].WeekName);
				cmbEndWeek.Items.Add(theWeekList[i].WeekName);
			}
			// Preselects the widest range: with 20 weeks, the start combo shows index 0 and the
			// end combo index 19.
			cmbStartWeek.SelectedIndex = 0;
			cmbEndWeek.SelectedIndex = theWeekList.Length - 1;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStartWeek = new System.Windows.Forms.Label();
			this.cmbStartWeek = new System.Windows.Forms.ComboBox();
			this.lblEndWeek = new System.Windows.Forms.Label();
			this.cmbEndWeek = new System.Windows.Forms.ComboBox();
			this.rdbMain = new System.Windows.Forms.RadioButton();
			this.rdbAdditional = new System.Windows.Forms.RadioButton();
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
			// rdbMain
			this.rdbMain.Checked = true;
			this.rdbMain.Location = new System.Drawing.Point(112, 80);
			this.rdbMain.Size = new System.Drawing.Size(88, 24);
			this.rdbMain.Tag = "FrmTimetbale.Main";
			// rdbAdditional
			this.rdbAdditional.Location = new System.Drawing.Point(200, 80);
			this.rdbAdditional.Size = new System.Drawing.Size(96, 24);
			this.rdbAdditional.Tag = "FrmTimetable.Additional";
			// lblNote
			this.lblNote.Location = new System.Drawing.Point(16, 112);
			this.lblNote.Size = new System.Drawing.Size(88, 23);
			this.lblNote.Tag = "Global.Note";
			// txtNote
			this.txtNote.Location = new System.Drawing.Point(112, 112);
			this.txtNote.Size = new System.Drawing.Size(184, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(136, 152);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(216, 152);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddTimetable
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 186);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStartWeek, this.cmbStartWeek, this.lblEndWeek, this.cmbEndWeek, this.rdbMain, this.rdbAdditional,
				this.lblNote, this.txtNote, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddTimetable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuTimetable.mItemAddNewTimetable";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// Type 1 is the main timetable, 2 an additional one. InsertTimetable answers with the
		/// result of its last day insert, so any positive value is OK.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.TimetableWR.Timetable aTimetable = new TELLERA.TimetableWR.Timetable();
				aTimetable.TimetableClassID = ClassID;
				// rdbMain is checked in the designer, so the main type is the default.
				aTimetable.TimetableType = rdbMain.Checked ? 1 : 2;
				// The week IDs come from theWeekList at the combo indexes, so the combos must keep
				// the list's order.
				aTimetable.TimetableStartWeek = theWeekList[cmbStartWeek.SelectedIndex].WeekID;
				aTimetable.TimetableEndWeek = theWeekList[cmbEndWeek.SelectedIndex].WeekID;
				aTimetable.TimetableNote = txtNote.Text.Trim();
				if (m_DataLayer.InsertTimetable(aTimetable) > 0)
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
