/*
 * Records an accident for the person whose ID and type the caller passes, taking the date from a
 * picker and the text from a multiline description box. It stamps the current user as both creator
 * and last modifier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Records a workplace accident of an employee ("E") or a student ("S"). Apply is enabled only by
	/// a non-blank description.
	/// </summary>
	public class FrmAddWorkplaceAccident : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblOccuredDate;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.DateTimePicker dtpOccuredDate;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int PersonID = -1;
		private string PersonType = string.Empty;

		public FrmAddWorkplaceAccident(DataLayer dl, int PID, string type)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			PersonID = PID;
			PersonType = type;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// No AcceptButton or CancelButton is set on this form, so Enter and Esc do not press Apply
		/// or Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblOccuredDate = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.dtpOccuredDate = new System.Windows.Forms.DateTimePicker();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblOccuredDate.Location = new System.Drawing.Point(16, 16);
			this.lblOccuredDate.Tag = "FrmTELLERA.ListView.AccidentListView.OccuredDate";
			this.lblDesc.Location = new System.Drawing.Point(16, 40);
			this.lblDesc.Tag = "Global.Description";
			// 
			// dtpOccuredDate
			// 
			this.dtpOccuredDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOccuredDate.Location = new System.Drawing.Point(128, 16);
			this.dtpOccuredDate.Size = new System.Drawing.Size(112, 20);
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(128, 40);
			this.txtDesc.Multiline = true;
			this.txtDesc.Size = new System.Drawing.Size(208, 96);
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 152);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 152);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddWorkplaceAccident
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 184);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblOccuredDate, this.lblDesc, this.dtpOccuredDate, this.txtDesc, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmAccident.AddAccident";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertAccident returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.NoticeWR.Accident a = new TELLERA.NoticeWR.Accident();
				a.AccidentPersonID = PersonID;
				a.AccidentPersonType = PersonType;
				// The picker starts at the current date and time; its Short format hides the time,
				// but Value still carries the time of day into AccidentDateTime.
				a.AccidentDateTime = dtpOccuredDate.Value;
				a.AccidentDesc = txtDesc.Text.Trim();
				// Both stamps take the same UserFID because this is a new record.
				a.AccidentCreatedBy = m_DataLayer.CurrentUser.UserFID;
				a.AccidentModifiedBy = m_DataLayer.CurrentUser.UserFID;
				if(m_DataLayer.InsertAccident(a) == 1)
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

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtDesc.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
