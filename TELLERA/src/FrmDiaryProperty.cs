/*
 * A property form for one teaching diary entry. The constructor localises the captions and then
 * copies the diary into the controls. After that, edits fire the change handlers. Each handler
 * compares its field with the stored diary and records the result in its own flag, and
 * FormDataChange turns those three flags into the Apply button's state. Apply, or Enter outside
 * the text boxes, calls SaveDiary, which writes through the DataLayer, sets DialogResult and
 * disposes the form. Print opens the diary report and shows the load time in the owning main
 * form's message panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	public class FrmDiaryProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.RichTextBox txtBody;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabBody;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCreatedBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		private TELLERA.SubjectWR.TeachingDiary theDiary = null;	
		private string title = string.Empty;
		
		/// <summary>
		/// If the diary is null, InitialiseFrom returns before clearing this, so the change
		/// handlers never act and Apply stays disabled.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// One flag per field: date, description and body. FormDataChange enables Apply while any
		/// of them is set.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		/// <summary>
		/// BeginLoadTime sets this and EndLoadTime reads it, so the two must bracket the work being
		/// timed.
		/// </summary>
		private DateTime StartLoadTime;
	
		/// <summary>
		/// Used only to write status text to its MessagePanel while a report opens.
		/// </summary>
		private frmMain theParent = null;
		
		public FrmDiaryProperty(DataLayer dl, TELLERA.SubjectWR.TeachingDiary dy, Form f)
		{
			// The wait cursor covers building the controls, localising them and loading the diary.
			this.Cursor = Cursors.WaitCursor;		
			InitializeComponent();
			// The title must be localised before InitialiseFrom runs, because that method appends
			// the diary date to this.Text.
			InitialiseUILanguage();
			m_DataLayer = dl;
			theDiary = dy;
			// The owner passed in must be a frmMain, or this cast throws an InvalidCastException.
			theParent = (frmMain)f;
			InitialiseFrom();			
			this.Cursor = Cursors.Default;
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
	

		/// <summary>
		/// Copies the diary into the controls. Apply starts disabled, and a null diary leaves the
		/// fields empty.
		/// </summary>
		private void InitialiseFrom() 
		{
			btnApply.Enabled = false;

			if(theDiary == null) 
				return;						

			// The formatted date follows the localised title directly, so any separator must come
			// from the title text or the format string.
			this.Text += theDiary.DiaryDate.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			dateTimePicker1.Value = theDiary.DiaryDate;
			txtDesc.Text = theDiary.DiaryDesc;
			txtBody.Text = theDiary.DiaryBody;
			lblCreatedBy.Text = theDiary.CreatedBy;
			lblCreateDate.Text = theDiary.DiaryCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifiedBy.Text = theDiary.ModifiedBy;
			lblModifyDate.Text = theDiary.DiaryModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));	
			// This is cleared only after every field is filled, so the change handlers ignore the
			// values assigned while loading.
			bFirstTime = false;
		}
	

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmDiaryProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.tabBody = new System.Windows.Forms.TabPage();
			this.txtBody = new System.Windows.Forms.RichTextBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(312, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(8, 400);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Tag = "Global.Button.btnPrint";
			this.btnPrint.Text = "&Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Location = new System.Drawing.Point(392, 400);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabBody);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(474, 392);
			this.tabControl1.TabIndex = 4;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy1);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.txtDesc);
			this.tabGeneral.Controls.Add(this.dateTimePicker1);
			this.tabGeneral.Controls.Add(this.lblDescription);
			this.tabGeneral.Controls.Add(this.lblDate);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(466, 366);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(104, 192);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(344, 23);
			this.lblModifyDate.TabIndex = 16;
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(104, 168);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(344, 23);
			this.lblModifiedBy.TabIndex = 15;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(104, 144);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(344, 23);
			this.lblCreateDate.TabIndex = 14;
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(104, 120);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(344, 23);
			this.lblCreatedBy.TabIndex = 13;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(24, 192);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(80, 23);
			this.lblModifyDate1.TabIndex = 12;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(24, 168);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(80, 23);
			this.lblModifiedBy1.TabIndex = 11;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(24, 144);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(80, 23);
			this.lblCreateDate1.TabIndex = 10;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point(24, 120);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size(80, 23);
			this.lblCreatedBy1.TabIndex = 9;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 4);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(104, 40);
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(344, 48);
			this.txtDesc.TabIndex = 7;
			this.txtDesc.Text = "";
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(104, 16);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(184, 20);
			this.dateTimePicker1.TabIndex = 6;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(24, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(64, 23);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Tag = "Global.Description";
			this.lblDescription.Text = "Description:";
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(24, 16);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(64, 23);
			this.lblDate.TabIndex = 4;
			this.lblDate.Tag = "Global.Date";
			this.lblDate.Text = "Date:";
			// 
			// tabBody
			// 
			this.tabBody.Controls.Add(this.txtBody);
			this.tabBody.Location = new System.Drawing.Point(4, 22);
			this.tabBody.Name = "tabBody";
			this.tabBody.Size = new System.Drawing.Size(466, 366);
			this.tabBody.TabIndex = 1;
			this.tabBody.Tag = "FrmTELLERA.TreeView.trvTeaching.TeachingDiary";
			this.tabBody.Text = "Diary Text";
			// 
			// txtBody
			// 
			this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBody.Location = new System.Drawing.Point(0, 0);
			this.txtBody.Name = "txtBody";
			this.txtBody.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtBody.Size = new System.Drawing.Size(466, 366);
			this.txtBody.TabIndex = 1;
			this.txtBody.Text = "";
			this.txtBody.TextChanged += new System.EventHandler(this.txtBody_TextChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Location = new System.Drawing.Point(232, 400);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmDiaryProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(474, 432);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDiaryProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.TreeView.trvTeaching.TeachingDiary";
			this.Text = "Diary Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDiaryProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmDiaryProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
     

		/// <summary>
		/// SaveDiary also disposes the form, so Apply both saves and closes.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveDiary();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{			
			BeginLoadTime();
			// Requires a loaded diary, because DiaryID is read without a null check.
			FrmPrintingTeachingDiary theFrm = new FrmPrintingTeachingDiary(this.m_DataLayer, this.theDiary.DiaryID);
			theFrm.Show();
			EndLoadTime();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written back, so the diary object keeps its loaded values.
			this.DialogResult = DialogResult.Cancel;					
			this.Dispose(true);
		}
		
		/// <summary>
		/// Writes the edited fields back and closes the form whatever happens. DialogResult is OK
		/// only when UpdateDiary returns 1. On any other result, or on an exception (which is
		/// logged), it stays None.
		/// </summary>
		private void SaveDiary()
		{
			// Reset first, so a caller sees OK only when the update below reports success.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply also stops the Enter handler from starting a second save, because
			// that handler checks btnApply.Enabled.
			btnApply.Enabled = false;
			try
			{				
				theDiary.DiaryDate = dateTimePicker1.Value;
				theDiary.DiaryDesc = txtDesc.Text.Trim();
				// Text is trimmed here, and the change handlers compare trimmed text for the same
				// reason.
				theDiary.DiaryBody = txtBody.Text.Trim();
				// The modifier is taken from the logged-in user's ID, not from the ModifiedBy
				// label shown on the form.
				theDiary.DiaryModifiedBy = m_DataLayer.CurrentUser.UserFID;

				int result = m_DataLayer.UpdateDiary(theDiary);
				if(result == 1) this.DialogResult = DialogResult.OK;	
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message +"\r\n" + ex.StackTrace);			
			}
			finally
			{
				this.Cursor = Cursors.Default;				
				// Disposing in finally closes the form on both the success and the exception path,
				// so the caller reads DialogResult as either OK or None.
				this.Dispose(true);
			}			
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theDiary != null) 
			{
				// This compares whole DateTime values, so a change to the time of day alone also
				// sets the flag.
				if(dateTimePicker1.Value != theDiary.DiaryDate)
					bChanged1 = true;
				else
					bChanged1 = false;
				FormDataChange();
			}
		}

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{	
			if(!bFirstTime && theDiary != null) 
			{
				// A blank description never counts as a change, so clearing it alone leaves Apply
				// disabled.
				if((txtDesc.Text.Trim() != theDiary.DiaryDesc && txtDesc.Text.Trim().Length > 0))						
					bChanged2 = true;				
				else
					bChanged2 = false;
				FormDataChange();
			}
		}

		private void txtBody_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theDiary != null) 
			{
				// Both sides are compared after trimming the edited text. For example, adding only
				// trailing spaces to an unchanged body leaves the flag false.
				if(txtBody.Text.Trim() != theDiary.DiaryBody)
					bChanged3 = true;
				else
					bChanged3 = false;
				FormDataChange();
			}
		}

		/// <summary>
		/// Apply is enabled while at least one field differs from the stored diary. Each handler
		/// resets its own flag when its value matches again.
		/// </summary>
		private void FormDataChange()
		{
			// For example, if the date is changed and then set back, bChanged1 returns to false.
			// With the other two flags false, Apply is disabled again.
			if(bChanged1 || bChanged2 || bChanged3)
			{
				btnApply.Enabled = true;	
			}
			else
			{
				btnApply.Enabled = false;	
			}
		}

		private void BeginLoadTime() 
		{
			this.StartLoadTime = System.DateTime.Now;		
			// Format is given no arguments, so the text appears unchanged.
			theParent.MessagePanel.Text = string.Format("Loading report, please wait...");			
		}

		private void EndLoadTime() 
		{
			// Times only the Show call, which returns before the report form closes. For example,
			// 2.34 seconds is shown as 2.3.
			TimeSpan ts = System.DateTime.Now.Subtract(this.StartLoadTime);		
			theParent.MessagePanel.Text = string.Format("Loading complete. Load time: {0} seconds.",System.Math.Round(ts.TotalSeconds,1));
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The topic name is read through Helper from the key "Help.ModifyTeachingDiary" and
			// opened in the same help file the HelpProvider uses.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, Helper.GetValueByKey("Help.ModifyTeachingDiary"));
		}

		private void FrmDiaryProperty_Load(object sender, System.EventArgs e)
		{
			// The form is added to the shared frmMain.openForms list on Load, not in the
			// constructor, so it is listed only once it is shown.
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// KeyPreview lets Enter reach the form from any control. Enter saves only while Apply is
		/// enabled.
		/// </summary>
		private void FrmDiaryProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Both text boxes are multiline, so Enter is left to them for new lines while either
			// has focus and does not save.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled && !txtBody.Focused && !txtDesc.Focused) 
			{
				SaveDiary();
			}
		}

		private void InitialiseUILanguage() 
		{						
			// Only the captions are localised here. The value labels are filled from the diary in
			// InitialiseFrom.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);			
			btnPrint.Text = Helper.GetTextByControl(btnPrint);			
			this.tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
			this.tabBody.Text = Helper.GetTextByControl(this.tabBody);
			this.lblDate.Text = Helper.GetTextByControl(this.lblDate);
			this.lblDescription.Text = Helper.GetTextByControl(this.lblDescription);
			this.lblCreatedBy1.Text = Helper.GetTextByControl(this.lblCreatedBy1);
			this.lblCreateDate1.Text = Helper.GetTextByControl(this.lblCreateDate1);
			this.lblModifiedBy1.Text = Helper.GetTextByControl(this.lblModifiedBy1);
			this.lblModifyDate1.Text = Helper.GetTextByControl(this.lblModifyDate1);

		}
	}
}
