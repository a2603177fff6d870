/*
 * Takes one item status name and inserts it through the DataLayer, which receives only the trimmed
 * text. Apply's handler sets DialogResult and disposes the form, so the caller reads the outcome
 * after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds an item status. Apply is enabled only by a non-blank status.
	/// </summary>
	public class FrmAddItemStatus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblItemStatus;
		private System.Windows.Forms.TextBox txtItemStatus;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;

		public FrmAddItemStatus(DataLayer dl)
		{
			InitializeComponent();
			// Runs after InitializeComponent because it translates each control that the designer
			// code gave a Tag.
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblItemStatus = new System.Windows.Forms.Label();
			this.txtItemStatus = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblItemStatus
			// 
			this.lblItemStatus.Location = new System.Drawing.Point(16, 16);
			this.lblItemStatus.Size = new System.Drawing.Size(80, 23);
			this.lblItemStatus.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus";
			// 
			// txtItemStatus
			// 
			this.txtItemStatus.Location = new System.Drawing.Point(104, 16);
			this.txtItemStatus.Size = new System.Drawing.Size(184, 20);
			this.txtItemStatus.TextChanged += new System.EventHandler(this.txtItemStatus_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(132, 52);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(212, 52);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddItemStatus
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 86);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblItemStatus, this.txtItemStatus, this.btnCancel, this.btnApply });
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuItemStatus.mItemAddItemStatus";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertItemStatus returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				// The trimmed text is passed as it is; Apply stays disabled while that text is
				// empty.
				if(m_DataLayer.InsertItemStatus(txtItemStatus.Text.Trim()) == 1)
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

		private void txtItemStatus_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace alone counts as blank, so a name made only of spaces keeps Apply off.
			btnApply.Enabled = txtItemStatus.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
