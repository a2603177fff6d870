/*
 * Takes a file path, typed or picked in a save dialog limited to .xml. It then asks DataLayer for
 * the students of the semester school given to the constructor and writes the returned DataSet to
 * that path. Browse only fills the text box, and TextChanged then decides whether Apply is
 * enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Writes the students going on to the relative school (SemesterSchoolID) to an XML file, in the
	/// form "Import Students From File" (FrmReadStudentsFromFile) reads.
	/// </summary>
	public class FrmOutputStudentsData : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private DataLayer m_DataLayer = null;
		private int SemesterSchoolID = -1;

		/// <summary>
		/// Apply is enabled only by a non-blank file name.
		/// </summary>
		public FrmOutputStudentsData(DataLayer dl, int SSID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			SemesterSchoolID = SSID;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			this.lblFile.Location = new System.Drawing.Point(16, 16);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(64, 23);
			this.lblFile.Tag = "FrmStudent.lblSaveTo";
			this.lblFile.Text = "Save To:";
			this.txtFile.Location = new System.Drawing.Point(88, 16);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(208, 20);
			this.txtFile.TabIndex = 0;
			this.txtFile.TextChanged += new System.EventHandler(this.txtFile_TextChanged);
			this.btnBrowse.Location = new System.Drawing.Point(304, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(32, 20);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(180, 52);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(260, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.saveFileDialog1.DefaultExt = "xml";
			this.saveFileDialog1.Filter = "XML (*.xml)|*.xml";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 86);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOutputStudentsData";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuFutureStudy.mItemOutputStudentsData";
			this.Text = "Output Students Data";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The schema goes into the file too, so every column reads back even where all rows are
		/// empty. DialogResult is OK only when there were students to write; the form is disposed in
		/// every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				// A null DataSet writes no file and leaves the result None, which is distinct from
				// Abort after an exception.
				DataSet ds = m_DataLayer.GetStudentOutputListForFutureStudy(SemesterSchoolID);
				if (ds != null)
				{
					// The path is trimmed, and any file already there is replaced. A bad or
					// unwritable path throws, which is logged and ends with Abort.
					ds.WriteXml(txtFile.Text.Trim(), XmlWriteMode.WriteSchema);
					this.DialogResult = DialogResult.OK;
				}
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

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Cancelling the save dialog leaves the typed path unchanged.
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				txtFile.Text = saveFileDialog1.FileName;
		}

		private void txtFile_TextChanged(object sender, System.EventArgs e)
		{
			// A path of spaces only counts as blank, so Apply stays disabled.
			btnApply.Enabled = txtFile.Text.Trim() != string.Empty;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
