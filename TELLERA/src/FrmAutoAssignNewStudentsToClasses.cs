/*
 * Lets a user distribute a grade's temp students across checked classes of that grade in one
 * data-layer call. The constructor builds the controls and localizes their text. It then loads the
 * grade, its semester, the grade's classes and the temp student list through the shared DataLayer
 * and fills two list views. Processing starts from the Process button or the Enter key: it turns
 * the checked classes into an ID array and each radio group into an integer code, passes them to
 * DataLayer.AutoAssignNewStudentsToClasses and reports the returned count. A background thread
 * animates a progress bar during the call, and the form disposes itself after processing or
 * cancelling, leaving DialogResult for the caller.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using ALDA_Lib;
using TELLERA.GradeWR;
using TELLERA.ClassWR;
using TELLERA.StudentWR;

namespace TELLERA
{
	/// <summary>
	/// Form for automatically assigning new students to classes.
	/// </summary>
	public class FrmAutoAssignNewStudentsToClasses : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbPrefix;
        private System.Windows.Forms.RadioButton rdbPost;
        private System.Windows.Forms.RadioButton rdbSame;
        private System.Windows.Forms.RadioButton rdbBlank;
        private System.Windows.Forms.RadioButton rdbBarcodeBlank;
        private System.Windows.Forms.RadioButton rdbBarcodeSame;
        private System.Windows.Forms.RadioButton rdbByRamdon;
        private System.Windows.Forms.RadioButton rdbByResult;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.ListView listViewStudent;
        private System.Windows.Forms.ListView listViewClass;
        private System.Windows.Forms.CheckBox ckbSelectAll;
        private System.Windows.Forms.RadioButton rdbBlance;
        private System.Windows.Forms.RadioButton rdbMax;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox gbStudentOption;
        private System.Windows.Forms.GroupBox gbStudentNumberOption;
        private System.Windows.Forms.GroupBox gbStudentBarcodeOption;
        private System.Windows.Forms.GroupBox gbClassOption;
        private System.Windows.Forms.GroupBox gbStudentSelectionOption;
        private System.Windows.Forms.GroupBox gbClassSelectionOption;
        private System.Windows.Forms.GroupBox gbStudentList;
        private System.Windows.Forms.GroupBox gbClassList;
		private System.ComponentModel.Container components = null;

		
		/// <summary>
		/// Supplied by the constructor; every lookup and the assignment call itself go through it.
		/// </summary>
		private TELLERA.DataLayer m_DataLayer = null;		// Data layer instance
		/// <summary>
		/// Starts as the constructor's grade ID and is overwritten with the loaded grade's own ID;
		/// classes are fetched by this value.
		/// </summary>
		private int GradeID = -1;
        /// <summary>
        /// Taken from the loaded grade; it selects the temp student list and is the grade key sent
        /// to the assignment call.
        /// </summary>
        private int GradeTempID = -1;
        private TELLERA.GradeWR.Grade theGrade = null;
        private TELLERA.SemesterWR.Semester theSemester = null;
        private int SemesterID = -1;
        private TELLERA.ClassWR.Class[] theClassList = null;
        private TELLERA.StudentWR.StudentTemp[] theStudentTempList = null;

		/// <summary>
		/// Caption for every message box, looked up once when the form is constructed.
		/// </summary>
		private string title = Helper.GetValueByKey("Global.AppName");
		private string message = string.Empty;//提示信息
        /// <summary>
        /// Rebuilt on each run from the checked class rows, so its length equals the number of
        /// checked rows.
        /// </summary>
        private int[] theClassIDList = null;
        /// <summary>
        /// Created on the first ShowProgressBar call and reused after that; the progress thread and
        /// HideProgressBar both act on it.
        /// </summary>
        private ProgressBar m_ProgressBar = null;

		public FrmAutoAssignNewStudentsToClasses( DataLayer dl, int GID ) //
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
			// Must follow InitializeComponent, because the controls it localizes are created
			// there; InitialiseForm later replaces the form caption with the semester and grade
			// names when both load.
			InitialiseUILanguage();

			m_DataLayer = dl;
			GradeID = GID;

			// Runs after the data layer and grade ID are stored, since every lookup in it uses
			// them.
			InitialiseForm();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region InitialiseForm
		/// <summary>
		/// 初始化界面
		/// </summary>
		private void InitialiseForm()
		{           
			Cursor = Cursors.WaitCursor;
			
			// Initialisation tasks
			this.btnProcess.Enabled = false;
			// Process, disabled on the line above, is turned on only by DisplayListViewStudent
			// when rows exist; the maximum box stays off to match the default balance option.
			this.txtMax.Enabled = false;
			// Columns are built before any data call, so both views have headers even if the grade
			// fails to load.
			InitializeListViewClass();
			InitializeListViewStudent();

			theGrade = m_DataLayer.GetGradeDetails(GradeID);
			// With no grade the method stops here: both lists stay empty and Process stays
			// disabled.
			if (theGrade == null)
			{
				return;
			}

			GradeID = theGrade.GradeID;
			GradeTempID = theGrade.GradeTempID;
			SemesterID = theGrade.GradeSemesterID;
			theSemester = m_DataLayer.GetSemesterDetails(SemesterID);
			// Without a semester, the localized caption set earlier is kept.
			if ( theSemester != null )
			{
				this.Text = theSemester.SemesterName + " - " + theGrade.GradeName;
			}

            theClassList = m_DataLayer.GetClassListByGrade(GradeID);
            if (theClassList != null)
            {
                DisplayListViewClass(theClassList);
            }

            // Students are keyed by the grade's GradeTempID, while classes above are keyed by
            // GradeID.
            theStudentTempList = m_DataLayer.GetStudentTempList(GradeTempID);
            if (theStudentTempList != null)
            {
                DisplayListViewStudent(theStudentTempList);
            }

            Cursor = Cursors.Default;
		}
          
        #endregion // End of InitialiseForm

        #region ListView 

        #region  班级列表
        /// <summary>
        /// 初始化ListView
        /// </summary>
        private void InitializeListViewClass()
        {
            // Clear also removes columns, so calling this again does not duplicate headers.
            listViewClass.Clear();
            listViewClass.View = View.Details;
            listViewClass.FullRowSelect = false;
            listViewClass.MultiSelect = true;
            // The checkboxes are the selection input for classes: processing reads Checked, not
            // the highlighted selection.
            listViewClass.CheckBoxes = true;
            listViewClass.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader chClassNumber = new ColumnHeader();
            chClassNumber.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassNumber");
            chClassNumber.Width = 80;

            ColumnHeader chClassName = new ColumnHeader();
            chClassName.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassName");
            chClassName.Width = 120;

      

            listViewClass.Columns.Add(chClassNumber);
            listViewClass.Columns.Add(chClassName);
         
        }

        private void DisplayListViewClass(TELLERA.ClassWR.Class[] theClassList)
        {
            listViewClass.Items.Clear();

            if (theClassList != null)
            {
                listViewClass.BeginUpdate();

                for (int i = 0; i < theClassList.Length; i++)
                {
                    ListViewItem Temp = new ListViewItem(theClassList[i].ClassNumber);
                    Temp.SubItems.Add(theClassList[i].ClassName);
                    listViewClass.Items.Add(Temp);
                    // Because the list was cleared first, Items[i] is the row just added; its Tag
                    // holds the class ID as text, which processing parses back with int.Parse.
                    listViewClass.Items[i].Tag = theClassList[i].ClassID.ToString();

                   
                }

                listViewClass.EndUpdate();
            }
        }
        #endregion

        #region 初始化发展学生列表
        /// <summary>
        /// 初始化发展学生ListView
        /// </summary>
        private void InitializeListViewStudent()
        {
            listViewStudent.Clear();
            listViewStudent.View = View.Details;
            listViewStudent.FullRowSelect = false;
            listViewStudent.MultiSelect = true;
            // Student rows have no checkboxes; the assignment call receives the temp grade ID, not
            // chosen students.
            listViewStudent.CheckBoxes = false;
            listViewStudent.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader chStudentNo = new ColumnHeader();
            chStudentNo.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            chStudentNo.Width = 70;

            ColumnHeader chStudentName = new ColumnHeader();
            chStudentName.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            chStudentName.Width = 90;

            ColumnHeader chSex = new ColumnHeader();
            chSex.Text = Helper.GetValueByKey("Global.Sex");
            chSex.Width = 40;

            ColumnHeader chDOB = new ColumnHeader();
            chDOB.Text = Helper.GetValueByKey("Global.DateOfBrith");
            chDOB.Width = 80;

            ColumnHeader chTotalScore = new ColumnHeader();
            chTotalScore.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");

            listViewStudent.Columns.Add(chStudentNo);
            listViewStudent.Columns.Add(chStudentName);
            listViewStudent.Columns.Add(chSex);
            listViewStudent.Columns.Add(chDOB);
            listViewStudent.Columns.Add(chTotalScore);
        }

        /// <summary>
        /// 显示发展学生ListView
        /// </summary>
        /// <param name="theStudentTempList">发展学生列表</param>
        private void DisplayListViewStudent(TELLERA.StudentWR.StudentTemp[] theStudentTempList)
        {
            listViewStudent.Items.Clear();

            if (theStudentTempList != null)
            {
                listViewStudent.BeginUpdate();

                for (int i = 0; i < theStudentTempList.Length; i++)
                {
                    // The first column joins school number and student number with a hyphen, e.g.
                    // school number 12 and number 7 show as "12-7".
                    ListViewItem Temp = new ListViewItem(
                        theStudentTempList[i].StudentTempSchoolNumber + "-"
                        + theStudentTempList[i].StudentTempNumber);
                    Temp.SubItems.Add(theStudentTempList[i].StudentTempName);
                    Temp.SubItems.Add(theStudentTempList[i].StudentTempSex);
                    Temp.SubItems.Add(theStudentTempList[i].StudentTempDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    Temp.SubItems.Add(theStudentTempList[i].StudentTempTotal.ToString());

                    listViewStudent.Items.Add(Temp);
                    // Tag holds the student's AutoID as text; nothing in this form reads it back.
                    listViewStudent.Items[i].Tag = theStudentTempList[i].AutoID.ToString();

                    
                }

                listViewStudent.EndUpdate();
                this.btnProcess.Enabled = true;
            }

            // The final state depends only on the row count, so an empty array leaves Process
            // disabled despite the enable above.
            if (listViewStudent.Items.Count > 0)
            {
                this.btnProcess.Enabled = true;
            }
            else
            { 
                this.btnProcess.Enabled = false;
            }
        }
        #endregion

        #endregion

        #region 初始化界面 InitializeComponent
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAutoAssignNewStudentsToClasses));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ckbSelectAll = new System.Windows.Forms.CheckBox();
			this.gbClassList = new System.Windows.Forms.GroupBox();
			this.listViewClass = new System.Windows.Forms.ListView();
			this.gbStudentList = new System.Windows.Forms.GroupBox();
			this.listViewStudent = new System.Windows.Forms.ListView();
			this.gbClassOption = new System.Windows.Forms.GroupBox();
			this.gbClassSelectionOption = new System.Windows.Forms.GroupBox();
			this.rdbBlance = new System.Windows.Forms.RadioButton();
			this.txtMax = new System.Windows.Forms.TextBox();
			this.rdbMax = new System.Windows.Forms.RadioButton();
			this.gbStudentSelectionOption = new System.Windows.Forms.GroupBox();
			this.rdbByResult = new System.Windows.Forms.RadioButton();
			this.rdbByRamdon = new System.Windows.Forms.RadioButton();
			this.gbStudentOption = new System.Windows.Forms.GroupBox();
			this.gbStudentBarcodeOption = new System.Windows.Forms.GroupBox();
			this.rdbBarcodeSame = new System.Windows.Forms.RadioButton();
			this.rdbBarcodeBlank = new System.Windows.Forms.RadioButton();
			this.gbStudentNumberOption = new System.Windows.Forms.GroupBox();
			this.rdbBlank = new System.Windows.Forms.RadioButton();
			this.rdbSame = new System.Windows.Forms.RadioButton();
			this.rdbPost = new System.Windows.Forms.RadioButton();
			this.rdbPrefix = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnProcess = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.gbClassList.SuspendLayout();
			this.gbStudentList.SuspendLayout();
			this.gbClassOption.SuspendLayout();
			this.gbClassSelectionOption.SuspendLayout();
			this.gbStudentSelectionOption.SuspendLayout();
			this.gbStudentOption.SuspendLayout();
			this.gbStudentBarcodeOption.SuspendLayout();
			this.gbStudentNumberOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ckbSelectAll);
			this.groupBox1.Controls.Add(this.gbClassList);
			this.groupBox1.Controls.Add(this.gbStudentList);
			this.groupBox1.Controls.Add(this.gbClassOption);
			this.groupBox1.Controls.Add(this.gbStudentOption);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(640, 504);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// ckbSelectAll
			// 
			this.ckbSelectAll.Location = new System.Drawing.Point(344, 472);
			this.ckbSelectAll.Name = "ckbSelectAll";
			this.ckbSelectAll.TabIndex = 4;
			this.ckbSelectAll.Tag = "Global.CheckAll";
			this.ckbSelectAll.Text = "Select All";
			this.ckbSelectAll.CheckedChanged += new System.EventHandler(this.ckbSelectAll_CheckedChanged);
			// 
			// gbClassList
			// 
			this.gbClassList.Controls.Add(this.listViewClass);
			this.gbClassList.Location = new System.Drawing.Point(344, 224);
			this.gbClassList.Name = "gbClassList";
			this.gbClassList.Size = new System.Drawing.Size(288, 248);
			this.gbClassList.TabIndex = 3;
			this.gbClassList.TabStop = false;
			this.gbClassList.Tag = "FrmStudent.ClassList";
			this.gbClassList.Text = "Selected Class List";
			// 
			// listViewClass
			// 
			this.listViewClass.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewClass.Location = new System.Drawing.Point(3, 16);
			this.listViewClass.Name = "listViewClass";
			this.listViewClass.Size = new System.Drawing.Size(282, 229);
			this.listViewClass.TabIndex = 0;
			// 
			// gbStudentList
			// 
			this.gbStudentList.Controls.Add(this.listViewStudent);
			this.gbStudentList.Location = new System.Drawing.Point(8, 224);
			this.gbStudentList.Name = "gbStudentList";
			this.gbStudentList.Size = new System.Drawing.Size(328, 272);
			this.gbStudentList.TabIndex = 2;
			this.gbStudentList.TabStop = false;
			this.gbStudentList.Tag = "FrmReport.StudentList";
			this.gbStudentList.Text = "Student List";
			// 
			// listViewStudent
			// 
			this.listViewStudent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewStudent.Location = new System.Drawing.Point(3, 16);
			this.listViewStudent.Name = "listViewStudent";
			this.listViewStudent.Size = new System.Drawing.Size(322, 253);
			this.listViewStudent.TabIndex = 0;
			// 
			// gbClassOption
			// 
			this.gbClassOption.Controls.Add(this.gbClassSelectionOption);
			this.gbClassOption.Controls.Add(this.gbStudentSelectionOption);
			this.gbClassOption.Location = new System.Drawing.Point(8, 120);
			this.gbClassOption.Name = "gbClassOption";
			this.gbClassOption.Size = new System.Drawing.Size(624, 96);
			this.gbClassOption.TabIndex = 1;
			this.gbClassOption.TabStop = false;
			this.gbClassOption.Tag = "FrmStudent.ClassOption";
			this.gbClassOption.Text = "Class Option";
			// 
			// gbClassSelectionOption
			// 
			this.gbClassSelectionOption.Controls.Add(this.rdbBlance);
			this.gbClassSelectionOption.Controls.Add(this.txtMax);
			this.gbClassSelectionOption.Controls.Add(this.rdbMax);
			this.gbClassSelectionOption.Location = new System.Drawing.Point(336, 16);
			this.gbClassSelectionOption.Name = "gbClassSelectionOption";
			this.gbClassSelectionOption.Size = new System.Drawing.Size(280, 72);
			this.gbClassSelectionOption.TabIndex = 1;
			this.gbClassSelectionOption.TabStop = false;
			this.gbClassSelectionOption.Tag = "FrmStudent.ClassSelectionOption";
			this.gbClassSelectionOption.Text = "Class Selection Option";
			// 
			// rdbBlance
			// 
			this.rdbBlance.Checked = true;
			this.rdbBlance.Location = new System.Drawing.Point(16, 40);
			this.rdbBlance.Name = "rdbBlance";
			this.rdbBlance.Size = new System.Drawing.Size(224, 24);
			this.rdbBlance.TabIndex = 2;
			this.rdbBlance.TabStop = true;
			this.rdbBlance.Tag = "FrmStudent.BlanceAllStudentsToSelectClasses";
			this.rdbBlance.Text = "Blance All Students to Select Classes";
			this.rdbBlance.CheckedChanged += new System.EventHandler(this.rdbBlance_CheckedChanged);
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(224, 16);
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(40, 20);
			this.txtMax.TabIndex = 1;
			this.txtMax.Text = "30";
			// 
			// rdbMax
			// 
			this.rdbMax.Location = new System.Drawing.Point(16, 16);
			this.rdbMax.Name = "rdbMax";
			this.rdbMax.Size = new System.Drawing.Size(208, 24);
			this.rdbMax.TabIndex = 0;
			this.rdbMax.Tag = "FrmStudent.FixNumberOfStudentsByMaxmum";
			this.rdbMax.Text = "Fix Number of Students by Maxmum";
			this.rdbMax.CheckedChanged += new System.EventHandler(this.rdbMax_CheckedChanged);
			// 
			// gbStudentSelectionOption
			// 
			this.gbStudentSelectionOption.Controls.Add(this.rdbByResult);
			this.gbStudentSelectionOption.Controls.Add(this.rdbByRamdon);
			this.gbStudentSelectionOption.Location = new System.Drawing.Point(8, 16);
			this.gbStudentSelectionOption.Name = "gbStudentSelectionOption";
			this.gbStudentSelectionOption.Size = new System.Drawing.Size(320, 72);
			this.gbStudentSelectionOption.TabIndex = 0;
			this.gbStudentSelectionOption.TabStop = false;
			this.gbStudentSelectionOption.Tag = "FrmStudent.StudentSelectionOption";
			this.gbStudentSelectionOption.Text = "Student Selection Option";
			// 
			// rdbByResult
			// 
			this.rdbByResult.Location = new System.Drawing.Point(16, 40);
			this.rdbByResult.Name = "rdbByResult";
			this.rdbByResult.Size = new System.Drawing.Size(176, 24);
			this.rdbByResult.TabIndex = 1;
			this.rdbByResult.Tag = "FrmStudent.SelectStudentByResult";
			this.rdbByResult.Text = "Select Student By Result";
			// 
			// rdbByRamdon
			// 
			this.rdbByRamdon.Checked = true;
			this.rdbByRamdon.Location = new System.Drawing.Point(16, 16);
			this.rdbByRamdon.Name = "rdbByRamdon";
			this.rdbByRamdon.Size = new System.Drawing.Size(176, 24);
			this.rdbByRamdon.TabIndex = 0;
			this.rdbByRamdon.TabStop = true;
			this.rdbByRamdon.Tag = "FrmStudent.SelectStudentByRamdon";
			this.rdbByRamdon.Text = "Select Student By Ramdon";
			// 
			// gbStudentOption
			// 
			this.gbStudentOption.Controls.Add(this.gbStudentBarcodeOption);
			this.gbStudentOption.Controls.Add(this.gbStudentNumberOption);
			this.gbStudentOption.Location = new System.Drawing.Point(8, 16);
			this.gbStudentOption.Name = "gbStudentOption";
			this.gbStudentOption.Size = new System.Drawing.Size(624, 96);
			this.gbStudentOption.TabIndex = 0;
			this.gbStudentOption.TabStop = false;
			this.gbStudentOption.Tag = "FrmStudent.StudentOption";
			this.gbStudentOption.Text = "Student Option";
			// 
			// gbStudentBarcodeOption
			// 
			this.gbStudentBarcodeOption.Controls.Add(this.rdbBarcodeSame);
			this.gbStudentBarcodeOption.Controls.Add(this.rdbBarcodeBlank);
			this.gbStudentBarcodeOption.Location = new System.Drawing.Point(336, 16);
			this.gbStudentBarcodeOption.Name = "gbStudentBarcodeOption";
			this.gbStudentBarcodeOption.Size = new System.Drawing.Size(280, 72);
			this.gbStudentBarcodeOption.TabIndex = 1;
			this.gbStudentBarcodeOption.TabStop = false;
			this.gbStudentBarcodeOption.Tag = "FrmStudent.StudentBarcodeOption";
			this.gbStudentBarcodeOption.Text = "Student Barcode Option";
			// 
			// rdbBarcodeSame
			// 
			this.rdbBarcodeSame.Location = new System.Drawing.Point(16, 40);
			this.rdbBarcodeSame.Name = "rdbBarcodeSame";
			this.rdbBarcodeSame.Size = new System.Drawing.Size(152, 24);
			this.rdbBarcodeSame.TabIndex = 1;
			this.rdbBarcodeSame.Tag = "FrmStudent.KeepBarcodeSame";
			this.rdbBarcodeSame.Text = "keep Barcode Same";
			// 
			// rdbBarcodeBlank
			// 
			this.rdbBarcodeBlank.Checked = true;
			this.rdbBarcodeBlank.Location = new System.Drawing.Point(16, 16);
			this.rdbBarcodeBlank.Name = "rdbBarcodeBlank";
			this.rdbBarcodeBlank.Size = new System.Drawing.Size(144, 24);
			this.rdbBarcodeBlank.TabIndex = 0;
			this.rdbBarcodeBlank.TabStop = true;
			this.rdbBarcodeBlank.Tag = "FrmStudent.KeepBarcodeBlank";
			this.rdbBarcodeBlank.Text = "Keep Barcode Blank";
			// 
			// gbStudentNumberOption
			// 
			this.gbStudentNumberOption.Controls.Add(this.rdbBlank);
			this.gbStudentNumberOption.Controls.Add(this.rdbSame);
			this.gbStudentNumberOption.Controls.Add(this.rdbPost);
			this.gbStudentNumberOption.Controls.Add(this.rdbPrefix);
			this.gbStudentNumberOption.Location = new System.Drawing.Point(8, 16);
			this.gbStudentNumberOption.Name = "gbStudentNumberOption";
			this.gbStudentNumberOption.Size = new System.Drawing.Size(320, 72);
			this.gbStudentNumberOption.TabIndex = 0;
			this.gbStudentNumberOption.TabStop = false;
			this.gbStudentNumberOption.Tag = "FrmStudent.StudentNumberOption";
			this.gbStudentNumberOption.Text = "Student Number Option";
			// 
			// rdbBlank
			// 
			this.rdbBlank.Location = new System.Drawing.Point(168, 40);
			this.rdbBlank.Name = "rdbBlank";
			this.rdbBlank.Size = new System.Drawing.Size(136, 24);
			this.rdbBlank.TabIndex = 3;
			this.rdbBlank.Tag = "FrmStudent.KeepBlank";
			this.rdbBlank.Text = "keep Blank";
			// 
			// rdbSame
			// 
			this.rdbSame.Location = new System.Drawing.Point(168, 16);
			this.rdbSame.Name = "rdbSame";
			this.rdbSame.Size = new System.Drawing.Size(136, 24);
			this.rdbSame.TabIndex = 2;
			this.rdbSame.Tag = "FrmStudent.KeepSame";
			this.rdbSame.Text = "Keep Same";
			// 
			// rdbPost
			// 
			this.rdbPost.Location = new System.Drawing.Point(16, 40);
			this.rdbPost.Name = "rdbPost";
			this.rdbPost.Size = new System.Drawing.Size(136, 24);
			this.rdbPost.TabIndex = 1;
			this.rdbPost.Tag = "FrmStudent.PostfixUsingSID";
			this.rdbPost.Text = "Post Fix using SID";
			// 
			// rdbPrefix
			// 
			this.rdbPrefix.Checked = true;
			this.rdbPrefix.Location = new System.Drawing.Point(16, 16);
			this.rdbPrefix.Name = "rdbPrefix";
			this.rdbPrefix.Size = new System.Drawing.Size(136, 24);
			this.rdbPrefix.TabIndex = 0;
			this.rdbPrefix.TabStop = true;
			this.rdbPrefix.Tag = "FrmStudent.PrefixUsingSID";
			this.rdbPrefix.Text = "Prefix using SID";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(496, 512);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnProcess
			// 
			this.btnProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnProcess.Location = new System.Drawing.Point(576, 512);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.TabIndex = 2;
			this.btnProcess.Tag = "Global.Process";
			this.btnProcess.Text = "&Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(416, 512);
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
			// FrmAutoAssignNewStudentsToClasses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 542);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnProcess);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAutoAssignNewStudentsToClasses";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmStudent.AutoAssignNewStudentsToClasses";
			this.Text = "Auto Assign New Students To Classes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAutoAssignNewStudentsToClasses_KeyDown);
			this.Load += new System.EventHandler(this.FrmAutoAssignNewStudentsToClasses_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbClassList.ResumeLayout(false);
			this.gbStudentList.ResumeLayout(false);
			this.gbClassOption.ResumeLayout(false);
			this.gbClassSelectionOption.ResumeLayout(false);
			this.gbStudentSelectionOption.ResumeLayout(false);
			this.gbStudentOption.ResumeLayout(false);
			this.gbStudentBarcodeOption.ResumeLayout(false);
			this.gbStudentNumberOption.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion // End of Windows Form Designer generated code

        #region ckbSelectAll_CheckedChanged
        /// <summary>
        /// Select or deselect all records
        /// </summary>
        private void ckbSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Every class row's checkbox follows the Select All box, so unticking it also clears
            // checks set by hand.
            if (listViewClass.Items.Count > 0)
            {
                foreach (ListViewItem Temp in listViewClass.Items)
                {
                    if (this.ckbSelectAll.Checked)
                    {
                        Temp.Checked = true;
                    }
                    else
                    {
                        Temp.Checked = false;
                    }
                }
            }      
        }
        #endregion

        #region btnProcess_Click 执行分班
        private void btnProcess_Click(object sender, System.EventArgs e)
        {
            ProcessAutoAssignment();
        }

        #region ProcessAutoAssignment 执行分班处理
        private void ProcessAutoAssignment()
        {
            Cursor = Cursors.WaitCursor;
            // OK is set before any check; the warning path returns with it unchanged, while the
            // result and error paths replace it.
            this.DialogResult = DialogResult.OK;

            // Turning this off keeps the Enter handler from starting a second run; finally turns
            // it back on.
            this.btnProcess.Enabled = false;

            // The bar starts before validation, so the warning path also shows it and hides it in
            // finally.
            ShowProgressBar();

            try
            {
                if (this.listViewClass.CheckedItems.Count < 1)
                {
                    message = Helper.GetValueByKey("FrmStudent.msgSelectClassWarnning");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Warning;
                    MessageBox.Show(message, title, buttons, icon);

                    this.btnProcess.Enabled = true;
                    // This return still runs the finally block, which hides the bar and disposes
                    // the form.
                    return;
                }


                int tempCount = this.listViewClass.CheckedItems.Count;
                this.theClassIDList = new int[tempCount];
                int ClassIDListIndex = 0;
                // Rows are scanned in display order and only checked ones are copied, so the array
                // fills exactly; with rows A, B, C and only A and C checked, index 0 holds A's ID
                // and index 1 holds C's.
                for (int i = 0; i < this.listViewClass.Items.Count; i++)
                {
                    if (this.listViewClass.Items[i].Checked)
                    {
                        this.theClassIDList[ClassIDListIndex] = int.Parse(listViewClass.Items[i].Tag.ToString());
                        ClassIDListIndex++;
                    }
                }
                

                // Codes sent to the data layer: 1 prefix with SID, 2 postfix with SID, 3 keep
                // same, 4 for the remaining choice, keep blank.
                int studentNumberOption = -1;
                if (rdbPrefix.Checked)
                {
                    studentNumberOption = 1;
                }
                else if (rdbPost.Checked)
                {
                    studentNumberOption = 2;
                }
                else if (rdbSame.Checked)
                {
                    studentNumberOption = 3;
                }
                else
                {
                    studentNumberOption = 4;
                }

                // 1 keeps the barcode blank; 2 keeps it the same.
                int studentBarcodeOption = -1;
                if (rdbBarcodeBlank.Checked)
                {
                    studentBarcodeOption = 1;
                }
                else
                {
                    studentBarcodeOption = 2;
                }

                // 1 selects students at random; 2 selects them by result.
                int studentSelectionOption = -1;
                if (rdbByRamdon.Checked)
                {
                    studentSelectionOption = 1;
                }
                else
                {
                    studentSelectionOption = 2;
                }

                // 1 caps each class at max; 2 balances, and max then stays 0.
                int classSelectionOption = -1;
                int  max = 0;
                if (rdbMax.Checked)
                {
                    classSelectionOption = 1;
                    // A non-numeric or empty entry makes int.Parse throw. The catch below logs it
                    // and sets DialogResult to No.
                    max = int.Parse(txtMax.Text.Trim());
                }
                else
                {
                    classSelectionOption = 2;
                }

                int tempStudentsCount = -1;
                tempStudentsCount = this.m_DataLayer.AutoAssignNewStudentsToClasses( GradeTempID,
                                                    this.theClassIDList,
                                                    studentNumberOption,
                                                    studentBarcodeOption,
                                                    studentSelectionOption,
                                                    max,
                                                    classSelectionOption);
                

                // The resource string is formatted with the returned count as argument 0.
                message = string.Format(Helper.GetValueByKey("FrmStudent.msgResult"), tempStudentsCount);
                MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                MessageBoxIcon icon1 = MessageBoxIcon.Information;
                MessageBox.Show(message, title, buttons1, icon1);

                // The data layer gives -1 when the call failed.
                this.DialogResult = tempStudentsCount < 0 ? DialogResult.No : DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception text and stack trace go to the log; no message box is shown on
                // this path.
                LogError.Write(ex.Message + "\r\n"
                     + ex.StackTrace);
                // No tells the caller the assignment failed. The count message is never shown
                // in this path.
                this.DialogResult = DialogResult.No;
            }
            finally
            {
                // Cleanup tasks
                HideProgressBar();
                this.Cursor = Cursors.Default;
                this.btnProcess.Enabled = true;
                // Every path ends here, so the form is disposed after a single run and the caller
                // reads DialogResult.
                this.Dispose(true);

            }
          
        }
        #endregion
        #endregion 

        #region  btnCancel_Click 取消
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel tells the caller that nothing was run; the form is then disposed directly.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}
        #endregion

        #region rdbMax_CheckedChanged
        private void rdbMax_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the checked state acts here; when max is unchecked, rdbBlance's handler
            // disables the box.
            if (this.rdbMax.Checked)
            {
                this.txtMax.Enabled = true;
                this.txtMax.Focus();
            }
            
        }
        #endregion

        #region rdbBlance_CheckedChanged
        private void rdbBlance_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbBlance.Checked)
            {
                // The maximum is not used in balance mode, so its box is locked.
                this.txtMax.Enabled = false;
            }
        }
        #endregion

        #region FrmAutoAssignNewStudentsToClasses_Load
        private void FrmAutoAssignNewStudentsToClasses_Load(object sender, System.EventArgs e)
        {
            //Add this form to the open forms collection in Main form
            frmMain.openForms.Add(this);
        }
        #endregion

        #region btnHelp_Click
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the compiled help file set on helpProvider1 at the keyword index entry named
            // by a localized key.
            Help.ShowHelp(this,
                        helpProvider1.HelpNamespace,
                        HelpNavigator.KeywordIndex,
                        Helper.GetValueByKey("FrmTELLERA.contextMenuClass.mItemAutoAssignNewStudentsToClasses"));
        }
        #endregion

        #region FrmAutoAssignNewStudentsToClasses_KeyDown 回车事件触发分班操作
        /// <summary>
        /// 回车事件触发分班操作
        /// </summary>
        private void FrmAutoAssignNewStudentsToClasses_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any control reaches this handler; the Enabled
            // check blocks a run while Process is off, either during processing or when no
            // students are listed.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.btnProcess.Enabled)
                {
                    ProcessAutoAssignment();
                }
            }
        }
        #endregion


        #region ProgressBar
        private void ShowProgressBar()
        {
            // The bar is created once; its position comes from the form height at that moment and
            // is then anchored bottom-right.
            if (m_ProgressBar == null)
            {
                m_ProgressBar = new ProgressBar();
                this.Controls.Add(m_ProgressBar);
                m_ProgressBar.Width = 300;
                m_ProgressBar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                m_ProgressBar.Height = 16;
                m_ProgressBar.Location = new Point(14, this.Height - 60);
            }
            // Each call resets the bar to 0 and starts a new background thread, which cannot keep
            // the process alive.
            m_ProgressBar.Visible = true;
            m_ProgressBar.Value = 0;

            // 启动进度条处理线程
            Thread t = new Thread(new ThreadStart(BackGroundIncrementProgressBar));
            t.IsBackground = true;
            t.Name = "Progress Bar";
            t.Start();

        }
        // 设置进度条数值
        private void BackGroundIncrementProgressBar()
        {
            // The loop ends only once HideProgressBar sets Value to 100; this thread reads Value,
            // while changes go through Invoke on the UI thread.
            while (m_ProgressBar.Value != 100)
            {
                // At 8 per tick of about 100 ms, the bar reaches 80 after ten ticks, roughly one
                // second, then holds there.
                if (m_ProgressBar.Value < 80)
                {
                    m_ProgressBar.Invoke(new MethodInvoker(IncrementProgressBar));
                }
                Thread.Sleep(100);
            }

        }
        // Runs on the UI thread, through Invoke from the progress thread.
        private void IncrementProgressBar()
        {
            if (m_ProgressBar.Value < 80)
            {
                // Because 80 is a multiple of 8, steps from 0 land exactly on 80 and never pass it
                // here.
                m_ProgressBar.Value += 8;
            }
        }
        // 关闭进度条
        private void HideProgressBar()
        {
            // Seventeen 30 ms pauses, about half a second, pump messages with DoEvents so queued
            // Invoke calls can run; on the sixteenth pass Value becomes 100, which ends the
            // thread's loop.
            for (int i = 0; i < 17; i++)
            {
                Thread.Sleep(30);
                System.Windows.Forms.Application.DoEvents();
                if (i == 15)
                {
                    m_ProgressBar.Value = 100;
                }
            }

            // The bar is hidden rather than removed, so the next ShowProgressBar call reuses it.
            m_ProgressBar.Visible = false;
        }
        #endregion

        #region 语言设置
        /// <summary>
        /// Set interface labels according to language setting 
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Each listed control's text is replaced by Helper.GetTextByControl's result for that
            // control; the list views' column headers are set separately from resource keys.
            this.Text = Helper.GetTextByControl(this);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnProcess.Text = Helper.GetTextByControl(this.btnProcess);

            this.gbClassList.Text = Helper.GetTextByControl(this.gbClassList);
            this.gbClassOption.Text = Helper.GetTextByControl(this.gbClassOption);
            this.gbClassSelectionOption.Text = Helper.GetTextByControl(this.gbClassSelectionOption);
            this.gbStudentBarcodeOption.Text = Helper.GetTextByControl(this.gbStudentBarcodeOption);
            this.gbStudentList.Text = Helper.GetTextByControl(this.gbStudentList);
            this.gbStudentNumberOption.Text = Helper.GetTextByControl(this.gbStudentNumberOption);
            this.gbStudentOption.Text = Helper.GetTextByControl(this.gbStudentOption);
            this.gbStudentSelectionOption.Text = Helper.GetTextByControl(this.gbStudentSelectionOption);
            this.rdbBarcodeBlank.Text = Helper.GetTextByControl(this.rdbBarcodeBlank);
            this.rdbBarcodeSame.Text = Helper.GetTextByControl(this.rdbBarcodeSame);
            this.rdbBlance.Text = Helper.GetTextByControl(this.rdbBlance);
            this.rdbBlank.Text = Helper.GetTextByControl(this.rdbBlank);
            this.rdbByRamdon.Text = Helper.GetTextByControl(this.rdbByRamdon);
            this.rdbByResult.Text = Helper.GetTextByControl(this.rdbByResult);
            this.rdbMax.Text = Helper.GetTextByControl(this.rdbMax);
            this.rdbPost.Text = Helper.GetTextByControl(this.rdbPost);
            this.rdbPrefix.Text = Helper.GetTextByControl(this.rdbPrefix);
            this.rdbSame.Text = Helper.GetTextByControl(this.rdbSame);
            this.ckbSelectAll.Text = Helper.GetTextByControl(this.ckbSelectAll);

        }
        #endregion
    }
}
