using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// One text box that adds an entry to a list (FrmAddTitle, FrmAddRelationship, FrmAddStudyStatus) or,
	/// given an entry, renames it. Apply is enabled only while the text is non-blank and differs from the stored name.
	/// </summary>
	public abstract class FrmAddListEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		protected System.Windows.Forms.TextBox txtName;
		protected System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		protected DataLayer m_DataLayer = null;
		private string storedName = null;

		/// <summary>
		/// Without an entry the form is headed by addTag; with one, by labelTag and the entry's name.
		/// </summary>
		protected FrmAddListEntry(DataLayer dl, string labelTag, string addTag, object entry, string name)
		{
			InitializeComponent();
			lblName.Tag = labelTag;
			this.Tag = entry == null ? addTag : labelTag;
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
			if (entry != null)
			{
				storedName = name;
				this.Text += " - " + name;
				txtName.Text = name;
			}
		}

		/// <summary>Inserts or updates the entry; the count of rows it reports.</summary>
		protected abstract int Save(string name);

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblName.Location = new System.Drawing.Point(16, 16);
			this.lblName.Size = new System.Drawing.Size(80, 23);
			this.txtName.Location = new System.Drawing.Point(104, 16);
			this.txtName.Size = new System.Drawing.Size(184, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(132, 52);
			this.btnApply.TabIndex = 1;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(212, 52);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 86);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when Save reports a row; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				if (Save(txtName.Text.Trim()) > 0)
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

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			string text = txtName.Text.Trim();
			btnApply.Enabled = text != string.Empty && text != storedName;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
