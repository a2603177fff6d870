/*
 * Shows a dialog that collects a notice's title, start and end dates, priority, description and
 * body, and inserts the notice through the DataLayer given to the constructor. The title,
 * description and date handlers each set one of three flags, and FormDataChange enables Apply only
 * when all three are true. The priority number comes from comparing the selected combo text with
 * localized strings, so InitialiseUILanguage must fill the combo before an item is selected.
 * Apply, or Enter through KeyDown, runs SaveNotice, which builds a Notice, sets OK only on an
 * insert result of 1, and then disposes the form.
 */
namespace TELLERA
{
	using ALDA_Lib;
	using TELLERA.NoticeWR;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	public class FrmAddNotice : Form
	{
		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private TextBox txtTitle;

		private ComboBox cmbPriority;

		private RichTextBox txtDescription;

		private RichTextBox txtBody;

		private Button btnCancel;

		private DateTimePicker dtpStartDate;

		private DateTimePicker dtpEndDate;

		private Button btnHelp;

		private HelpProvider helpProvider1;

		private GroupBox gbDescription;

		private GroupBox gbBody;

		private Label lblTiltle;

		private Label lblStartDate;

		private Label lblEndDate;

		private Label lblPriotity;

		private Button btnApply;

		private Container components;

		private DataLayer m_DataLayer = null;

		/// <summary>
		/// Priority number stored on the notice: 1 for the High item, 2 for Medium, 3 for anything
		/// else. It keeps -1 only until the constructor's selection fires the change handler.
		/// </summary>
		private int priority = -1;

		/// <summary>
		/// Starts true because the date check runs only when a picker value changes. Equal dates
		/// pass.
		/// </summary>
		private bool bValidate1 = true;

		/// <summary>
		/// True while the title holds non-whitespace text. It starts false, so Apply stays off
		/// until the user types a title.
		/// </summary>
		private bool bValidate2;

		/// <summary>
		/// True while the description holds non-whitespace text. The body box has no such flag, so
		/// an empty body does not block Apply.
		/// </summary>
		private bool bValidate3;

		/// <summary>
		/// Localized High text. It is both the first combo item and the string that the change
		/// handler compares against.
		/// </summary>
		private string sHight = string.Empty;

		private string sMedium = string.Empty;

		/// <summary>
		/// Added to the combo but never compared; the Low item reaches priority 3 through the
		/// fall-through case.
		/// </summary>
		private string sLow = string.Empty;

		public FrmAddNotice(DataLayer dl)
		{
			this.InitializeComponent();
			this.InitialiseUILanguage();
			this.m_DataLayer = dl;
			this.btnApply.Enabled = false;
			// Must follow InitialiseUILanguage. Selecting index 0 fires
			// cmbPriority_SelectedIndexChanged, which compares against the localized strings and
			// replaces the initial -1 with 1.
			this.cmbPriority.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, places and wires the controls. The fixed English priority items and captions
		/// set here are overwritten by InitialiseUILanguage. The help file path is the startup
		/// folder plus the SupportPath setting.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(FrmAddNotice));
			this.groupBox1 = new GroupBox();
			this.gbBody = new GroupBox();
			this.txtBody = new RichTextBox();
			this.gbDescription = new GroupBox();
			this.txtDescription = new RichTextBox();
			this.groupBox2 = new GroupBox();
			this.dtpEndDate = new DateTimePicker();
			this.dtpStartDate = new DateTimePicker();
			this.cmbPriority = new ComboBox();
			this.lblPriotity = new Label();
			this.lblEndDate = new Label();
			this.lblStartDate = new Label();
			this.txtTitle = new TextBox();
			this.lblTiltle = new Label();
			this.btnCancel = new Button();
			this.btnApply = new Button();
			this.btnHelp = new Button();
			this.helpProvider1 = new HelpProvider();
			this.groupBox1.SuspendLayout();
			this.gbBody.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.gbBody);
			this.groupBox1.Controls.Add(this.gbDescription);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(384, 368);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.gbBody.Controls.Add(this.txtBody);
			this.gbBody.FlatStyle = FlatStyle.Flat;
			this.gbBody.Location = new Point(8, 200);
			this.gbBody.Name = "gbBody";
			this.gbBody.Size = new Size(365, 160);
			this.gbBody.TabIndex = 2;
			this.gbBody.TabStop = false;
			this.gbBody.Tag = "FrmNotice.NoticeBody";
			this.gbBody.Text = "Notice Body";
			this.txtBody.Dock = DockStyle.Fill;
			this.txtBody.Location = new Point(3, 16);
			this.txtBody.Name = "txtBody";
			this.txtBody.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.txtBody.Size = new Size(359, 141);
			this.txtBody.TabIndex = 0;
			this.txtBody.Text = "";
			this.gbDescription.Controls.Add(this.txtDescription);
			this.gbDescription.FlatStyle = FlatStyle.Flat;
			this.gbDescription.Location = new Point(8, 112);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(368, 80);
			this.gbDescription.TabIndex = 1;
			this.gbDescription.TabStop = false;
			this.gbDescription.Tag = "Global.Description";
			this.gbDescription.Text = "Description";
			this.txtDescription.Dock = DockStyle.Fill;
			this.txtDescription.Location = new Point(3, 16);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.txtDescription.Size = new Size(362, 61);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new EventHandler(this.txtDescription_TextChanged);
			this.groupBox2.Controls.Add(this.dtpEndDate);
			this.groupBox2.Controls.Add(this.dtpStartDate);
			this.groupBox2.Controls.Add(this.cmbPriority);
			this.groupBox2.Controls.Add(this.lblPriotity);
			this.groupBox2.Controls.Add(this.lblEndDate);
			this.groupBox2.Controls.Add(this.lblStartDate);
			this.groupBox2.Controls.Add(this.txtTitle);
			this.groupBox2.Controls.Add(this.lblTiltle);
			this.groupBox2.FlatStyle = FlatStyle.Flat;
			this.groupBox2.Location = new Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(368, 96);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.dtpEndDate.Format = DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new Point(256, 40);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new Size(96, 20);
			this.dtpEndDate.TabIndex = 10;
			this.dtpEndDate.ValueChanged += new EventHandler(this.dtpEndDate_ValueChanged);
			this.dtpStartDate.Format = DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new Point(72, 40);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new Size(104, 20);
			this.dtpStartDate.TabIndex = 9;
			this.dtpStartDate.ValueChanged += new EventHandler(this.dtpStartDate_ValueChanged);
			this.cmbPriority.Items.AddRange(new object[]
			{
				"Urgent",
				"Medium",
				"Normal"
			});
			this.cmbPriority.Location = new Point(72, 64);
			this.cmbPriority.Name = "cmbPriority";
			this.cmbPriority.Size = new Size(104, 21);
			this.cmbPriority.TabIndex = 7;
			this.cmbPriority.SelectedIndexChanged += new EventHandler(this.cmbPriority_SelectedIndexChanged);
			this.lblPriotity.Location = new Point(8, 64);
			this.lblPriotity.Name = "lblPriotity";
			this.lblPriotity.Size = new Size(56, 23);
			this.lblPriotity.TabIndex = 6;
			this.lblPriotity.Tag = "FrmTELLERA.ListView.DefectListView.Priority";
			this.lblPriotity.Text = "Priority:";
			this.lblEndDate.Location = new Point(192, 40);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new Size(56, 23);
			this.lblEndDate.TabIndex = 4;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			this.lblStartDate.Location = new Point(8, 40);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new Size(64, 23);
			this.lblStartDate.TabIndex = 2;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			this.txtTitle.Location = new Point(72, 16);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new Size(272, 20);
			this.txtTitle.TabIndex = 1;
			this.txtTitle.Text = "";
			this.txtTitle.TextChanged += new EventHandler(this.txtTitle_TextChanged);
			this.lblTiltle.Location = new Point(8, 16);
			this.lblTiltle.Name = "lblTiltle";
			this.lblTiltle.Size = new Size(40, 23);
			this.lblTiltle.TabIndex = 0;
			this.lblTiltle.Tag = "FrmNotice.NoticeTitle";
			this.lblTiltle.Text = "Title:";
			this.btnCancel.FlatStyle = FlatStyle.System;
			this.btnCancel.Location = new Point(240, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnApply.FlatStyle = FlatStyle.System;
			this.btnApply.Location = new Point(320, 376);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new EventHandler(this.btnApplay_Click);
			this.btnHelp.FlatStyle = FlatStyle.System;
			this.btnHelp.Location = new Point(160, 376);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			base.AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(400, 406);
			base.Controls.Add(this.btnHelp);
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.groupBox1);
			base.Icon = ((Icon)resourceManager.GetObject("$this.Icon"));
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmAddNotice";
			this.helpProvider1.SetShowHelp(this, true);
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Tag = "FrmTELLERA.contextMenuNotice.mItemAddNewNotice";
			this.Text = "Add New Notice";
			base.KeyDown += new KeyEventHandler(this.FrmAddNotice_KeyDown);
			base.Load += new EventHandler(this.FrmAddNotice_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbBody.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void btnApplay_Click(object sender, EventArgs e)
		{
			this.SaveNotice();
		}

		private void SaveNotice()
		{
			try
			{
				// Set first so an exception, or any insert result other than 1, leaves the dialog
				// reporting Cancel.
				base.DialogResult = DialogResult.Cancel;
				base.Cursor = Cursors.WaitCursor;
				this.btnApply.Enabled = false;
				Notice notice = new Notice();
				notice.NoticeTitle = this.txtTitle.Text.Trim();
				notice.NoticeStartDate = this.dtpStartDate.Value;
				notice.NoticeEndDate = this.dtpEndDate.Value;
				notice.NoticeDescription = this.txtDescription.Text.Trim();
				notice.NoticeBody = this.txtBody.Text.Trim();
				// The creating user is also recorded as the modifier, since a new notice has no
				// separate editor.
				notice.NoticeCreatedBy = this.m_DataLayer.CurrentUser.UserFID;
				notice.NoticeModifiedBy = this.m_DataLayer.CurrentUser.UserFID;
				notice.NoticePriority = this.priority;
				// Only a return of exactly 1 counts as success; 0, a negative value or any larger
				// count leaves Cancel.
				int result = this.m_DataLayer.InsertNotice(notice);
				if (result == 1)
				{
					base.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				// The failure is only logged, and the user sees no message. The dialog still
				// reports Cancel.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				base.Cursor = Cursors.Default;
				// Runs on success and failure alike, so a failed insert still closes the dialog.
				base.Dispose(true);
			}
		}

		/// <summary>
		/// Disposes the form directly instead of only setting the result, matching how SaveNotice
		/// ends the dialog.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Dispose(true);
		}

		private void cmbPriority_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Matches on the displayed localized text. Any item other than High or Medium maps to
			// 3.
			if (this.cmbPriority.SelectedItem.ToString().Equals(this.sHight))
			{
				this.priority = 1;
				return;
			}
			if (this.cmbPriority.SelectedItem.ToString().Equals(this.sMedium))
			{
				this.priority = 2;
				return;
			}
			this.priority = 3;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the compiled help file's keyword index at the text looked up under the same
			// key as the form's Tag.
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuNotice.mItemAddNewNotice"));
		}

		private void txtTitle_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only input counts as empty.
			if (this.txtTitle.Text.Trim().Length > 0)
			{
				this.bValidate2 = true;
			}
			else
			{
				this.bValidate2 = false;
			}
			this.FormDataChange();
		}

		private void txtDescription_TextChanged(object sender, EventArgs e)
		{
			if (this.txtDescription.Text.Trim().Length > 0)
			{
				this.bValidate3 = true;
			}
			else
			{
				this.bValidate3 = false;
			}
			this.FormDataChange();
		}

		private void FormDataChange()
		{
			// Apply is enabled only while the start date is not after the end date and the title
			// and description are both non-blank.
			if (this.bValidate1 && this.bValidate2 && this.bValidate3)
			{
				this.btnApply.Enabled = true;
				return;
			}
			this.btnApply.Enabled = false;
		}

		private void dtpStartDate_ValueChanged(object sender, EventArgs e)
		{
			// Both pickers run the same comparison, so moving either one re-checks the range. For
			// example, a start of the 10th with an end of the 9th clears the flag and disables
			// Apply.
			if (this.dtpStartDate.Value > this.dtpEndDate.Value)
			{
				this.bValidate1 = false;
			}
			else
			{
				this.bValidate1 = true;
			}
			this.FormDataChange();
		}

		private void dtpEndDate_ValueChanged(object sender, EventArgs e)
		{
			if (this.dtpStartDate.Value > this.dtpEndDate.Value)
			{
				this.bValidate1 = false;
			}
			else
			{
				this.bValidate1 = true;
			}
			this.FormDataChange();
		}

		private void FrmAddNotice_Load(object sender, EventArgs e)
		{
			// Registers this dialog in the main form's shared open-forms list once it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmAddNotice_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview routes keys here first. Enter saves only when Apply is enabled and focus
			// is not in a multi-line box.
			if (e.KeyCode == Keys.Return && this.btnApply.Enabled && !(base.ActiveControl is RichTextBox))
			{
				this.SaveNotice();
			}
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.gbBody.Text = Helper.GetTextByControl(this.gbBody);
			this.gbDescription.Text = Helper.GetTextByControl(this.gbDescription);
			this.lblTiltle.Text = Helper.GetTextByControl(this.lblTiltle);
			this.lblStartDate.Text = Helper.GetTextByControl(this.lblStartDate);
			this.lblEndDate.Text = Helper.GetTextByControl(this.lblEndDate);
			this.lblPriotity.Text = Helper.GetTextByControl(this.lblPriotity);
			this.sHight = Helper.GetValueByKey("Global.High");
			this.sMedium = Helper.GetValueByKey("Global.Medium");
			this.sLow = Helper.GetValueByKey("Global.Low");
			// Replaces the designer's items with the localized ones, so SelectedItem text can
			// match sHight and sMedium.
			this.cmbPriority.Items.Clear();
			this.cmbPriority.Items.Add(this.sHight);
			this.cmbPriority.Items.Add(this.sMedium);
			this.cmbPriority.Items.Add(this.sLow);
		}
	}
}
