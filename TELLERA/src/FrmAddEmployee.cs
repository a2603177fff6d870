/*
 * Collects the basic details of a new employee and inserts them through the DataLayer as an active
 * record. The constructor fills the sex list with localized texts and the position list from the
 * DataLayer. The Apply handler maps the chosen position back to its record by index and passes
 * Auto Barcode as a 1/0 flag. It then sets DialogResult and disposes the form for the caller to
 * read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds an active employee; the rest of the record is kept in FrmEmployeeProperty. Apply is
	/// enabled only by a non-blank name and a chosen sex.
	/// </summary>
	public class FrmAddEmployee : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblEmployeeNumber;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmployeeNumber;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.ComboBox cmbSex;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.ComboBox cmbPosition;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.CheckBox ckbAutoBarcode;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Held so the position combo's selected index can be turned back into a position id; item
		/// i of the combo is entry i of this array.
		/// </summary>
		private TELLERA.EmployeeWR.Position[] thePositionList = null;

		public FrmAddEmployee(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
			// Female is index 0 and Male index 1; the combo is a drop-down list, so only these two
			// values can be chosen.
			cmbSex.Items.AddRange(new object[] { Helper.GetValueByKey("Global.Female"), Helper.GetValueByKey("Global.Male") });
			thePositionList = m_DataLayer.GetPositionList();
			// With no list the position combo stays empty, its index stays -1 and no position is
			// saved.
			if(thePositionList != null)
				for(int i = 0; i < thePositionList.Length; i++)
					cmbPosition.Items.Add(thePositionList[i].PositionName);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblEmployeeNumber = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblSex = new System.Windows.Forms.Label();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblPosition = new System.Windows.Forms.Label();
			this.lblMobile = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmployeeNumber = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.cmbSex = new System.Windows.Forms.ComboBox();
			this.dtpDOB = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.cmbPosition = new System.Windows.Forms.ComboBox();
			this.txtMobile = new System.Windows.Forms.TextBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.ckbAutoBarcode = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblEmployeeNumber.Location = new System.Drawing.Point(16, 16);
			this.lblEmployeeNumber.Tag = "FrmTELLERA.ListView.EmployeeListView.EmployeeID";
			this.lblName.Location = new System.Drawing.Point(16, 40);
			this.lblName.Tag = "Global.Name";
			this.lblSex.Location = new System.Drawing.Point(16, 64);
			this.lblSex.Tag = "Global.Sex";
			this.lblDOB.Location = new System.Drawing.Point(16, 88);
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblStartDate.Location = new System.Drawing.Point(16, 112);
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblPosition.Location = new System.Drawing.Point(16, 136);
			this.lblPosition.Tag = "FrmTELLERA.TreeView.trvHR.Position";
			this.lblMobile.Location = new System.Drawing.Point(16, 160);
			this.lblMobile.Tag = "Global.Mobile";
			this.lblEmail.Location = new System.Drawing.Point(16, 184);
			this.lblEmail.Tag = "Global.Email";
			// 
			// inputs
			// 
			this.txtEmployeeNumber.Location = new System.Drawing.Point(128, 16);
			this.ckbAutoBarcode.Checked = true;
			this.ckbAutoBarcode.Location = new System.Drawing.Point(240, 16);
			this.ckbAutoBarcode.Tag = "FrmEmployee.AutoBarcode";
			this.txtName.Location = new System.Drawing.Point(128, 40);
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TextChanged += new System.EventHandler(this.FormDataChange);
			this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSex.Location = new System.Drawing.Point(128, 64);
			this.cmbSex.Size = new System.Drawing.Size(48, 21);
			this.cmbSex.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			this.dtpDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(128, 88);
			this.dtpDOB.Size = new System.Drawing.Size(112, 20);
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(128, 112);
			this.dtpStartDate.Size = new System.Drawing.Size(112, 20);
			this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPosition.Location = new System.Drawing.Point(128, 136);
			this.cmbPosition.Size = new System.Drawing.Size(208, 21);
			this.txtMobile.Location = new System.Drawing.Point(128, 160);
			this.txtEmail.Location = new System.Drawing.Point(128, 184);
			this.txtEmail.Size = new System.Drawing.Size(208, 20);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 216);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 216);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddEmployee
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 248);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblEmployeeNumber, this.lblName, this.lblSex, this.lblDOB, this.lblStartDate, this.lblPosition, this.lblMobile, this.lblEmail,
				this.txtEmployeeNumber, this.ckbAutoBarcode, this.txtName, this.cmbSex, this.dtpDOB, this.dtpStartDate, this.cmbPosition,
				this.txtMobile, this.txtEmail, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuEmployee.mItemAddNewEmployee";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertEmployee returns the new employee's id, Abort on an exception; the form
		/// is disposed in every case. Auto Barcode lets the server make the barcode from the id.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.EmployeeWR.Employee em = new TELLERA.EmployeeWR.Employee();
				em.EmployeeNumber = txtEmployeeNumber.Text.Trim();
				em.EmployeeBarcode = string.Empty;
				em.EmployeeName = txtName.Text.Trim();
				// SelectedItem is set here because Apply is only enabled once a sex is chosen; the
				// localized text itself is stored, not a code.
				em.EmployeeSex = cmbSex.SelectedItem.ToString();
				// .Date drops the time of day the pickers carry, so both dates are stored at
				// midnight.
				em.EmployeeDOB = dtpDOB.Value.Date;
				em.EmployeeStartDate = dtpStartDate.Value.Date;
				if(cmbPosition.SelectedIndex >= 0)
				{
					// Relies on the combo holding the positions in array order, as the constructor
					// added them.
					em.EmployeePositionID = thePositionList[cmbPosition.SelectedIndex].PositionID;
					em.EmployeePosition = thePositionList[cmbPosition.SelectedIndex].PositionName;
				}
				em.EmployeeMobilePhone = txtMobile.Text.Trim();
				em.EmployeeEmail = txtEmail.Text.Trim();
				em.EmployeeStatus = 1;
				em.EmployeeCreatedBy = m_DataLayer.CurrentUser.UserFID;
				em.EmployeeModifiedBy = m_DataLayer.CurrentUser.UserFID;
				// Any positive return counts as success, unlike the == 1 checks in the other add
				// forms.
				if(m_DataLayer.InsertEmployee(em, ckbAutoBarcode.Checked ? 1 : 0) > 0)
					this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void FormDataChange(object sender, System.EventArgs e)
		{
			// Runs on both name edits and sex selection, so both conditions are checked together
			// whichever changed last.
			btnApply.Enabled = txtName.Text.Trim().Length > 0 && cmbSex.SelectedIndex >= 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
