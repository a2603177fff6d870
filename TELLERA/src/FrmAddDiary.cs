/*
 * Collects a date, a short description and a body text for the offer passed to the constructor and
 * inserts them as one teaching diary entry. Apply stays disabled until the description is
 * non-blank. Its handler builds the entry, sets DialogResult and disposes the form for the caller
 * to read.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds a teaching diary entry (date, description, text) to an offer.
	/// </summary>
	public class FrmAddDiary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.RichTextBox txtBody;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Set once by the constructor and copied into every entry this form saves.
		/// </summary>
		private int OfferID = -1;

		public FrmAddDiary(DataLayer dl, int OID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			OfferID = OID;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDate = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.txtBody = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblDate
			this.lblDate.Location = new System.Drawing.Point(16, 16);
			this.lblDate.Size = new System.Drawing.Size(80, 23);
			this.lblDate.Tag = "Global.Date";
			// dateTimePicker1
			this.dateTimePicker1.Location = new System.Drawing.Point(104, 16);
			this.dateTimePicker1.Size = new System.Drawing.Size(216, 20);
			// lblDescription
			this.lblDescription.Location = new System.Drawing.Point(16, 48);
			this.lblDescription.Size = new System.Drawing.Size(80, 23);
			this.lblDescription.Tag = "Global.Description";
			// txtDesc
			this.txtDesc.Location = new System.Drawing.Point(104, 48);
			this.txtDesc.Size = new System.Drawing.Size(216, 20);
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// txtBody
			this.txtBody.Location = new System.Drawing.Point(16, 80);
			this.txtBody.Size = new System.Drawing.Size(304, 160);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(160, 256);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(240, 256);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddDiary
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 290);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDate, this.dateTimePicker1, this.lblDescription, this.txtDesc, this.txtBody, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddDiary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmOffer.AddTeachingDiary";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Description is the only field that gates Apply; the date and body may be left as they
		/// are.
		/// </summary>
		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtDesc.Text.Trim().Length > 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// The current user is stored as creator and modifier. OK only when InsertDiary returns 1.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				TELLERA.SubjectWR.TeachingDiary aDiary = new TELLERA.SubjectWR.TeachingDiary();
				aDiary.DiaryOfferID = OfferID;
				// The picker's full value is stored, time of day included.
				aDiary.DiaryDate = dateTimePicker1.Value;
				aDiary.DiaryDesc = txtDesc.Text.Trim();
				// Only the rich text box's plain text is kept, without its formatting.
				aDiary.DiaryBody = txtBody.Text.Trim();
				aDiary.DiaryCreatedBy = m_DataLayer.CurrentUser.UserFID;
				aDiary.DiaryModifiedBy = m_DataLayer.CurrentUser.UserFID;
				if (m_DataLayer.InsertDiary(aDiary) == 1)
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
