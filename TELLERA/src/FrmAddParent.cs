/*
 * Collects a new parent's title, name, relationship, primary flag, mobile and email, and saves
 * them for one student through the DataLayer. The constructor translates the captions, fills both
 * drop-down lists from the DataLayer and leaves Apply off. Typing a name switches Apply on. Apply
 * then builds a Parent record, inserts it and disposes the form, leaving a DialogResult the caller
 * can read.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a parent of the student StudentID.
	/// </summary>
	public class FrmAddParent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ComboBox cmbTitle;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblRelationship;
		private System.Windows.Forms.ComboBox cmbRelationship;
		private System.Windows.Forms.CheckBox ckbPrimary;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Shared by the constructor, which reads both lists, and by btnApply_Click, which inserts
		/// the parent.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// The student the new parent is linked to; it stays -1 until the constructor stores the
		/// caller's ID.
		/// </summary>
		private int StudentID = -1;

		/// <summary>
		/// Titles and relationships come from their lists, the first of each chosen. Apply is
		/// enabled only by a non-blank name.
		/// </summary>
		public FrmAddParent(DataLayer dl, int SID)
		{
			InitializeComponent();
			// Runs before the lists are read, so only the form title and the captions of tagged
			// controls are replaced here.
			InitialiseUILanguage();
			m_DataLayer = dl;
			StudentID = SID;
			TELLERA.StudentWR.Title[] theTitleList = m_DataLayer.GetTitleList();
			for (int i = 0; theTitleList != null && i < theTitleList.Length; i++)
				cmbTitle.Items.Add(theTitleList[i].TitleName);
			TELLERA.StudentWR.Relationship[] theRelationshipList = m_DataLayer.GetRelationshipList();
			for (int i = 0; theRelationshipList != null && i < theRelationshipList.Length; i++)
				cmbRelationship.Items.Add(theRelationshipList[i].Relation);
			// Setting SelectedIndex to 0 on an empty list would throw, so a null or empty result
			// leaves the box with no choice.
			if (cmbTitle.Items.Count > 0)
				cmbTitle.SelectedIndex = 0;
			if (cmbRelationship.Items.Count > 0)
				cmbRelationship.SelectedIndex = 0;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.cmbTitle = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblRelationship = new System.Windows.Forms.Label();
			this.cmbRelationship = new System.Windows.Forms.ComboBox();
			this.ckbPrimary = new System.Windows.Forms.CheckBox();
			this.lblMobile = new System.Windows.Forms.Label();
			this.txtMobile = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 23);
			this.lblTitle.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Title";
			this.lblTitle.Text = "Title:";
			this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTitle.Location = new System.Drawing.Point(104, 16);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Size = new System.Drawing.Size(120, 21);
			this.cmbTitle.TabIndex = 0;
			this.lblName.Location = new System.Drawing.Point(16, 44);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 23);
			this.lblName.Tag = "Global.Name";
			this.lblName.Text = "Name:";
			this.txtName.Location = new System.Drawing.Point(104, 44);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(184, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.lblRelationship.Location = new System.Drawing.Point(16, 72);
			this.lblRelationship.Name = "lblRelationship";
			this.lblRelationship.Size = new System.Drawing.Size(80, 23);
			this.lblRelationship.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Relationship";
			this.lblRelationship.Text = "Relationship:";
			this.cmbRelationship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRelationship.Location = new System.Drawing.Point(104, 72);
			this.cmbRelationship.Name = "cmbRelationship";
			this.cmbRelationship.Size = new System.Drawing.Size(120, 21);
			this.cmbRelationship.TabIndex = 2;
			this.ckbPrimary.Location = new System.Drawing.Point(232, 72);
			this.ckbPrimary.Name = "ckbPrimary";
			this.ckbPrimary.Size = new System.Drawing.Size(72, 24);
			this.ckbPrimary.TabIndex = 3;
			this.ckbPrimary.Tag = "FrmParent.Primary";
			this.ckbPrimary.Text = "Primary";
			this.lblMobile.Location = new System.Drawing.Point(16, 100);
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Size = new System.Drawing.Size(80, 23);
			this.lblMobile.Tag = "Global.Mobile";
			this.lblMobile.Text = "Mobile:";
			this.txtMobile.Location = new System.Drawing.Point(104, 100);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(120, 20);
			this.txtMobile.TabIndex = 4;
			this.lblEmail.Location = new System.Drawing.Point(16, 128);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(80, 23);
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			this.txtEmail.Location = new System.Drawing.Point(104, 128);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(184, 20);
			this.txtEmail.TabIndex = 5;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(148, 164);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 6;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(228, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 198);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTitle, this.cmbTitle, this.lblName, this.txtName,
				this.lblRelationship, this.cmbRelationship, this.ckbPrimary, this.lblMobile, this.txtMobile, this.lblEmail, this.txtEmail,
				this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddParent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmParnet.AddParent";
			this.Text = "Add Parent";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The parent is saved active and linked to the student. DialogResult is OK only when
		/// InsertParent returns the new ParentID; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Starts at None, so an insert that returns 0 or less leaves the caller with neither
			// OK nor Cancel.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.StudentWR.Parent theParent = new TELLERA.StudentWR.Parent();
				// Both boxes are drop-down lists, so Text is the chosen item's name, or empty when
				// the list is empty.
				theParent.ParentTitle = cmbTitle.Text;
				theParent.ParentName = txtName.Text.Trim();
				theParent.ParentRelation = cmbRelationship.Text;
				// Stored as a number: checked gives 1 and unchecked gives 0.
				theParent.ParentPrimary = ckbPrimary.Checked ? 1 : 0;
				theParent.ParentMobile = txtMobile.Text.Trim();
				theParent.ParentEmail = txtEmail.Text.Trim();
				theParent.ParentStatus = 1;
				if (m_DataLayer.InsertParent(theParent, StudentID) > 0)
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
				// Apply is not re-enabled, because the form is disposed whatever the outcome.
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace counts as blank: a name of "  " trims to empty and disables Apply.
			btnApply.Enabled = txtName.Text.Trim() != string.Empty;
		}

		private void InitialiseUILanguage()
		{
			// Captions come from Helper by each control's Tag; controls with no Tag keep their
			// designer text.
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
