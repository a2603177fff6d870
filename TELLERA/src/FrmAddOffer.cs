/*
 * Lists the subjects that GetSubjectListNoOffered returns for the class, loads the teachers for
 * whichever subject is picked, and inserts an Offer built from the choices. theSubjectList and
 * theEmployeeList are kept in the same order as the items of the two combos, so the selected
 * indices index straight into them. theEmployeeList is replaced on every subject change. Apply is
 * enabled once a subject is chosen, and ckbCompulsory decides which grading options can be used.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Offers one of the subjects the class does not have yet, with its teacher, hours per week,
	/// grading type and compulsory flag.
	/// </summary>
	public class FrmAddOffer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.ComboBox cmbSubject;
		private System.Windows.Forms.Label lblTeacher;
		private System.Windows.Forms.ComboBox cmbTeacher;
		private System.Windows.Forms.Label lblHours;
		private System.Windows.Forms.TextBox txtHours;
		private System.Windows.Forms.CheckBox ckbCompulsory;
		private System.Windows.Forms.RadioButton rdbPercentage;
		private System.Windows.Forms.RadioButton rdbText;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int ClassID = -1;
		private TELLERA.SubjectWR.Subject[] theSubjectList = null;
		private TELLERA.EmployeeWR.Employee[] theEmployeeList = null;

		public FrmAddOffer(DataLayer dl, int CID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			ClassID = CID;
			// Subjects are loaded once, here, and are not reloaded while the form is open.
			theSubjectList = m_DataLayer.GetSubjectListNoOffered(ClassID);
			if (theSubjectList != null)
				for (int i = 0; i < theSubjectList.Length; i++)
					cmbSubject.Items.Add(theSubjectList[i].SubjectName);
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSubject = new System.Windows.Forms.Label();
			this.cmbSubject = new System.Windows.Forms.ComboBox();
			this.lblTeacher = new System.Windows.Forms.Label();
			this.cmbTeacher = new System.Windows.Forms.ComboBox();
			this.lblHours = new System.Windows.Forms.Label();
			this.txtHours = new System.Windows.Forms.TextBox();
			this.ckbCompulsory = new System.Windows.Forms.CheckBox();
			this.rdbPercentage = new System.Windows.Forms.RadioButton();
			this.rdbText = new System.Windows.Forms.RadioButton();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblSubject
			this.lblSubject.Location = new System.Drawing.Point(16, 16);
			this.lblSubject.Size = new System.Drawing.Size(96, 23);
			this.lblSubject.Tag = "Global.Subject";
			// cmbSubject
			this.cmbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSubject.Location = new System.Drawing.Point(120, 16);
			this.cmbSubject.Size = new System.Drawing.Size(184, 21);
			this.cmbSubject.SelectedIndexChanged += new System.EventHandler(this.cmbSubject_SelectedIndexChanged);
			// lblTeacher
			this.lblTeacher.Location = new System.Drawing.Point(16, 48);
			this.lblTeacher.Size = new System.Drawing.Size(96, 23);
			this.lblTeacher.Tag = "FrmTELLERA.ListView.OfferListView.Teacher";
			// cmbTeacher
			this.cmbTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTeacher.Location = new System.Drawing.Point(120, 48);
			this.cmbTeacher.Size = new System.Drawing.Size(184, 21);
			// lblHours
			this.lblHours.Location = new System.Drawing.Point(16, 80);
			this.lblHours.Size = new System.Drawing.Size(96, 23);
			this.lblHours.Tag = "FrmTELLERA.ListView.OfferListView.HoursPerWeek";
			// txtHours
			this.txtHours.Location = new System.Drawing.Point(120, 80);
			this.txtHours.Size = new System.Drawing.Size(48, 20);
			this.txtHours.Text = "0";
			// ckbCompulsory
			this.ckbCompulsory.Checked = true;
			this.ckbCompulsory.Location = new System.Drawing.Point(16, 112);
			this.ckbCompulsory.Size = new System.Drawing.Size(96, 24);
			this.ckbCompulsory.Tag = "FrmSubject.Complsory";
			this.ckbCompulsory.CheckedChanged += new System.EventHandler(this.ckbCompulsory_CheckedChanged);
			// rdbPercentage
			this.rdbPercentage.Checked = true;
			this.rdbPercentage.Location = new System.Drawing.Point(120, 112);
			this.rdbPercentage.Size = new System.Drawing.Size(96, 24);
			this.rdbPercentage.Tag = "FrmSubject.Percentage";
			// rdbText
			this.rdbText.Location = new System.Drawing.Point(216, 112);
			this.rdbText.Size = new System.Drawing.Size(88, 24);
			this.rdbText.Tag = "FrmSubject.Text";
			// lblNote
			this.lblNote.Location = new System.Drawing.Point(16, 144);
			this.lblNote.Size = new System.Drawing.Size(96, 23);
			this.lblNote.Tag = "Global.Note";
			// txtNote
			this.txtNote.Location = new System.Drawing.Point(120, 144);
			this.txtNote.Size = new System.Drawing.Size(184, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(144, 184);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(224, 184);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddOffer
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblSubject, this.cmbSubject, this.lblTeacher, this.cmbTeacher, this.lblHours, this.txtHours,
				this.ckbCompulsory, this.rdbPercentage, this.rdbText, this.lblNote, this.txtNote, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddOffer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuOffer.mItemAddNewSubject";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The teachers offered are those of the chosen subject's group.
		/// </summary>
		private void cmbSubject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cmbTeacher.Items.Clear();
			// Replacing theEmployeeList together with clearing and refilling the teacher combo
			// keeps the two aligned, so no teacher selection survives a subject change.
			theEmployeeList = m_DataLayer.GetEmployeeListBySubject(theSubjectList[cmbSubject.SelectedIndex].SubjectID);
			if (theEmployeeList != null)
				for (int i = 0; i < theEmployeeList.Length; i++)
					cmbTeacher.Items.Add(theEmployeeList[i].EmployeeName);
			// Only a subject is needed to enable Apply; the teacher is optional.
			btnApply.Enabled = true;
		}

		/// <summary>
		/// As in FrmOfferProperty, a subject that is not compulsory is graded by text only.
		/// </summary>
		private void ckbCompulsory_CheckedChanged(object sender, System.EventArgs e)
		{
			rdbPercentage.Enabled = ckbCompulsory.Checked;
			// Unchecking forces text grading. Checking again re-enables Percentage but does not
			// select it.
			if (!ckbCompulsory.Checked)
				rdbText.Checked = true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// The offer is stored active (status 1). OK only when InsertOffer returns 1; a
		/// non-numeric hours value throws, is logged, and nothing is sent.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.SubjectWR.Offer aOffer = new TELLERA.SubjectWR.Offer();
				aOffer.OfferClassID = ClassID;
				aOffer.OfferSubjectID = theSubjectList[cmbSubject.SelectedIndex].SubjectID;
				// With no teacher picked, OfferTeacherID keeps the Offer's default value.
				if (cmbTeacher.SelectedIndex >= 0)
					aOffer.OfferTeacherID = theEmployeeList[cmbTeacher.SelectedIndex].EmployeeID;
				// For example, "3" gives 3, while "" or "3.5" makes int.Parse throw.
				aOffer.OfferMinHour = int.Parse(txtHours.Text.Trim());
				aOffer.OfferNote = txtNote.Text.Trim();
				aOffer.OfferStatus = 1;
				// Every new offer gets the fixed alert level 100.
				aOffer.OfferAlertLevel = 100;
				// Percentage grading is stored as "P" and text grading as "T".
				aOffer.OfferType = rdbPercentage.Checked ? "P" : "T";
				aOffer.OfferCompulsory = ckbCompulsory.Checked ? 1 : 0;
				// Any return other than 1 leaves DialogResult at None.
				if (m_DataLayer.InsertOffer(aOffer) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// This catch sets no DialogResult, so after an exception it stays None.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed on success, on failure and after an exception.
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
