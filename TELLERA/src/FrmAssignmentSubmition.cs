/*
 * Lists the students that GetStudentListByAssignment returns for the assignment ID. On Apply it
 * checks for an existing result before inserting a new one stamped with the current user. The
 * combo items follow theStudentList's order, so the selected index picks the StudentID directly.
 * Apply is enabled only once a student is selected.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Records that a student of the class handed the assignment in: a result row (score 0 until
	/// it is marked in FrmResultProperty) with the receiver's comments.
	/// </summary>
	public class FrmAssignmentSubmition : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStudent;
		private System.Windows.Forms.ComboBox cmbStudent;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int AssignmentID = -1;
		private TELLERA.StudentWR.Student[] theStudentList = null;

		public FrmAssignmentSubmition(DataLayer dl, int AID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			AssignmentID = AID;
			theStudentList = m_DataLayer.GetStudentListByAssignment(AssignmentID);
			if (theStudentList != null)
				for (int i = 0; i < theStudentList.Length; i++)
					cmbStudent.Items.Add(theStudentList[i].StudentNumber + " " + theStudentList[i].StudentName);
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStudent = new System.Windows.Forms.Label();
			this.cmbStudent = new System.Windows.Forms.ComboBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblStudent
			this.lblStudent.Location = new System.Drawing.Point(16, 16);
			this.lblStudent.Size = new System.Drawing.Size(80, 23);
			this.lblStudent.Tag = "Global.Student";
			// cmbStudent
			this.cmbStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStudent.Location = new System.Drawing.Point(104, 16);
			this.cmbStudent.Size = new System.Drawing.Size(216, 21);
			this.cmbStudent.SelectedIndexChanged += new System.EventHandler(this.cmbStudent_SelectedIndexChanged);
			// lblComments
			this.lblComments.Location = new System.Drawing.Point(16, 48);
			this.lblComments.Size = new System.Drawing.Size(80, 23);
			this.lblComments.Tag = "FrmAssignmentSubmition.Comments";
			// txtComments
			this.txtComments.Location = new System.Drawing.Point(104, 48);
			this.txtComments.Size = new System.Drawing.Size(216, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(160, 88);
			this.btnCancel.Tag = "Global.Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(240, 88);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAssignmentSubmition
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 122);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStudent, this.cmbStudent, this.lblComments, this.txtComments, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAssignmentSubmition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmAssignment.mItemAssignmentSubmition";
			this.ResumeLayout(false);
		}
		#endregion

		private void cmbStudent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = cmbStudent.SelectedIndex >= 0;
		}

		/// <summary>
		/// Its caption comes from the "Global.Close" key, but it still ends the dialog with Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// A student who already has a result for the assignment is refused with a message and
		/// the form stays open. Otherwise the form closes, OK only when InsertResult returns 1.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Runs before the try, so a refusal returns before the cursor changes and leaves the
			// form open with Apply still enabled.
			int StudentID = theStudentList[cmbStudent.SelectedIndex].StudentID;
			if (m_DataLayer.GetResultDetailsByStudentAndAssignment(StudentID, AssignmentID) != null)
			{
				MessageBox.Show(Helper.GetValueByKey("FrmAssignmentSubmition.msgSubmitted"), this.Text);
				return;
			}
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.SubjectWR.Result aResult = new TELLERA.SubjectWR.Result();
				aResult.ResultStudentID = StudentID;
				aResult.ResultAssignmentID = AssignmentID;
				aResult.ResultCreatedBy = m_DataLayer.CurrentUser.UserFID;
				aResult.ResultModifiedBy = m_DataLayer.CurrentUser.UserFID;
				// No score is set here; the comments are saved trimmed, and an empty box stores an
				// empty string.
				aResult.Comments = txtComments.Text.Trim();
				if (m_DataLayer.InsertResult(aResult) == 1)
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
