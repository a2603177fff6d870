/*
 * A dialog that shows one stored document's details and lets the user change its private-use flag,
 * replace its file content, or mark it deleted. The constructor localises captions, then loads the
 * document through DataLayer and fills the labels. Checkbox handlers enable or disable the Update
 * button and the file picker as options change. btnUpdate_Click builds a NoticeWR Document with
 * the ID and current user and passes it to DataLayer.UpdateDocument with a mode code picked by the
 * chosen option. A positive result sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using TELLERA.NoticeWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmDocumentProperty.
	/// </summary>
	public class FrmDocumentProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ckbReupload;
		private System.Windows.Forms.Button btnOpenFile;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.CheckBox ckbDelete;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblCreatedBy1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer = null;

		/// <summary>
		/// Stays -1 until the constructor assigns the ID passed by the caller.
		/// </summary>
		private Int32 DocumentID = -1;


		private MyDocument theDoc			= null;
		/// <summary>
		/// True while InitailiseForm fills the controls, so the ckbStatus change it triggers does
		/// not enable Update; it stays true if the document fails to load.
		/// </summary>
		private bool bFirstTime				= true;

		public FrmDocumentProperty(DataLayer dl, Int32 DID)
		{
			InitializeComponent();
			// Runs after InitializeComponent because it works on the controls that method creates.
			InitialiseUILanguage();

			m_DataLayer = dl;
			DocumentID = DID;
			// Must follow the two assignments above, since it reads both m_DataLayer and
			// DocumentID.
			InitailiseForm();

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitailiseForm()
		{
			btnOpenFile.Enabled = false;
			btnUpdate.Enabled = false;

			theDoc = m_DataLayer.GetMyDocumentDetails(DocumentID);
			// With no details found the form keeps its designer defaults and bFirstTime stays
			// true.
			if(theDoc == null)
				return;

			// DocumentType holds the extension with its dot, as btnUpdate_Click stores it, so
			// "plan" plus ".docx" shows "plan.docx".
			this.Text = theDoc.DocumentTitle + theDoc.DocumentType;
			this.txtFile.Text = theDoc.DocumentTitle + theDoc.DocumentType;
			this.ckbStatus.Checked = Convert.ToBoolean(theDoc.DocumentStatus);
			this.lblCreatedBy.Text = theDoc.DocumentCreatedBy;
			this.lblCreateDate.Text = theDoc.DocumentCreateDate.ToString("yyyy-MM-dd HH:mm:ss");
			this.lblModifiedBy.Text = theDoc.DocumentModifiedBy;
			this.lblModifyDate.Text = theDoc.DocumentModifyDate.ToString("yyyy-MM-dd HH:mm:ss");

			// Only the document's owner may change the private-use flag.
			if(theDoc.DocumentOwnerID != m_DataLayer.CurrentUser.UserFID)
			{
				ckbStatus.Enabled = false;
			}
			else
			{
				ckbStatus.Enabled = true;
			}
			bFirstTime = false;


		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (FrmDocumentProperty));
			this.ckbStatus = new System.Windows.Forms.CheckBox ();
			this.lblFileName = new System.Windows.Forms.Label ();
			this.groupBox1 = new System.Windows.Forms.GroupBox ();
			this.txtFile = new System.Windows.Forms.TextBox ();
			this.lblModifyDate = new System.Windows.Forms.Label ();
			this.lblModifiedBy = new System.Windows.Forms.Label ();
			this.lblCreateDate = new System.Windows.Forms.Label ();
			this.lblModifyDate1 = new System.Windows.Forms.Label ();
			this.lblModifiedBy1 = new System.Windows.Forms.Label ();
			this.lblCreateDate1 = new System.Windows.Forms.Label ();
			this.lblCreatedBy = new System.Windows.Forms.Label ();
			this.lblCreatedBy1 = new System.Windows.Forms.Label ();
			this.groupBox2 = new System.Windows.Forms.GroupBox ();
			this.btnOpenFile = new System.Windows.Forms.Button ();
			this.ckbReupload = new System.Windows.Forms.CheckBox ();
			this.btnCancel = new System.Windows.Forms.Button ();
			this.btnUpdate = new System.Windows.Forms.Button ();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog ();
			this.ckbDelete = new System.Windows.Forms.CheckBox ();
			this.btnHelp = new System.Windows.Forms.Button ();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider ();
			this.groupBox1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// ckbStatus
			// 
			this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbStatus.Location = new System.Drawing.Point (24, 48);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.TabIndex = 2;
			this.ckbStatus.Tag = "FrmDocument.PrivteUseOnly";
			this.ckbStatus.Text = "Private use only";
			this.ckbStatus.CheckedChanged += new System.EventHandler (this.ckbStatus_CheckedChanged);
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new System.Drawing.Point (16, 16);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size (64, 24);
			this.lblFileName.TabIndex = 15;
			this.lblFileName.Tag = "FrmDocument.FileName";
			this.lblFileName.Text = "File Name:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add (this.txtFile);
			this.groupBox1.Controls.Add (this.lblModifyDate);
			this.groupBox1.Controls.Add (this.lblModifiedBy);
			this.groupBox1.Controls.Add (this.lblCreateDate);
			this.groupBox1.Controls.Add (this.lblModifyDate1);
			this.groupBox1.Controls.Add (this.lblModifiedBy1);
			this.groupBox1.Controls.Add (this.lblCreateDate1);
			this.groupBox1.Controls.Add (this.lblCreatedBy);
			this.groupBox1.Controls.Add (this.lblCreatedBy1);
			this.groupBox1.Controls.Add (this.groupBox2);
			this.groupBox1.Controls.Add (this.btnOpenFile);
			this.groupBox1.Controls.Add (this.ckbReupload);
			this.groupBox1.Controls.Add (this.ckbStatus);
			this.groupBox1.Controls.Add (this.lblFileName);
			this.groupBox1.Location = new System.Drawing.Point (8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size (376, 200);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point (88, 24);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size (280, 20);
			this.txtFile.TabIndex = 14;
			this.txtFile.Text = "";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point (128, 168);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size (232, 23);
			this.lblModifyDate.TabIndex = 13;
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point (128, 144);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size (232, 23);
			this.lblModifiedBy.TabIndex = 12;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point (128, 120);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size (232, 23);
			this.lblCreateDate.TabIndex = 11;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point (16, 168);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.TabIndex = 10;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Last Modify Date:";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point (16, 144);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size (104, 23);
			this.lblModifiedBy1.TabIndex = 9;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Last Modified By:";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point (16, 120);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size (104, 23);
			this.lblCreateDate1.TabIndex = 8;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point (128, 96);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size (232, 23);
			this.lblCreatedBy.TabIndex = 7;
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point (16, 96);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size (104, 23);
			this.lblCreatedBy1.TabIndex = 6;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point (8, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size (360, 8);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpenFile.Location = new System.Drawing.Point (320, 48);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size (32, 23);
			this.btnOpenFile.TabIndex = 4;
			this.btnOpenFile.Text = "...";
			this.btnOpenFile.Click += new System.EventHandler (this.btnOpenFile_Click);
			// 
			// ckbReupload
			// 
			this.ckbReupload.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbReupload.Location = new System.Drawing.Point (176, 48);
			this.ckbReupload.Name = "ckbReupload";
			this.ckbReupload.Size = new System.Drawing.Size (136, 24);
			this.ckbReupload.TabIndex = 3;
			this.ckbReupload.Tag = "FrmDocument.ReUploadDocument";
			this.ckbReupload.Text = "Re-Upload Document";
			this.ckbReupload.CheckedChanged += new System.EventHandler (this.ckbReupload_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point (304, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler (this.btnCancel_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnUpdate.Location = new System.Drawing.Point (224, 216);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Tag = "FrmDocument.btnUpload";
			this.btnUpdate.Text = "&Update";
			this.btnUpdate.Click += new System.EventHandler (this.btnUpdate_Click);
			// 
			// ckbDelete
			// 
			this.ckbDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbDelete.Location = new System.Drawing.Point (16, 208);
			this.ckbDelete.Name = "ckbDelete";
			this.ckbDelete.TabIndex = 3;
			this.ckbDelete.Tag = "Global.Delete";
			this.ckbDelete.Text = "Delete";
			this.ckbDelete.CheckedChanged += new System.EventHandler (this.ckbDelete_CheckedChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point (144, 216);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler (this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmDocumentProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
			this.ClientSize = new System.Drawing.Size (392, 248);
			this.Controls.Add (this.btnHelp);
			this.Controls.Add (this.ckbDelete);
			this.Controls.Add (this.btnUpdate);
			this.Controls.Add (this.btnCancel);
			this.Controls.Add (this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmDocumentProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Document Property";
			this.Load += new System.EventHandler (this.FrmDocumentProperty_Load);
			this.groupBox1.ResumeLayout (false);
			this.ResumeLayout (false);
		}
		#endregion

		private void btnOpenFile_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.ShowDialog();
			txtFile.Text = openFileDialog1.FileName.ToString();
			// Update becomes available only once a non-empty file name is set.
			if(openFileDialog1.FileName != string.Empty)
			{
				btnUpdate.Enabled = true;
			}
		}

		private void ckbReupload_CheckedChanged(object sender, System.EventArgs e)
		{

			if(ckbReupload.Checked)
			{
				btnOpenFile.Enabled = true;
				// Re-upload holds Update off until a file is chosen; unchecking it allows a
				// status-only update again.
				btnUpdate.Enabled = false;
			}
			else
			{
				btnOpenFile.Enabled = false;
				btnUpdate.Enabled = true;
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			Int32 nRet = -1;
			// Reset to None so a failed update leaves the dialog open; only success sets OK below.
			this.DialogResult = System.Windows.Forms.DialogResult.None;

			// Disabled during the call so it cannot be clicked again; re-enabled after the result
			// is known.
			this.btnUpdate.Enabled = false;
			
			TELLERA.NoticeWR.Document updateDoc = new Document();
			updateDoc.DocumentID = this.DocumentID;
			updateDoc.DocumentModifiedBy = m_DataLayer.CurrentUser.UserFID;
			
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			if(ckbReupload.Checked)
			{
				string strFile = string.Empty;
				string strName = string.Empty;
				string strExt = string.Empty;
				strFile = openFileDialog1.FileName;
				// Title and type come from the chosen path, e.g. "C:\docs\plan.docx" gives "plan"
				// and ".docx".
				strName = System.IO.Path.GetFileNameWithoutExtension(strFile);
				strExt = System.IO.Path.GetExtension(strFile);
				System.IO.FileStream fs = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
				// The whole file is read into memory, one byte at a time, sized by the stream
				// length.
				byte[] data = new byte[fs.Length];
				for(long i=0; i < fs.Length; i++)
				{
					data[i] = br.ReadByte();
				}
				br.Close();
				fs.Close();

				updateDoc.DocumentBody = data;
				updateDoc.DocumentTitle = strName;
				updateDoc.DocumentType = strExt;
				updateDoc.DocumentStatus = ckbStatus.Checked ? 1 : 0;
								
				// Mode 1 sends new body, title, type and status.
				nRet = m_DataLayer.UpdateDocument(updateDoc, 1);
			}
			else if(ckbDelete.Checked)
			{
				// Delete uses 666 both as the stored status and as the mode code.
				updateDoc.DocumentStatus = 666;
				nRet = m_DataLayer.UpdateDocument(updateDoc, 666);
			}
			else
			{
				updateDoc.DocumentStatus = ckbStatus.Checked ? 1 : 0;
				// Mode 99 sends only the private-use status.
				nRet = m_DataLayer.UpdateDocument(updateDoc, 99);
				
			}

			// Only a positive return from UpdateDocument counts as success.
			if(nRet > 0)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;						
			}

			this.btnUpdate.Enabled = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				btnUpdate.Enabled = true;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Dispose(true);
		}

		private void ckbDelete_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ckbDelete.Checked)
			{
				// Delete clears re-upload and locks the property group, so the update click takes
				// the delete branch; the Update caption switches to the localised delete text.
				ckbReupload.Checked = false;
				groupBox1.Enabled = false;
				btnUpdate.Text = Helper.GetValueByKey("Global.Delete");
				btnUpdate.Enabled = true;
			}
			else
			{
				// Unchecking restores the group and upload caption and disables Update until
				// another change is made.
				groupBox1.Enabled = true;
				btnUpdate.Text = Helper.GetValueByKey("FrmDocument.btnUpload");
				btnUpdate.Enabled = false;
			}
		}

		private void FrmDocumentProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this form in the main form's list of open forms.
			frmMain.openForms.Add(this);
		}


		private void InitialiseUILanguage()
		{
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnUpdate.Text = Helper.GetTextByControl(this.btnUpdate);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblCreatedBy1.Text = Helper.GetTextByControl(this.lblCreatedBy1);
			this.lblCreateDate1.Text = Helper.GetTextByControl(this.lblCreateDate1);
			this.lblModifiedBy1.Text = Helper.GetTextByControl(this.lblModifiedBy1);
			this.lblModifyDate1.Text = Helper.GetTextByControl(this.lblModifyDate1);
			this.ckbDelete.Text = Helper.GetTextByControl(this.ckbDelete);
			this.lblFileName.Text = Helper.GetTextByControl(this.lblFileName);
			this.ckbStatus.Text = Helper.GetTextByControl(this.ckbStatus);
			this.ckbReupload.Text = Helper.GetTextByControl(this.ckbReupload);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the localised modify-document keyword.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyDocument"));
		}
	}
}
