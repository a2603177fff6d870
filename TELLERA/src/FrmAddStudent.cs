/*
 * Lets a user choose students from a semester list and enroll them into a chosen class. The
 * constructor loads semesters and grades from the DataLayer. Choosing a grade fills the class
 * combo, and choosing a class shows its seat counts and allows moves. Choosing a semester fills
 * listView1 with students who are not already in listView2. The four arrow buttons move
 * ListViewItems between the two lists, with TestListView1 and TestListView2 re-deciding which
 * buttons are enabled after each change. Apply, or Enter, checks free seats and then sends the
 * StudentIDs held in each target item's Tag, together with ClassID, to InsertStudies.
 */
#region References...

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion
namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddStudent.
	/// </summary>
	public class FrmAddStudent : System.Windows.Forms.Form
	{
		#region components...

		#region components	
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnToOne;
		private System.Windows.Forms.Button btnToAll;
		private System.Windows.Forms.Button btnBackOne;
		private System.Windows.Forms.Button btnBackAll;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.CheckBox ckbSelectAll;
		private System.Windows.Forms.Button btnApply;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies every list shown here and performs the insert. It is set in the constructor
		/// before any lookup runs.
		/// </summary>
		private DataLayer m_DataLayer=null;
		/// <summary>
		/// Passed in by the caller. It is used to load semesters and grades, and as the second
		/// argument of the student lookup.
		/// </summary>
		private int SemesterID=-1;
		/// <summary>
		/// The three arrays are kept because the combo boxes hold only names, so each handler maps
		/// the chosen name back to an ID through them.
		/// </summary>
		private TELLERA.SemesterWR.Semester[] theSemesterList=null;
		private TELLERA.GradeWR.Grade[] theGradeList=null;
		private TELLERA.ClassWR.Class[] theClassList=null;
		private System.Windows.Forms.Label lblExists;
		private System.Windows.Forms.Label lblMaxSets;
		private System.Windows.Forms.ComboBox cmbSemester;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.ComboBox cmbGrade;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Stays -1 until a class name resolves. InsertStudies and the detail refresh after a save
		/// both use it as the target class.
		/// </summary>
		private int ClassID=-1;
		private TELLERA.ClassWR.MyClass theClass=null;
		private TELLERA.StudentWR.Student[] theStudentList=null;
		private bool bClassSelected=false;
		private frmMain theParent=null;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label lblSemester;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.Label lblExistsStudents;
		private System.Windows.Forms.Label lblMaximunSeats;
		#endregion
		#endregion

		#region Constructor,Dispose...
		/// <summary>
		/// The wait cursor covers the data loading done in InitailiseForm and is reset once the
		/// form is filled.
		/// </summary>
		public FrmAddStudent(DataLayer dl,int SID,Form f)
		{
			this.Cursor=Cursors.WaitCursor;
			InitializeComponent();
			// The UI text can only be set once InitializeComponent has created the controls.
			InitialiseUILanguage();
			m_DataLayer = dl;
			SemesterID=SID;
			// The cast throws if the owner is not a frmMain. SaveStudents later writes status text
			// to that parent.
			theParent=(frmMain)f;
			// This must follow the assignments to m_DataLayer and SemesterID, because
			// InitailiseForm passes both to the data layer.
			InitailiseForm();
			this.Cursor=Cursors.Default;
		}

		/// <summary>
		/// Disposes the designer container only on Dispose(true). btnClose_Click calls this
		/// directly to close the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null)
					components.Dispose();
			
			base.Dispose( disposing );
		}
		#endregion

		#region Method...
		private void InitailiseForm()
		{
			// The transfer and Apply buttons start disabled. TestListView1 and TestListView2
			// enable them once there is something to move.
			btnApply.Enabled=false;
			btnToAll.Enabled=false;
			btnToOne.Enabled=false;
			btnBackAll.Enabled=false;
			btnBackOne.Enabled=false;
			
			InitializeListViewStudent();
			
			// The array is stored in a field so cmbSemester_SelectedIndexChanged can look up the
			// ID behind a chosen name.
			theSemesterList=m_DataLayer.GetTopXSemesterList(6,SemesterID);
			
			// If either list fails to load, the combo boxes stay empty and every transfer button
			// stays disabled.
			if(theSemesterList==null)return;
			
			InitialiseComboBoxSemester(theSemesterList);

			// Grades are fetched for the form's own SemesterID, not for whichever semester the
			// user later picks in cmbSemester.
			theGradeList=m_DataLayer.GetGradeListBySemester(SemesterID);

			if(theGradeList==null)return;

			InitialiseComboBoxGrade(theGradeList);
		}

		private void InitialiseComboBoxSemester(TELLERA.SemesterWR.Semester[] theSemesterList)
		{
			if(theSemesterList!=null)
			{
				for(int i=0; i<theSemesterList.Length;i++)
				{
					cmbSemester.Items.Add(theSemesterList[i].SemesterName);
				}
			}
		}

		private void InitialiseComboBoxGrade(TELLERA.GradeWR.Grade[] theGradeList)
		{
			if(theGradeList!=null)
			{
				for(int i=0; i<theGradeList.Length;i++)
				{
					cmbGrade.Items.Add(theGradeList[i].GradeName);
				}
			}
		}
	
		/// <summary>
		/// Unlike the other two fillers, this one clears first, because it runs again on every
		/// grade change. Without the clear, classes from earlier grades would pile up in cmbClass.
		/// </summary>
		private void InitialiseComboBoxClass(TELLERA.ClassWR.Class[] theClassList)
		{
			cmbClass.Items.Clear();
			if(theClassList!=null)
			{
				for(int i=0; i<theClassList.Length;i++)
				{
					cmbClass.Items.Add(theClassList[i].ClassName);
				}
			}
		}
	
		/// <summary>
		/// Both lists get the same three columns in the same order, so an item keeps its number,
		/// name and sex columns aligned when it is moved from one list to the other.
		/// </summary>
		private void InitializeListViewStudent()
		{
			// ListView.Clear removes the columns as well as the items, so the headers are rebuilt
			// below.
			listView1.Clear();
			listView1.View=View.Details;
			listView1.FullRowSelect=false;
			listView1.MultiSelect=true;
			listView1.CheckBoxes=true;
			listView1.HeaderStyle=ColumnHeaderStyle.Clickable;
			
			ColumnHeader h1=new ColumnHeader();
			h1.Text=Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			h1.Width=80;
			
			ColumnHeader h2=new ColumnHeader();
			h2.Text=Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			h2.Width=100;
			
			ColumnHeader h3 =new ColumnHeader();
			h3.Text=Helper.GetValueByKey("Global.Sex");
			h3.Width=40;

			listView1.Columns.Add(h1);
			listView1.Columns.Add(h2);
			listView1.Columns.Add(h3);
			
			listView2.Clear();
			listView2.View=View.Details;
			listView2.FullRowSelect=false;
			listView2.MultiSelect=true;
			listView2.CheckBoxes=true;
			listView2.HeaderStyle=ColumnHeaderStyle.Clickable;
			
			ColumnHeader h4=new ColumnHeader();
			h4.Text=Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			h4.Width=80;
			
			ColumnHeader h5=new ColumnHeader();
			h5.Text=Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			h5.Width=100;
			
			ColumnHeader h6 =new ColumnHeader();
			h6.Text=Helper.GetValueByKey("Global.Sex");
			h6.Width=40;

			listView2.Columns.Add(h4);
			listView2.Columns.Add(h5);
			listView2.Columns.Add(h6);
		}

		/// <summary>
		/// Rebuilds listView1 from the given array with one linear scan of listView2 per student.
		/// For example, with IDs 5, 7 and 9 and an item tagged "7" in listView2, only 5 and 9 are
		/// shown. A null array just leaves the list empty.
		/// </summary>
		private void DisplayListView1(TELLERA.StudentWR.Student[] theStudentList)
		{
			listView1.Items.Clear();
			
			if(theStudentList!=null)
			{
				listView1.BeginUpdate();
				
				for(int i=0;i<theStudentList.Length;i++)
				{
					// Students already moved to the class list are not offered again.
					bool moved=false;
					foreach(ListViewItem item in listView2.Items)
						if(theStudentList[i].StudentID.ToString().Equals(item.Tag))moved=true;
					if(moved)continue;

					ListViewItem li=new ListViewItem(theStudentList[i].StudentNumber);
					li.SubItems.Add(theStudentList[i].StudentName);
					li.SubItems.Add(theStudentList[i].StudentSex);
				
					listView1.Items.Add(li);
					// The Tag carries the StudentID as a string, and SaveStudents turns it back
					// into an int, so it must stay a parseable integer.
					li.Tag=theStudentList[i].StudentID.ToString();
				}
			
				listView1.EndUpdate();
			}
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddStudent));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBackAll = new System.Windows.Forms.Button();
            this.btnBackOne = new System.Windows.Forms.Button();
            this.btnToAll = new System.Windows.Forms.Button();
            this.btnToOne = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMaxSets = new System.Windows.Forms.Label();
            this.lblMaximunSeats = new System.Windows.Forms.Label();
            this.lblExists = new System.Windows.Forms.Label();
            this.lblExistsStudents = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.cmbGrade = new System.Windows.Forms.ComboBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblSemester = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ckbSelectAll = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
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
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 344);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnBackAll
            // 
            this.btnBackAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackAll.Location = new System.Drawing.Point(264, 224);
            this.btnBackAll.Name = "btnBackAll";
            this.btnBackAll.Size = new System.Drawing.Size(40, 23);
            this.btnBackAll.TabIndex = 5;
            this.btnBackAll.Text = "<<";
            this.btnBackAll.Click += new System.EventHandler(this.btnBackAll_Click);
            // 
            // btnBackOne
            // 
            this.btnBackOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackOne.Location = new System.Drawing.Point(264, 192);
            this.btnBackOne.Name = "btnBackOne";
            this.btnBackOne.Size = new System.Drawing.Size(40, 23);
            this.btnBackOne.TabIndex = 4;
            this.btnBackOne.Text = "<";
            this.btnBackOne.Click += new System.EventHandler(this.btnBackOne_Click);
            // 
            // btnToAll
            // 
            this.btnToAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnToAll.Location = new System.Drawing.Point(264, 144);
            this.btnToAll.Name = "btnToAll";
            this.btnToAll.Size = new System.Drawing.Size(40, 23);
            this.btnToAll.TabIndex = 3;
            this.btnToAll.Text = ">>";
            this.btnToAll.Click += new System.EventHandler(this.btnToAll_Click);
            // 
            // btnToOne
            // 
            this.btnToOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnToOne.Location = new System.Drawing.Point(264, 112);
            this.btnToOne.Name = "btnToOne";
            this.btnToOne.Size = new System.Drawing.Size(40, 23);
            this.btnToOne.TabIndex = 2;
            this.btnToOne.Text = ">";
            this.btnToOne.Click += new System.EventHandler(this.btnToOne_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblMaxSets);
            this.groupBox3.Controls.Add(this.lblMaximunSeats);
            this.groupBox3.Controls.Add(this.lblExists);
            this.groupBox3.Controls.Add(this.lblExistsStudents);
            this.groupBox3.Controls.Add(this.lblClass);
            this.groupBox3.Controls.Add(this.lblGrade);
            this.groupBox3.Controls.Add(this.cmbClass);
            this.groupBox3.Controls.Add(this.cmbGrade);
            this.groupBox3.Controls.Add(this.listView2);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(312, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(248, 320);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "FrmStudent.TargetClasses";
            this.groupBox3.Text = "Target Classes";
            // 
            // lblMaxSets
            // 
            this.lblMaxSets.Location = new System.Drawing.Point(216, 64);
            this.lblMaxSets.Name = "lblMaxSets";
            this.lblMaxSets.Size = new System.Drawing.Size(24, 23);
            this.lblMaxSets.TabIndex = 9;
            // 
            // lblMaximunSeats
            // 
            this.lblMaximunSeats.Location = new System.Drawing.Point(136, 64);
            this.lblMaximunSeats.Name = "lblMaximunSeats";
            this.lblMaximunSeats.Size = new System.Drawing.Size(72, 23);
            this.lblMaximunSeats.TabIndex = 8;
            this.lblMaximunSeats.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
            this.lblMaximunSeats.Text = "Max Sets:";
            // 
            // lblExists
            // 
            this.lblExists.Location = new System.Drawing.Point(96, 64);
            this.lblExists.Name = "lblExists";
            this.lblExists.Size = new System.Drawing.Size(32, 23);
            this.lblExists.TabIndex = 7;
            // 
            // lblExistsStudents
            // 
            this.lblExistsStudents.Location = new System.Drawing.Point(8, 64);
            this.lblExistsStudents.Name = "lblExistsStudents";
            this.lblExistsStudents.Size = new System.Drawing.Size(88, 23);
            this.lblExistsStudents.TabIndex = 6;
            this.lblExistsStudents.Tag = "FrmStudent.ExistsStudents";
            this.lblExistsStudents.Text = "Exists Students:";
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(8, 40);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(56, 23);
            this.lblClass.TabIndex = 5;
            this.lblClass.Tag = "Global.Class";
            this.lblClass.Text = "Class:";
            // 
            // lblGrade
            // 
            this.lblGrade.Location = new System.Drawing.Point(8, 16);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(56, 23);
            this.lblGrade.TabIndex = 4;
            this.lblGrade.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade.Text = "Grade:";
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(72, 40);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(168, 21);
            this.cmbClass.TabIndex = 3;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            // 
            // cmbGrade
            // 
            this.cmbGrade.Location = new System.Drawing.Point(72, 16);
            this.cmbGrade.Name = "cmbGrade";
            this.cmbGrade.Size = new System.Drawing.Size(168, 21);
            this.cmbGrade.TabIndex = 2;
            this.cmbGrade.SelectedIndexChanged += new System.EventHandler(this.cmbGrade_SelectedIndexChanged);
            // 
            // listView2
            // 
            this.listView2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView2.Location = new System.Drawing.Point(3, 93);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(242, 224);
            this.listView2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbSemester);
            this.groupBox2.Controls.Add(this.lblSemester);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(8, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 320);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "FrmStudent.AvailableStudentList";
            this.groupBox2.Text = "Available Student List";
            // 
            // cmbSemester
            // 
            this.cmbSemester.Location = new System.Drawing.Point(72, 16);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Size = new System.Drawing.Size(168, 21);
            this.cmbSemester.TabIndex = 2;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // lblSemester
            // 
            this.lblSemester.Location = new System.Drawing.Point(8, 16);
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Size = new System.Drawing.Size(56, 23);
            this.lblSemester.TabIndex = 1;
            this.lblSemester.Tag = "FrmTELLERA.TreeView.trvStudent.Semester";
            this.lblSemester.Text = "Semester:";
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView1.Location = new System.Drawing.Point(3, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(242, 272);
            this.listView1.TabIndex = 0;
            // 
            // ckbSelectAll
            // 
            this.ckbSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbSelectAll.Location = new System.Drawing.Point(8, 344);
            this.ckbSelectAll.Name = "ckbSelectAll";
            this.ckbSelectAll.TabIndex = 1;
            this.ckbSelectAll.Tag = "Global.CheckAll";
            this.ckbSelectAll.Text = "Select All";
            this.ckbSelectAll.CheckedChanged += new System.EventHandler(this.ckbSelectAll_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(416, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Tag = "Global.Close";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(496, 352);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 3;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(336, 352);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddStudent
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 382);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ckbSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddStudent";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmStudent.AddStudent";
            this.Text = "Add Student";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddStudent_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddStudent_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region Grade,Class,Semester...
		/// <summary>
		/// Resolves the chosen grade to its GradeID, loads that grade's classes and refills
		/// cmbClass. ClassID and the seat labels keep their old values until a class is chosen.
		/// </summary>
		private void cmbGrade_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int GradeID=-1;
			for(int i=0; i<theGradeList.Length; i++)
			{
				// Entries are matched by display name, so when two grades share a name the first
				// one wins.
				if(cmbGrade.SelectedItem.ToString()==theGradeList[i].GradeName)
				{
					GradeID=theGradeList[i].GradeID;
					break;
				}
			}

			// IDs below 1 are treated as no match.
			if(GradeID<1)return;

			theClassList=m_DataLayer.GetClassListByGrade(GradeID);

			if(theClassList==null)
				return;
			
			InitialiseComboBoxClass(theClassList);
		}

		/// <summary>
		/// Resolves the chosen class to its ClassID and loads its details, so the seat labels and
		/// the move buttons reflect that class.
		/// </summary>
		private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ClassID=-1;
			
			for(int i=0;i<theClassList.Length;i++)
			{
				if(cmbClass.SelectedItem.ToString()==theClassList[i].ClassName)
				{
					ClassID=theClassList[i].ClassID;
					break;
				}
			}
			
			if(ClassID<1)return;
			
			theClass=m_DataLayer.GetMyClassDetails(ClassID);
			if(theClass==null)return;
			
			// Both labels are parsed back into numbers by MoreSeatsForNewStudents, so they must
			// hold integers.
			lblExists.Text=theClass.ClassNoStudent.ToString();
			lblMaxSets.Text=theClass.ClassRoomMax.ToString();
			
			// This flag gates the move buttons until a class's seat counts are shown. Nothing here
			// sets it back to false.
			bClassSelected=true;
			TestListView1();
		}
	
		/// <summary>
		/// Choosing another semester rebuilds listView1 only. Students already moved to listView2
		/// stay there and are filtered out of the new list.
		/// </summary>
		private void cmbSemester_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index=-1;
			
			for(int i=0; i<theSemesterList.Length; i++)
			{
				if(cmbSemester.SelectedItem.ToString()==theSemesterList[i].SemesterName)
				{
					index=theSemesterList[i].SemesterID;
					break;
				}
			}

			// The chosen semester's ID and the form's own SemesterID are both passed. The chosen
			// ID stays -1 if no name matched.
			theStudentList=m_DataLayer.GetStudentListBySemester(index,SemesterID);

			DisplayListView1(theStudentList);
			TestListView1();
		}
		#endregion

		#region Method...
		/// <summary>
		/// Moving students into the class needs both available students and a selected class.
		/// </summary>
		private void TestListView1()
		{
			// Runs after each move and after each class or semester selection, so the buttons
			// track the current item count.
			if(listView1.Items.Count>0 && bClassSelected)
			{
				
				btnToAll.Enabled=true;
				btnToOne.Enabled=true;
				ckbSelectAll.Enabled=true;
				
			}
			else
			{
				
				btnToAll.Enabled=false;
				btnToOne.Enabled=false;
				ckbSelectAll.Enabled=false;
			}
		}

		/// <summary>
		/// Apply and the back buttons depend only on the target list having items.
		/// </summary>
		private void TestListView2()
		{
			if(listView2.Items.Count>0)
			{
				
				btnBackAll.Enabled=true;
				btnBackOne.Enabled=true;
				btnApply.Enabled=true;
			}
			else
			{
			
				btnBackAll.Enabled=false;
				btnBackOne.Enabled=false;
				btnApply.Enabled=false;
			}
		}
	
		#endregion

		#region Control Click...
		/// <summary>
		/// The item is removed before it is added, because a ListViewItem can belong to only one
		/// ListView at a time and adding it while it still sits in listView1 throws.
		/// </summary>
		private void btnToOne_Click(object sender, System.EventArgs e)
		{
			if(listView1.Items.Count>0)
			{
				// This takes the selected item, or the first item in the list when none is selected.
				ListViewItem li=listView1.SelectedItems.Count>0?listView1.SelectedItems[0]:listView1.Items[0];
				listView1.Items.Remove(li);
				listView2.Items.Add(li);
			}
			
			// Unchecking Select All raises CheckedChanged, which unchecks every student still left
			// in listView1.
			ckbSelectAll.Checked=false;
			TestListView1();TestListView2();
		}

		/// <summary>
		/// Moves the checked students from listView1. A plain selection without a check is ignored
		/// here, unlike in btnToOne.
		/// </summary>
		private void btnToAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection coll=listView1.CheckedItems;
				
				foreach(ListViewItem item in coll)
				{
					listView1.Items.Remove(item);
					ListViewItem ltemp=listView2.Items.Add(item);
					
					// Moved items are unchecked so they are not carried straight back by the next
					// Back All.
					ltemp.Checked=false;
				}
			
			
			ckbSelectAll.Checked=false;
			TestListView1();TestListView2();
		}
				
		/// <summary>
		/// Mirrors btnToOne in the other direction, taking the selected item or the first item, but
		/// it leaves Select All as it is.
		/// </summary>
		private void btnBackOne_Click(object sender, System.EventArgs e)
		{
			if(listView2.Items.Count>0)
			{
				ListViewItem li=listView2.SelectedItems.Count>0?listView2.SelectedItems[0]:listView2.Items[0];
				listView2.Items.Remove(li);
				listView1.Items.Add(li);
			}
			TestListView1();TestListView2();
		}
		
		/// <summary>
		/// Moves the checked items in listView2 back to listView1 and unchecks them there.
		/// </summary>
		private void btnBackAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection coll=listView2.CheckedItems;
				
			foreach(ListViewItem item in coll)
			{
				listView2.Items.Remove(item);
				ListViewItem ltemp=listView1.Items.Add(item);
					
				ltemp.Checked=false;
			}	
			TestListView1();TestListView2();
		}

		/// <summary>
		/// Also runs when the move handlers uncheck the box from code, so any user checks left in
		/// listView1 are cleared after each forward move.
		/// </summary>
		private void ckbSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Select All affects only the available-student list.
			if(listView1.Items.Count>0)
			{
				foreach(ListViewItem li in listView1.Items)
				{
					if(ckbSelectAll.Checked)
					{
						li.Checked=true;
					}
					else
					{
						li.Checked=false;
					}
				}
			}
		}
		#endregion

		#region Apply...
		/// <summary>
		/// Nothing is saved unless the seat check passes or the user accepts going over capacity.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{	//if there are more then enough seats for new students
			if(MoreSeatsForNewStudents())
			{
				SaveStudents();
			}
		}
		
		/// <summary>
		/// The form is closed by disposing it rather than by calling Close.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Dispose(true);
		}

		#region Save...
		/// <summary>
		/// Apply is disabled while saving. It is re-enabled only when an exception is logged, so
		/// the user can retry. After a normal save the target list is emptied, which keeps Apply
		/// off.
		/// </summary>
		private void SaveStudents()
		{
			this.Cursor=Cursors.WaitCursor;
			// Disabling Apply first stops a second click or Enter from starting another save while
			// this one runs.
			btnApply.Enabled=false;

			try
			{
				int[]studentids=null;
				
				//get the selected students..
				int count=listView2.Items.Count;
				// An empty target list returns here with Apply left disabled. The finally block
				// still restores the cursor.
				if(count<1)return;
				
				studentids=new int[count];

				for(int i=0;i<count;i++)
				{
					// Turns each Tag string back into an ID, for example "42" into 42. A Tag that
					// does not parse throws FormatException, which the catch below logs.
					studentids[i]=int.Parse(listView2.Items[i].Tag.ToString());
				}

				// Any positive count from InsertStudies is reported as success.
				int nR=m_DataLayer.InsertStudies(studentids,ClassID);

				if(nR>0)
				{
					theParent.MessagePanel.Text=Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
					// Only the existing-student label is refreshed, so the next seat check counts
					// the students just added against the unchanged maximum.
					theClass=m_DataLayer.GetMyClassDetails(ClassID);
					if(theClass!=null)lblExists.Text=theClass.ClassNoStudent.ToString();
				}
				else
				{
					theParent.MessagePanel.Text=Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
				// The target list is cleared whether InsertStudies reported success or not.
				listView2.Items.Clear();
			}
			catch(Exception Exc)
			{
				// On failure listView2 keeps its items, so pressing Apply again resends the same
				// students.
				ALDA_Lib.LogError.Write(Exc.Message+"\r\n"+Exc.StackTrace);btnApply.Enabled=true;
			}
			finally
			{
				this.Cursor=Cursors.Default;
			}
		}
		
		/// <summary>
		/// Returns true when the students fit or the user answers Yes, and false when the user
		/// answers No. It reads the counts from the labels rather than calling the data layer.
		/// </summary>
		private bool MoreSeatsForNewStudents()
		{
			// The free seats come from the two labels that cmbClass_SelectedIndexChanged fills.
			// For example, 30 max and 28 existing gives 2 seats, so moving 3 students raises the
			// warning. The move buttons are enabled only after a class has loaded, so by the time
			// Apply is enabled the labels hold numbers.
			int SeatsLeft=int.Parse(lblMaxSets.Text)-int.Parse(lblExists.Text);
			int NewStudents=listView2.Items.Count;

			if(NewStudents>SeatsLeft)
			{
				// The message gets the new student count as {0} and the free seats as {1}.
				string mssg=string.Format(Helper.GetValueByKey("FrmStudent.msgWarnning"),NewStudents,SeatsLeft);
				string caption=Helper.GetValueByKey("FrmStudent.msgNoSeats");
				MessageBoxButtons buttons=MessageBoxButtons.YesNo;
				MessageBoxIcon icon=MessageBoxIcon.Question;

				DialogResult result=MessageBox.Show(mssg,caption,buttons,icon);

				// Yes lets the class go over capacity.
				if(result==DialogResult.Yes)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}
		#endregion
		#endregion

		#region Help...
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the localized keyword for adding students to
			// a class.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemAddStudentToClass"));
		}
		#endregion
		#region Event...

		private void FrmAddStudent_Load(object sender, System.EventArgs e)
		{
			// Registers the form in frmMain.openForms once it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmAddStudent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees Return before the focused control. Return then
			// follows the same seat check and save as Apply, but only while Apply is enabled.
			if(e.KeyCode.Equals(Keys.Return))
			{
				if(btnApply.Enabled && MoreSeatsForNewStudents())SaveStudents();
			}
		}
		#endregion
		#region Multiple Language Support...
		/// <summary>
		/// Only these controls are relabelled. The arrow buttons keep their symbol text, and the
		/// list column headers get their text in InitializeListViewStudent.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text=Helper.GetTextByControl(this);
			btnApply.Text=Helper.GetTextByControl(btnApply);
			btnClose.Text=Helper.GetTextByControl(btnClose);
			btnHelp.Text=Helper.GetTextByControl(btnHelp);
			groupBox2.Text=Helper.GetTextByControl(groupBox2);
			groupBox3.Text=Helper.GetTextByControl(groupBox3);
			lblSemester.Text=Helper.GetTextByControl(lblSemester);
			lblClass.Text=Helper.GetTextByControl(lblClass);
			lblExistsStudents.Text=Helper.GetTextByControl(lblExistsStudents);
			lblGrade.Text=Helper.GetTextByControl(lblGrade);
			lblMaximunSeats.Text=Helper.GetTextByControl(lblMaximunSeats);
			ckbSelectAll.Text=Helper.GetTextByControl(ckbSelectAll);
		}
		#endregion
	}
}
