using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Renames a title of the title list.
	/// </summary>
	public class FrmTitleProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private TELLERA.StudentWR.Title theTitle = null;

		/// <summary>
		/// Apply is enabled only while the text is non-blank and differs from the stored name.
		/// </summary>
		public FrmTitleProperty(DataLayer dl, TELLERA.StudentWR.Title aTitle)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			theTitle = aTitle;
			btnApply.Enabled = false;
			this.Text += " - " + theTitle.TitleName;
			txtTitle.Text = theTitle.TitleName;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 23);
			this.lblTitle.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Title";
			this.lblTitle.Text = "Title:";
			this.txtTitle.Location = new System.Drawing.Point(104, 16);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(184, 20);
			this.txtTitle.TabIndex = 0;
			this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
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
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTitle, this.txtTitle, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTitleProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Title";
			this.Text = "Title Property";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when UpdateTitle reports the row changed; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				theTitle.TitleName = txtTitle.Text.Trim();
				if (m_DataLayer.UpdateTitle(theTitle) > 0)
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

		private void txtTitle_TextChanged(object sender, System.EventArgs e)
		{
			string text = txtTitle.Text.Trim();
			btnApply.Enabled = text != string.Empty && text != theTitle.TitleName;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
