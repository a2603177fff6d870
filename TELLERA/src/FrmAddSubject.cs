/*
 * Collects a subject name and an optional head teacher, then saves them as a new subject or, when
 * built with an existing one, writes them back into it. The constructor fills the head-teacher
 * combo from GetEmployeeList in the same order as theEmployeeList, so a combo index doubles as an
 * index into that array when saving. Apply stays disabled until an edit leaves a non-blank name.
 * The Apply and Cancel handlers both set DialogResult and dispose the form.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a subject (subject group) with its head teacher; FrmSubjectProperty edits one with the same form.
	/// </summary>
	public class FrmAddSubject : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSubject;
		protected System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblHeadTeacher;
		protected System.Windows.Forms.ComboBox cmbHeadTeacher;
		private System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private TELLERA.SubjectWR.Subject theSubject = null;
		/// <summary>
		/// Kept after filling cmbHeadTeacher because combo item i is employee i here; if
		/// GetEmployeeList returns null, the combo stays empty.
		/// </summary>
		private TELLERA.EmployeeWR.Employee[] theEmployeeList = null;

		public FrmAddSubject(DataLayer dl) : this(dl, null)
		{
		}

		/// <summary>
		/// With a subject the form edits it, headed by its name.
		/// </summary>
		protected FrmAddSubject(DataLayer dl, TELLERA.SubjectWR.Subject aSubject)
		{
			InitializeComponent();
			// Runs before the subject is applied, so in edit mode the caption set here from the
			// form's Tag is then replaced by the subject name.
			InitialiseUILanguage();
			m_DataLayer = dl;
			theSubject = aSubject;
			if (theSubject != null)
			{
				this.Text = theSubject.SubjectName;
				txtSubject.Text = theSubject.SubjectName;
			}
			theEmployeeList = m_DataLayer.GetEmployeeList();
			if (theEmployeeList != null)
				for (int i = 0; i < theEmployeeList.Length; i++)
				{
					cmbHeadTeacher.Items.Add(theEmployeeList[i].EmployeeName);
					if (theSubject != null && theEmployeeList[i].EmployeeID == theSubject.SubjectHeadTeacherID)
						cmbHeadTeacher.SelectedIndex = i;
				}
			// The handlers run only from here on, so filling the form leaves Apply disabled.
			txtSubject.TextChanged += new System.EventHandler(this.FormDataChange);
			cmbHeadTeacher.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblHeadTeacher = new System.Windows.Forms.Label();
			this.cmbHeadTeacher = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblSubject
			this.lblSubject.Location = new System.Drawing.Point(16, 16);
			this.lblSubject.Size = new System.Drawing.Size(88, 23);
			this.lblSubject.Tag = "Global.Subject";
			// txtSubject
			this.txtSubject.Location = new System.Drawing.Point(112, 16);
			this.txtSubject.Size = new System.Drawing.Size(184, 20);
			// lblHeadTeacher
			this.lblHeadTeacher.Location = new System.Drawing.Point(16, 48);
			this.lblHeadTeacher.Size = new System.Drawing.Size(88, 23);
			this.lblHeadTeacher.Tag = "Global.HeadTeacher";
			// cmbHeadTeacher
			this.cmbHeadTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHeadTeacher.Location = new System.Drawing.Point(112, 48);
			this.cmbHeadTeacher.Size = new System.Drawing.Size(184, 21);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(136, 88);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(216, 88);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddSubject
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 122);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblSubject, this.txtSubject, this.lblHeadTeacher, this.cmbHeadTeacher, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddSubject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmAddSubject.Text";
			this.ResumeLayout(false);
		}
		#endregion

		private void FormDataChange(object sender, System.EventArgs e)
		{
			// Only the name counts: a blank or all-space name disables Apply, while the head
			// teacher may stay unselected.
			btnApply.Enabled = txtSubject.Text.Trim().Length > 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertSubject / UpdateSubject returns 1; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				// In edit mode the passed-in subject object itself receives the new name and head
				// teacher before the update call.
				TELLERA.SubjectWR.Subject aSubject = theSubject == null ? new TELLERA.SubjectWR.Subject() : theSubject;
				aSubject.SubjectName = txtSubject.Text.Trim();
				// With no teacher selected the ID is left untouched, so a new subject keeps what a
				// fresh Subject holds and an edited one keeps its current head teacher.
				if (cmbHeadTeacher.SelectedIndex >= 0)
					aSubject.SubjectHeadTeacherID = theEmployeeList[cmbHeadTeacher.SelectedIndex].EmployeeID;
				if ((theSubject == null ? m_DataLayer.InsertSubject(aSubject) : m_DataLayer.UpdateSubject(aSubject)) == 1)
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
