/*
 * Loads the stored school record and the stored logo and signature images into a dialog, lets the
 * user edit the fields and pick new image files, and writes everything back on Apply. The
 * constructor localises the captions, then InitialiseForm fills the text boxes from GetSchoolInfo,
 * or from an empty School when none is stored, and fills the pictures from the first row of
 * GetLogo. ChooseImage keeps the bytes of a picked file in newLogo or newSignature. Apply updates
 * the school first and then saves each picked image through SaveImage. SaveImage inserts the image
 * row the first time and updates it afterwards, and hasLogoRow is shared between its two calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// School information with the logo and the signature image the reports print.
	/// </summary>
	public class FrmAddLogo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtName, txtAddress1, txtAddress2, txtPostCode, txtPhone1, txtPhone2, txtFax, txtEmail, txtWeb, txtPrinciple;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.PictureBox picSignature;
		private System.Windows.Forms.Button btnLogo;
		private System.Windows.Forms.Button btnSignature;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private TELLERA.NoticeWR.School theSchool = null;
		/// <summary>Whether the eLogo row exists: the first image is inserted, later ones update it.</summary>
		private bool hasLogoRow = false;
		/// <summary>
		/// Bytes of a newly picked image; null means the stored image is left unchanged when Apply
		/// runs.
		/// </summary>
		private byte[] newLogo = null;
		private byte[] newSignature = null;

		public FrmAddLogo(DataLayer dl, System.Windows.Forms.Form f)
		{
			InitializeComponent();
			// Only controls with a Tag get localised text. This runs after InitializeComponent,
			// and NewField has already added its tagged labels to Controls there, so those labels
			// are translated too.
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
			m_DataLayer = dl;
			InitialiseForm();
		}

		private void InitialiseForm()
		{
			// An empty School is used when none is stored, so Apply still has an object to fill
			// and pass to UpdateSchool.
			theSchool = m_DataLayer.GetSchoolInfo();
			if (theSchool == null)
				theSchool = new TELLERA.NoticeWR.School();
			txtName.Text = theSchool.SchoolName;
			txtAddress1.Text = theSchool.SchoolAddress1;
			txtAddress2.Text = theSchool.SchoolAddress2;
			txtPostCode.Text = theSchool.SchoolPostCode;
			txtPhone1.Text = theSchool.SchoolPhone1;
			txtPhone2.Text = theSchool.SchoolPhone2;
			txtFax.Text = theSchool.SchoolFax;
			txtEmail.Text = theSchool.SchoolEmail;
			txtWeb.Text = theSchool.SchoolWeb;
			txtPrinciple.Text = theSchool.SchoolPrinciple;
			// Only row 0 of the first table is read; a null DataSet leaves both pictures empty and
			// hasLogoRow false.
			DataSet theLogo = m_DataLayer.GetLogo();
			if (theLogo != null)
			{
				hasLogoRow = true;
				picLogo.Image = ToImage(theLogo.Tables[0].Rows[0]["lg_logo"]);
				picSignature.Image = ToImage(theLogo.Tables[0].Rows[0]["lg_signature"]);
			}
		}

		private static Image ToImage(object content)
		{
			// A column value that is not a byte array, such as DBNull for an empty column, gives
			// no image.
			return content is byte[] ? Image.FromStream(new MemoryStream((byte[])content)) : null;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.picSignature = new System.Windows.Forms.PictureBox();
			this.btnLogo = new System.Windows.Forms.Button();
			this.btnSignature = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.txtName = NewField("Global.Name", 0);
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.txtAddress1 = NewField("Global.Address1", 1);
			this.txtAddress2 = NewField("Global.Address2", 2);
			this.txtPostCode = NewField("Global.PCode", 3);
			this.txtPhone1 = NewField("Global.Phone", 4);
			this.txtPhone2 = NewField("FrmAddLogo.Phone2", 5);
			this.txtFax = NewField("FrmAddLogo.Fax", 6);
			this.txtEmail = NewField("Global.Email", 7);
			this.txtWeb = NewField("FrmAddLogo.Web", 8);
			this.txtPrinciple = NewField("FrmAddLogo.Principle", 9);
			this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picLogo.Location = new System.Drawing.Point(336, 16);
			this.picLogo.Size = new System.Drawing.Size(120, 90);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnLogo.Location = new System.Drawing.Point(336, 110);
			this.btnLogo.Size = new System.Drawing.Size(120, 23);
			this.btnLogo.Tag = "FrmAddLogo.btnLogo";
			this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
			this.picSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSignature.Location = new System.Drawing.Point(336, 144);
			this.picSignature.Size = new System.Drawing.Size(120, 60);
			this.picSignature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnSignature.Location = new System.Drawing.Point(336, 208);
			this.btnSignature.Size = new System.Drawing.Size(120, 23);
			this.btnSignature.Tag = "FrmAddLogo.btnSignature";
			this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(300, 284);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(380, 284);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 318);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.picLogo, this.btnLogo, this.picSignature, this.btnSignature, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddLogo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmMain.MenuItem.mItemSchoolLogo";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>A label (text from the key) and its text box on the given row.</summary>
		private System.Windows.Forms.TextBox NewField(string tag, int row)
		{
			System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
			// Rows are 26 pixels apart, starting at 16. For example, row 3 (post code) sits at y =
			// 16 + 3 * 26 = 94, with its label at x 16 and its box at x 120.
			lbl.Location = new System.Drawing.Point(16, 16 + row * 26);
			lbl.Size = new System.Drawing.Size(96, 23);
			lbl.Tag = tag;
			System.Windows.Forms.TextBox txt = new System.Windows.Forms.TextBox();
			txt.Location = new System.Drawing.Point(120, 16 + row * 26);
			txt.Size = new System.Drawing.Size(200, 20);
			// Both controls are added to Controls here rather than in the AddRange at the end of
			// InitializeComponent.
			this.Controls.Add(lbl);
			this.Controls.Add(txt);
			return txt;
		}

		/// <summary>The chosen image file, shown and kept for Apply; null when the user cancels.</summary>
		private byte[] ChooseImage(PictureBox pic)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
			if (dlg.ShowDialog() != DialogResult.OK)
				return null;
			// The whole file is read into memory, and the same bytes are both shown and later
			// stored.
			byte[] content = File.ReadAllBytes(dlg.FileName);
			pic.Image = ToImage(content);
			return content;
		}

		private void btnLogo_Click(object sender, System.EventArgs e)
		{
			// A cancelled dialog returns null, so ?? keeps any image picked earlier instead of
			// discarding it.
			newLogo = ChooseImage(picLogo) ?? newLogo;
		}

		private void btnSignature_Click(object sender, System.EventArgs e)
		{
			newSignature = ChooseImage(picSignature) ?? newSignature;
		}

		private int SaveImage(byte[] content, string type)
		{
			// No new image counts as success (1), so the chain of saves in Apply continues.
			if (content == null)
				return 1;
			if (hasLogoRow)
				return m_DataLayer.UpdateLogo(content, type);
			// Once an insert succeeds the row exists, so the signature saved right after the logo
			// in the same Apply goes out as an update. For example, with no row and both images
			// picked, the logo calls InsertLogo, hasLogoRow becomes true, and the signature calls
			// UpdateLogo.
			hasLogoRow = m_DataLayer.InsertLogo(content, type) > 0;
			// A failed insert returns -1, which makes Apply report failure.
			return hasLogoRow ? 1 : -1;
		}

		/// <summary>
		/// Saves the school and the chosen images ("signature" stores the signature, any other type
		/// the logo) and tells the outcome.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			theSchool.SchoolName = txtName.Text.Trim();
			theSchool.SchoolAddress1 = txtAddress1.Text.Trim();
			theSchool.SchoolAddress2 = txtAddress2.Text.Trim();
			theSchool.SchoolPostCode = txtPostCode.Text.Trim();
			theSchool.SchoolPhone1 = txtPhone1.Text.Trim();
			theSchool.SchoolPhone2 = txtPhone2.Text.Trim();
			theSchool.SchoolFax = txtFax.Text.Trim();
			theSchool.SchoolEmail = txtEmail.Text.Trim();
			theSchool.SchoolWeb = txtWeb.Text.Trim();
			theSchool.SchoolPrinciple = txtPrinciple.Text.Trim();
			// && short-circuits, so when UpdateSchool reports no row, neither image is saved, and
			// a failed logo save skips the signature.
			bool saved = m_DataLayer.UpdateSchool(theSchool) > 0 && SaveImage(newLogo, "logo") > 0 && SaveImage(newSignature, "signature") > 0;
			this.Cursor = Cursors.Default;
			MessageBox.Show(Helper.GetValueByKey(saved ? "Global.Message.msgOperationWasSuccessful" : "Global.Message.msgOperationWasUnsuccessful"), Helper.GetValueByKey("Global.AppName"));
			// The message box has already told the outcome; Abort marks any failure in the chain.
			this.DialogResult = saved ? DialogResult.OK : DialogResult.Abort;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Only the name is required; every other field may be left blank.
			btnApply.Enabled = txtName.Text.Trim() != string.Empty;
		}
	}
}
