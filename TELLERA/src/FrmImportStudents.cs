/*
 * Windows Forms dialog that fills a target class with students: a From list of candidates and a To
 * list showing the class's current roster. Data comes only through the DataLayer passed to the
 * constructor. The constructor resolves the target class's current and previous semester, class
 * and grade. The From list starts with new students not assigned to any class; choosing a
 * previous-semester grade and then a class reloads it. Buttons move ListViewItems between the two
 * lists, each tagged with its student ID as a string. Apply or Enter sends every ID in the To list
 * to StudentsToStudy, refreshes the main form's student list and reports the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA.GradeWR;
using TELLERA.StudentWR;
using TELLERA.SemesterWR;
using TELLERA.ClassWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmImportStudents.
	/// </summary>
	public class FrmImportStudents : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbGrade;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.Button btnToOne;
		private System.Windows.Forms.Button btnToAll;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnBackAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.ListView listViewTo;
		private System.Windows.Forms.ListView ListViewFrom;
		private System.Windows.Forms.CheckBox ckbFromSelectAll;
		private System.Windows.Forms.GroupBox gbFrom;
		private System.Windows.Forms.GroupBox gbTo;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblGrade2;
		private System.Windows.Forms.Label lblGrade1;
		private System.Windows.Forms.Label lblClass2;
		private System.Windows.Forms.Label lblClass1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region 
		/// <summary>
		/// All lookups and the final save go through this data layer.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Target class from the constructor; used for the semester lookup, the To roster and the
		/// save.
		/// </summary>
		private int ClassID = -1;
		/// <summary>
		/// Grades of the previous semester, filled by InitialiseComboBoxGrade; the grade combo
		/// holds only names, so the lookups below map a name back through this array and take the
		/// first match.
		/// </summary>
		private GradeWR.Grade[] theGradeList = null;
		/// <summary>
		/// Set when a grade is picked; FillComboxClass queries classes with this field.
		/// </summary>
		private int GradeID = -1;
		/// <summary>
		/// Classes of the picked grade; cmbClass_SelectedIndexChanged maps the picked name back to
		/// an ID through it.
		/// </summary>
		private ClassWR.Class[] theClassList = null;
		private StudentWR.Student[] theCurrentStudentList = null;
		private StudentWR.Student[] theNewStudentList = null;
		private SemesterWR.Semester previousSemester = null;
		private SemesterWR.Semester currentSemester = null;
		/// <summary>
		/// Stays -1 when no current semester is found; passed to GetStudentListByClassFlagUp when a
		/// class is picked.
		/// </summary>
		private int currentSemesterID = -1;
		private int PreviousSemesterID = -1;
		/// <summary>
		/// Set after a successful save so Close returns DialogResult.OK instead of Cancel.
		/// </summary>
		private bool bUpdated = false;
		/// <summary>
		/// theParent receives status messages; theTellera has its student list redrawn after a
		/// save.
		/// </summary>
		private frmMain theParent = null;
		private FrmTELLERA theTellera = null;
		#endregion

		/// <summary>
		/// f must be a frmMain and tellera a FrmTELLERA, or the casts below throw InvalidCastException.
		/// </summary>
		public FrmImportStudents(DataLayer dl, int CID, System.Windows.Forms.Form f, System.Windows.Forms.Form tellera)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs before InitialiseFrom, which later overwrites the gbTo and gbFrom texts with
            // semester names when they are found.
            this.InitialiseUILanguage();

			// Set up data based on the arguments
			m_DataLayer = dl;
			ClassID = CID;
			theParent = (frmMain)f;
			theTellera = (FrmTELLERA)tellera;

			// Sets up the columns before InitialiseFrom adds any rows.
			InitializeListView();
			InitialiseFrom();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// The move-right buttons and Select All are usable only while the From list has rows.
		/// </summary>
		private void TestListViewFrom()
		{
			if ( ListViewFrom.Items.Count > 0 )
			{
				this.btnToAll.Enabled = true;
				this.btnToOne.Enabled = true;
				this.ckbFromSelectAll.Enabled = true;
			}
			else
			{
				this.btnToAll.Enabled = false;
				this.btnToOne.Enabled = false;
				this.ckbFromSelectAll.Enabled = false;
			}
		}

		/// <summary>
		/// The move-left buttons are usable only while the To list has rows.
		/// </summary>
		private void TestListViewTo()
		{
			if ( listViewTo.Items.Count > 0)
			{
				this.btnBackAll.Enabled = true;
				this.btnBack.Enabled = true;
			}
			else
			{
				this.btnBackAll.Enabled = false;
				this.btnBack.Enabled = false;
			}
		}

		private void InitializeListView()
		{			
			// Clear removes columns as well as items, so the columns are rebuilt below.
			ListViewFrom.Clear();
			listViewTo.Clear();

			ListViewFrom.View = View.Details;
			listViewTo.View = View.Details;
			ListViewFrom.FullRowSelect = false;
			listViewTo.FullRowSelect = false;
			ListViewFrom.MultiSelect = true;
			listViewTo.MultiSelect = true;

			// Checkboxes drive the >> and << buttons, which move checked rows; > and < move the
			// selected row instead.
			ListViewFrom.CheckBoxes = true;
			listViewTo.CheckBoxes = true;

			ListViewFrom.HeaderStyle = ColumnHeaderStyle.Clickable;
			listViewTo.HeaderStyle = ColumnHeaderStyle.Clickable;

			// Columns are student number, name, sex and date of birth; the To list gets its own
			// header objects below.
			ColumnHeader StudentNOHeader = new ColumnHeader();
			StudentNOHeader.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			StudentNOHeader.Width = 80;
			ColumnHeader StudentNameHeader = new ColumnHeader();
			StudentNameHeader.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			StudentNameHeader.Width = 100;
			ColumnHeader StudentSexHeader = new ColumnHeader();
			StudentSexHeader.Text = Helper.GetValueByKey("Global.Sex");
			StudentSexHeader.Width = 40;
			ColumnHeader StudentDOBHeader = new ColumnHeader();
			StudentDOBHeader.Text = Helper.GetValueByKey("Global.DateOfBrith");
			StudentDOBHeader.Width = 80;
			
			ListViewFrom.Columns.Add(StudentNOHeader);
			ListViewFrom.Columns.Add(StudentNameHeader);
			ListViewFrom.Columns.Add(StudentSexHeader);
			ListViewFrom.Columns.Add(StudentDOBHeader);

			ColumnHeader StudentNOHeader1 = new ColumnHeader();
			StudentNOHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			StudentNOHeader1.Width = 80;
			ColumnHeader StudentNameHeader1 = new ColumnHeader();
			StudentNameHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			StudentNameHeader1.Width = 100;
			ColumnHeader StudentSexHeader1 = new ColumnHeader();
			StudentSexHeader1.Text = Helper.GetValueByKey("Global.Sex");
			StudentSexHeader1.Width = 40;
			ColumnHeader StudentDOBHeader1 = new ColumnHeader();
			StudentDOBHeader1.Text = Helper.GetValueByKey("Global.DateOfBrith");
			StudentDOBHeader1.Width = 80;
			
			listViewTo.Columns.Add(StudentNOHeader1);
			listViewTo.Columns.Add(StudentNameHeader1);
			listViewTo.Columns.Add(StudentSexHeader1);
			listViewTo.Columns.Add(StudentDOBHeader1);
		}

		/// <summary>
		/// Replaces the From rows with the given students; a null list just leaves the list empty.
		/// </summary>
		private void DisplayListViewFrom(StudentWR.Student[] theStudentList)
		{
			ListViewFrom.Items.Clear();
			if ( theStudentList != null )
			{
				ListViewFrom.BeginUpdate();
				for ( int i = 0; i < theStudentList.Length; i++ )
				{
					// Students already moved to the To list are not offered again.
					bool moved = false;
					foreach ( ListViewItem toItem in listViewTo.Items )
						if ( theStudentList[i].StudentID.ToString().Equals( toItem.Tag ) ) moved = true;
					if ( moved ) continue;

					ListViewItem lItem = new ListViewItem( theStudentList[i].StudentNumber.ToString() );
					lItem.SubItems.Add( theStudentList[i].StudentName );
					lItem.SubItems.Add( theStudentList[i].StudentSex );
					lItem.SubItems.Add( theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")) );
					ListViewFrom.Items.Add( lItem );
					// The Tag is what SaveStudents and the double-click handler parse back into a
					// student ID.
					lItem.Tag = theStudentList[i].StudentID.ToString();
			     }
				ListViewFrom.EndUpdate();
			}
		}

		/// <summary>
		/// Replaces the To rows with the given students; null leaves the list empty.
		/// </summary>
		private void DisplayListViewTo(StudentWR.Student[] theStudentList)
		{
			listViewTo.Items.Clear();
			if ( theStudentList != null )
			{
				listViewTo.BeginUpdate();
				if( theStudentList != null )
				{
					for ( int i = 0; i < theStudentList.Length; i++ )
					{
						ListViewItem lItem = new ListViewItem( theStudentList[i].StudentNumber.ToString() );
						lItem.SubItems.Add( theStudentList[i].StudentName );
						lItem.SubItems.Add( theStudentList[i].StudentSex );
						lItem.SubItems.Add( theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")) );
						listViewTo.Items.Add( lItem );
						// The list was cleared above, so Items[i] is the row just added.
						listViewTo.Items[i].Tag = theStudentList[i].StudentID.ToString();
					}
				}
				listViewTo.EndUpdate();
			}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmImportStudents));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBackAll = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnToAll = new System.Windows.Forms.Button();
            this.btnToOne = new System.Windows.Forms.Button();
            this.gbTo = new System.Windows.Forms.GroupBox();
            this.listViewTo = new System.Windows.Forms.ListView();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblClass2 = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblGrade2 = new System.Windows.Forms.Label();
            this.gbFrom = new System.Windows.Forms.GroupBox();
            this.ListViewFrom = new System.Windows.Forms.ListView();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lblClass1 = new System.Windows.Forms.Label();
            this.cmbGrade = new System.Windows.Forms.ComboBox();
            this.lblGrade1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.ckbFromSelectAll = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.gbTo.SuspendLayout();
            this.gbFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBackAll);
            this.groupBox1.Controls.Add(this.btnBack);
            this.groupBox1.Controls.Add(this.btnToAll);
            this.groupBox1.Controls.Add(this.btnToOne);
            this.groupBox1.Controls.Add(this.gbTo);
            this.groupBox1.Controls.Add(this.gbFrom);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(736, 464);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // btnBackAll
            // 
            this.btnBackAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBackAll.Location = new System.Drawing.Point(344, 264);
            this.btnBackAll.Name = "btnBackAll";
            this.btnBackAll.Size = new System.Drawing.Size(48, 23);
            this.btnBackAll.TabIndex = 5;
            this.btnBackAll.Text = "<<";
            this.btnBackAll.Click += new System.EventHandler(this.btnBackAll_Click);
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBack.Location = new System.Drawing.Point(344, 232);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(48, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "<";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnToAll
            // 
            this.btnToAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnToAll.Location = new System.Drawing.Point(344, 200);
            this.btnToAll.Name = "btnToAll";
            this.btnToAll.Size = new System.Drawing.Size(48, 23);
            this.btnToAll.TabIndex = 3;
            this.btnToAll.Text = ">>";
            this.btnToAll.Click += new System.EventHandler(this.btnToAll_Click);
            // 
            // btnToOne
            // 
            this.btnToOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnToOne.Location = new System.Drawing.Point(344, 168);
            this.btnToOne.Name = "btnToOne";
            this.btnToOne.Size = new System.Drawing.Size(48, 23);
            this.btnToOne.TabIndex = 2;
            this.btnToOne.Text = ">";
            this.btnToOne.Click += new System.EventHandler(this.btnToOne_Click);
            // 
            // gbTo
            // 
            this.gbTo.Controls.Add(this.listViewTo);
            this.gbTo.Controls.Add(this.lblClass);
            this.gbTo.Controls.Add(this.lblClass2);
            this.gbTo.Controls.Add(this.lblGrade);
            this.gbTo.Controls.Add(this.lblGrade2);
            this.gbTo.Location = new System.Drawing.Point(400, 16);
            this.gbTo.Name = "gbTo";
            this.gbTo.Size = new System.Drawing.Size(328, 440);
            this.gbTo.TabIndex = 1;
            this.gbTo.TabStop = false;
            this.gbTo.Tag = "FrmRoom.To";
            this.gbTo.Text = "To";
            // 
            // listViewTo
            // 
            this.listViewTo.Location = new System.Drawing.Point(8, 72);
            this.listViewTo.Name = "listViewTo";
            this.listViewTo.Size = new System.Drawing.Size(312, 360);
            this.listViewTo.TabIndex = 4;
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(72, 48);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(200, 23);
            this.lblClass.TabIndex = 3;
            // 
            // lblClass2
            // 
            this.lblClass2.Location = new System.Drawing.Point(8, 48);
            this.lblClass2.Name = "lblClass2";
            this.lblClass2.Size = new System.Drawing.Size(56, 23);
            this.lblClass2.TabIndex = 2;
            this.lblClass2.Tag = "Global.Class";
            this.lblClass2.Text = "Class:";
            // 
            // lblGrade
            // 
            this.lblGrade.Location = new System.Drawing.Point(72, 24);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(200, 23);
            this.lblGrade.TabIndex = 1;
            // 
            // lblGrade2
            // 
            this.lblGrade2.Location = new System.Drawing.Point(8, 24);
            this.lblGrade2.Name = "lblGrade2";
            this.lblGrade2.Size = new System.Drawing.Size(56, 23);
            this.lblGrade2.TabIndex = 0;
            this.lblGrade2.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade2.Text = "Grade:";
            // 
            // gbFrom
            // 
            this.gbFrom.Controls.Add(this.ListViewFrom);
            this.gbFrom.Controls.Add(this.cmbClass);
            this.gbFrom.Controls.Add(this.lblClass1);
            this.gbFrom.Controls.Add(this.cmbGrade);
            this.gbFrom.Controls.Add(this.lblGrade1);
            this.gbFrom.Location = new System.Drawing.Point(8, 16);
            this.gbFrom.Name = "gbFrom";
            this.gbFrom.Size = new System.Drawing.Size(328, 440);
            this.gbFrom.TabIndex = 0;
            this.gbFrom.TabStop = false;
            this.gbFrom.Tag = "FrmRoom.From";
            this.gbFrom.Text = "From";
            // 
            // ListViewFrom
            // 
            this.ListViewFrom.Location = new System.Drawing.Point(8, 72);
            this.ListViewFrom.Name = "ListViewFrom";
            this.ListViewFrom.Size = new System.Drawing.Size(312, 360);
            this.ListViewFrom.TabIndex = 9;
            this.ListViewFrom.DoubleClick += new System.EventHandler(this.ListViewFrom_DoubleClick);
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(64, 40);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(192, 21);
            this.cmbClass.TabIndex = 3;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            // 
            // lblClass1
            // 
            this.lblClass1.Location = new System.Drawing.Point(8, 40);
            this.lblClass1.Name = "lblClass1";
            this.lblClass1.Size = new System.Drawing.Size(48, 23);
            this.lblClass1.TabIndex = 2;
            this.lblClass1.Tag = "Global.Class";
            this.lblClass1.Text = "Class:";
            // 
            // cmbGrade
            // 
            this.cmbGrade.Location = new System.Drawing.Point(64, 16);
            this.cmbGrade.Name = "cmbGrade";
            this.cmbGrade.Size = new System.Drawing.Size(121, 21);
            this.cmbGrade.TabIndex = 1;
            this.cmbGrade.SelectedIndexChanged += new System.EventHandler(this.cmbGrade_SelectedIndexChanged);
            // 
            // lblGrade1
            // 
            this.lblGrade1.Location = new System.Drawing.Point(8, 16);
            this.lblGrade1.Name = "lblGrade1";
            this.lblGrade1.Size = new System.Drawing.Size(48, 23);
            this.lblGrade1.TabIndex = 0;
            this.lblGrade1.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade1.Text = "Grade:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(592, 472);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Close";
            this.btnCancel.Text = "&Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(672, 472);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 3;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ckbFromSelectAll
            // 
            this.ckbFromSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbFromSelectAll.Location = new System.Drawing.Point(24, 464);
            this.ckbFromSelectAll.Name = "ckbFromSelectAll";
            this.ckbFromSelectAll.TabIndex = 4;
            this.ckbFromSelectAll.Text = "Select All";
            this.ckbFromSelectAll.CheckedChanged += new System.EventHandler(this.ckbFromSelectAll_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(512, 472);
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
            // FrmImportStudents
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(754, 504);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.ckbFromSelectAll);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportStudents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuStudent.mItemImportStudentsFromLastSemester";
            this.Text = "Import Students From Last Semester";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmImportStudents_KeyDown);
            this.Load += new System.EventHandler(this.FrmImportStudents_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbTo.ResumeLayout(false);
            this.gbFrom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each lookup depends on the one before; a null result returns early, so later labels,
		/// lists and buttons are left as they are, with Apply and the move-right buttons disabled.
		/// </summary>
		private void InitialiseFrom()
		{
			this.btnApply.Enabled = false;
			this.btnToAll.Enabled = false;
			this.btnToOne.Enabled = false;

			currentSemester = this.m_DataLayer.GetSemesterDetailsByClass( ClassID );
			if ( currentSemester == null ) return;
			
			this.gbTo.Text = Helper.GetValueByKey("FrmRoom.To") + " " + currentSemester.SemesterName;
			currentSemesterID = currentSemester.SemesterID;

			// The From side uses the semester before the target class's semester.
			previousSemester = m_DataLayer.GetPreviousSemesterDetails( currentSemester.SemesterID );
			if ( previousSemester == null ) return;
			
			gbFrom.Text = Helper.GetValueByKey("FrmRoom.From") + " " + previousSemester.SemesterName;
			PreviousSemesterID = previousSemester.SemesterID;

			// Initial Grade
			InitialiseComboBoxGrade( PreviousSemesterID );

			ClassWR.Class theclass = m_DataLayer.GetClassDetails( ClassID );
			if ( theclass == null ) return;
			
			// lblGrade.Text is later compared against the grade combo to decide whether to ask for
			// confirmation.
			lblClass.Text = theclass.ClassName;
			
			GradeWR.Grade theGrade = m_DataLayer.GetGradeDetails( theclass.ClassGradeID );
			if ( theGrade == null ) return;

			lblGrade.Text = theGrade.GradeName;

			theCurrentStudentList = m_DataLayer.GetStudentListByClass( ClassID );
			DisplayListViewTo( theCurrentStudentList );

			// New students without a class are offered first; any already in the To list are
			// filtered out.
			theNewStudentList = m_DataLayer.GetNewStudentListNotAssignToClass();
			if ( theNewStudentList != null )
			{
				DisplayListViewFrom( theNewStudentList );
			}

			// The From-side buttons follow the From list; the To-side buttons are set below.
			TestListViewFrom();
			if ( this.listViewTo.Items.Count > 0)
			{
				this.btnBack.Enabled = true;
				this.btnBackAll.Enabled = true;
			}
			else
			{
				this.btnBack.Enabled = false;
				this.btnBackAll.Enabled = false;
			}
		}

		/// <summary>
		/// Only names go into the combo; the array keeps the IDs for the lookups below.
		/// </summary>
		private void InitialiseComboBoxGrade( int SemesterID )
		{
			// get all grad by semester
			theGradeList = m_DataLayer.GetGradeListBySemester( SemesterID );
			if (theGradeList != null)
			{
				for (int i = 0; i < theGradeList.Length; i++)
				{
					cmbGrade.Items.Add(theGradeList[i].GradeName);
				}
			}
		}

		/// <summary>
		/// Linear search by name; returns -1 when the list is null or no grade has that name.
		/// </summary>
		private int GetGradeTempID( string grade )
		{
			int ret = -1;
			if ( theGradeList != null)
			{
				for ( int i = 0; i < theGradeList.Length; i++ )
				{
					if ( theGradeList[i].GradeName ==  grade)
					{
						ret = theGradeList[i].GradeTempID;
						break;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Same search as GetGradeTempID but returns GradeID.
		/// </summary>
		private int GetGradeID( string grade  )
		{
			int ret = -1;
			if ( theGradeList != null)
			{
				for ( int i = 0; i < theGradeList.Length; i++ )
				{
					if ( theGradeList[i].GradeName ==  grade)
					{
						ret = theGradeList[i].GradeID;
						break;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Sends the whole To list, existing members included, not just the rows moved in this
		/// session.
		/// </summary>
		private void SaveStudents()
		{
			this.Cursor = Cursors.WaitCursor;
			// Apply stays disabled after a save until another move re-enables it.
			this.btnApply.Enabled = false;

			int[] theStudentIDs = new int[listViewTo.Items.Count];
			for ( int i = 0; i < listViewTo.Items.Count; i++ )
			{
				// Tags are always set from StudentID.ToString(), so they parse back to the same
				// ID.
				theStudentIDs[i] = Int32.Parse( listViewTo.Items[i].Tag.ToString() );
			}

			int rowsAffected = this.m_DataLayer.StudentsToStudy( theStudentIDs, ClassID );

			// Any non-negative count, including 0, counts as success.
			if ( rowsAffected >= 0)
			{
				bUpdated = true;

				theTellera.DisplayStudentListView( this.ClassID );

				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}

			this.Cursor = Cursors.Default;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// save students
			SaveStudents();
		}

		/// <summary>
		/// Compares the picked grade's GradeTempID with that of the target class's grade, both
		/// taken from the previous semester's list. Example: picked 3, target 2 gives 3 &gt; 2, so
		/// the user is asked first. If the target grade name is absent, its value is -1, so any
		/// found grade triggers the question.
		/// </summary>
		private void cmbGrade_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string stringGrade = cmbGrade.SelectedItem.ToString();

			int temp = GetGradeTempID( stringGrade );
			GradeID = GetGradeID( stringGrade );
			if ( temp <= GetGradeTempID( this.lblGrade.Text.Trim() ) )
			{
				// fill combox class
				FillComboxClass( GradeID );
			}
			else
			{
                string msg = Helper.GetValueByKey("FrmStudent.msgHgrade");
                string title = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons mbButtons = MessageBoxButtons.YesNo;
                MessageBoxIcon mbIcon = MessageBoxIcon.Question;
                DialogResult ret = MessageBox.Show(this, msg, title, mbButtons, mbIcon );

                if (ret == DialogResult.Yes)
                {
                    // fill combox class
                    FillComboxClass(GradeID);
                }
                else
                {
                    // Only the class combo is cleared; the From rows stay as they were.
                    this.cmbClass.Items.Clear();
                }

			}
		}

		/// <summary>
		/// Clears the class combo, its text and the From rows, then lists the classes of the grade.
		/// </summary>
		private void FillComboxClass( int gradeID )
		{
			cmbClass.Items.Clear();
			cmbClass.Text = string.Empty;
			this.ListViewFrom.Items.Clear();

			// get class by grade
			this.theClassList = m_DataLayer.GetClassListByGrade( GradeID );
			
			// fill combobox class
			if ( theClassList != null)
			{
				for ( int i = 0; i < theClassList.Length; i++ )
				{
					cmbClass.Items.Add( theClassList[i].ClassName );
				}
			}
		}

		/// <summary>
		/// Maps the picked name to the first class with that name; classID stays -1 if none
		/// matches.
		/// </summary>
		private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int classID = -1;
			if ( theClassList != null)
			{
				for ( int i = 0; i < theClassList.Length; i++ )
				{
					if (theClassList[i].ClassName == cmbClass.SelectedItem.ToString() )
					{
						classID = theClassList[i].ClassID;
						break;
					}
				}

			}

			// IDs of 0 or less are treated as no match and leave the lists unchanged.
			if ( classID > 0 )
			{
				// got class and show student list view 
                StudentWR.Student[] theStudents = m_DataLayer.GetStudentListByClassFlagUp(classID, currentSemesterID);
                // Rows already in the To list are dropped by DisplayListViewFrom.
                DisplayListViewFrom(theStudents);
			
				TestListViewFrom();
				TestListViewTo();
			}
			
		}

		private void btnToOne_Click(object sender, System.EventArgs e)
		{
			// With an empty From list nothing moves, but Apply is still enabled below.
			if ( ListViewFrom.Items.Count > 0)
			{
				// This moves the selected item, or the first item in the list when none is selected.
				ListViewItem lItem = ListViewFrom.SelectedItems.Count > 0 ? ListViewFrom.SelectedItems[0] : ListViewFrom.Items[0];
				// A ListViewItem can belong to only one ListView, so it is removed before being
				// added to the other list.
				ListViewFrom.Items.Remove( lItem );
				listViewTo.Items.Add( lItem );
			}
		
			TestListViewFrom();
			TestListViewTo();

			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Moves only the checked rows, not every row, and unchecks each one in the To list.
		/// </summary>
		private void btnToAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection checkedItems = ListViewFrom.CheckedItems;
			foreach( ListViewItem lItem in checkedItems )
			{
				ListViewFrom.Items.Remove( lItem );
				listViewTo.Items.Add( lItem ).Checked = false;
			}

			// Unticking Select All fires its handler, which unchecks any rows left in the From
			// list.
			this.ckbFromSelectAll.Checked = false;

			TestListViewFrom();
			TestListViewTo();

			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Moves the selected To row, or the first one when none is selected, back to the From
		/// list.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if ( listViewTo.Items.Count > 0)
			{
				ListViewItem lItem = listViewTo.SelectedItems.Count > 0 ? listViewTo.SelectedItems[0] : listViewTo.Items[0];
				listViewTo.Items.Remove( lItem );
				ListViewFrom.Items.Add( lItem );
			}
			
			TestListViewFrom();
			TestListViewTo();

			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Moves checked To rows back, unchecked, to the From list.
		/// </summary>
		private void btnBackAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection checkedItems = listViewTo.CheckedItems;
			foreach (ListViewItem lItem in checkedItems)
			{
				listViewTo.Items.Remove( lItem );
				ListViewFrom.Items.Add( lItem ).Checked = false;
			}
			this.ckbFromSelectAll.Checked = false;

			TestListViewFrom();
			TestListViewTo();

			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Reports OK if any save succeeded during this dialog, then disposes the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if ( bUpdated )
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
			this.Dispose( true );
		}

		/// <summary>
		/// Sets every From row's check to match the checkbox.
		/// </summary>
		private void ckbFromSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( this.ListViewFrom.Items.Count > 0 )
			{
				foreach ( ListViewItem lItem in ListViewFrom.Items )
				{
					if ( ckbFromSelectAll.Checked )
					{
						lItem.Checked = true;
					}
					else
					{
						lItem.Checked = false;
					}
				}
			}
		}

		private void ListViewFrom_DoubleClick(object sender, System.EventArgs e)
		{
			if ( ListViewFrom.Items.Count < 1 )
			{
				return;
			}
			// get student id
			int sid = -1;
			// Opens the row with keyboard focus; only positive IDs open the editor.
			sid = Int32.Parse( ListViewFrom.FocusedItem.Tag.ToString() );
			if ( sid > 0 )
			{
				// update student
				UpdateStudentAction( sid );
			}
		}

		/// <summary>
		/// OK and Cancel both just return; any other result shows a plain error box.
		/// </summary>
		private void UpdateStudentAction( int SID )
		{
			// update student form
			System.Windows.Forms.DialogResult ret = DisplayStudentPropertyForm( SID );

			// action
			if ( ret == DialogResult.Cancel )
			{
				// do nothing
				return;
			}
			else if ( ret == DialogResult.OK )
			{
				return;
			}
			else
			{
				MessageBox.Show("Error");
			}
		}

		private System.Windows.Forms.DialogResult DisplayStudentPropertyForm( int SID )
		{
			// show form
			FrmStudentProperty theForm = new FrmStudentProperty( this.m_DataLayer, SID, this.theParent );
			System.Windows.Forms.DialogResult ret = theForm.ShowDialog();

			// Repaints only; the From row's text is not reloaded after an edit.
			this.Refresh();

			return ret;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the same text key used for this form's title.
			System.Windows.Forms.Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemImportStudentsFromLastSemester") );
		}

		private void FrmImportStudents_Load(object sender, System.EventArgs e)
		{
			// Registers the form in the main form's static open-forms list.
			frmMain.openForms.Add(this);
		}

		private void FrmImportStudents_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter reaches the form first and saves only while Apply is
			// enabled.
			if(e.KeyCode == Keys.Enter && this.btnApply.Enabled )
			{
				this.SaveStudents();
			}
		}

        /// <summary>
        /// Replaces each listed control's designer text with the text Helper returns for that
        /// control.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
            this.lblGrade1.Text = Helper.GetTextByControl(this.lblGrade1);
            this.lblClass1.Text = Helper.GetTextByControl(this.lblClass1);
            this.lblGrade2.Text = Helper.GetTextByControl(this.lblGrade2);
            this.lblClass2.Text = Helper.GetTextByControl(this.lblClass2);
            this.gbFrom.Text = Helper.GetTextByControl(this.gbFrom);
            this.gbTo.Text = Helper.GetTextByControl(this.gbTo);
        }
	}
}
