/*
 * Lets the user pick a grade or a class, lists that grade's subjects or that class's compulsory
 * offers, and opens a text or chart report window when a row is double-clicked. The constructor
 * takes a DataLayer, a semester ID and a grade list, fills the grade combo and titles the form
 * with the semester name. The grade/class and text/chart radio buttons run ToggleGradeClass and
 * ToggleTextChart, which enable the matching option controls and refill listView1 through
 * FillListViewByGrade or FillListViewByClass. GradeID and ClassID are shared state: classes load
 * only once a grade is chosen, and a report is built from the row's Tag ID plus these fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using TELLERA.SubjectWR;
using TELLERA.GradeWR;
using TELLERA.StudentWR;
using TELLERA.SemesterWR;

namespace TELLERA
{
	public class FrmSuperReportGenrator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdbGrade;
		private System.Windows.Forms.ComboBox cmbGrade;
		private System.Windows.Forms.RadioButton rdbClass;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.RadioButton rdbText;
		private System.Windows.Forms.RadioButton rdbChart;
		private System.Windows.Forms.GroupBox gbText;
		private System.Windows.Forms.RadioButton rdbTop;
		private System.Windows.Forms.TextBox txtTop;
		private System.Windows.Forms.RadioButton rdbButton;
		private System.Windows.Forms.TextBox txtButton;
		private System.Windows.Forms.RadioButton rdbAll;
		private System.Windows.Forms.RadioButton rdbOver;
		private System.Windows.Forms.TextBox txtOver;
		private System.Windows.Forms.RadioButton rdbUnder;
		private System.Windows.Forms.TextBox txtUnder;
		private System.Windows.Forms.RadioButton rdbStudent;
		private System.Windows.Forms.RadioButton rdbAvgClassCompare;
		private System.Windows.Forms.RadioButton rdbScoreOver;
		private System.Windows.Forms.TextBox txtScoreOver;
		private System.Windows.Forms.RadioButton rdbScoreUnder;
		private System.Windows.Forms.TextBox txtScoreUnder;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox gbChart;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox gbType;
		private System.Windows.Forms.GroupBox gbOption;
		private System.Windows.Forms.Label lblStudentList4;
		private System.Windows.Forms.Label lblStudentList3;
		private System.Windows.Forms.Label lblStudentList2;
		private System.Windows.Forms.Label lblStudentList1;
		private System.Windows.Forms.Label lblClassCompare1;
		private System.Windows.Forms.GroupBox gbSubjectList;
		private System.Windows.Forms.Label lblClassCompare2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Data access supplied by the caller; every lookup on this form goes through it.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private SemesterWR.Semester theSemester = null;
		/// <summary>
		/// SemesterID, GradeID and ClassID hold -1 until set, and the code treats any value below 1
		/// as "nothing chosen".
		/// </summary>
		private int SemesterID = -1;
		/// <summary>
		/// Grades passed in by the caller; the grade combo shows their names, and
		/// cmbGrade_SelectedIndexChanged maps a chosen name back to its GradeID through this array.
		/// </summary>
		private GradeWR.MyGrade[] theGradeList = null;
		private int GradeID = -1;
		private SubjectWR.Subject[] theSubjectList = null;
		private int ClassID = -1;
		private SubjectWR.Offer[] theOfferList = null;
		/// <summary>
		/// Reloaded for each chosen grade by InitialiseComboBoxClass; cmbClass_SelectedIndexChanged
		/// maps a class name back to its ClassID through it.
		/// </summary>
		private ClassWR.Class[] theClassList = null;
		
		
		/// <summary>
		/// The order matters: controls must exist before InitialiseUILanguage relabels them, and
		/// m_DataLayer and SemesterID must be set before InitailiseFrom fetches the semester.
		/// </summary>
		public FrmSuperReportGenrator(DataLayer dl,int SID,GradeWR.MyGrade[] glt)
		{
			this.Cursor=Cursors.WaitCursor;			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer=dl;
			SemesterID=SID;
			theGradeList=glt;
			InitailiseFrom();
			this.Cursor=Cursors.Default;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Starts in grade mode: the class combo and chart options stay disabled until the user
		/// switches, and the list gets the subject and head-teacher columns used for grade reports.
		/// </summary>
		private void InitailiseFrom(){			
			cmbClass.Enabled=false;
			gbChart.Enabled=false;
			InitialiseComboBoxGrade();
			InitializeListView2();			
			theSemester=m_DataLayer.GetSemesterDetails(SemesterID);
			// If the semester lookup returns null, the title set by InitialiseUILanguage is kept.
			if(theSemester!=null)
			{
				this.Text=theSemester.SemesterName;
			}
		}

		/// <summary>
		/// rdbText and rdbChart both call this, so one switch runs it twice. The list is refilled
		/// because the data layer is asked with a different type code in chart mode, and the total
		/// row appears only in text mode.
		/// </summary>
		private void ToggleTextChart(){
			listView1.Items.Clear();
			if(rdbText.Checked){
				gbText.Enabled=true;
				gbChart.Enabled=false;
			}
			else
			{
				gbText.Enabled=false;
				gbChart.Enabled=true;
			}
			if(rdbGrade.Checked){
				FillListViewByGrade();
			}
			else{
				FillListViewByClass();
			}
		}

		/// <summary>
		/// In class mode, only the score-by-student chart is offered, so rdbStudent is forced on
		/// and the other chart options are disabled. ReportsByClass handles no other chart choice.
		/// </summary>
		private void ToggleGradeClass(){
			listView1.Items.Clear();
			if(rdbGrade.Checked)
			{	
				cmbClass.Enabled=false;						
				rdbAvgClassCompare.Enabled=true;
				rdbScoreOver.Enabled=true;
				txtScoreOver.Enabled=true;
				rdbScoreUnder.Enabled=true;
				txtScoreUnder.Enabled=true;
				if(cmbGrade.SelectedIndex>-1){
					FillListViewByGrade();
				}
			}
			else{
				cmbClass.Enabled=true;
				rdbStudent.Checked=true;				
				rdbAvgClassCompare.Enabled=false;
				rdbScoreOver.Enabled=false;
				txtScoreOver.Enabled=false;
				rdbScoreUnder.Enabled=false;
				txtScoreUnder.Enabled=false;
				InitialiseComboBoxClass();
				// InitialiseComboBoxClass has just cleared the items, so the index here is -1 and
				// the list stays empty until a class is picked.
				if(cmbClass.SelectedIndex>0){
					FillListViewByClass();
				}
			}
		}
		
		private void InitialiseComboBoxGrade(){
			cmbGrade.Enabled=true;
			cmbGrade.Items.Clear();
			if(theGradeList!=null){
				for(int i=0;i<theGradeList.Length;i++){				
					cmbGrade.Items.Add(theGradeList[i].GradeName);
				}
			}
		}

		/// <summary>
		/// Clearing ClassID first stops an old class from being used in a report after the grade
		/// changes. With no valid grade, it returns and leaves the combo empty.
		/// </summary>
		private void InitialiseComboBoxClass(){	
			cmbClass.Items.Clear();
			cmbClass.Text=string.Empty;
			ClassID=-1;
			if(GradeID<1){
				return;
			}
			theClassList=m_DataLayer.GetClassListByGrade(GradeID);
			if(theClassList!=null){
				for(int i=0;i<theClassList.Length;i++){				
					cmbClass.Items.Add(theClassList[i].ClassName);
				}
			}
		}

		/// <summary>
		/// Clear removes columns as well as items, so headers are rebuilt from scratch. This layout
		/// differs from InitializeListView2 only in the second header, a teacher column for class
		/// offers.
		/// </summary>
		private void InitializeListView1(){		
			this.listView1.Clear();		
			listView1.View = View.Details;			
			listView1.FullRowSelect=true;
			listView1.MultiSelect=false;
			listView1.CheckBoxes=false;
			listView1.HeaderStyle = ColumnHeaderStyle.Clickable;						
			ColumnHeader ch1 = new ColumnHeader();
			ch1.Text =Helper.GetValueByKey("Global.Subject");
			ch1.Width=150;
			ColumnHeader ch2 = new ColumnHeader();
			ch2.Text=Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.Teacher");
			ch2.Width=150;
			listView1.Columns.AddRange(new ColumnHeader[] {ch1, ch2});
		}

		/// <summary>
		/// Grade-mode layout: subject name plus the subject's head teacher.
		/// </summary>
		private void InitializeListView2(){		
			this.listView1.Clear();		
			listView1.View = View.Details;			
			listView1.FullRowSelect=true;
			listView1.MultiSelect=false;
			listView1.CheckBoxes=false;
			listView1.HeaderStyle = ColumnHeaderStyle.Clickable;						
			ColumnHeader ch1 = new ColumnHeader();
			ch1.Text =Helper.GetValueByKey("Global.Subject");
			ch1.Width=150;
			ColumnHeader ch2 = new ColumnHeader();
			ch2.Text=Helper.GetValueByKey("Global.sHeadTeacher");
			ch2.Width=150;
			listView1.Columns.AddRange(new ColumnHeader[] {ch1, ch2});
		}

		/// <summary>
		/// Each row's Tag holds the SubjectID as a string, which ReportsByGrade parses back.
		/// Items[i] matches the loop index because the list was cleared first.
		/// </summary>
		private void DisplaySubjectListView(SubjectWR.Subject[] theSubjectList){			
			listView1.Items.Clear();
			if(theSubjectList==null){
				return;
			}
			listView1.BeginUpdate();
			for(int i=0;i<theSubjectList.Length;i++){		
				ListViewItem lvi = new ListViewItem(theSubjectList[i].SubjectName);
				lvi.SubItems.Add(theSubjectList[i].SubjectHeadTeacher);
				listView1.Items.Add(lvi);			
				listView1.Items[i].Tag=theSubjectList[i].SubjectID.ToString();
			}
			this.DisplayTotalScore(theSubjectList.Length);
			listView1.EndUpdate(); 
		}

		/// <summary>
		/// Same as DisplaySubjectListView, but for class offers; the Tag holds the OfferID, which
		/// ReportsByClass parses back.
		/// </summary>
		private void DisplayOfferListView(SubjectWR.Offer[] theOfferList){			
			listView1.Items.Clear();
			if(theOfferList==null){
				return;
			}
			listView1.BeginUpdate();
			for(int i=0;i<theOfferList.Length;i++){		
				ListViewItem lvi = new ListViewItem(theOfferList[i].OfferSubjectName);
				lvi.SubItems.Add(theOfferList[i].OfferTeacherName);
				listView1.Items.Add(lvi);			
				listView1.Items[i].Tag=theOfferList[i].OfferID.ToString();
			}
			this.DisplayTotalScore(theOfferList.Length);
			listView1.EndUpdate(); 
		}

		/// <summary>
		/// last is the number of rows already added, so it is the index of the row appended here.
		/// For example, with 3 subjects the rows are 0 to 2 and the total row is 3. Its Tag is "0",
		/// which passes the below-zero check in ReportsByGrade and ReportsByClass, so a
		/// double-click opens a report with ID 0 like any other row.
		/// </summary>
		private void DisplayTotalScore(int last){
			if(rdbText.Checked){
				ListViewItem lvi = new ListViewItem(Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore"));
				lvi.SubItems.Add("-");
				listView1.Items.Add(lvi);			
				listView1.Items[last].Tag="0";
			}
		}
		
		/// <summary>
		/// Designer layout and event wiring; the Tag strings set here are the keys the UI-language
		/// code and help lookup use.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSuperReportGenrator));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gbSubjectList = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.gbChart = new System.Windows.Forms.GroupBox();
			this.lblClassCompare2 = new System.Windows.Forms.Label();
			this.txtScoreUnder = new System.Windows.Forms.TextBox();
			this.rdbScoreUnder = new System.Windows.Forms.RadioButton();
			this.lblClassCompare1 = new System.Windows.Forms.Label();
			this.txtScoreOver = new System.Windows.Forms.TextBox();
			this.rdbScoreOver = new System.Windows.Forms.RadioButton();
			this.rdbAvgClassCompare = new System.Windows.Forms.RadioButton();
			this.rdbStudent = new System.Windows.Forms.RadioButton();
			this.gbText = new System.Windows.Forms.GroupBox();
			this.lblStudentList4 = new System.Windows.Forms.Label();
			this.txtUnder = new System.Windows.Forms.TextBox();
			this.rdbUnder = new System.Windows.Forms.RadioButton();
			this.lblStudentList3 = new System.Windows.Forms.Label();
			this.txtOver = new System.Windows.Forms.TextBox();
			this.rdbOver = new System.Windows.Forms.RadioButton();
			this.rdbAll = new System.Windows.Forms.RadioButton();
			this.lblStudentList2 = new System.Windows.Forms.Label();
			this.txtButton = new System.Windows.Forms.TextBox();
			this.rdbButton = new System.Windows.Forms.RadioButton();
			this.lblStudentList1 = new System.Windows.Forms.Label();
			this.txtTop = new System.Windows.Forms.TextBox();
			this.rdbTop = new System.Windows.Forms.RadioButton();
			this.gbType = new System.Windows.Forms.GroupBox();
			this.rdbChart = new System.Windows.Forms.RadioButton();
			this.rdbText = new System.Windows.Forms.RadioButton();
			this.gbOption = new System.Windows.Forms.GroupBox();
			this.cmbClass = new System.Windows.Forms.ComboBox();
			this.rdbClass = new System.Windows.Forms.RadioButton();
			this.cmbGrade = new System.Windows.Forms.ComboBox();
			this.rdbGrade = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.gbSubjectList.SuspendLayout();
			this.gbChart.SuspendLayout();
			this.gbText.SuspendLayout();
			this.gbType.SuspendLayout();
			this.gbOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gbSubjectList);
			this.groupBox1.Controls.Add(this.gbChart);
			this.groupBox1.Controls.Add(this.gbText);
			this.groupBox1.Controls.Add(this.gbType);
			this.groupBox1.Controls.Add(this.gbOption);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(528, 400);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// gbSubjectList
			// 
			this.gbSubjectList.Controls.Add(this.listView1);
			this.gbSubjectList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbSubjectList.Location = new System.Drawing.Point(8, 248);
			this.gbSubjectList.Name = "gbSubjectList";
			this.gbSubjectList.Size = new System.Drawing.Size(512, 144);
			this.gbSubjectList.TabIndex = 4;
			this.gbSubjectList.TabStop = false;
			this.gbSubjectList.Tag = "FrmReport.SubjectList";
			this.gbSubjectList.Text = "Subject List";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(506, 125);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// gbChart
			// 
			this.gbChart.Controls.Add(this.label4);
			this.gbChart.Controls.Add(this.label3);
			this.gbChart.Controls.Add(this.lblClassCompare2);
			this.gbChart.Controls.Add(this.txtScoreUnder);
			this.gbChart.Controls.Add(this.rdbScoreUnder);
			this.gbChart.Controls.Add(this.lblClassCompare1);
			this.gbChart.Controls.Add(this.txtScoreOver);
			this.gbChart.Controls.Add(this.rdbScoreOver);
			this.gbChart.Controls.Add(this.rdbAvgClassCompare);
			this.gbChart.Controls.Add(this.rdbStudent);
			this.gbChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbChart.Location = new System.Drawing.Point(296, 96);
			this.gbChart.Name = "gbChart";
			this.gbChart.Size = new System.Drawing.Size(224, 144);
			this.gbChart.TabIndex = 3;
			this.gbChart.TabStop = false;
			this.gbChart.Tag = "FrmReport.ChartReport";
			this.gbChart.Text = "Chart Report";
			// 
			// lblClassCompare2
			// 
			this.lblClassCompare2.Location = new System.Drawing.Point(128, 96);
			this.lblClassCompare2.Name = "lblClassCompare2";
			this.lblClassCompare2.Size = new System.Drawing.Size(88, 16);
			this.lblClassCompare2.TabIndex = 7;
			this.lblClassCompare2.Tag = "FrmReport.ClassCompare";
			this.lblClassCompare2.Text = "Class Compare";
			// 
			// txtScoreUnder
			// 
			this.txtScoreUnder.Location = new System.Drawing.Point(96, 88);
			this.txtScoreUnder.Name = "txtScoreUnder";
			this.txtScoreUnder.Size = new System.Drawing.Size(32, 20);
			this.txtScoreUnder.TabIndex = 6;
			this.txtScoreUnder.Text = "60";
			// 
			// rdbScoreUnder
			// 
			this.rdbScoreUnder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbScoreUnder.Location = new System.Drawing.Point(16, 88);
			this.rdbScoreUnder.Name = "rdbScoreUnder";
			this.rdbScoreUnder.Size = new System.Drawing.Size(48, 24);
			this.rdbScoreUnder.TabIndex = 5;
			this.rdbScoreUnder.Tag = "Global.Score";
			this.rdbScoreUnder.Text = "Score";
			// 
			// lblClassCompare1
			// 
			this.lblClassCompare1.Location = new System.Drawing.Point(128, 72);
			this.lblClassCompare1.Name = "lblClassCompare1";
			this.lblClassCompare1.Size = new System.Drawing.Size(88, 16);
			this.lblClassCompare1.TabIndex = 4;
			this.lblClassCompare1.Tag = "FrmReport.ClassCompare";
			this.lblClassCompare1.Text = "Class Compare";
			// 
			// txtScoreOver
			// 
			this.txtScoreOver.Location = new System.Drawing.Point(96, 64);
			this.txtScoreOver.Name = "txtScoreOver";
			this.txtScoreOver.Size = new System.Drawing.Size(32, 20);
			this.txtScoreOver.TabIndex = 3;
			this.txtScoreOver.Text = "60";
			// 
			// rdbScoreOver
			// 
			this.rdbScoreOver.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbScoreOver.Location = new System.Drawing.Point(16, 64);
			this.rdbScoreOver.Name = "rdbScoreOver";
			this.rdbScoreOver.Size = new System.Drawing.Size(48, 24);
			this.rdbScoreOver.TabIndex = 2;
			this.rdbScoreOver.Tag = "Global.Score";
			this.rdbScoreOver.Text = "Score";
			// 
			// rdbAvgClassCompare
			// 
			this.rdbAvgClassCompare.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbAvgClassCompare.Location = new System.Drawing.Point(16, 40);
			this.rdbAvgClassCompare.Name = "rdbAvgClassCompare";
			this.rdbAvgClassCompare.Size = new System.Drawing.Size(184, 24);
			this.rdbAvgClassCompare.TabIndex = 1;
			this.rdbAvgClassCompare.Tag = "FrmReport.AverageScoreClassCompare";
			this.rdbAvgClassCompare.Text = "Average Score Class Compare";
			// 
			// rdbStudent
			// 
			this.rdbStudent.Checked = true;
			this.rdbStudent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbStudent.Location = new System.Drawing.Point(16, 16);
			this.rdbStudent.Name = "rdbStudent";
			this.rdbStudent.Size = new System.Drawing.Size(160, 24);
			this.rdbStudent.TabIndex = 0;
			this.rdbStudent.TabStop = true;
			this.rdbStudent.Tag = "FrmReport.ScoreByStudent";
			this.rdbStudent.Text = "Score By Student";
			// 
			// gbText
			// 
			this.gbText.Controls.Add(this.label2);
			this.gbText.Controls.Add(this.lblStudentList4);
			this.gbText.Controls.Add(this.txtUnder);
			this.gbText.Controls.Add(this.rdbUnder);
			this.gbText.Controls.Add(this.lblStudentList3);
			this.gbText.Controls.Add(this.txtOver);
			this.gbText.Controls.Add(this.rdbOver);
			this.gbText.Controls.Add(this.rdbAll);
			this.gbText.Controls.Add(this.lblStudentList2);
			this.gbText.Controls.Add(this.txtButton);
			this.gbText.Controls.Add(this.rdbButton);
			this.gbText.Controls.Add(this.lblStudentList1);
			this.gbText.Controls.Add(this.txtTop);
			this.gbText.Controls.Add(this.rdbTop);
			this.gbText.Controls.Add(this.label1);
			this.gbText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbText.Location = new System.Drawing.Point(8, 96);
			this.gbText.Name = "gbText";
			this.gbText.Size = new System.Drawing.Size(272, 144);
			this.gbText.TabIndex = 2;
			this.gbText.TabStop = false;
			this.gbText.Tag = "FrmReport.TextReport";
			this.gbText.Text = "Text Report";
			// 
			// lblStudentList4
			// 
			this.lblStudentList4.Location = new System.Drawing.Point(144, 120);
			this.lblStudentList4.Name = "lblStudentList4";
			this.lblStudentList4.Size = new System.Drawing.Size(100, 16);
			this.lblStudentList4.TabIndex = 12;
			this.lblStudentList4.Tag = "FrmReport.StudentList";
			this.lblStudentList4.Text = "Student List";
			// 
			// txtUnder
			// 
			this.txtUnder.Location = new System.Drawing.Point(96, 112);
			this.txtUnder.Name = "txtUnder";
			this.txtUnder.Size = new System.Drawing.Size(40, 20);
			this.txtUnder.TabIndex = 11;
			this.txtUnder.Text = "60";
			// 
			// rdbUnder
			// 
			this.rdbUnder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbUnder.Location = new System.Drawing.Point(16, 112);
			this.rdbUnder.Name = "rdbUnder";
			this.rdbUnder.Size = new System.Drawing.Size(48, 24);
			this.rdbUnder.TabIndex = 10;
			this.rdbUnder.Tag = "Global.Score";
			this.rdbUnder.Text = "Score";
			// 
			// lblStudentList3
			// 
			this.lblStudentList3.Location = new System.Drawing.Point(144, 96);
			this.lblStudentList3.Name = "lblStudentList3";
			this.lblStudentList3.Size = new System.Drawing.Size(100, 16);
			this.lblStudentList3.TabIndex = 9;
			this.lblStudentList3.Tag = "FrmReport.StudentList";
			this.lblStudentList3.Text = "Student List";
			// 
			// txtOver
			// 
			this.txtOver.Location = new System.Drawing.Point(96, 88);
			this.txtOver.Name = "txtOver";
			this.txtOver.Size = new System.Drawing.Size(40, 20);
			this.txtOver.TabIndex = 8;
			this.txtOver.Text = "60";
			// 
			// rdbOver
			// 
			this.rdbOver.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbOver.Location = new System.Drawing.Point(16, 88);
			this.rdbOver.Name = "rdbOver";
			this.rdbOver.Size = new System.Drawing.Size(56, 24);
			this.rdbOver.TabIndex = 7;
			this.rdbOver.Tag = "Global.Score";
			this.rdbOver.Text = "Score";
			// 
			// rdbAll
			// 
			this.rdbAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbAll.Location = new System.Drawing.Point(16, 64);
			this.rdbAll.Name = "rdbAll";
			this.rdbAll.TabIndex = 6;
			this.rdbAll.Tag = "FrmReport.AllStudentList";
			this.rdbAll.Text = "All Student List";
			// 
			// lblStudentList2
			// 
			this.lblStudentList2.Location = new System.Drawing.Point(120, 48);
			this.lblStudentList2.Name = "lblStudentList2";
			this.lblStudentList2.Size = new System.Drawing.Size(100, 16);
			this.lblStudentList2.TabIndex = 5;
			this.lblStudentList2.Tag = "FrmReport.StudentList";
			this.lblStudentList2.Text = "Student List";
			// 
			// txtButton
			// 
			this.txtButton.Location = new System.Drawing.Point(72, 40);
			this.txtButton.Name = "txtButton";
			this.txtButton.Size = new System.Drawing.Size(40, 20);
			this.txtButton.TabIndex = 4;
			this.txtButton.Text = "10";
			// 
			// rdbButton
			// 
			this.rdbButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbButton.Location = new System.Drawing.Point(16, 40);
			this.rdbButton.Name = "rdbButton";
			this.rdbButton.Size = new System.Drawing.Size(56, 24);
			this.rdbButton.TabIndex = 3;
			this.rdbButton.Tag = "FrmReport.Button";
			this.rdbButton.Text = "Button";
			// 
			// lblStudentList1
			// 
			this.lblStudentList1.Location = new System.Drawing.Point(120, 24);
			this.lblStudentList1.Name = "lblStudentList1";
			this.lblStudentList1.Size = new System.Drawing.Size(100, 16);
			this.lblStudentList1.TabIndex = 2;
			this.lblStudentList1.Tag = "FrmReport.StudentList";
			this.lblStudentList1.Text = "Student List";
			// 
			// txtTop
			// 
			this.txtTop.Location = new System.Drawing.Point(72, 16);
			this.txtTop.Name = "txtTop";
			this.txtTop.Size = new System.Drawing.Size(40, 20);
			this.txtTop.TabIndex = 1;
			this.txtTop.Text = "10";
			// 
			// rdbTop
			// 
			this.rdbTop.Checked = true;
			this.rdbTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbTop.Location = new System.Drawing.Point(16, 16);
			this.rdbTop.Name = "rdbTop";
			this.rdbTop.Size = new System.Drawing.Size(48, 24);
			this.rdbTop.TabIndex = 0;
			this.rdbTop.TabStop = true;
			this.rdbTop.Tag = "FrmReport.Top";
			this.rdbTop.Text = "Top";
			// 
			// gbType
			// 
			this.gbType.Controls.Add(this.rdbChart);
			this.gbType.Controls.Add(this.rdbText);
			this.gbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbType.Location = new System.Drawing.Point(296, 16);
			this.gbType.Name = "gbType";
			this.gbType.Size = new System.Drawing.Size(224, 72);
			this.gbType.TabIndex = 1;
			this.gbType.TabStop = false;
			this.gbType.Tag = "FrmReport.ReportType";
			this.gbType.Text = "Report Type";
			// 
			// rdbChart
			// 
			this.rdbChart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbChart.Location = new System.Drawing.Point(16, 40);
			this.rdbChart.Name = "rdbChart";
			this.rdbChart.TabIndex = 1;
			this.rdbChart.Tag = "FrmReport.ChartReport";
			this.rdbChart.Text = "Graghic Chart";
			this.rdbChart.CheckedChanged += new System.EventHandler(this.rdbChart_CheckedChanged);
			// 
			// rdbText
			// 
			this.rdbText.Checked = true;
			this.rdbText.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbText.Location = new System.Drawing.Point(16, 16);
			this.rdbText.Name = "rdbText";
			this.rdbText.TabIndex = 0;
			this.rdbText.TabStop = true;
			this.rdbText.Tag = "FrmReport.TextReport";
			this.rdbText.Text = "Text";
			this.rdbText.CheckedChanged += new System.EventHandler(this.rdbText_CheckedChanged);
			// 
			// gbOption
			// 
			this.gbOption.Controls.Add(this.cmbClass);
			this.gbOption.Controls.Add(this.rdbClass);
			this.gbOption.Controls.Add(this.cmbGrade);
			this.gbOption.Controls.Add(this.rdbGrade);
			this.gbOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbOption.Location = new System.Drawing.Point(8, 16);
			this.gbOption.Name = "gbOption";
			this.gbOption.Size = new System.Drawing.Size(272, 72);
			this.gbOption.TabIndex = 0;
			this.gbOption.TabStop = false;
			this.gbOption.Tag = "FrmReport.ReportOption";
			this.gbOption.Text = "Report Option";
			// 
			// cmbClass
			// 
			this.cmbClass.Location = new System.Drawing.Point(128, 40);
			this.cmbClass.Name = "cmbClass";
			this.cmbClass.Size = new System.Drawing.Size(136, 21);
			this.cmbClass.TabIndex = 3;
			this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
			// 
			// rdbClass
			// 
			this.rdbClass.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbClass.Location = new System.Drawing.Point(16, 40);
			this.rdbClass.Name = "rdbClass";
			this.rdbClass.TabIndex = 2;
			this.rdbClass.Tag = "FrmReport.Report4Class";
			this.rdbClass.Text = "Report for Class";
			this.rdbClass.CheckedChanged += new System.EventHandler(this.rdbClass_CheckedChanged);
			// 
			// cmbGrade
			// 
			this.cmbGrade.Location = new System.Drawing.Point(128, 16);
			this.cmbGrade.Name = "cmbGrade";
			this.cmbGrade.Size = new System.Drawing.Size(136, 21);
			this.cmbGrade.TabIndex = 1;
			this.cmbGrade.SelectedIndexChanged += new System.EventHandler(this.cmbGrade_SelectedIndexChanged);
			// 
			// rdbGrade
			// 
			this.rdbGrade.Checked = true;
			this.rdbGrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbGrade.Location = new System.Drawing.Point(16, 16);
			this.rdbGrade.Name = "rdbGrade";
			this.rdbGrade.Size = new System.Drawing.Size(112, 24);
			this.rdbGrade.TabIndex = 0;
			this.rdbGrade.TabStop = true;
			this.rdbGrade.Tag = "FrmReport.Report4Grade";
			this.rdbGrade.Text = "Report for Grade";
			this.rdbGrade.CheckedChanged += new System.EventHandler(this.rdbGrade_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(464, 408);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(384, 408);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(72, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = ">=";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 23);
			this.label2.TabIndex = 13;
			this.label2.Text = "<";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(72, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 23);
			this.label3.TabIndex = 8;
			this.label3.Text = ">=";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(72, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 23);
			this.label4.TabIndex = 14;
			this.label4.Text = "<";
			// 
			// FrmSuperReportGenrator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 438);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSuperReportGenrator";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuGrade.mItemSuperReportGenerator";
			this.Text = "Super Report Genrator";
			this.Load += new System.EventHandler(this.FrmSuperReportGenrator_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbSubjectList.ResumeLayout(false);
			this.gbChart.ResumeLayout(false);
			this.gbText.ResumeLayout(false);
			this.gbType.ResumeLayout(false);
			this.gbOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Disposes the form directly rather than calling Close.
			this.Dispose(true);
		}
		
		private void rdbText_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleTextChart();			
		}

		private void rdbChart_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleTextChart();			
		}

		/// <summary>
		/// A radio button raises CheckedChanged on both check and uncheck, so switching between
		/// grade and class runs both this handler and rdbClass_CheckedChanged.
		/// </summary>
		private void rdbGrade_CheckedChanged(object sender, System.EventArgs e)
		{
			InitializeListView2();
			ToggleGradeClass();			
		}

		private void rdbClass_CheckedChanged(object sender, System.EventArgs e)
		{
			InitializeListView1();
			ToggleGradeClass();			
		}

		/// <summary>
		/// Grade names are matched by equality, and the first match wins if two grades share a
		/// name. A name with no match, or an ID below 1, leaves the list and class combo unchanged.
		/// </summary>
		private void cmbGrade_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GradeID=-1;
			if(theGradeList!=null){
				for(int i=0;i<theGradeList.Length;i++){
					if(theGradeList[i].GradeName==cmbGrade.SelectedItem.ToString()){
						GradeID=theGradeList[i].GradeID;
						break;
					}
				}
			}
			if(GradeID<1){
				return;
			}
			listView1.Items.Clear();
			if(rdbGrade.Checked){
				FillListViewByGrade();
			}
			else{
				// In class mode, a new grade only reloads the class combo; offers appear once a
				// class is picked.
				cmbClass.Items.Clear();
				InitialiseComboBoxClass();
			}
		}

		/// <summary>
		/// Chart mode asks the data layer with type "P", and text mode with "PT". A null result
		/// leaves the list as it was, since it is not cleared here.
		/// </summary>
		private void FillListViewByGrade(){
			if(GradeID>0){
				string type="PT";
				if(rdbChart.Checked)
				{
					type="P";
				}
				theSubjectList=m_DataLayer.GetSubjectListByGrade(GradeID,type);
				if(theSubjectList!=null){	
					DisplaySubjectListView(theSubjectList);			
				}				
			}
		}
		
		/// <summary>
		/// As with grades, the first class whose name matches sets ClassID. With no match, ClassID
		/// stays -1 and the list is not refilled.
		/// </summary>
		private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ClassID=-1;
			if(theClassList!=null){
				for(int i=0;i<theClassList.Length;i++){
					if(theClassList[i].ClassName==cmbClass.SelectedItem.ToString()){
						ClassID=theClassList[i].ClassID;
						break;
					}
				}
			}
			if(ClassID>0)
			{
				FillListViewByClass();
			}
		}
		/// <summary>
		/// Unlike FillListViewByGrade, this clears the list first, so a missing ClassID or a null
		/// offer list leaves it empty.
		/// </summary>
		private void FillListViewByClass(){
			listView1.Items.Clear();
			if(ClassID>0){
				string type="PT";
				if(rdbChart.Checked)
				{
					type="P";
				}
				theOfferList=m_DataLayer.GetCompulsoryOfferListByClass(ClassID,type);
				if(theOfferList!=null){							
					DisplayOfferListView(theOfferList);			
				}				
			}
		}

		/// <summary>
		/// The report kind follows the grade/class mode selected at the time of the double-click,
		/// not the mode that filled the list.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if(rdbGrade.Checked){
				ReportsByGrade();
			}
			else{
				ReportsByClass();
			}
		}		
		
		/// <summary>
		/// The focused row's Tag gives the subjectID. The text-report window gets a mode code of 1
		/// to 5 for the Top, Button, All, Over and Under options, and the chart window gets 1 to 3
		/// for the average, over and under options.
		/// </summary>
		private void ReportsByGrade(){
			int subjectID=-1;
			if(listView1.Items.Count>0){
				subjectID=Int32.Parse(listView1.FocusedItem.Tag.ToString());
			}
			if(subjectID<0){
				return;
			}
			if(rdbText.Checked)
			{
				if(rdbTop.Checked){
					int topn=10;
					try{
						// Convert.ToInt16 throws on empty, non-numeric or out-of-range text. For
						// example, "abc" or "40000" falls back to 10 in the catch block; the Over
						// and Under boxes below fall back to 60 the same way.
						topn=Convert.ToInt16(this.txtTop.Text);
					}
					catch{
						topn=10;
					}
					FrmPrintingTopNStudentScoreByGradeSubject frmPrintingTopNStudentScoreByGradeSubject=new FrmPrintingTopNStudentScoreByGradeSubject(m_DataLayer,GradeID,subjectID,topn,1);
					frmPrintingTopNStudentScoreByGradeSubject.Show();
					this.Refresh();						
				}
				else if(rdbButton.Checked){
					int lastn=10;
					try{
						lastn=Convert.ToInt16(this.txtButton.Text);
					}
					catch{
						lastn=10;
					}
					FrmPrintingTopNStudentScoreByGradeSubject frmPrintingTopNStudentScoreByGradeSubject=new FrmPrintingTopNStudentScoreByGradeSubject(m_DataLayer,GradeID,subjectID,lastn,2);
					frmPrintingTopNStudentScoreByGradeSubject.Show();
					this.Refresh();
					
				}
				else if(rdbAll.Checked){
					// The All option needs no count, so 0 is passed.
					int n=0;					
					FrmPrintingTopNStudentScoreByGradeSubject frmPrintingTopNStudentScoreByGradeSubject=new FrmPrintingTopNStudentScoreByGradeSubject(m_DataLayer,GradeID,subjectID,n,3);
					frmPrintingTopNStudentScoreByGradeSubject.Show();
					this.Refresh();
					
				}
				else if(rdbOver.Checked){
					int over=60;
					try{
						over=Convert.ToInt16(this.txtOver.Text);
					}
					catch{
						over=60;
					}
					FrmPrintingTopNStudentScoreByGradeSubject frmPrintingTopNStudentScoreByGradeSubject=new FrmPrintingTopNStudentScoreByGradeSubject(m_DataLayer,GradeID,subjectID,over,4);
					frmPrintingTopNStudentScoreByGradeSubject.Show();
					this.Refresh();
					
				}
				else if(rdbUnder.Checked){
					int under=60;
					try{
						under=Convert.ToInt16(this.txtUnder.Text);
					}
					catch{
						under=60;
					}
					FrmPrintingTopNStudentScoreByGradeSubject frmPrintingTopNStudentScoreByGradeSubject=new FrmPrintingTopNStudentScoreByGradeSubject(m_DataLayer,GradeID,subjectID,under,5);
					frmPrintingTopNStudentScoreByGradeSubject.Show();
					this.Refresh();
				
				}
			}
			else{				
				if(rdbStudent.Checked){
					FrmPrintingStudentScoreChartByGradeSubject frmPrintingStudentScoreChartByGradeSubject= new FrmPrintingStudentScoreChartByGradeSubject(m_DataLayer,GradeID,subjectID);					
					frmPrintingStudentScoreChartByGradeSubject.Show();
					this.Refresh();					
				}				
				else if(rdbAvgClassCompare.Checked)
				{
					int n=0;
					FrmPrintingClassScoreCompare frmPrintingClassScoreCompare= new FrmPrintingClassScoreCompare(m_DataLayer,GradeID,subjectID,n,1);
					frmPrintingClassScoreCompare.Show();
					this.Refresh();
				}
				else if(rdbScoreOver.Checked)
				{
					int over=60;
					try{
						over=Convert.ToInt16(this.txtScoreOver.Text);
					}
					catch{
						over=60;
					}
					FrmPrintingClassScoreCompare frmPrintingClassScoreCompare= new FrmPrintingClassScoreCompare(m_DataLayer,GradeID,subjectID,over,2);
					frmPrintingClassScoreCompare.Show();
					this.Refresh();
				}
				else if(rdbScoreUnder.Checked)
				{
					int under=60;
					try{
						under=Convert.ToInt16(this.txtScoreUnder.Text);
					}
					catch{
						under=60;
					}
					FrmPrintingClassScoreCompare frmPrintingClassScoreCompare= new FrmPrintingClassScoreCompare(m_DataLayer,GradeID,subjectID,under,3);
					frmPrintingClassScoreCompare.Show();
					this.Refresh();
				}
			}							
		}
		
		/// <summary>
		/// Mirrors ReportsByGrade for a class: the Tag is an OfferID and ClassID is passed along.
		/// In chart mode, only the score-by-student window is handled, matching the options
		/// ToggleGradeClass leaves enabled.
		/// </summary>
		private void ReportsByClass(){
			int offerSubjectID=-1;
			if(listView1.Items.Count>0){
				offerSubjectID=Int32.Parse(listView1.FocusedItem.Tag.ToString());
			}
			if(offerSubjectID<0){
				return;
			}
			if(rdbText.Checked)
			{
				if(rdbTop.Checked){
					int topn=10;
					try{
						topn=Convert.ToInt16(this.txtTop.Text);
					}
					catch{
						topn=10;
					}
					FrmPrintingTopNStudentScoreByOffer frmPrintingTopNStudentScoreByOffer=new FrmPrintingTopNStudentScoreByOffer(m_DataLayer,offerSubjectID,topn,1,ClassID);
					frmPrintingTopNStudentScoreByOffer.Show();
					this.Refresh();						
				}
				else if(rdbButton.Checked){
					int lastn=10;
					try{
						lastn=Convert.ToInt16(this.txtButton.Text);
					}
					catch{
						lastn=10;
					}
					FrmPrintingTopNStudentScoreByOffer frmPrintingTopNStudentScoreByOffer=new FrmPrintingTopNStudentScoreByOffer(m_DataLayer,offerSubjectID,lastn,2,ClassID);
					frmPrintingTopNStudentScoreByOffer.Show();
					this.Refresh();
				}
				else if(rdbAll.Checked){
					// The class path passes 10 for All, where the grade path passes 0.
					int n=10;					
					FrmPrintingTopNStudentScoreByOffer frmPrintingTopNStudentScoreByOffer=new FrmPrintingTopNStudentScoreByOffer(m_DataLayer,offerSubjectID,n,3,ClassID);
					frmPrintingTopNStudentScoreByOffer.Show();
					this.Refresh();
				}
				else if(rdbOver.Checked){
					int over=60;
					try{
						over=Convert.ToInt16(this.txtOver.Text);
					}
					catch{
						over=60;
					}
					FrmPrintingTopNStudentScoreByOffer frmPrintingTopNStudentScoreByOffer=new FrmPrintingTopNStudentScoreByOffer(m_DataLayer,offerSubjectID,over,4,ClassID);
					frmPrintingTopNStudentScoreByOffer.Show();
					this.Refresh();
				}
				else if(rdbUnder.Checked){
					int under=60;
					try{
						under=Convert.ToInt16(this.txtUnder.Text);
					}
					catch{
						under=60;
					}
					FrmPrintingTopNStudentScoreByOffer frmPrintingTopNStudentScoreByOffer=new FrmPrintingTopNStudentScoreByOffer(m_DataLayer,offerSubjectID,under,5,ClassID);
					frmPrintingTopNStudentScoreByOffer.Show();
					this.Refresh();
				}
			}
			else{				
				if(rdbStudent.Checked){
					FrmPrintingStudentScoreChartByClass frmPrintingStudentScoreChartByClass= new FrmPrintingStudentScoreChartByClass(m_DataLayer,offerSubjectID);					
					frmPrintingStudentScoreChartByClass.Show();
					this.Refresh();					
				}								
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{          
			// Opens the help file named in helpProvider1 at its keyword index, using the localized
			// text for this form's key.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemSuperReportGenerator"));
		}
		private void FrmSuperReportGenrator_Load(object sender, System.EventArgs e)
		{
			// Adds this form to frmMain.openForms when it loads.
			frmMain.openForms.Add(this);
		}
		#region ----UI Language Functionality--------
		/// <summary>
		/// Replaces each designer caption with text looked up by Helper.GetTextByControl for that
		/// control. label1 to label4, which show the comparison signs, are not relabelled.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text=Helper.GetTextByControl(this);
			btnClose.Text=Helper.GetTextByControl(btnClose);
			btnHelp.Text=Helper.GetTextByControl(btnHelp);			
			gbChart.Text=Helper.GetTextByControl(gbChart);			
			gbOption.Text=Helper.GetTextByControl(gbOption);
			gbSubjectList.Text=Helper.GetTextByControl(gbSubjectList);
			gbText.Text=Helper.GetTextByControl(gbText);
			gbType.Text=Helper.GetTextByControl(gbType);
			lblClassCompare1.Text=Helper.GetTextByControl(lblClassCompare1);
			lblClassCompare2.Text=Helper.GetTextByControl(lblClassCompare2);
			lblStudentList1.Text=Helper.GetTextByControl(lblStudentList1);
			lblStudentList2.Text=Helper.GetTextByControl(lblStudentList2);
			lblStudentList3.Text=Helper.GetTextByControl(lblStudentList3);
			lblStudentList4.Text=Helper.GetTextByControl(lblStudentList4);
			rdbAll.Text=Helper.GetTextByControl(rdbAll);
			rdbAvgClassCompare.Text=Helper.GetTextByControl(rdbAvgClassCompare);
			rdbButton.Text=Helper.GetTextByControl(rdbButton);
			rdbChart.Text=Helper.GetTextByControl(rdbChart);
			rdbClass.Text=Helper.GetTextByControl(rdbClass);
			rdbGrade.Text=Helper.GetTextByControl(rdbGrade);
			rdbOver.Text=Helper.GetTextByControl(rdbOver);
			rdbScoreOver.Text=Helper.GetTextByControl(rdbScoreOver);
			rdbScoreUnder.Text=Helper.GetTextByControl(rdbScoreUnder);
			rdbStudent.Text=Helper.GetTextByControl(rdbStudent);
			rdbText.Text=Helper.GetTextByControl(rdbText);
			rdbTop.Text=Helper.GetTextByControl(rdbTop);
			rdbUnder.Text=Helper.GetTextByControl(rdbUnder);			
		}
		#endregion
	}
}
