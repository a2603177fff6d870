/*
 * Collects a name, amount and description for one line of an existing fee and inserts it through
 * the DataLayer with status 1. The amount box is parsed on every change into the amount field, and
 * that field is what gets saved; the box is not read again on Apply. Apply delegates to
 * SaveFeeDetail, which sets DialogResult and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA.FeeWR;

namespace TELLERA
{
	/// <summary>
	/// Adds one detail (name, amount, description) to the fee FeeID.
	/// </summary>
	public class FrmAddFeeDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblFeeName;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Label lblDescription;

		private DataLayer m_DataLayer = null;
		private int FeeID = -1;
		/// <summary>
		/// Last amount text that parsed as a number; starts at 0, matching the box's initial 0.00.
		/// </summary>
		double amount = 0;

		/// <summary>
		/// Apply starts disabled and is enabled only by a non-blank name.
		/// </summary>
		public FrmAddFeeDetail(DataLayer dl, int FID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			FeeID = FID;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFeeName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblFeeName.Location = new System.Drawing.Point(16, 16);
			this.lblFeeName.Name = "lblFeeName";
			this.lblFeeName.Size = new System.Drawing.Size(72, 23);
			this.lblFeeName.Tag = "FrmFee.Lable.FeeName";
			this.lblFeeName.Text = "Name:";
			this.txtName.Location = new System.Drawing.Point(96, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.lblAmount.Location = new System.Drawing.Point(16, 44);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(72, 23);
			this.lblAmount.Tag = "FrmTELLERA.ListView.FeeDetailListView.Amount";
			this.lblAmount.Text = "Amount:";
			this.txtAmount.Location = new System.Drawing.Point(96, 44);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 1;
			this.txtAmount.Text = "0.00";
			this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
			this.lblDescription.Location = new System.Drawing.Point(16, 72);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(72, 23);
			this.lblDescription.Tag = "Global.Description";
			this.lblDescription.Text = "Description:";
			this.txtDescription.Location = new System.Drawing.Point(96, 72);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(208, 64);
			this.txtDescription.TabIndex = 2;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(148, 148);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(228, 148);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 182);
			this.Controls.Add(this.lblFeeName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddFeeDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuFee.mItemAddFee";
			this.Text = "Add Fee";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveFeeDetail();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK when InsertFeeDetail returns 1, Abort on an exception, None otherwise; the form is
		/// disposed in every case.
		/// </summary>
		private void SaveFeeDetail()
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				// Disabled first so a second click cannot start another insert while this one
				// runs.
				btnApply.Enabled = false;
				FeeDetail theFeeDetail = new FeeDetail();
				theFeeDetail.FeeDetailFeeID = FeeID;
				theFeeDetail.FeeDetailName = txtName.Text.Trim();
				theFeeDetail.FeeDetailDesc = txtDescription.Text.Trim();
				theFeeDetail.FeeDetailAmount = amount;
				theFeeDetail.FeeDetailCreatedBy = m_DataLayer.CurrentUser.UserFID;
				theFeeDetail.FeeDetailModifiedBy = m_DataLayer.CurrentUser.UserFID;
				theFeeDetail.FeeDetailStatus = 1;
				if (m_DataLayer.InsertFeeDetail(theFeeDetail) == 1)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				this.DialogResult = DialogResult.Abort;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtName.Text.Trim() != string.Empty;
		}

		private void txtAmount_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// For example, typing 1, then 12, then 12x leaves amount at 12 and rewrites the
				// box as 12.00, which parses again on the resulting change. Clearing the box also
				// fails to parse, so the box cannot be left empty.
				amount = Convert.ToDouble(txtAmount.Text.Trim());
			}
			catch
			{
				// Text that is no number goes back to the last amount that was one.
				txtAmount.Text = amount.ToString("0.00");
			}
		}

		/// <summary>
		/// Each control is translated by name here rather than by looping over Tags; the designer's
		/// English texts are only defaults until this runs.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			lblFeeName.Text = Helper.GetTextByControl(lblFeeName);
			lblAmount.Text = Helper.GetTextByControl(lblAmount);
			lblDescription.Text = Helper.GetTextByControl(lblDescription);
		}
	}
}
