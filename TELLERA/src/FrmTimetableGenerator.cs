using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using System.Diagnostics;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmTimetable.
	/// </summary>
	public class FrmTimetableGenerator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private PlanningGrid planningGrid1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.TreeView treeView2;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem mItemPrintTeacherTimetable;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.MenuItem mItemExportToHTML;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;		
		
		//Global variables
		public static ArrayList appoints=new ArrayList();  //store the Session appointments
		private System.Windows.Forms.TabPage tabViewTimetable;
		private System.Windows.Forms.TabPage tabEditTimetable;
		private System.Windows.Forms.TabPage tabTimtableByTeacher;
		private int Days=5;
		private int NoClass=0;
		private int TotalSessions=0;
		private DataLayer m_DataLayer=null;
		private int SemesterID=-1;
		private GradeWR.Grade[] theGradeList=null;
		private TimetableWR.TimeSheet[] theTimeSheetList=null;
		private ClassWR.Class[] theClassList=null;
		private bool bTimetableChanged=false;
		private bool bFirstClicked1=true;
		private bool bFirstClicked2=true;
		private int DayTempID=0;
		private int ClassID=0;
		private bool bBySubject=true;
		private int EmployeeID=-1;
		private SubjectWR.Subject[] theSubjectList=null;
		private EmployeeWR.MyEmployee[] theEmployeeList=null; 

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dl"></param>
		/// <param name="SEID"></param>
		public FrmTimetableGenerator(DataLayer dl,int SEID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the designer captions with text looked up for each control.
			InitialiseUILanguage();

			m_DataLayer=dl;
			SemesterID=SEID;

			InitailiseForm();

            // The form opens in subject mode, so the menu offers the teacher view.
            contextMenu1.MenuItems[0].Text = Helper.GetValueByKey("FrmTimetable.ViewTimetableByTeacher");
            contextMenu1.MenuItems[1].Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initialise form when it is loaded
		/// </summary>
		private void InitailiseForm()
		{
			///Get the grade list
			theGradeList=m_DataLayer.GetGradeListBySemester(SemesterID);
			// If any list is missing, the method stops before ViewTimetable, and TotalSessions and
			// NoClass stay 0.
			if(theGradeList==null)
				return;

			///Get the Timsheet list and then the Total sessions
			theTimeSheetList=m_DataLayer.GetTimeSheetList();
			if(theTimeSheetList==null)
				return;
			// The number of time-sheet rows is taken as the number of periods in each day.
			TotalSessions=theTimeSheetList.Length;

			//theClassList is a global variable
			theClassList=m_DataLayer.GetClassListBySemester(SemesterID);
			if(theClassList==null)
				return;
			NoClass=theClassList.Length;

			//Add events to appintmento
			ViewTimetable();

		}
		
		/// <summary>
		/// View timetable
		/// </summary>
		private void ViewTimetable()
		{
			this.Cursor=Cursors.WaitCursor;

			//Display the splash screen while processing
			FrmSplashProcessTimetable frmSplash=new FrmSplashProcessTimetable();
			frmSplash.Show();

			//First, clear all the sessions
			appoints=new System.Collections.ArrayList();

			//Add day title
			int CIndex=2;
			System.Drawing.Color bgrColor;
			// Each day gets a fixed colour. The default branch only matters if Days goes above 5.
			for(int dayTempID=1; dayTempID<=Days; dayTempID++)	// Display table of all class
			{
				//appoint each day with appropriate colours
				switch(dayTempID)
				{
					case 1: bgrColor=Color.LemonChiffon;break;
					case 2: bgrColor=Color.NavajoWhite;break;
					case 3: bgrColor=Color.MistyRose;break;
					case 4: bgrColor=Color.PeachPuff;break;
					case 5: bgrColor=Color.Lavender;break;
					default:bgrColor=Color.LemonChiffon;break;
				}

				//Loop through the class
				for(int i=0; i<theClassList.Length; i++)
				{
					int classID=theClassList[i].ClassID;

					//get all sessions of a particular day, store in an array list
					TimetableWR.MySession[] mysList=m_DataLayer.GetMySessionListByClassDay(classID,dayTempID);

					// Loop through all time sheets
					for(int j=3; j<TotalSessions+3; j++)
					{
						// A space rather than an empty string. Every period still gets a cell,
						// whether or not a session fills it.
						string displayText=" ";

						//2nd, check whether there is any session or not
						if(mysList!=null)
						{
							for(int k=0;k<mysList.Length;k++)
							{
								//Find the right session
								if(mysList[k].DayTempID==dayTempID && mysList[k].SessionTempID==j-2)
								{
									//Assign the status of planning
									if(bBySubject)
										displayText=mysList[k].Subject;
									else
										displayText=mysList[k].Teacher;										

									// The first matching session wins, and any later duplicate for
									// the same period is ignored.
									break;
								}
							}
						}

						// The same text, position and colour go into the grid and into appoints,
						// and LoadPlanning then rebuilds the grid from appoints.
						planningGrid1.Appointments.Add(new AppointmentBase(displayText,j,CIndex,bgrColor));
						appoints.Add(new AppointmentBase(displayText,j,CIndex,bgrColor));
					}// end for j

					//increase the row
					CIndex++;					
				}//end for i
			}// end for dayTempID

			//Load the planning grid
			LoadPlanning();

			this.Cursor=Cursors.Default;

			//Need to turn off the splash after processing it.
			frmSplash.Dispose();
		}

		/// <summary>
		/// Load the timetable into a grid
		/// </summary>
		private void LoadPlanning()
		{
			try
			{
				//First clear all the previous ones
				planningGrid1.Appointments.Clear();

				//Second append all the Timetable
				for(int i=0;i<appoints.Count;i++)
				{
					planningGrid1.Appointments.Add((AppointmentBase)appoints[i]);
				}
				planningGrid1.LoadPlanning(Days,theClassList,theTimeSheetList,theGradeList,m_DataLayer);
			}
			catch(Exception e)
			{
				// Failures are only logged, so the grid can stay empty with no message to the
				// user.
				ALDA_Lib.LogError.Write(e.Message+"\r\n"+e.StackTrace);
			}
		}

		/// <summary>
		///  Handle pop up menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Each click flips between subject and teacher text and rebuilds the whole grid from
			// the data layer.
			if(bBySubject)	//if previously, we choose by subject, we change it to teacher
			{
				bBySubject=false;
				contextMenu1.MenuItems[0].Text=Helper.GetValueByKey("FrmTimetable.ViewTimetableBySubject");

			}
			else
			{
				bBySubject=true;
				contextMenu1.MenuItems[0].Text=Helper.GetValueByKey("FrmTimetable.ViewTimetableByTeacher");
			}
			ViewTimetable();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmTimetableGenerator));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabViewTimetable = new System.Windows.Forms.TabPage();
			this.planningGrid1 = new TELLERA.PlanningGrid();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mItemExportToHTML = new System.Windows.Forms.MenuItem();
			this.tabEditTimetable = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.tabTimtableByTeacher = new System.Windows.Forms.TabPage();
			this.listView2 = new System.Windows.Forms.ListView();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.mItemPrintTeacherTimetable = new System.Windows.Forms.MenuItem();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.treeView2 = new System.Windows.Forms.TreeView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabViewTimetable.SuspendLayout();
			this.tabEditTimetable.SuspendLayout();
			this.tabTimtableByTeacher.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabViewTimetable);
			this.tabControl1.Controls.Add(this.tabEditTimetable);
			this.tabControl1.Controls.Add(this.tabTimtableByTeacher);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(536, 358);
			this.tabControl1.TabIndex = 6;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabViewTimetable
			// 
			this.tabViewTimetable.Controls.Add(this.planningGrid1);
			this.tabViewTimetable.Location = new System.Drawing.Point(4, 22);
			this.tabViewTimetable.Name = "tabViewTimetable";
			this.tabViewTimetable.Size = new System.Drawing.Size(528, 332);
			this.tabViewTimetable.TabIndex = 0;
			this.tabViewTimetable.Tag = "FrmTimetable.ViewTimetable";
			this.tabViewTimetable.Text = "View Timtable";
			// 
			// planningGrid1
			// 
			this.planningGrid1.ContextMenu = this.contextMenu1;
			this.planningGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.planningGrid1.Location = new System.Drawing.Point(0, 0);
			this.planningGrid1.Name = "planningGrid1";
			this.helpProvider1.SetShowHelp(this.planningGrid1, false);
			this.planningGrid1.Size = new System.Drawing.Size(528, 332);
			this.planningGrid1.TabIndex = 6;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem1,
																						 this.mItemExportToHTML});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "View Timetable By Teahcer";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// mItemExportToHTML
			// 
			this.mItemExportToHTML.Index = 1;
			this.mItemExportToHTML.Text = "Export To HTML";
			this.mItemExportToHTML.Click += new System.EventHandler(this.mItemExportToHTML_Click);
			// 
			// tabEditTimetable
			// 
			this.tabEditTimetable.Controls.Add(this.listView1);
			this.tabEditTimetable.Controls.Add(this.splitter1);
			this.tabEditTimetable.Controls.Add(this.treeView1);
			this.tabEditTimetable.Location = new System.Drawing.Point(4, 22);
			this.tabEditTimetable.Name = "tabEditTimetable";
			this.tabEditTimetable.Size = new System.Drawing.Size(528, 332);
			this.tabEditTimetable.TabIndex = 1;
			this.tabEditTimetable.Tag = "FrmTimetable.EditTimetable";
			this.tabEditTimetable.Text = "Edit Timetable";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(193, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(335, 332);
			this.listView1.TabIndex = 2;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(190, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 332);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.Size = new System.Drawing.Size(190, 332);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// tabTimtableByTeacher
			// 
			this.tabTimtableByTeacher.Controls.Add(this.listView2);
			this.tabTimtableByTeacher.Controls.Add(this.splitter2);
			this.tabTimtableByTeacher.Controls.Add(this.treeView2);
			this.tabTimtableByTeacher.Location = new System.Drawing.Point(4, 22);
			this.tabTimtableByTeacher.Name = "tabTimtableByTeacher";
			this.tabTimtableByTeacher.Size = new System.Drawing.Size(528, 332);
			this.tabTimtableByTeacher.TabIndex = 2;
			this.tabTimtableByTeacher.Tag = "FrmTimetable.ViewTimetableByTeacher";
			this.tabTimtableByTeacher.Text = "View Timetable By Teacher";
			// 
			// listView2
			// 
			this.listView2.ContextMenu = this.contextMenu2;
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.Location = new System.Drawing.Point(193, 0);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(335, 332);
			this.listView2.TabIndex = 3;
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mItemPrintTeacherTimetable});
			// 
			// mItemPrintTeacherTimetable
			// 
			this.mItemPrintTeacherTimetable.Index = 0;
			this.mItemPrintTeacherTimetable.Text = "Print Teacher\'s Timetable";
			this.mItemPrintTeacherTimetable.Click += new System.EventHandler(this.mItemPrintTeacherTimetable_Click);
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(190, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 332);
			this.splitter2.TabIndex = 2;
			this.splitter2.TabStop = false;
			// 
			// treeView2
			// 
			this.treeView2.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView2.ImageIndex = -1;
			this.treeView2.Location = new System.Drawing.Point(0, 0);
			this.treeView2.Name = "treeView2";
			this.treeView2.SelectedImageIndex = -1;
			this.treeView2.Size = new System.Drawing.Size(190, 332);
			this.treeView2.TabIndex = 1;
			this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmTimetableGenerator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 358);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmTimetableGenerator";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTimetable.Text";
			this.Text = "Timetable Overview";
			this.Load += new System.EventHandler(this.FrmTimetable_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabViewTimetable.ResumeLayout(false);
			this.tabEditTimetable.ResumeLayout(false);
			this.tabTimtableByTeacher.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Register this Form to memory
		/// Note that FrmTELLERA register some events here as well
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmTimetable_Load(object sender, System.EventArgs e)
		{
			//register forms
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// When a tab is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;

			if(this.tabControl1.SelectedIndex==0)	//View
			{
				this.Text=Helper.GetValueByKey("FrmTimetable.Text");

				///If modification occured, then uopdate the timetable
				if(bTimetableChanged)
				{
					ViewTimetable();
					// Reset after the rebuild, so switching back to this tab again does not query
					// every class and day again.
					bTimetableChanged=false;		//reset bTimetableChange to false, so this function doesn't execute over and over again
				}
			}
			else if(this.tabControl1.SelectedIndex==1)	//Edit
			{
				this.Text=Helper.GetValueByKey("FrmTimetable.EditTimetable");

				// The tree is built only on the first visit to this tab. Later changes to days,
				// grades or classes show up only after the form is reopened.
				if(bFirstClicked1)
				{
					DisplayTree();
					InitializeDayDetailListView1();
					bFirstClicked1=false;
				}
			}
			else if(this.tabControl1.SelectedIndex==2)	//Read by Teacher
			{
				this.Text=Helper.GetValueByKey("FrmTimetable.ViewTimetableByTeacher");

				// The subject and teacher tree is built once, on the first visit. Its counts are
				// not refreshed afterwards.
				if(bFirstClicked2)
				{
					DisplaySubjectsList();
					bFirstClicked2=false;
				}
			}
			this.Cursor=Cursors.Default;
		}

		#region Edit Timetable

		/// <summary>
		/// Display tree view
		/// </summary>
		private void DisplayTree()
		{
			///Display DayTemp
			TimetableWR.DayTemp[] dayTempList=m_DataLayer.GetDayTempList();
			if(dayTempList!=null)
			{
				treeView1.Nodes.Clear();
				for(int i=0;i<dayTempList.Length;i++)	///display dayTemp
				{
					int DayTempID=dayTempList[i].DayTempID;
					TreeNode t1=new TreeNode(dayTempList[i].DayTempName);
					treeView1.Nodes.Add(t1);
					treeView1.Nodes[i].Tag=DayTempID.ToString();
					DisplayGradeTree(DayTempID,i);
				}
			}
		}

		/// <summary>
		/// Display Grade Tree
		/// </summary>
		private void DisplayGradeTree(int DayTempID, int i)
		{
			if(theGradeList!=null)
			{
				treeView1.Nodes[i].Nodes.Clear();
				for(int j=0;j<theGradeList.Length; j++)	///display Grade
				{
					TreeNode t2=new TreeNode(theGradeList[j].GradeName);
					treeView1.Nodes[i].Nodes.Add(t2);
					// The "G" prefix lets the select handler tell grade nodes apart from day and
					// class tags.
					treeView1.Nodes[i].Nodes[j].Tag="G"+theGradeList[j].GradeID.ToString();
					DisplayClassTree(DayTempID, i, j, theGradeList[j].GradeID);
				}
			}
		}

		/// <summary>
		/// Display class tree
		/// </summary>
		private void DisplayClassTree(int DayTempID, int i, int j, int GradeID)
		{
			// This local hides the semester-wide field, which stays unchanged. It holds only the
			// classes of one grade.
			ClassWR.Class[] theClassList=null;
			theClassList=m_DataLayer.GetClassListByGrade(GradeID);

			if(theClassList!=null)
			{
				treeView1.Nodes[i].Nodes[j].Nodes.Clear();
				for(int k=0;k<theClassList.Length;k++)
				{
					TreeNode t3=new TreeNode(theClassList[k].ClassName);
					treeView1.Nodes[i].Nodes[j].Nodes.Add(t3);
					// The tag joins the day ID and class ID with no separator, so day 3 and class
					// 12 give "312". The handler below takes the first character as the day, so
					// this only works while DayTempID stays between 1 and 9.
					treeView1.Nodes[i].Nodes[j].Nodes[k].Tag=DayTempID.ToString()+theClassList[k].ClassID.ToString();
				}
			}
		}

		/// <summary>
		/// Action when a node is click in the treeview
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				string tag=e.Node.Tag.ToString();

				string s1=tag.Substring(0,1);

				// Grade nodes have tags that start with "G". Class nodes have tags that start with
				// a digit.
				if(s1.Equals("G"))	//session per week list
				{
					int GradeID=int.Parse(tag.Substring(1,tag.Length-1));
					// Only grade IDs above 0 load the per-week totals.
					if(GradeID>0)
					{
						// Must run before the display call below, because it sets theSubjectList,
						// which fixes both the subject columns and the order the totals are
						// written in.
						InitializeSessionPerWeekListView1(GradeID);
						this.DisplaySessionPerWeekListView(GradeID);
						this.Text=treeView1.SelectedNode.Text;
					}
				}
				else
				{
					// Reads back the tag built in DisplayClassTree: one digit of day, then the
					// rest as the class ID ("312" gives day 3, class 12).
					DayTempID=int.Parse(tag.Substring(0,1));
					ClassID=int.Parse(tag.Substring(1,tag.Length-1));
					//Initialize, then Display the SessionListView
					InitializeDayDetailListView1();
					DisplayDayDetailListView(ClassID, DayTempID);
					// The grandparent of a class node is its day node, so the title reads as the
					// day name, then the class name.
					this.Text=treeView1.SelectedNode.Parent.Parent.Text + " - " + treeView1.SelectedNode.Text;
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
		}


		/// <summary>
		/// initialise the listview for display of sessions per week
		/// </summary>
		private void InitializeDayDetailListView1()
		{
			// Clear removes the columns as well as the items, so every column is added again
			// below. DisplayDayDetailListView clears only the items and keeps these headers.
			listView1.Clear();
			listView1.View=System.Windows.Forms.View.Details;
			listView1.FullRowSelect=true;
			listView1.MultiSelect=false;
			listView1.CheckBoxes=false;
			listView1.HeaderStyle=ColumnHeaderStyle.Nonclickable;			

			//Intialise
			System.Windows.Forms.ColumnHeader CHSessionID=new System.Windows.Forms.ColumnHeader();
			System.Windows.Forms.ColumnHeader CHStartTime=new System.Windows.Forms.ColumnHeader();
			System.Windows.Forms.ColumnHeader CHEndTime=new System.Windows.Forms.ColumnHeader();
			System.Windows.Forms.ColumnHeader CHSubject=new System.Windows.Forms.ColumnHeader();
			System.Windows.Forms.ColumnHeader CHTeacher=new System.Windows.Forms.ColumnHeader();

			CHSessionID.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Period");
			CHStartTime.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TimeSheetListView.StartTime");
			CHEndTime.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TimeSheetListView.EndTime");
			CHSubject.Text=Helper.GetValueByKey("Global.Subject");
			CHTeacher.Text=Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.Teacher");

			CHStartTime.Width=80;
			CHEndTime.Width=80;
			CHSubject.Width=100;
			CHTeacher.Width=100;
			listView1.Columns.Add(CHSessionID);
			listView1.Columns.Add(CHStartTime);
			listView1.Columns.Add(CHEndTime);
			listView1.Columns.Add(CHSubject);
			listView1.Columns.Add(CHTeacher);

		}

		/// <summary>
		/// Display DayDetailList
		/// </summary>
		private void DisplayDayDetailListView(int ClassID, int DayTempID)
		{
			listView1.Items.Clear();

			//Get all sessions of a particular day, store in an array list
			TimetableWR.MySession[] mysList=m_DataLayer.GetMySessionListByClassDay(ClassID,DayTempID);

			if(mysList!=null)
			{
				// Updates are suspended while rows are added, so the list is not repainted once
				// per row.
				listView1.BeginUpdate();
				for(int i=0;i<mysList.Length;i++)
				{
					ListViewItem lvItem=new ListViewItem(mysList[i].SessionTempID.ToString());
					
					lvItem.SubItems.Add(mysList[i].StartTime);
					lvItem.SubItems.Add(mysList[i].EndTime);
					lvItem.SubItems.Add(mysList[i].Subject);
					lvItem.SubItems.Add(mysList[i].Teacher);

					listView1.Items.Add(lvItem);
					// The SessionID stored here is read back on double-click to open that
					// session's properties.
					listView1.Items[i].Tag=mysList[i].SessionID;  //tag=SessionID
				}
				listView1.EndUpdate();
			}
		}

		/// <summary>
		/// When a user double click an item in the listview, update its properties
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(listView1.Items.Count>0)
				{
					// Uses the focused item, not the selection, and a missing item ends in the
					// catch below.
					int SessionID=int.Parse(listView1.FocusedItem.Tag.ToString());
					UpdateSessionAction(SessionID);
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
		}

		/// <summary>
		/// Update subjects and Tachers for sessions
		/// </summary>
		/// <param name="SessionID"></param>
		private void UpdateSessionAction(int SessionID)
		{
			DialogResult theResult=DisplaySessionPropertyForm(SessionID);
			
			// OK means a session was changed. The list is reloaded and the view tab is marked for
			// a rebuild.
			if(theResult==DialogResult.OK)
			{
				// Reloads using the ClassID and DayTempID fields, which were set by the last class
				// node selected.
				DisplayDayDetailListView(ClassID, DayTempID);

				//Mark timetabled as need to be saved
				bTimetableChanged=true;
	
			}
			else if(theResult==DialogResult.Cancel)
			{
				//do nothing
			}else
				MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
		}

		/// <summary>
		/// Show Session Property Form
		/// </summary>
		/// <param name="SessionID"></param>
		/// <returns></returns>
		private DialogResult DisplaySessionPropertyForm(int SessionID)
		{
			FrmSessionProperty frmSessPro=new FrmSessionProperty(m_DataLayer, SessionID, SemesterID);
			DialogResult theResult=frmSessPro.ShowDialog();

			this.Refresh();
			
			return theResult;
		}
		#endregion

	#region Display Total Sessions per week
		/// <summary>
		/// initialise the listview for display of sessions per week
		/// </summary>
		private void InitializeSessionPerWeekListView1(int GradeID)
		{
			listView1.Clear();
			listView1.View=System.Windows.Forms.View.Details;
			listView1.FullRowSelect=true;
			listView1.MultiSelect=false;
			listView1.CheckBoxes=false;
			listView1.HeaderStyle=ColumnHeaderStyle.Nonclickable;

			System.Windows.Forms.ColumnHeader CHClassName=new System.Windows.Forms.ColumnHeader();
			CHClassName.Text=Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassName");
			CHClassName.Width=120;

			listView1.Columns.Add(CHClassName);


			//Add more columns of subjects
			theSubjectList=m_DataLayer.GetAllSubjectByGrade(GradeID);
			if(theSubjectList != null)
			{
				for(int i=0; i<theSubjectList.Length; i++)
				{
					System.Windows.Forms.ColumnHeader CHSubject=new System.Windows.Forms.ColumnHeader();
					CHSubject.Text=theSubjectList[i].SubjectName;
					listView1.Columns.Add(CHSubject);
				}

			}
		}

		/// <summary>
		/// Display DayDetailList
		/// </summary>
		private void DisplaySessionPerWeekListView(int GradeID)
		{
			listView1.Items.Clear();
			
			//get sessions data for display
			ClassWR.Class[] clsList=m_DataLayer.GetClassListByGrade(GradeID);
			TimetableWR.SessionGroup[] sgList=m_DataLayer.GetSessionGroupListByGrade(GradeID);

			if(clsList!=null)
			{
				listView1.BeginUpdate();
				for(int i=0; i<clsList.Length; i++)	//for each classes
				{
					ListViewItem lvItem=new ListViewItem(clsList[i].ClassName);

					//for each subject
					if(theSubjectList!=null)
					{
						//fill the table with the correct total number of sessions per week
						for(int j=0; j<theSubjectList.Length; j++)
						{
							//get the total
							string total="0";
							if(sgList!=null)
							{
								for(int k=0;k<sgList.Length;k++)
								{
									if(sgList[k].ClassID==clsList[i].ClassID && sgList[k].SubjectID==theSubjectList[j].SubjectID)
									{
										total=sgList[k].Total.ToString();
										break;
									}
								}
							}
							// Totals are added in theSubjectList order, so each one lands under
							// the column header made for that subject.
							lvItem.SubItems.Add(total);
						}
					}

					//add the item to the ListView
					listView1.Items.Add(lvItem);
				}//end for
				listView1.EndUpdate();
			}
		}
	#endregion

	#region View by Teachers
		/// <summary>
		/// Display a list of teacher and subjects
		/// </summary>
		private void DisplaySubjectsList()
		{
			try
			{
				//First, get list of subject
				theSubjectList=m_DataLayer.GetSubjectList();

				if(theSubjectList!=null)
				{
					treeView2.Nodes.Clear();
					for(int i=0;i<theSubjectList.Length;i++)	///display Subject
					{
						TreeNode t2=new TreeNode(theSubjectList[i].SubjectName);
						treeView2.Nodes.Add(t2);
						treeView2.Nodes[i].Tag="Sb"+theSubjectList[i].SubjectID.ToString();
						//get Teacher list for the current subject
						DisplayTeacherTree(i,theSubjectList[i].SubjectID);
					}
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
		}


		/// <summary>
		/// Display a List of Teacher in a tree
		/// </summary>
		private void DisplayTeacherTree(int i, int SubjectID)
		{
			//get the teacher list
			theEmployeeList=m_DataLayer.GetEmployeeTotalSessionList(SubjectID,SemesterID);

			if(theEmployeeList!=null)
			{
				treeView2.Nodes[i].Nodes.Clear();
				for(int j=0;j<theEmployeeList.Length;j++)
				{
					TreeNode t3=new TreeNode(theEmployeeList[j].EmployeeNumber+" - "+theEmployeeList[j].EmployeeName);
					treeView2.Nodes[i].Nodes.Add(t3);
					treeView2.Nodes[i].Nodes[j].Tag="Em"+theEmployeeList[j].EmployeeID.ToString();
				}
			}
		}

		/// <summary>
		/// When a time item is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeView2_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				string tag=e.Node.Tag.ToString();

				// Tags here have a two-character prefix: "Sb" marks a subject node and "Em" marks
				// a teacher node.
				string tagName=tag.Substring(0,2);

				int iD=int.Parse(tag.Substring(2,tag.Length-2));

				switch(tagName)
				{
					case "Sb":
					{
						InitializeTotalSessionForTeacherListView();
						// Only subject IDs above 0 list teacher totals. The columns are reset
						// either way.
						if(iD>0)
						DisplayTotalSessionForTeacherListView(iD);
						
						///Disable the Context menu from parent treeview
						treeView2.ContextMenu=null;
						break;
					}
						
					case "Em":
					{
						InitializeTimetableForTeacherListView();
						// Stored before the check below, because the print menu reads EmployeeID
						// to decide whose timetable to print.
						EmployeeID=iD;
						if(iD>0)
						DisplayTimetableForTeacherListView();
							
						///Re-enable the Context menu from parent treeview
						treeView2.ContextMenu=this.contextMenu2;
						break;
					}
				}
				this.Text=treeView2.SelectedNode.Text;
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
		}

		/// <summary>
		/// initialise the ListView for teacher
		/// </summary>
		private void InitializeTimetableForTeacherListView()
		{
			listView2.Clear();
			listView2.View=System.Windows.Forms.View.Details;
			listView2.FullRowSelect=true;
			listView2.MultiSelect=false;
			listView2.CheckBoxes=false;
			listView2.HeaderStyle=ColumnHeaderStyle.Nonclickable;			

			//Intialise
			ColumnHeader CHSessionID=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHTime=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHMon=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHTus=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHWen=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHThu=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHFri=new System.Windows.Forms.ColumnHeader();

			
			CHSessionID.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Period");;
			CHTime.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Time");
			CHMon.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Monday");
			CHTus.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Tuesday");
			CHWen.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Wednesday");
			CHThu.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Thursday");
			CHFri.Text=Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Friday");

			CHTime.Width=130;
			CHMon.Width=130;
			CHTus.Width=130;
			CHWen.Width=130;
			CHThu.Width=130;
			CHFri.Width=130;

			listView2.Columns.Add(CHSessionID);
			listView2.Columns.Add(CHTime);
			listView2.Columns.Add(CHMon);
			listView2.Columns.Add(CHTus);
			listView2.Columns.Add(CHWen);
			listView2.Columns.Add(CHThu);
			listView2.Columns.Add(CHFri);

		}

		/// <summary>
		/// Display Timetable for teacher
		/// </summary>
		private void DisplayTimetableForTeacherListView()
		{
			listView2.Items.Clear();

			//Get all sessions of a particular day, store in an array list
			TimetableWR.MyTimetable[] mytList=m_DataLayer.GetTimetableForTeacher(SemesterID, EmployeeID);

			if(mytList!=null)
			{
				listView2.BeginUpdate();
				for(int i=0;i<mytList.Length;i++)
				{
					ListViewItem lvItem=new ListViewItem(mytList[i].MyTimetableSessionID.ToString());
					lvItem.SubItems.Add(mytList[i].MyTimetableTime);
					lvItem.SubItems.Add(mytList[i].MyTimetableMonday);
					lvItem.SubItems.Add(mytList[i].MyTimetableTuesday);
					lvItem.SubItems.Add(mytList[i].MyTimetableWensday);
					lvItem.SubItems.Add(mytList[i].MyTimetableThursday);
					lvItem.SubItems.Add(mytList[i].MyTimetableFriday);

					listView2.Items.Add(lvItem);
				}
				listView2.EndUpdate();
			}

		}

		/// <summary>
		/// Initialise the ListView totl sessions per week.
		/// </summary>
		private void InitializeTotalSessionForTeacherListView()
		{
			listView2.Clear();
			listView2.View=System.Windows.Forms.View.Details;
			listView2.FullRowSelect=true;
			listView2.MultiSelect=false;
			listView2.CheckBoxes=false;
			listView2.HeaderStyle=ColumnHeaderStyle.Nonclickable;			

			//Intialise
			ColumnHeader CHTeacherID=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHTeacher=new System.Windows.Forms.ColumnHeader();
			ColumnHeader CHTotalSessionsPW=new System.Windows.Forms.ColumnHeader();
			
			CHTeacherID.Text=Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeListView.EmployeeID");
			CHTeacher.Text=Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeListView.EmployeeName");
			CHTotalSessionsPW.Text=Helper.GetValueByKey("FrmTimetable.TotalPeriodPerWeek");

			
			CHTeacherID.Width=80;
			CHTeacher.Width=130;
			CHTotalSessionsPW.Width=130;
			

			listView2.Columns.Add(CHTeacherID);
			listView2.Columns.Add(CHTeacher);
			listView2.Columns.Add(CHTotalSessionsPW);
			
		}

		/// <summary>
		/// Display Total Sessions for of each teacher
		/// </summary>
		private void DisplayTotalSessionForTeacherListView(int SubjectID)
		{
			listView2.Items.Clear();

			//get the teacher list
			theEmployeeList=m_DataLayer.GetEmployeeTotalSessionList(SubjectID,SemesterID);

			if(theEmployeeList!=null)
			{
				listView2.BeginUpdate();
				for(int i=0;i<theEmployeeList.Length;i++)
				{
					// Shows the employee number, not EmployeeID, in the first column.
					ListViewItem lvItem=new ListViewItem(theEmployeeList[i].EmployeeNumber);	//1st column will be teacher id
					lvItem.SubItems.Add(theEmployeeList[i].EmployeeName); //2nd column will be teacher name
					lvItem.SubItems.Add(theEmployeeList[i].TotalSessionPW.ToString()); //3rd display total sessions for this teacher
					listView2.Items.Add(lvItem);
				}
				listView2.EndUpdate();
			}
		}
		
		/// <summary>
		/// Print the timetable of a teacher
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mItemPrintTeacherTimetable_Click(object sender, System.EventArgs e)
		{
			FrmPrintingTimetableForTeacher frmPrint=new FrmPrintingTimetableForTeacher(m_DataLayer, SemesterID, EmployeeID);
			frmPrint.Show();
			this.Refresh();
		}

	#endregion

		private void mItemExportToHTML_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
			finally
			{
				this.Cursor=Cursors.Default;
			}
		}

		private void InitialiseUILanguage()
		{
				this.Text=Helper.GetTextByControl(this);
				tabViewTimetable.Text=Helper.GetTextByControl(tabViewTimetable);
				tabEditTimetable.Text=Helper.GetTextByControl(tabEditTimetable);
				tabTimtableByTeacher.Text=Helper.GetTextByControl(tabTimtableByTeacher);
		}
	}
}
