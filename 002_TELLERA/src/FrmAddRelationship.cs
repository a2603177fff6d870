using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a relationship to the relationship list.
	/// </summary>
	public class FrmAddRelationship : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRelationship;
		private System.Windows.Forms.TextBox txtRelationship;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;

		/// <summary>
		/// Apply starts disabled and is enabled only by a non-blank relationship.
		/// </summary>
		public FrmAddRelationship(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblRelationship = new System.Windows.Forms.Label();
			this.txtRelationship = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblRelationship.Location = new System.Drawing.Point(16, 16);
			this.lblRelationship.Name = "lblRelationship";
			this.lblRelationship.Size = new System.Drawing.Size(80, 23);
			this.lblRelationship.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Relationship";
			this.lblRelationship.Text = "Relationship:";
			this.txtRelationship.Location = new System.Drawing.Point(104, 16);
			this.txtRelationship.Name = "txtRelationship";
			this.txtRelationship.Size = new System.Drawing.Size(184, 20);
			this.txtRelationship.TabIndex = 0;
			this.txtRelationship.TextChanged += new System.EventHandler(this.txtRelationship_TextChanged);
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
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblRelationship, this.txtRelationship, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddRelationship";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuRelationship.mItemAddRelationship";
			this.Text = "Add Relationship";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when InsertRelationship reports the new row; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.StudentWR.Relationship theRelationship = new TELLERA.StudentWR.Relationship();
				theRelationship.Relation = txtRelationship.Text.Trim();
				if (m_DataLayer.InsertRelationship(theRelationship) > 0)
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

		private void txtRelationship_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtRelationship.Text.Trim() != string.Empty;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
