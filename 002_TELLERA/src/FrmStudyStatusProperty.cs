using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Renames a study status of the study status list.
	/// </summary>
	public class FrmStudyStatusProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStudyStatus;
		private System.Windows.Forms.TextBox txtStudyStatus;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private TELLERA.StudentWR.StudyStatus theStudyStatus = null;

		/// <summary>
		/// Apply is enabled only while the text is non-blank and differs from the stored name.
		/// </summary>
		public FrmStudyStatusProperty(DataLayer dl, TELLERA.StudentWR.StudyStatus aStudyStatus)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			theStudyStatus = aStudyStatus;
			btnApply.Enabled = false;
			this.Text += " - " + theStudyStatus.StudyStatusName;
			txtStudyStatus.Text = theStudyStatus.StudyStatusName;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStudyStatus = new System.Windows.Forms.Label();
			this.txtStudyStatus = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblStudyStatus.Location = new System.Drawing.Point(16, 16);
			this.lblStudyStatus.Name = "lblStudyStatus";
			this.lblStudyStatus.Size = new System.Drawing.Size(80, 23);
			this.lblStudyStatus.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus";
			this.lblStudyStatus.Text = "Study Status:";
			this.txtStudyStatus.Location = new System.Drawing.Point(104, 16);
			this.txtStudyStatus.Name = "txtStudyStatus";
			this.txtStudyStatus.Size = new System.Drawing.Size(184, 20);
			this.txtStudyStatus.TabIndex = 0;
			this.txtStudyStatus.TextChanged += new System.EventHandler(this.txtStudyStatus_TextChanged);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(132, 52);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 1;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(212, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 86);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStudyStatus, this.txtStudyStatus, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStudyStatusProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus";
			this.Text = "Study Status Property";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when UpdateStudyStatus reports the row changed; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				theStudyStatus.StudyStatusName = txtStudyStatus.Text.Trim();
				if (m_DataLayer.UpdateStudyStatus(theStudyStatus) > 0)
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
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void txtStudyStatus_TextChanged(object sender, System.EventArgs e)
		{
			string text = txtStudyStatus.Text.Trim();
			btnApply.Enabled = text != string.Empty && text != theStudyStatus.StudyStatusName;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
