/*
 * Shows and edits one behavior record in a tabbed dialog. The constructor builds and localises the
 * controls, then InitailiseForm fills the level list, the record's fields and the student's
 * read-only details from DataLayer. Each change handler compares its control with the loaded
 * record and sets its own flag, and FormDataChange enables Apply while any flag is set. Apply, or
 * Enter outside the text boxes, runs SaveBehavior, which sends the control values plus the level
 * and status kept by the handlers, sets DialogResult and disposes the form. Cancel sets
 * DialogResult to Cancel and disposes too.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
    /// <summary>
    /// Property dialog for one behavior record, loaded by ID. Apply stays disabled until a field
    /// differs from the loaded record.
    /// </summary>
    public class FrmBehaviorProperty : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.ComboBox cmbLevel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblStudentNo;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.RichTextBox txtDesc;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabDescription;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.Label lblOccurredDate;
		private System.Windows.Forms.Label lblLevel;
		private System.Windows.Forms.Label lblSex1;
		private System.Windows.Forms.Label lblDOB1;
		private System.Windows.Forms.Label lblCreateBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifiedDate1;
		private System.Windows.Forms.Label lblStudentName1;
		private System.Windows.Forms.Label lblStudnetNo1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source of every read and the update. It is set in the constructor before InitailiseForm
		/// uses it, so the order of calls there matters.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private int BehaviorID = -1;
		/// <summary>
		/// Level sent on save. Only cmbLevel_SelectedIndexChanged sets it, so it follows the last
		/// recognised combo text, not the selected index.
		/// </summary>
		private int alevel = -1;
		/// <summary>
		/// Status sent on save, either 1 or 3. It stays 1 unless ckbStatus_CheckedChanged runs, and
		/// unticking a box that is already unticked raises no event.
		/// </summary>
		private int status = 1;
		/// <summary>
		/// Loaded record, kept as the baseline every change handler compares against. It is null
		/// when the lookup failed, and the handlers then skip their checks.
		/// </summary>
		private TELLERA.StudentWR.Behavior theBehavior = null;
		private TELLERA.NoticeWR.Level[] theLevelList = null;
		/// <summary>
		/// True until InitailiseForm has filled every control. Change handlers set no flags while
		/// it is set.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// One flag per editable field: date, level, description, note, closed state. Putting a
		/// field back to its loaded value clears its flag.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;

		/// <summary>
		/// Labels are localised before the record is loaded. The wait cursor covers the data calls
		/// made during construction.
		/// </summary>
		public FrmBehaviorProperty(DataLayer dl, int BID)
		{
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();
            InitialiseUILanguage();
            m_DataLayer = dl;
			BehaviorID = BID;
			InitailiseForm();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Releases the designer components. SaveBehavior and btnCancel_Click call it directly to
		/// close the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitailiseForm()
		{
			btnApply.Enabled = false;
			// Filled before the record loads. Selecting index 0 here already runs the level
			// handler, which sets alevel from the first item while bFirstTime keeps the flags
			// untouched.
			InitialiseComboBoxLevel();
			theBehavior = m_DataLayer.GetBehaviorDetails(BehaviorID);
			if(theBehavior == null)
				return;
			TELLERA.StudentWR.Student theStudent = m_DataLayer.GetStudentDetails(theBehavior.BehaviorStudentID);
			if(theStudent == null)
				return;
			dateTimePicker1.Value = theBehavior.BehaviorDate;
			int index = 0;
			// Stored levels start at 1 and combo indexes at 0, so level 3 selects index 2. A level
			// of 0 or below falls back to the first item.
			if(theBehavior.BehaviorLevel > 0)
				index = theBehavior.BehaviorLevel - 1;
			// If the combo already shows the computed index, no SelectedIndexChanged is raised and
			// alevel keeps the value set from the first item.
			if(cmbLevel.Items.Count > 0)
				cmbLevel.SelectedIndex = index;
			txtDesc.Text = theBehavior.BehaviorDesc;
			txtNote.Text = theBehavior.BehaviorNote;
			lblCreateDate.Text = theBehavior.BehaviorCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifyDate.Text = theBehavior.BehaviorModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblCreatedBy.Text = theBehavior.CreatedBy;
			lblModifiedBy.Text = theBehavior.ModifiedBy;
			lblStudentNo.Text = theStudent.StudentNumber;
			lblName.Text = theStudent.StudentName;
			lblSex.Text = theStudent.StudentSex;
			lblDOB.Text = theStudent.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			// Setting Checked to true raises CheckedChanged and sets status to 3. Setting it to
			// false on an unticked box raises nothing, so status stays 1.
			if(theBehavior.BehaviorStatus == 3)
				ckbStatus.Checked = true;
			else
				ckbStatus.Checked = false;
			// Cleared only after every control is filled. Change events raised while loading then
			// set no flags. If either lookup returns null this stays true, and no edit enables
			// Apply.
			bFirstTime = false;
		}

		/// <summary>
		/// Builds the designer layout and wires every change handler. The level items added here
		/// are replaced by InitialiseComboBoxLevel. The help file path joins the startup folder,
		/// the SupportPath setting and the CHM file name.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmBehaviorProperty));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.ckbStatus = new System.Windows.Forms.CheckBox();
            this.lblModifyDate = new System.Windows.Forms.Label();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblModifiedDate1 = new System.Windows.Forms.Label();
            this.lblModifiedBy1 = new System.Windows.Forms.Label();
            this.lblCreateDate1 = new System.Windows.Forms.Label();
            this.lblCreateBy1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblDOB1 = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblSex1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStudentName1 = new System.Windows.Forms.Label();
            this.lblStudentNo = new System.Windows.Forms.Label();
            this.lblStudnetNo1 = new System.Windows.Forms.Label();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblOccurredDate = new System.Windows.Forms.Label();
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.txtDesc = new System.Windows.Forms.RichTextBox();
            this.tabNote = new System.Windows.Forms.TabPage();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabDescription.SuspendLayout();
            this.tabNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabDescription);
            this.tabControl1.Controls.Add(this.tabNote);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(376, 304);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.ckbStatus);
            this.tabGeneral.Controls.Add(this.lblModifyDate);
            this.tabGeneral.Controls.Add(this.lblModifiedBy);
            this.tabGeneral.Controls.Add(this.lblCreateDate);
            this.tabGeneral.Controls.Add(this.lblCreatedBy);
            this.tabGeneral.Controls.Add(this.lblModifiedDate1);
            this.tabGeneral.Controls.Add(this.lblModifiedBy1);
            this.tabGeneral.Controls.Add(this.lblCreateDate1);
            this.tabGeneral.Controls.Add(this.lblCreateBy1);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.lblDOB);
            this.tabGeneral.Controls.Add(this.lblDOB1);
            this.tabGeneral.Controls.Add(this.lblSex);
            this.tabGeneral.Controls.Add(this.lblSex1);
            this.tabGeneral.Controls.Add(this.lblName);
            this.tabGeneral.Controls.Add(this.lblStudentName1);
            this.tabGeneral.Controls.Add(this.lblStudentNo);
            this.tabGeneral.Controls.Add(this.lblStudnetNo1);
            this.tabGeneral.Controls.Add(this.cmbLevel);
            this.tabGeneral.Controls.Add(this.lblLevel);
            this.tabGeneral.Controls.Add(this.dateTimePicker1);
            this.tabGeneral.Controls.Add(this.lblOccurredDate);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(368, 278);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            // 
            // ckbStatus
            // 
            this.ckbStatus.Location = new System.Drawing.Point(16, 248);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.TabIndex = 21;
            this.ckbStatus.Tag = "FrmBehavior.CloseBehavior";
            this.ckbStatus.Text = "Close Behavior";
            this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
            // 
            // lblModifyDate
            // 
            this.lblModifyDate.Location = new System.Drawing.Point(104, 184);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new System.Drawing.Size(256, 23);
            this.lblModifyDate.TabIndex = 20;
            // 
            // lblModifiedBy
            // 
            this.lblModifiedBy.Location = new System.Drawing.Point(104, 160);
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(256, 23);
            this.lblModifiedBy.TabIndex = 19;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Location = new System.Drawing.Point(104, 136);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(256, 23);
            this.lblCreateDate.TabIndex = 18;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(104, 112);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(256, 23);
            this.lblCreatedBy.TabIndex = 17;
            // 
            // lblModifiedDate1
            // 
            this.lblModifiedDate1.Location = new System.Drawing.Point(16, 184);
            this.lblModifiedDate1.Name = "lblModifiedDate1";
            this.lblModifiedDate1.Size = new System.Drawing.Size(80, 23);
            this.lblModifiedDate1.TabIndex = 16;
            this.lblModifiedDate1.Tag = "Global.ModifyDate";
            this.lblModifiedDate1.Text = "Modify Date:";
            // 
            // lblModifiedBy1
            // 
            this.lblModifiedBy1.Location = new System.Drawing.Point(16, 160);
            this.lblModifiedBy1.Name = "lblModifiedBy1";
            this.lblModifiedBy1.Size = new System.Drawing.Size(80, 23);
            this.lblModifiedBy1.TabIndex = 15;
            this.lblModifiedBy1.Tag = "Global.ModifiedBy";
            this.lblModifiedBy1.Text = "Modified By:";
            // 
            // lblCreateDate1
            // 
            this.lblCreateDate1.Location = new System.Drawing.Point(16, 136);
            this.lblCreateDate1.Name = "lblCreateDate1";
            this.lblCreateDate1.Size = new System.Drawing.Size(80, 23);
            this.lblCreateDate1.TabIndex = 14;
            this.lblCreateDate1.Tag = "Global.CreateDate";
            this.lblCreateDate1.Text = "Create Date:";
            // 
            // lblCreateBy1
            // 
            this.lblCreateBy1.Location = new System.Drawing.Point(16, 112);
            this.lblCreateBy1.Name = "lblCreateBy1";
            this.lblCreateBy1.Size = new System.Drawing.Size(80, 23);
            this.lblCreateBy1.TabIndex = 13;
            this.lblCreateBy1.Tag = "Global.CreatedBy";
            this.lblCreateBy1.Text = "Created By:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(16, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 4);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(272, 64);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(88, 23);
            this.lblDOB.TabIndex = 11;
            // 
            // lblDOB1
            // 
            this.lblDOB1.Location = new System.Drawing.Point(224, 64);
            this.lblDOB1.Name = "lblDOB1";
            this.lblDOB1.Size = new System.Drawing.Size(48, 23);
            this.lblDOB1.TabIndex = 10;
            this.lblDOB1.Tag = "Global.DateOfBrith";
            this.lblDOB1.Text = "DOB:";
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(104, 64);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(96, 23);
            this.lblSex.TabIndex = 9;
            // 
            // lblSex1
            // 
            this.lblSex1.Location = new System.Drawing.Point(16, 64);
            this.lblSex1.Name = "lblSex1";
            this.lblSex1.Size = new System.Drawing.Size(88, 23);
            this.lblSex1.TabIndex = 8;
            this.lblSex1.Tag = "Global.Sex";
            this.lblSex1.Text = "Grender:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(272, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(88, 23);
            this.lblName.TabIndex = 7;
            // 
            // lblStudentName1
            // 
            this.lblStudentName1.Location = new System.Drawing.Point(224, 40);
            this.lblStudentName1.Name = "lblStudentName1";
            this.lblStudentName1.Size = new System.Drawing.Size(48, 23);
            this.lblStudentName1.TabIndex = 6;
            this.lblStudentName1.Tag = "Global.Name";
            this.lblStudentName1.Text = "Name:";
            // 
            // lblStudentNo
            // 
            this.lblStudentNo.Location = new System.Drawing.Point(104, 40);
            this.lblStudentNo.Name = "lblStudentNo";
            this.lblStudentNo.Size = new System.Drawing.Size(96, 23);
            this.lblStudentNo.TabIndex = 5;
            // 
            // lblStudnetNo1
            // 
            this.lblStudnetNo1.Location = new System.Drawing.Point(16, 40);
            this.lblStudnetNo1.Name = "lblStudnetNo1";
            this.lblStudnetNo1.Size = new System.Drawing.Size(88, 23);
            this.lblStudnetNo1.TabIndex = 4;
            this.lblStudnetNo1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
            this.lblStudnetNo1.Text = "Student No.:";
            // 
            // cmbLevel
            // 
            this.cmbLevel.Items.AddRange(new object[] {
                                                          "Low",
                                                          "Medium",
                                                          "High"});
            this.cmbLevel.Location = new System.Drawing.Point(272, 16);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(88, 21);
            this.cmbLevel.TabIndex = 3;
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(224, 16);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(48, 23);
            this.lblLevel.TabIndex = 2;
            this.lblLevel.Tag = "FrmBehavior.Lable.Level";
            this.lblLevel.Text = "Level:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(96, 20);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lblOccurredDate
            // 
            this.lblOccurredDate.Location = new System.Drawing.Point(16, 16);
            this.lblOccurredDate.Name = "lblOccurredDate";
            this.lblOccurredDate.Size = new System.Drawing.Size(88, 23);
            this.lblOccurredDate.TabIndex = 0;
            this.lblOccurredDate.Tag = "FrmBehavior.Lable.OccurredDate";
            this.lblOccurredDate.Text = "Occurred Date:";
            // 
            // tabDescription
            // 
            this.tabDescription.Controls.Add(this.txtDesc);
            this.tabDescription.Location = new System.Drawing.Point(4, 22);
            this.tabDescription.Name = "tabDescription";
            this.tabDescription.Size = new System.Drawing.Size(368, 278);
            this.tabDescription.TabIndex = 1;
            this.tabDescription.Tag = "Global.Description";
            this.tabDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Location = new System.Drawing.Point(0, 0);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtDesc.Size = new System.Drawing.Size(368, 278);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.Text = "";
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // tabNote
            // 
            this.tabNote.Controls.Add(this.txtNote);
            this.tabNote.Location = new System.Drawing.Point(4, 22);
            this.tabNote.Name = "tabNote";
            this.tabNote.Size = new System.Drawing.Size(368, 278);
            this.tabNote.TabIndex = 2;
            this.tabNote.Tag = "Global.Note";
            this.tabNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(0, 0);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(368, 278);
            this.txtNote.TabIndex = 0;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(216, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(296, 312);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(136, 312);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmBehaviorProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 342);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBehaviorProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmBehavior.Behavior";
            this.Text = "Behavior Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBehaviorProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmBehaviorProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabDescription.ResumeLayout(false);
            this.tabNote.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void InitialiseComboBoxLevel()
		{
			// The designer's items are replaced with the server list, shown as "ID Name".
			cmbLevel.Items.Clear();
			theLevelList = m_DataLayer.GetLevelList();
			if(theLevelList != null)
			{
				// Example: a level with ID 2 and name Medium becomes the item "2 Medium", which
				// cmbLevel_SelectedIndexChanged maps to alevel 2.
				for(int k = 0; k < theLevelList.Length; k++)
				{
					cmbLevel.Items.Add(theLevelList[k].LevelID + " " + theLevelList[k].LevelName);
				}
			}
			if(cmbLevel.Items.Count > 0)
				cmbLevel.SelectedIndex = 0;
		}
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveBehavior();
		}

		private void SaveBehavior()
		{
			// Starts as None. It becomes OK only when the update reports exactly 1, so a failure
			// or exception leaves it None.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabled first so Enter, which saves only while Apply is enabled, cannot start a
			// second save.
			btnApply.Enabled = false;
            try
            {
                // A new object carries only the editable fields plus the ID and the modifier.
                // Every field is taken as it stands, whether or not its flag is set.
                TELLERA.StudentWR.Behavior behavior = new TELLERA.StudentWR.Behavior();
                behavior.BehaviorID = BehaviorID;
                behavior.BehaviorDate = dateTimePicker1.Value;
                // Text is trimmed on save, while the text handlers compare untrimmed text. An edit
                // that only adds spaces therefore enables Apply yet can send text equal to the
                // loaded one.
                behavior.BehaviorDesc = txtDesc.Text.Trim();
                behavior.BehaviorNote = txtNote.Text.Trim();
                behavior.BehaviorLevel = alevel;
                behavior.BehaviorModifiedBy = m_DataLayer.CurrentUser.UserFID;
                behavior.BehaviorStatus = status;
                int result = m_DataLayer.UpdateBehavior(behavior);
                if (result == 1)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception er)
            {
                // The error is logged and not rethrown. The caller only sees DialogResult left at
                // None.
                ALDA_Lib.LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
			finally
			{
				btnApply.Enabled = true;

				// The form is disposed on success and on failure alike. Callers must read
				// DialogResult to tell the outcome.
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved, and pending edits are dropped with the form.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == false && theBehavior != null)
			{
				// The whole DateTime is compared, time part included, so the picker's value must
				// match the stored value exactly to clear the flag.
				if(dateTimePicker1.Value != theBehavior.BehaviorDate)
				{
					bChanged1 = true;
				}
				else
					bChanged1 = false;
				FormDataChange();
			}
		}

		private void cmbLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the texts "1 High", "2 Medium" and "3 Low" set a level. Any other item leaves
			// alevel at its previous value, which starts at -1.
			switch(cmbLevel.SelectedItem.ToString())
			{
				case "1 High":
					alevel = 1;
					break;
				case "2 Medium":
					alevel = 2;
					break;
				case "3 Low":
					alevel = 3;
					break;
			}
			if(bFirstTime == false && theBehavior != null)
			{
				// Example: the loaded level is 2 and the user picks "3 Low". alevel becomes 3,
				// which differs, so bChanged2 is set. Picking "2 Medium" again clears it.
				if(alevel != theBehavior.BehaviorLevel)
				{
					bChanged2 = true;
				}
				else
					bChanged2 = false;
				FormDataChange();
			}
		}

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == false && theBehavior != null)
			{
                // Typing the original characters back makes the text equal again and clears the
                // flag.
                if (txtDesc.Text != theBehavior.BehaviorDesc)
				{
					bChanged3 = true;
				}
				else
					bChanged3 = false;
				FormDataChange();
			}
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == false && theBehavior != null)
			{
				if(txtNote.Text != theBehavior.BehaviorNote)
				{
					bChanged4 = true;
				}
				else
					bChanged4 = false;
				FormDataChange();
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked means closed (status 3); unchecked means open (status 1). This is the
			// reverse of the mapping used on load.
			status = ckbStatus.Checked == true ? 3: 1;
			if(bFirstTime == false && theBehavior != null)
			{
				if(status != theBehavior.BehaviorStatus)
				{
					bChanged5 = true;
				}
				else
					bChanged5 = false;
			}
			// Runs even during load. All flags are still false then, so Apply stays disabled.
			FormDataChange();
		}

		private void FormDataChange()
		{
			// All five flags are checked on every call, so one field going back to its loaded
			// value leaves Apply enabled while another still differs.
			if(bChanged1 == true || bChanged2 == true || bChanged3 == true || bChanged4 == true || bChanged5 == true)
			{
				btnApply.Enabled = true;			
			}
			else
				btnApply.Enabled = false;
		}

		private void FrmBehaviorProperty_Load(object sender, System.EventArgs e)
		{
			// Adds this dialog to frmMain.openForms when it is first shown.
			frmMain.openForms.Add(this);	
		}

		private void FrmBehaviorProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the focused control. Saving needs a
			// pending edit and is skipped while typing in the description or note box.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled == true && !txtDesc.Focused && !txtNote.Focused)
				SaveBehavior();
		}

		private void InitialiseUILanguage()
		{
			// Runs after InitializeComponent, because it reads the controls created there, and
			// before the data load.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			lblOccurredDate.Text = Helper.GetTextByControl(lblOccurredDate);
			lblLevel.Text = Helper.GetTextByControl(lblLevel);
			lblOccurredDate.Text = Helper.GetTextByControl(lblOccurredDate);
			lblLevel.Text = Helper.GetTextByControl(lblLevel);
			lblStudnetNo1.Text = Helper.GetTextByControl(lblStudnetNo1);
			lblSex1.Text = Helper.GetTextByControl(lblSex1);
			lblDOB1.Text = Helper.GetTextByControl(lblDOB1);
			lblCreateBy1.Text = Helper.GetTextByControl(lblCreateBy1);
			lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
			lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
			lblModifiedDate1.Text = Helper.GetTextByControl(lblModifiedDate1);
			ckbStatus.Text = Helper.GetTextByControl(ckbStatus);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set in InitializeComponent at the topic named by the
			// Help.ModifyBehaviour setting.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, Helper.GetValueByKey("Help.ModifyBehaviour"));
		}
	}
}
