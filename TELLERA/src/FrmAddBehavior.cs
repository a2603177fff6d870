/*
 * Builds a Behavior record from the picked date, the chosen level and a description, stamps it
 * with the current user and with the student and semester given to the constructor, and inserts
 * it. The level combo is filled from GetLevelList in list order, so a combo index picks the
 * matching LevelID from theLevelList. Abort marks a call that ended in an exception.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Records a behaviour of the student StudentID in the semester SemesterID.
	/// </summary>
	public class FrmAddBehavior : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblOccurredDate;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label lblLevel;
		private System.Windows.Forms.ComboBox cmbLevel;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private int StudentID = -1;
		private int SemesterID = -1;
		/// <summary>
		/// Kept so the combo's selected index can be mapped back to a LevelID; it is null if
		/// GetLevelList returned null.
		/// </summary>
		private TELLERA.NoticeWR.Level[] theLevelList = null;

		/// <summary>
		/// The levels come from the level list, the first chosen. Apply is enabled only by a
		/// non-blank description.
		/// </summary>
		public FrmAddBehavior(DataLayer dl, int SID, int SemID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			StudentID = SID;
			SemesterID = SemID;
			theLevelList = m_DataLayer.GetLevelList();
			// A null list leaves the combo empty, and then no level is chosen.
			for (int i = 0; theLevelList != null && i < theLevelList.Length; i++)
				cmbLevel.Items.Add(theLevelList[i].LevelName);
			if (cmbLevel.Items.Count > 0)
				cmbLevel.SelectedIndex = 0;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblOccurredDate = new System.Windows.Forms.Label();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.lblLevel = new System.Windows.Forms.Label();
			this.cmbLevel = new System.Windows.Forms.ComboBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblOccurredDate.Location = new System.Drawing.Point(16, 16);
			this.lblOccurredDate.Name = "lblOccurredDate";
			this.lblOccurredDate.Size = new System.Drawing.Size(88, 23);
			this.lblOccurredDate.Tag = "FrmBehavior.Lable.OccurredDate";
			this.lblOccurredDate.Text = "Occurred Date:";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(112, 16);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(96, 20);
			this.dtpDate.TabIndex = 0;
			this.lblLevel.Location = new System.Drawing.Point(16, 44);
			this.lblLevel.Name = "lblLevel";
			this.lblLevel.Size = new System.Drawing.Size(88, 23);
			this.lblLevel.Tag = "FrmBehavior.Lable.Level";
			this.lblLevel.Text = "Level:";
			this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevel.Location = new System.Drawing.Point(112, 44);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(96, 21);
			this.cmbLevel.TabIndex = 1;
			this.lblDesc.Location = new System.Drawing.Point(16, 72);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(88, 23);
			this.lblDesc.Tag = "Global.Description";
			this.lblDesc.Text = "Description:";
			this.txtDesc.Location = new System.Drawing.Point(112, 72);
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(192, 80);
			this.txtDesc.TabIndex = 2;
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(148, 164);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(228, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 198);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOccurredDate, this.dtpDate, this.lblLevel, this.cmbLevel,
				this.lblDesc, this.txtDesc, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddBehavior";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmBehaviour.AddBehaviour";
			this.Text = "Add Behaviour";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The server mails / texts the parents as the school settings say. DialogResult is OK only
		/// when InsertBehavior reports the new row; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.StudentWR.Behavior theBehavior = new TELLERA.StudentWR.Behavior();
				theBehavior.BehaviorStudentID = StudentID;
				theBehavior.BehaviorSemesterID = SemesterID;
				// Date drops the time of day, so only the calendar day is stored.
				theBehavior.BehaviorDate = dtpDate.Value.Date;
				theBehavior.BehaviorDesc = txtDesc.Text.Trim();
				// With an empty combo, BehaviorLevel keeps whatever default the new Behavior has.
				if (cmbLevel.SelectedIndex > -1)
					theBehavior.BehaviorLevel = theLevelList[cmbLevel.SelectedIndex].LevelID;
				theBehavior.BehaviorCreatedBy = m_DataLayer.CurrentUser.UserFID;
				// Any positive return counts as success here, not only 1.
				if (m_DataLayer.InsertBehavior(theBehavior) > 0)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// Abort, unlike None, lets the caller tell an exception apart from a refused
				// insert.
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

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtDesc.Text.Trim() != string.Empty;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
