/*
 * Shows one fee detail for editing and writes it back through the data layer. The constructor
 * builds the controls, translates their captions and then fills them from the fee detail. Each
 * change handler compares its field with the stored value, keeps one flag per field, and Apply
 * stays enabled while any flag is set. Apply and Enter both call the same save method, which
 * copies the fields into the same fee detail object, calls the update and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.SqlClient;
using ALDA_Lib;
using TELLERA.FeeWR;

namespace TELLERA
{
	/// <summary>
	/// Property dialog for one fee detail. The result tells the caller which kind of change was
	/// saved.
	/// </summary>
	public class FrmFeeDetailProperty : System.Windows.Forms.Form
	{
		#region Properies Defines
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.RichTextBox txtDescription;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreateDate;
		#endregion
        HelpProvider helpProvider1;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabDescription;
		private System.Windows.Forms.Label lblFeeName;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Label lblCreateBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer = null;



		/// <summary>
		/// The fee detail passed in by the caller. Saving writes the edited values into this same
		/// object before the update call, so they are in it whether or not the update succeeds.
		/// </summary>
		private TELLERA.FeeWR.FeeDetail theFeeDetail = null;

		/// <summary>
		/// Stays true until InitialiseFrom has filled the controls, so the change events fired
		/// while loading do not count as edits. With a null fee detail it stays true and Apply
		/// never turns on.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// One flag per field, in this order: name, amount, description, status. Each flag is true
		/// while its field differs from the stored value.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		/// <summary>
		/// The last amount that parsed from the amount box. It starts at 0, and SaveFeeDetail
		/// stores this value.
		/// </summary>
		double amount = 0;

		/// <summary>
		/// dl supplies the current user and the update call; fd is the record that is shown and
		/// edited.
		/// </summary>
		public FrmFeeDetailProperty(DataLayer dl, TELLERA.FeeWR.FeeDetail fd)
		{
			InitializeComponent();
			// Captions are translated before the values are loaded.
			InitialiseUILanguage();
			m_DataLayer = dl;
			theFeeDetail = fd;
			// Needs the controls and the fee detail in place first.
			InitialiseFrom();
		}
	

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmFeeDetailProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblCreateBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblFeeName = new System.Windows.Forms.Label();
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.txtDescription = new System.Windows.Forms.RichTextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(160, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(80, 224);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(240, 224);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabDescription);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(320, 216);
			this.tabControl1.TabIndex = 4;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblCreateBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.txtAmount);
			this.tabGeneral.Controls.Add(this.lblAmount);
			this.tabGeneral.Controls.Add(this.txtName);
			this.tabGeneral.Controls.Add(this.lblFeeName);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(312, 190);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// ckbStatus
			// 
			this.ckbStatus.Location = new System.Drawing.Point(184, 40);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.TabIndex = 16;
			this.ckbStatus.Tag = "Global.Active";
			this.ckbStatus.Text = "Activate";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(88, 152);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(216, 23);
			this.lblModifiedBy.TabIndex = 15;
			this.lblModifiedBy.Text = "modified by";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(16, 152);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 14;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(88, 128);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(216, 23);
			this.lblModifyDate.TabIndex = 13;
			this.lblModifyDate.Text = "modify date";
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(16, 128);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 12;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(88, 104);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(216, 23);
			this.lblCreatedBy.TabIndex = 11;
			this.lblCreatedBy.Text = "created by";
			// 
			// lblCreateBy1
			// 
			this.lblCreateBy1.Location = new System.Drawing.Point(16, 104);
			this.lblCreateBy1.Name = "lblCreateBy1";
			this.lblCreateBy1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateBy1.TabIndex = 10;
			this.lblCreateBy1.Tag = "Global.CreatedBy";
			this.lblCreateBy1.Text = "Created By:";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(88, 80);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(216, 23);
			this.lblCreateDate.TabIndex = 9;
			this.lblCreateDate.Text = "create date";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(16, 80);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateDate1.TabIndex = 8;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(88, 40);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 7;
			this.txtAmount.Text = "";
			this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(16, 40);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(64, 23);
			this.lblAmount.TabIndex = 6;
			this.lblAmount.Tag = "FrmTELLERA.ListView.FeeDetailListView.Amount";
			this.lblAmount.Text = "Amount:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(88, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TabIndex = 5;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblFeeName
			// 
			this.lblFeeName.Location = new System.Drawing.Point(16, 16);
			this.lblFeeName.Name = "lblFeeName";
			this.lblFeeName.Size = new System.Drawing.Size(64, 23);
			this.lblFeeName.TabIndex = 4;
			this.lblFeeName.Tag = "FrmFee.Lable.FeeName";
			this.lblFeeName.Text = "Name:";
			// 
			// tabDescription
			// 
			this.tabDescription.Controls.Add(this.txtDescription);
			this.tabDescription.Location = new System.Drawing.Point(4, 22);
			this.tabDescription.Name = "tabDescription";
			this.tabDescription.Size = new System.Drawing.Size(312, 190);
			this.tabDescription.TabIndex = 1;
			this.tabDescription.Tag = "Global.Description";
			this.tabDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDescription.Location = new System.Drawing.Point(0, 0);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(312, 190);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmFeeDetailProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 254);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFeeDetailProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.ListView.FeeDetailListView.Fee";
			this.Text = "Fee Detail Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFeeDetailProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmFeeDetailProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Private Functions
		private void InitialiseFrom()
		{
			// Apply starts disabled, and only FormDataChange turns it on.
			this.btnApply.Enabled = false;
			if(theFeeDetail == null)
				return;
			this.txtName.Text = theFeeDetail.FeeDetailName;
			// Shown with two decimals, so 12.5 appears as "12.50". Setting the text fires
			// txtAmount_TextChanged while bFirstTime is still true, so amount picks up the stored
			// value without marking a change.
			this.txtAmount.Text = theFeeDetail.FeeDetailAmount.ToString("0.00");
			this.txtDescription.Text = theFeeDetail.FeeDetailDesc;
			this.lblCreateDate.Text = theFeeDetail.FeeDetailCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			this.lblModifyDate.Text = theFeeDetail.FeeDetailModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			this.lblCreatedBy.Text = theFeeDetail.CreatedBy;
			this.lblModifiedBy.Text = theFeeDetail.ModifiedBy;
			// A nonzero status checks the box.
			this.ckbStatus.Checked = Convert.ToBoolean(theFeeDetail.FeeDetailStatus);
			// Cleared last, so change tracking starts only after every control has been filled.
			this.bFirstTime = false;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveFeeDetail();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The caller reads Cancel once the form is disposed.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at the topic named by the Help.ModifyFee key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic , Helper.GetValueByKey("Help.ModifyFee"));
		}

		private void SaveFeeDetail()
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				theFeeDetail.FeeDetailName = this.txtName.Text.Trim();
				theFeeDetail.FeeDetailDesc = this.txtDescription.Text.Trim();
				// Uses the last successfully parsed amount rather than the box text.
				theFeeDetail.FeeDetailAmount = amount;
				// The modifier is always the data layer's current user, not the ModifiedBy value
				// shown on the form.
				theFeeDetail.FeeDetailModifiedBy = this.m_DataLayer.CurrentUser.UserFID;
				// The status is saved as 1 when the box is checked and 0 when it is not.
				theFeeDetail.FeeDetailStatus = (this.ckbStatus.Checked == true)?1:0;
				int n = this.m_DataLayer.UpdateFeeDetail(theFeeDetail);
				if( n > 0)
				{
					// OK means the amount or the status changed, and Yes means only the name or
					// description changed. If the update reports no rows or throws, the result
					// stays None.
					if(bChanged2 || bChanged4)
					{
						this.DialogResult = DialogResult.OK;
					}
						
					else{
					this.DialogResult = DialogResult.Yes;
					}
				}
			}
			catch(System.Exception ex)
			{
				// Errors are only logged, as the message plus the stack trace. No message is
				// shown, and the dialog then closes with result None.
				ALDA_Lib.LogError.Write(ex.Message +"\r\n"+ex.StackTrace);
			}
			finally
			{
                this.Cursor = Cursors.Default;
				// Runs in every case, so the dialog closes even when saving failed.
				this.Dispose(true);
			}
		}
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == false && this.theFeeDetail != null )
			{
				// Trimmed before comparing, so added leading or trailing spaces alone do not
				// enable Apply. The saved name is trimmed the same way.
				if(this.txtName.Text.Trim() != this.theFeeDetail.FeeDetailName)
					bChanged1 = true;
				else
					bChanged1 = false;
				FormDataChange();
			}
		}
		private void txtAmount_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Blank or non-numeric text throws here. The box is then reset to the last value
				// that parsed, which fires this handler again with text that parses.
				amount = Convert.ToDouble(txtAmount.Text.Trim());
			}
			catch
			{
				// Example: amount is 12.5 and the user types "12a". Parsing fails, the box is
				// reset to "12.50", and the handler runs again and parses 12.5.
				txtAmount.Text = amount.ToString("0.00");
			}
			if(bFirstTime == false && this.theFeeDetail != null )
			{
				// Compared as doubles, so "12.5" against a stored 12.50 counts as unchanged.
				if(this.amount != this.theFeeDetail.FeeDetailAmount)
					bChanged2 = true;
				else
					bChanged2 = false;
				FormDataChange();
			}
		}
		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == false && this.theFeeDetail != null )
			{
				// Trimmed before comparing, the same way as the name and the saved description.
				if(this.txtDescription.Text.Trim() != this.theFeeDetail.FeeDetailDesc)
					bChanged3 = true;
				else
					bChanged3 = false;
				FormDataChange();
			}
		}
		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			// Computed on every event, but compared only after loading has finished.
			int status = (this.ckbStatus.Checked == true)?1:0;
			if(bFirstTime == false && this.theFeeDetail != null )
			{
				if(status != this.theFeeDetail.FeeDetailStatus)
					bChanged4 = true;
				else
					bChanged4 = false;
				FormDataChange();
			}
		}
		private void FormDataChange()
		{
			// Apply is enabled only while at least one field differs from the stored fee detail.
			if(bChanged1 || bChanged2 || bChanged3 || bChanged4)
				btnApply.Enabled = true;
			else
				btnApply.Enabled = false;
		}

		#endregion
		#region Events Handle
		private void FrmFeeDetailProperty_Load(object sender, System.EventArgs e)
		{
			// Adds this form to frmMain.openForms when it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmFeeDetailProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter saves from any control except the description box, but
			// only while Apply is enabled.
			if(e.KeyCode == Keys.Enter && !txtDescription.Focused)
			{
                if (btnApply.Enabled == true)
                    SaveFeeDetail();
			}
		}
		#endregion

		/// <summary>
		/// Replaces each caption with the text Helper returns for that control. The value labels
		/// for dates and users are skipped, because InitialiseFrom fills them from the fee detail.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblFeeName.Text = Helper.GetTextByControl(this.lblFeeName);
			this.lblAmount.Text = Helper.GetTextByControl(this.lblAmount);
			this.tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
			this.tabDescription.Text = Helper.GetTextByControl(this.tabDescription);
			this.ckbStatus.Text = Helper.GetTextByControl(this.ckbStatus);
			this.lblCreateBy1.Text = Helper.GetTextByControl(this.lblCreateBy1);
			this.lblCreateDate1.Text = Helper.GetTextByControl(this.lblCreateDate1);
			this.lblModifiedBy1.Text = Helper.GetTextByControl(this.lblModifiedBy1);
			this.lblModifyDate1.Text = Helper.GetTextByControl(this.lblModifyDate1);
		}

	}
}
