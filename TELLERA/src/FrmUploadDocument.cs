/*
 * A dialog that reads a chosen file into a NoticeWR.Document and sends it with
 * DataLayer.UploadDocument under the class ID given to the constructor. The path reaches txtFile
 * only through the OpenFileDialog, because the box is read-only. The box's TextChanged handler
 * keeps Upload enabled only while a path is present, and the check box sets DocumentStatus.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Uploads a file as a document of a class; a private document is listed only to the
	/// employee who uploaded it.
	/// </summary>
	public class FrmUploadDocument : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnOpenFile;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUpload;
		private DataLayer m_DataLayer = null;
		private int ClassID = -1;

		/// <summary>
		/// Owner is the kind of ID given; the client uploads for classes ("Class") only.
		/// </summary>
		public FrmUploadDocument(DataLayer dl, int ID, string Owner)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			ClassID = ID;
			// The designer leaves this button enabled, so it is turned off here while txtFile is
			// still empty.
			btnUpload.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnUpload = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblFile
			this.lblFile.Location = new System.Drawing.Point(16, 16);
			this.lblFile.Size = new System.Drawing.Size(72, 23);
			this.lblFile.Tag = "FrmDocument.FileName";
			// txtFile
			this.txtFile.Location = new System.Drawing.Point(88, 16);
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(240, 20);
			this.txtFile.TextChanged += new System.EventHandler(this.txtFile_TextChanged);
			// btnOpenFile
			this.btnOpenFile.Location = new System.Drawing.Point(336, 16);
			this.btnOpenFile.Size = new System.Drawing.Size(32, 23);
			this.btnOpenFile.Text = "...";
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// ckbStatus
			this.ckbStatus.Location = new System.Drawing.Point(88, 48);
			this.ckbStatus.Size = new System.Drawing.Size(200, 24);
			this.ckbStatus.Tag = "FrmDocument.PrivteUseOnly";
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(208, 88);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnUpload
			this.btnUpload.Location = new System.Drawing.Point(288, 88);
			this.btnUpload.Tag = "FrmDocument.btnUpload";
			this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
			// FrmUploadDocument
			this.AcceptButton = this.btnUpload;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 122);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFile, this.txtFile, this.btnOpenFile, this.ckbStatus, this.btnCancel, this.btnUpload });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmUploadDocument";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuDocument.mItemUploadDocument";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOpenFile_Click(object sender, System.EventArgs e)
		{
			// Cancelling the file dialog keeps the previous path.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				txtFile.Text = openFileDialog1.FileName;
		}

		private void txtFile_TextChanged(object sender, System.EventArgs e)
		{
			// Only a non-empty path is required; a missing or unreadable file is found when
			// ReadAllBytes throws, and the catch only logs it.
			btnUpload.Enabled = txtFile.Text.Length > 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// Title is the file name without extension and type the extension with its dot, as
		/// FrmDocumentProperty re-uploads. OK only when UploadDocument returns 1.
		/// </summary>
		private void btnUpload_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnUpload.Enabled = false;
				TELLERA.NoticeWR.Document theDocument = new TELLERA.NoticeWR.Document();
				// For C:\docs\plan.v2.pdf the title is "plan.v2" and the type is ".pdf".
				theDocument.DocumentTitle = System.IO.Path.GetFileNameWithoutExtension(txtFile.Text);
				theDocument.DocumentType = System.IO.Path.GetExtension(txtFile.Text);
				// The whole file is loaded into memory and sent as one byte array.
				theDocument.DocumentBody = System.IO.File.ReadAllBytes(txtFile.Text);
				theDocument.DocumentCreatedBy = m_DataLayer.CurrentUser.UserFID;
				theDocument.DocumentModifiedBy = m_DataLayer.CurrentUser.UserFID;
				theDocument.DocumentClassID = ClassID;
				// Checked gives 1, the private status; unchecked gives 0.
				theDocument.DocumentStatus = ckbStatus.Checked ? 1 : 0;
				if (m_DataLayer.UploadDocument(theDocument) == 1)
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
