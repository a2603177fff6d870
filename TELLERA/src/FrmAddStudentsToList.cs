/*
 * Lets a user edit the student enrolment of one offer: the left list shows students of the offer's
 * class who are not enrolled in it, the right list shows those who are, and arrow buttons move
 * rows between them. The constructor sets up the form in order: designer layout, localized
 * captions, then InitailistForm. InitailistForm loads the offer, labels the panels with subject
 * and class names, builds the list columns and fills both lists through m_DataLayer. Each row
 * carries its StudentID as a string in Tag, which SaveStudents parses back when Apply or Enter is
 * pressed. Saving compares the right list with a fresh enrolment fetch, inserting IDs that are new
 * and deleting IDs no longer on the right, and reports each data-layer call in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddStudentsToList.
	/// </summary>
	public class FrmAddStudentsToList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnToOne;
		private System.Windows.Forms.Button btnToAll;
		private System.Windows.Forms.Button btnBackOne;
		private System.Windows.Forms.Button btnBackAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		///<summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies every read and write in this form; it is assigned in the constructor before
        /// InitailistForm, which dereferences it.
        /// </summary>
        private DataLayer m_DataLayer = null;
        private System.Windows.Forms.ListView listViewFrom;
        private System.Windows.Forms.ListView listViewTo;

        /// <summary>
        /// Offer being edited, passed to the constructor. ClassID below is derived from the offer's
        /// OfferClassID in InitailistForm and stays -1 if the offer cannot be loaded.
        /// </summary>
        private int OfferID = -1;
        private TELLERA.SubjectWR.Offer theOffer = null;
        private TELLERA.SubjectWR.Subject[] theSubjectList = null;

        /// <summary>
        /// Students of the offer's class, fetched by DisplayListViewFrom only while null and reused
        /// afterwards.
        /// </summary>
        private TELLERA.StudentWR.Student[] theStudentList = null;
        /// <summary>
        /// Students already enrolled in the offer. Both display methods fetch it only while it is
        /// null, so the two lists are built from one snapshot; SaveStudents replaces it with a
        /// fresh fetch before comparing.
        /// </summary>
        private TELLERA.StudentWR.Student[] theStudentListByOffer = null;
		private TELLERA.ClassWR.Class theClass = null;
		private int ClassID = -1;
        private System.Windows.Forms.CheckBox ckbFromSelectAll;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;

        //Constructor
        public FrmAddStudentsToList(DataLayer dl, int OID)
        {
            this.Cursor = Cursors.WaitCursor;

            InitializeComponent();

            // Localized captions are set before InitailistForm, which then overwrites the form
            // title and both group box captions with subject and class names; when the offer
            // cannot be loaded, these localized captions remain.
            InitialiseUILanguage();

            m_DataLayer = dl;
            OfferID = OID;

            this.InitailistForm();

            this.Cursor = Cursors.Default;
        }
        // Clean up any resources being used.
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
        // Initalize form
        private void InitailistForm()
        {

            theOffer = m_DataLayer.GetOfferDetails(OfferID);
            // Without an offer there is no class or subject, so the method stops before
            // InitializeListView: both lists stay empty and have no columns.
            if (theOffer == null)
            {
                return;
            }

            // ClassID must be set before GetClassDetails and DisplayListViewFrom, which both use
            // it.
            ClassID = theOffer.OfferClassID;

            string subjName = string.Empty;
            //get subject list
            theSubjectList = m_DataLayer.GetSubjectList();
            // Linear search of all subjects for the offer's subject; if the list is null or
            // nothing matches, subjName stays empty and the captions below show only their fixed
            // parts.
            if (theSubjectList != null)
            {
                for (int i = 0; i < theSubjectList.Length; i++)
                {
                    if (theOffer.OfferSubjectID == theSubjectList[i].SubjectID)
                    {
                        subjName = theSubjectList[i].SubjectName;
                        break;
                    }
                }
            }


            //label group panels
            this.groupBox3.Text = subjName;
            // Replaces the localized title from InitialiseUILanguage; the joining word " to " is a
            // fixed literal whatever the language of the prefix.
            this.Text = Helper.GetValueByKey("FrmStudent.AddStudent") + " to " + subjName;
            string clsName = string.Empty;
            // A missing class only leaves the left caption empty; the lists are still filled,
            // since they need only ClassID and OfferID.
            theClass = m_DataLayer.GetClassDetails(ClassID);
            if (theClass != null)
            {
                clsName = theClass.ClassName;
            }
            this.groupBox2.Text = clsName;

            //initialize listview
            this.InitializeListView();

            //display listviwe
            this.DisplayListViewFrom();
            // Runs after DisplayListViewFrom so it reuses the enrolment list cached there; each
            // method fetches it only if still null.
            this.DisplayListViewTo();
        }
        /// <summary>
        /// Designer layout: groupBox2 on the left hosts listViewFrom, groupBox3 on the right hosts
        /// listViewTo, and the four arrow buttons sit between them. Captions set here are defaults
        /// that InitialiseUILanguage and InitailistForm replace; KeyPreview lets
        /// FrmAddStudentsToList_KeyDown see Enter before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddStudentsToList));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBackAll = new System.Windows.Forms.Button();
            this.btnBackOne = new System.Windows.Forms.Button();
            this.btnToAll = new System.Windows.Forms.Button();
            this.btnToOne = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listViewTo = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewFrom = new System.Windows.Forms.ListView();
            this.ckbFromSelectAll = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBackAll);
            this.groupBox1.Controls.Add(this.btnBackOne);
            this.groupBox1.Controls.Add(this.btnToAll);
            this.groupBox1.Controls.Add(this.btnToOne);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 344);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnBackAll
            // 
            this.btnBackAll.Location = new System.Drawing.Point(280, 216);
            this.btnBackAll.Name = "btnBackAll";
            this.btnBackAll.Size = new System.Drawing.Size(56, 23);
            this.btnBackAll.TabIndex = 5;
            this.btnBackAll.Text = "<<";
            this.btnBackAll.Click += new System.EventHandler(this.btnBackAll_Click);
            // 
            // btnBackOne
            // 
            this.btnBackOne.Location = new System.Drawing.Point(280, 184);
            this.btnBackOne.Name = "btnBackOne";
            this.btnBackOne.Size = new System.Drawing.Size(56, 23);
            this.btnBackOne.TabIndex = 4;
            this.btnBackOne.Text = "<";
            this.btnBackOne.Click += new System.EventHandler(this.btnBackOne_Click);
            // 
            // btnToAll
            // 
            this.btnToAll.Location = new System.Drawing.Point(280, 112);
            this.btnToAll.Name = "btnToAll";
            this.btnToAll.Size = new System.Drawing.Size(56, 23);
            this.btnToAll.TabIndex = 3;
            this.btnToAll.Text = ">>";
            this.btnToAll.Click += new System.EventHandler(this.btnToAll_Click);
            // 
            // btnToOne
            // 
            this.btnToOne.Location = new System.Drawing.Point(280, 80);
            this.btnToOne.Name = "btnToOne";
            this.btnToOne.Size = new System.Drawing.Size(56, 23);
            this.btnToOne.TabIndex = 2;
            this.btnToOne.Text = ">";
            this.btnToOne.Click += new System.EventHandler(this.btnToOne_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listViewTo);
            this.groupBox3.Location = new System.Drawing.Point(344, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(264, 320);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "Global.Class";
            this.groupBox3.Text = "class";
            // 
            // listViewTo
            // 
            this.listViewTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTo.Location = new System.Drawing.Point(3, 16);
            this.listViewTo.Name = "listViewTo";
            this.listViewTo.Size = new System.Drawing.Size(258, 301);
            this.listViewTo.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewFrom);
            this.groupBox2.Location = new System.Drawing.Point(8, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(264, 320);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Global.Class";
            this.groupBox2.Text = "class";
            // 
            // listViewFrom
            // 
            this.listViewFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFrom.Location = new System.Drawing.Point(3, 16);
            this.listViewFrom.Name = "listViewFrom";
            this.listViewFrom.Size = new System.Drawing.Size(258, 301);
            this.listViewFrom.TabIndex = 0;
            // 
            // ckbFromSelectAll
            // 
            this.ckbFromSelectAll.Location = new System.Drawing.Point(16, 352);
            this.ckbFromSelectAll.Name = "ckbFromSelectAll";
            this.ckbFromSelectAll.TabIndex = 1;
            this.ckbFromSelectAll.Tag = "Global.CheckAll";
            this.ckbFromSelectAll.Text = "Check All";
            this.ckbFromSelectAll.CheckedChanged += new System.EventHandler(this.ckbFromSelectAll_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(472, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "Global.Close";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(392, 352);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(552, 352);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 4;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddStudentsToList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(634, 384);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ckbFromSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddStudentsToList";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmStudent.AddStudent";
            this.Text = "Add Students To List";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddStudentsToList_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddStudentsToList_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initialise ListView
        /// </summary>
        private void InitializeListView()
        {
            // Clear up
            this.listViewFrom.Clear();
            // ListView.Clear removes columns as well as items, so the columns rebuilt below are
            // never duplicated if this runs again.
            this.listViewTo.Clear();

            // Display options
            this.listViewFrom.View = System.Windows.Forms.View.Details;
            this.listViewTo.View = System.Windows.Forms.View.Details;
            this.listViewFrom.FullRowSelect = false;
            this.listViewTo.FullRowSelect = false;
            this.listViewFrom.MultiSelect = true;
            this.listViewTo.MultiSelect = true;
            // Check boxes drive the bulk moves and the select-all box; selection drives the
            // single-row moves.
            this.listViewFrom.CheckBoxes = true;
            this.listViewTo.CheckBoxes = true;
            this.listViewFrom.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewTo.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            // Add columns to the student lists
            System.Windows.Forms.ColumnHeader idColHeader = new ColumnHeader();
            // The four columns, in order, are student number, name, sex and date of birth,
            // matching the order of sub-items added in both display methods.
            idColHeader.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");

            System.Windows.Forms.ColumnHeader nameColHeader = new ColumnHeader();
            nameColHeader.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");

            System.Windows.Forms.ColumnHeader sexColHeader = new ColumnHeader();
            sexColHeader.Text = Helper.GetValueByKey("Global.Sex");
            // Only the sex column gets a fixed width; the others keep the ListView default.
            sexColHeader.Width = 40;
            
            System.Windows.Forms.ColumnHeader dobColHeader = new ColumnHeader();
            dobColHeader.Text = Helper.GetValueByKey("Global.DateOfBrith");

            this.listViewFrom.Columns.Add(idColHeader);
            this.listViewFrom.Columns.Add(nameColHeader);
            this.listViewFrom.Columns.Add(sexColHeader);
            this.listViewFrom.Columns.Add(dobColHeader);

            System.Windows.Forms.ColumnHeader idColHeader2 = new ColumnHeader();
            idColHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");

            System.Windows.Forms.ColumnHeader nameColHeader2 = new ColumnHeader();
            nameColHeader2.Text =Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");

            System.Windows.Forms.ColumnHeader sexColHeader2 = new ColumnHeader();
            sexColHeader2.Text = Helper.GetValueByKey("Global.Sex");
            sexColHeader2.Width = 40;

            System.Windows.Forms.ColumnHeader dobColHeader2 = new ColumnHeader();
            dobColHeader2.Text = Helper.GetValueByKey("Global.DateOfBrith");

            this.listViewTo.Columns.Add(idColHeader2);
            this.listViewTo.Columns.Add(nameColHeader2);
            this.listViewTo.Columns.Add(sexColHeader2);
            this.listViewTo.Columns.Add(dobColHeader2);
        }

        /// <summary>
        /// Display the class students not yet in the offer in list from..
        /// </summary>
        private void DisplayListViewFrom()
        {
            // Clear up
            this.listViewFrom.Items.Clear();
            // Redrawing is suspended while rows are added and resumed by EndUpdate at the end of
            // the method.
            this.listViewFrom.BeginUpdate();

            if (theStudentList == null)
            {
                theStudentList = m_DataLayer.GetStudentListByClass(ClassID);
            }
            
            if (theStudentListByOffer == null)
            {
                theStudentListByOffer = m_DataLayer.GetStudentListByOffer(OfferID);
            }


            int count = 0;
            
            // A null class roster yields an empty left list; a null enrolment list excludes no
            // one, so every class student is shown.
            if (theStudentList != null)
            {
                for (int i = 0; i < theStudentList.Length; i++)
                {
                    bool isHave = false;
                    if (theStudentListByOffer != null)
                    {
                        for (int j = 0; j < theStudentListByOffer.Length; j++)
                        {
                            // Students are matched by StudentID, not by the displayed
                            // StudentNumber.
                            if (theStudentList[i].StudentID == theStudentListByOffer[j].StudentID)
                            {
                                isHave = true;
                                break;
                            }
                        }
                    }
                    
                    if (!isHave)
                    {
                        // The date sub-item is formatted with the format string stored under
                        // Global.DateFormatString.
                        System.Windows.Forms.ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber.ToString());
                        item.SubItems.Add(theStudentList[i].StudentName);
                        item.SubItems.Add(theStudentList[i].StudentSex);
                        item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        this.listViewFrom.Items.Add(item);
                        // count is the index of the row just added, because the list was cleared
                        // above and rows are only appended. The Tag holds StudentID as a string,
                        // which SaveStudents and CountNotEnrolled parse back with int.Parse.
                        this.listViewFrom.Items[count].Tag = theStudentList[i].StudentID.ToString();
                        count++;
                    }
                }
            }

            
            this.listViewFrom.EndUpdate();//I did the editing, so I need to update
        }
		/// <summary>
		/// Display students in list to...
		/// </summary>
		private void DisplayListViewTo()
		{
            //1.Clear up
            this.listViewTo.Items.Clear();
            // Reuses the enrolment snapshot from DisplayListViewFrom when it is non-null, so both
            // lists are built from the same data.
            if (theStudentListByOffer == null)
            {
                theStudentListByOffer = m_DataLayer.GetStudentListByOffer(OfferID);
            }
			this.listViewTo.BeginUpdate();
            if (theStudentListByOffer != null)
            {
                for (int i = 0; i < theStudentListByOffer.Length; i++)
                {
                    ListViewItem item = new ListViewItem(theStudentListByOffer[i].StudentNumber.ToString());
                    item.SubItems.Add(theStudentListByOffer[i].StudentName);
                    item.SubItems.Add(theStudentListByOffer[i].StudentSex);
                    item.SubItems.Add(theStudentListByOffer[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    this.listViewTo.Items.Add(item);
                    // Indexing by i holds because the list was cleared above and each enrolment
                    // adds exactly one row.
                    this.listViewTo.Items[i].Tag = theStudentListByOffer[i].StudentID.ToString();
                }
            }
			this.listViewTo.EndUpdate();
		}

        //1.Move all checked items from left to right
        private void btnToAll_Click(object sender, System.EventArgs e)
        {
            // Checked rows are moved to the right and unchecked there, so a later << does not
            // carry them straight back.
            System.Windows.Forms.ListView.CheckedListViewItemCollection itemCollection = this.listViewFrom.CheckedItems;
            foreach (ListViewItem item in itemCollection)
            {
                this.listViewFrom.Items.Remove(item);
                this.listViewTo.Items.Add(item).Checked = false;
            }
            // Clearing the select-all box fires its CheckedChanged handler only if it was checked;
            // that handler then unchecks every row left on the left.
            this.ckbFromSelectAll.Checked = false;
        }
        //2.Move all checked items from right to left
        private void btnBackAll_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView.CheckedListViewItemCollection itemCollection = this.listViewTo.CheckedItems;
            foreach (ListViewItem item in itemCollection)
            {
                this.listViewTo.Items.Remove(item);
                // Rows returned to the left are unchecked, so they are not selected for a later
                // >>.
                this.listViewFrom.Items.Add(item).Checked = false;
            }
            this.ckbFromSelectAll.Checked = false;
        }

        /// <summary>
        /// Moves one row: the first selected row if any, else the top row; with several rows
        /// selected, only the first moves. Unlike &gt;&gt;, the row keeps its check mark.
        /// </summary>
        private void btnToOne_Click(object sender, System.EventArgs e)
        {
            if (this.listViewFrom.Items.Count == 0)
            {
                return;
            }
            // This moves the selected row, or the first row when none is selected.
            ListViewItem item = this.listViewFrom.SelectedItems.Count > 0 ? this.listViewFrom.SelectedItems[0] : this.listViewFrom.Items[0];
            this.listViewFrom.Items.Remove(item);
            this.listViewTo.Items.Add(item);
        }
        private void btnBackOne_Click(object sender, System.EventArgs e)
        {
            if (this.listViewTo.Items.Count == 0)
            {
                return;
            }
            // Same rule as btnToOne_Click in reverse: the first selected row on the right, or its
            // top row.
            ListViewItem item = this.listViewTo.SelectedItems.Count > 0 ? this.listViewTo.SelectedItems[0] : this.listViewTo.Items[0];
            this.listViewTo.Items.Remove(item);
            this.listViewFrom.Items.Add(item);
        }
        //Select all
        private void ckbFromSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Applies only to the left list; rows on the right keep their check marks.
            if (this.listViewFrom.Items.Count > 0)
            {
                foreach (ListViewItem item in this.listViewFrom.Items)
                {
                   if (this.ckbFromSelectAll.Checked == true)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Saving neither closes the form nor redraws the lists, which already show the state
            // that was saved.
            this.SaveStudents();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel writes nothing, so rows moved so far are dropped with the form.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose(true);
        }
        //save students
        private void SaveStudents()
        {
            // DialogResult.None keeps the form open after saving.
            this.DialogResult = DialogResult.None;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Fresh fetch rather than the display snapshot, so the comparison is made against
                // current enrolment; the result also replaces the cached field.
                theStudentListByOffer = m_DataLayer.GetStudentListByOffer(OfferID);
                int[] m_intStudentsID=null;
                // Three cases write data: enrolments and rows both present (insert new, delete
                // dropped), enrolments but no rows (delete all), rows but no enrolments (insert
                // all). With neither, nothing is written and no message appears.
                if (theStudentListByOffer != null && listViewTo.Items.Count > 0)
                {
                    // iResult is the number of rows on the right that are not yet enrolled. Those
                    // are inserted, and enrolments missing from the right are then deleted.
                    int iResult = CountNotEnrolled();
                    if (iResult > 0)
                    {
                        // The array length is exactly iResult, because the loop below applies the
                        // same test as CountNotEnrolled to the same rows.
                        m_intStudentsID = new int[iResult];
                        int count = 0;
                        for (int i = 0; i < listViewTo.Items.Count; i++)
                        {
                            bool isHave = false;
                            for (int j = 0; j < theStudentListByOffer.Length; j++)
                            {
                                if (int.Parse(this.listViewTo.Items[i].Tag.ToString()) == theStudentListByOffer[j].StudentID)
                                {
                                    isHave = true;
                                    break;
                                }
                            }
                            if (!isHave)
                            {
                                m_intStudentsID[count] = int.Parse(this.listViewTo.Items[i].Tag.ToString());
                                count++;
                            }
                        }
                        // Only a positive result counts as success. Each data-layer call shows its
                        // own message, so an Apply that both inserts and deletes shows two.
                        int result = m_DataLayer.InsertStudentOffer(m_intStudentsID, OfferID);
                        if (result > 0)
                        {
                            //show message for success 
                            MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
                        }
                        else
                        {
                            //show message for failed
                            MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
                        }
                    }
                    // Rows on the right that are already enrolled number Items.Count - iResult, so
                    // the remaining enrolments are to be removed. Example: 5 enrolled and 4 rows
                    // on the right, 1 of them new, give iResult 1 and iRemoved 5 - (4 - 1) = 2.
                    // This count matches what the loop below collects as long as each student ID
                    // appears on the right at most once.
                    int iRemoved = theStudentListByOffer.Length - (listViewTo.Items.Count - iResult);
                    if (iRemoved > 0)
                    {
                        // Only enrolments missing from the right-hand list are deleted.
                        m_intStudentsID = new int[iRemoved];
                        int count = 0;
                        for (int i = 0; i < theStudentListByOffer.Length; i++)
                        {
                            bool isHave = false;
                            for (int j = 0; j < listViewTo.Items.Count; j++)
                            {
                                // Each row's Tag is parsed again for every enrolment, so the cost
                                // grows with enrolled students times rows.
                                if (int.Parse(this.listViewTo.Items[j].Tag.ToString()) == theStudentListByOffer[i].StudentID)
                                {
                                    isHave = true;
                                    break;
                                }
                            }

                            if (!isHave)
                            {
                                m_intStudentsID[count] = theStudentListByOffer[i].StudentID;
                                count++;
                            }
                        }
                        int result = m_DataLayer.DeleteStudentOffer(m_intStudentsID, OfferID);
                        if (result > 0)
                        {
                            //show message for success 
                            MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
                        }
                        else
                        {
                            //show message for failed
                            MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
                        }
                    }
                }
                else if (theStudentListByOffer != null && listViewTo.Items.Count == 0)
                {
                    // With the right list empty, every enrolment is deleted; if the fetched array
                    // is itself empty, DeleteStudentOffer is still called with an empty ID array.
                    m_intStudentsID = new int[theStudentListByOffer.Length];
                    for (int i = 0; i < theStudentListByOffer.Length; i++)
                    {
                        m_intStudentsID[i] = theStudentListByOffer[i].StudentID;
                    }
                    int result = m_DataLayer.DeleteStudentOffer(m_intStudentsID, OfferID);
                    if (result > 0)
                    {
                        //show message for success 
                        MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
                    }
                    else
                    {
                        //show message for failed
                        MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
                    }
                }
                else if (theStudentListByOffer == null && listViewTo.Items.Count > 0)
                {
                    // With no current enrolments, every row on the right is inserted.
                    m_intStudentsID = new int[listViewTo.Items.Count];
                    for (int i = 0; i < listViewTo.Items.Count; i++)
                    {
                        m_intStudentsID[i] = int.Parse(this.listViewTo.Items[i].Tag.ToString());
                    }
                    int result = m_DataLayer.InsertStudentOffer(m_intStudentsID, OfferID);
                    if (result > 0)
                    {
                        //show message for success 
                        MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
                    }
                    else
                    {
                        //show message for failed
                        MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
                    }
                }
			}
			catch (Exception ex)
			{
				// Failures from the data layer or from parsing a Tag are only logged, with the
				// stack trace; no message box is shown for them.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally //no matter how it is, it will run finally
			{
				// Restore Cursor
				this.Cursor = Cursors.Default;
			}
        }

        // Count the rows on the right that are not yet enrolled in the offer.
        private int CountNotEnrolled()
        {
            // Requires theStudentListByOffer to be non-null, which SaveStudents checks before
            // calling. Example: rows with IDs 3, 7 and 9 against enrolments 7 and 8 return 2.
            int n = 0;
            for (int i = 0; i < listViewTo.Items.Count; i++)
            {
                bool isHave = false;
                for (int j = 0; j < theStudentListByOffer.Length; j++)
                {
                    if (int.Parse(this.listViewTo.Items[i].Tag.ToString()) == theStudentListByOffer[j].StudentID)
                    {
                        isHave = true;
                        break;
                    }
                }
                if (!isHave)
                {
                    n++;
                }
            }
            return n;
        }

        private void FrmAddStudentsToList_Load(object sender, System.EventArgs e)
        {
            // Registration happens on Load, after the constructor has already loaded and displayed
            // the data.
            frmMain.openForms.Add(this); //add the this(form) to the openForms variable
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file whose path is built in InitializeComponent, at its keyword index
            // entry "student".
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "student");
        }

        private void FrmAddStudentsToList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview routes Enter here from any focused control; nothing in this class
            // disables btnApply, so Enter always saves, like Apply.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter && btnApply.Enabled == true)
            {
                this.SaveStudents();
            }

        }

        /// <summary>
        /// initialise UI language
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Only these controls are localized here; the list views and arrow buttons keep their
            // designer text.
            this.Text = Helper.GetTextByControl(this);
            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
            this.groupBox2.Text = Helper.GetTextByControl(this.groupBox2);
            this.groupBox3.Text = Helper.GetTextByControl(this.groupBox3);
            this.ckbFromSelectAll.Text = Helper.GetTextByControl(this.ckbFromSelectAll);
        }
	}
}
