/*
 * Collects a category's code, name and note and saves them through the DataLayer, inserting when
 * no category was handed in and updating otherwise. The protected constructor loads the stored
 * copy, the text-change handler gates Apply, and the Apply handler builds a fresh Category from
 * the trimmed inputs. It then sets DialogResult and disposes the form, so the caller reads the
 * outcome after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds an inventory category; FrmCategoryProperty edits one with the same form. Apply is enabled
	/// by a change that leaves the name non-blank.
	/// </summary>
	public class FrmAddCategory : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label lblCategoryCode;
		protected System.Windows.Forms.Label lblCategory;
		protected System.Windows.Forms.Label lblNote;
		protected System.Windows.Forms.TextBox txtCategoryCode;
		protected System.Windows.Forms.TextBox txtCategory;
		protected System.Windows.Forms.TextBox txtNote;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Null means add mode; otherwise it is the category being edited, whose id and status are
		/// copied into the update.
		/// </summary>
		private TELLERA.NoticeWR.Category theCategory = null;

		public FrmAddCategory(DataLayer dl) : this(dl, null)
		{
		}

		/// <summary>
		/// With a category the form edits it, as read again by GetCategoryDetails.
		/// </summary>
		protected FrmAddCategory(DataLayer dl, TELLERA.NoticeWR.Category c)
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it reads the Tags that the designer code sets
			// on the controls.
			InitialiseUILanguage();
			m_DataLayer = dl;
			if(c != null)
			{
				theCategory = m_DataLayer.GetCategoryDetails(c.CategoryID);
				// If the fresh read returns nothing, the caller's copy is shown instead.
				if(theCategory == null)
					theCategory = c;
				this.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.Category") + " - " + theCategory.CategoryName;
				txtCategoryCode.Text = theCategory.CategoryCode;
				txtCategory.Text = theCategory.CategoryName;
				txtNote.Text = theCategory.CategoryNote;
			}
			// Filling the boxes above fires FormDataChange, which would enable Apply for any
			// non-blank name, so it is switched off again to wait for a real edit.
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblCategoryCode = new System.Windows.Forms.Label();
			this.lblCategory = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtCategoryCode = new System.Windows.Forms.TextBox();
			this.txtCategory = new System.Windows.Forms.TextBox();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblCategoryCode.Location = new System.Drawing.Point(16, 16);
			this.lblCategoryCode.Tag = "FrmTELLERA.ListView.CatagoryListView.CategoryCode";
			this.lblCategory.Location = new System.Drawing.Point(16, 40);
			this.lblCategory.Tag = "FrmTELLERA.ListView.CatagoryListView.Category";
			this.lblNote.Location = new System.Drawing.Point(16, 64);
			this.lblNote.Tag = "Global.Note";
			// 
			// text boxes
			// 
			this.txtCategoryCode.Location = new System.Drawing.Point(128, 16);
			this.txtCategoryCode.TextChanged += new System.EventHandler(this.FormDataChange);
			this.txtCategory.Location = new System.Drawing.Point(128, 40);
			this.txtCategory.Size = new System.Drawing.Size(208, 20);
			this.txtCategory.TextChanged += new System.EventHandler(this.FormDataChange);
			this.txtNote.Location = new System.Drawing.Point(128, 64);
			this.txtNote.Multiline = true;
			this.txtNote.Size = new System.Drawing.Size(208, 64);
			this.txtNote.TextChanged += new System.EventHandler(this.FormDataChange);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 144);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 144);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddCategory
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 176);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCategoryCode, this.lblCategory, this.lblNote, this.txtCategoryCode, this.txtCategory, this.txtNote,
				this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuCategory.mItemAddCategory";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertCategory / UpdateCategory returns 1, Abort on an exception; the form is
		/// disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.NoticeWR.Category c = new TELLERA.NoticeWR.Category();
				c.CategoryCode = txtCategoryCode.Text.Trim();
				c.CategoryName = txtCategory.Text.Trim();
				c.CategoryNote = txtNote.Text.Trim();
				int result;
				if(theCategory == null)
					result = m_DataLayer.InsertCategory(c);
				else
				{
					c.CategoryID = theCategory.CategoryID;
					// The form has no status field, so the stored status is carried over unchanged
					// into the update.
					c.CategoryStatus = theCategory.CategoryStatus;
					result = m_DataLayer.UpdateCategory(c);
				}
				if(result == 1)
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

		private void FormDataChange(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtCategory.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
