/*
 * A Windows Forms screen for a school management client, with a tree view, a list view, a web
 * browser panel and many context menus for the tree's nodes. The constructor builds the controls,
 * keeps the owner form and the data layer, then calls InitailiseForm(false), which only resets the
 * help page paths and shows the closed tree. Calling InitailiseForm(true) once a connection exists
 * reads the current user and server details from the data layer, builds the notice page address,
 * refreshes the login record, writes the welcome line, shows the root tree and attaches the left
 * panel menu. The many list and ID fields are form-wide state that the form's handlers read and
 * write.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ALDA_Lib;
using ZedGraph;
using Microsoft.Win32;
using System.Resources;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Constant value 1, fixed at compile time.
		/// </summary>
		private const int status = 1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ContextMenu contextMenuStudent;
		private System.Windows.Forms.MenuItem mItemAddNewStudent;
		private System.Windows.Forms.Panel pnlBasc;
		private System.Windows.Forms.ContextMenu contextMenuBuilding;
		private System.Windows.Forms.MenuItem mItemAddNewBuilding;
		private System.Windows.Forms.MenuItem mItemDeleteBuilding;
		private System.Windows.Forms.ContextMenu contextMenuFloor;
		private System.Windows.Forms.ContextMenu contextMenuRoom;
		private System.Windows.Forms.ContextMenu contextMenuClass;
		private System.Windows.Forms.MenuItem mItemAddNewClass;
		private System.Windows.Forms.ContextMenu contextMenuOffer;
		private System.Windows.Forms.MenuItem mItemAddNewFloor;
		private System.Windows.Forms.MenuItem mItemAddNewRoom;
		private System.Windows.Forms.ContextMenu contextMenuTimetable;
		private System.Windows.Forms.ContextMenu contextMenuTableDetail;
		private System.Windows.Forms.MenuItem mItemAddNewTimetable;
		private System.Windows.Forms.MenuItem mItemDeleteTimetable;
		private System.Windows.Forms.MenuItem mItemAddNewSubject;
		private System.Windows.Forms.MenuItem mItemDeleteSubject;
		private System.Windows.Forms.ContextMenu contextMenuUser;
		private System.Windows.Forms.ContextMenu contextMenuNotice;
		private System.Windows.Forms.MenuItem mItemAddNewNotice;
		private System.Windows.Forms.MenuItem mItemDeleteNotice;
		private System.Windows.Forms.ContextMenu contextMenuGrade;
		private System.Windows.Forms.MenuItem mItemAddNewGrade;
		private System.Windows.Forms.ContextMenu contextMenuFee;
		private System.Windows.Forms.MenuItem mItemAddFee;
		private System.Windows.Forms.ContextMenu contextMenuTitle;
		private System.Windows.Forms.MenuItem mItemAddNewTitle;
		private System.Windows.Forms.MenuItem mItemAddParent;
		private System.Windows.Forms.ContextMenu contextMenuRelationship;
		private System.Windows.Forms.MenuItem mItemAddRelationship;
		private System.Windows.Forms.MenuItem mItemDeleteRelationship;
		private System.Windows.Forms.MenuItem mItemImportStudentsFromLastSemester;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenuEmployee;
		private System.Windows.Forms.ContextMenu contextMenuPosition;
		private System.Windows.Forms.MenuItem mItemAddNewEmployee;
		private System.Windows.Forms.MenuItem mItemDeleteEmployee;
		private System.Windows.Forms.MenuItem mItemAssignPerson;
		private System.Windows.Forms.MenuItem mItemDeletePerson;
		private System.Windows.Forms.ContextMenu contextMenuSubject;
		private System.Windows.Forms.MenuItem mItemAddSubjectGroup;
		private System.Windows.Forms.ContextMenu contextMenuEmployeeSubject;
		private System.Windows.Forms.MenuItem mItemAddEmployeeSubject;
		private System.Windows.Forms.MenuItem mItemDeleteEmployeeSubject;
		private System.Windows.Forms.MenuItem mItemAddUser;
		private System.Windows.Forms.MenuItem mItemDeleteUser;
		private System.Windows.Forms.MenuItem mItemAddPosition;
		private System.Windows.Forms.MenuItem mItemUpdateStudent;
		private System.Windows.Forms.MenuItem mItemAddNewAssignment;
		
		private System.Windows.Forms.MenuItem mItemDeleteAssignment;
		private System.Windows.Forms.ContextMenu ContextMenuSemester;
		private System.Windows.Forms.MenuItem mItemSetCurrentSemester;
		private System.Windows.Forms.ContextMenu contextMenuClassStuddentResult;
		private System.Windows.Forms.MenuItem mItemImportParents;
		private System.Windows.Forms.MenuItem mItemDeleteParent;
		
		private System.Windows.Forms.MenuItem mItemAddNewDiary;
		private System.Windows.Forms.MenuItem mItemDeleteDiary;
		
		private System.Windows.Forms.ContextMenu contextMenuAccountingSemester;
		private System.Windows.Forms.MenuItem mItemNewPayment;
		
		private System.Windows.Forms.MenuItem mItemPrintingTimetable;
		private System.Windows.Forms.MenuItem mItemPrintTimetable2;
		private System.Windows.Forms.MenuItem mItemCopyTimetable;
		private System.Windows.Forms.MenuItem mItemSetCurrentTimetable;
		private string server = string.Empty;
		/// <summary>
		/// Relative web path passed to ALDA_Lib.Com.GetWebURL with the server name, a page name and
		/// the user ticket when the notice address is built.
		/// </summary>
		private string path = "EMSWS/EMSW/EMSW_Page";
		private System.Windows.Forms.MenuItem mItemAddNewSemester;
		/// <summary>
		/// The owner form given to the constructor; theParent below holds the same object cast to
		/// frmMain.
		/// </summary>
		private System.Windows.Forms.Form fm = null;
		/// <summary>
		/// Set by a direct cast in the constructor, so an owner that is not a frmMain throws
		/// InvalidCastException there, while a null owner leaves this null.
		/// </summary>
		private frmMain theParent = null;
		private System.Windows.Forms.MenuItem mItemAddStudentsToList;
		private System.Windows.Forms.MenuItem mItemPrintingStudentList;
		private System.Windows.Forms.MenuItem mItemCollectingMoney;
		private System.Windows.Forms.MenuItem mItemPrintingAssignmentResults;
		private System.Windows.Forms.MenuItem mItemAssignmentResultsChart;
		/// <summary>
		/// Each of these page paths starts as the startup folder, the SupportPath setting and
		/// "welcome.html" joined with no separator added, so every page shows the welcome file
		/// until InitailiseForm reassigns it; noticeURL changes only on the connected path.
		/// </summary>
		private string noticeURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string welcomeURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string administratorURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string accountingURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string hrURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string teachingURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string officeURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		private string studentURL = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "welcome.html";
		/// <summary>
		/// Starts empty.
		/// </summary>
		private string myURL = string.Empty;
		private System.Windows.Forms.ContextMenu contextMenuRelativeSchool;
		private System.Windows.Forms.MenuItem mItemAddRelativeSchool;
		private System.Windows.Forms.ContextMenu contextMenuSemesterSchool;
		private System.Windows.Forms.MenuItem mItemAddRelativeSchoolToSemester;
		private System.Windows.Forms.ContextMenu contextMenuFutureStudy;
		private System.Windows.Forms.MenuItem mItemAddStudentToSchool;
		private System.Windows.Forms.MenuItem mItemDeleteStudentFromSchool;
		private System.Windows.Forms.ContextMenu contextMenuLeftPanel;
		private System.Windows.Forms.MenuItem mItemRefreshTree;
		private System.Windows.Forms.MenuItem mItemSetupGraduationDate;

		/// <summary>
		/// Both start empty.
		/// </summary>
		private string tag = string.Empty;
		private string previousTag = string.Empty;
		/// <summary>
		/// Starts at 0, while the other selection IDs below start at -1.
		/// </summary>
		private int ID = 0;
		/// <summary>
		/// These cached arrays all start null, so code reading them must cope with null until they
		/// are filled.
		/// </summary>
		private TELLERA.GradeWR.Grade[] theGradeList = null;
		private TELLERA.SemesterWR.Semester[] theSemesterList = null;
		private TELLERA.BuildingWR.Room[] theRoomList = null;
		private TELLERA.BuildingWR.RoomType[] theRoomTypeList = null;
		private TELLERA.SubjectWR.Subject[] theSubjectList = null;
		private int SubjectID = -1;
		private TELLERA.EmployeeWR.Employee[] theEmployeeList = null;
		private TELLERA.EmployeeWR.Position[] thePositionList = null;
		private TELLERA.UserWR.User[] theUserList = null;
		private TELLERA.UserWR.User[] theOnlineUserList = null;
		private TELLERA.NoticeWR.Notice[] theNoticeList = null;
		private int SemesterID = -1;
		private int BuildingID = -1;
		private int FloorID = -1;
		private int RoomID = -1;
		private int ClassID = -1;
		private int FeeID = -1;
		private int StudentID = -1;
		private int GradeID = -1;
		private int OfferID = -1;
		private TELLERA.NoticeWR.GradeSchool[] theGradeSchoolList = null;
		private TELLERA.NoticeWR.RelativeSchool[] theRelativeSchoolList = null;
		private int SemesterSchoolID = -1;
		private TELLERA.NoticeWR.Category[] theCategoryList = null;
		private TELLERA.NoticeWR.MyCategory[] theMyCategoryList = null;
		private TELLERA.NoticeWR.Item[] theItemList = null;
		private int CategoryID = -1;
		private TELLERA.ClassWR.Attendance[] theAttendanceList = null;
		private TELLERA.StudentWR.StudyStatus[] theStudyStatusList = null;
		private TELLERA.TimetableWR.TimeSheet[] theTimeSheetList = null;
		private TELLERA.SubjectWR.ScoreExchange[] theGradingList = null;
		private TELLERA.NoticeWR.ItemStatus[] theItemStatusList = null;
		private TELLERA.StudentWR.Relationship[] theRelationshipList = null;
		private TELLERA.StudentWR.Title[] theTitleList = null;
		private TELLERA.GradeWR.MyGrade[] theMyGradeList = null;
		private TELLERA.SubjectWR.Offer[] theOfferList = null;
		private TELLERA.TimetableWR.Timetable[] theTimetableList = null;
		private TELLERA.TimetableWR.Week[] theWeekList = null;
		private TELLERA.FeeWR.FeeDetail[] theFeeDetailList = null;
		private System.Windows.Forms.MenuItem mItemCopyClassesFromLastSemester;
		private System.Windows.Forms.MenuItem mItemCopySubjectFromOtherClass;
		private System.Windows.Forms.MenuItem mItemImportStudentsFromFile;
		private System.Windows.Forms.MenuItem mItemAutoAssignNewStudentsToClasses;
		private System.Windows.Forms.MenuItem mItemPrintingBuildingReport;
		private System.Windows.Forms.MenuItem mItemPrintingActivteEmployeeList;
		private TELLERA.BuildingWR.Defect[] theDefectList = null;
		private TELLERA.NoticeWR.Accident[] theAccidentList = null;
		private TELLERA.ClassWR.AttendanceRecordStatus[] theStatusList = null;
		private System.Windows.Forms.ContextMenu contextMenuTeachingSemester;
		private System.Windows.Forms.MenuItem mItemPrintingTimetableForTeacher;
		
		private System.Windows.Forms.MenuItem mItemPrintingTimetable0;
		
		/// <summary>
		/// Untyped ArrayList that starts null.
		/// </summary>
		ArrayList originalList = null;
		
		private System.Windows.Forms.MenuItem mItemDeleteFloor;
		private System.Windows.Forms.MenuItem mItemDeleteRoom;

		/// <summary>
		/// Registry subkey path, with no hive in it; Microsoft.Win32 is imported for registry
		/// access.
		/// </summary>
		private const string c_RegistryKey = "Software\\Alda\\SMS";

		/// <summary>
		/// Supplies the current user, the school and server details and the login update used by
		/// InitailiseForm; it must be set before InitailiseForm(true) runs.
		/// </summary>
		private DataLayer m_aDataLayer;
		
		/// <summary>
		/// Holds a start time; unset until assigned.
		/// </summary>
		private System.DateTime StartLoadTime;
		private System.Windows.Forms.TextBox lblTitle;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Panel pnlWeb;
		/// <summary>
		/// Copied from the data layer's current user on the connected path only, so both stay null
		/// before the first connected initialisation.
		/// </summary>
		private string username;
		private string password;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		/// <summary>
		/// Passed as the last argument to GetWebURL when the notice address is built; it is empty
		/// unless assigned elsewhere.
		/// </summary>
		private string xID =  string.Empty;
		/// <summary>
		/// Separate from the ticket read from appInfo in InitailiseForm, which uses a local copy
		/// rather than this field.
		/// </summary>
		private string ticket = string.Empty;
		private System.Windows.Forms.MenuItem mItemPrintingBuildingUseageReport;
		private System.Windows.Forms.MenuItem mItemPrintingStudentCard;
		private System.Windows.Forms.MenuItem mItemSuperReportGenrator;
		private System.Windows.Forms.MenuItem mItemPrintingNewSemesterInfo;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mItemPrintingAllStudentResults;
		private System.Windows.Forms.MenuItem mItemAPrintingStudentResult;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mItemAddStudentToClass;
		private System.Windows.Forms.ContextMenu contextMenuDocument;
		private System.Windows.Forms.MenuItem mItemUploadDocument;
		private System.Windows.Forms.MenuItem mItemDownloadDocument;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ContextMenu contextMenuRoomClass;
		private System.Windows.Forms.MenuItem mItemAssignRoomToClass;
		private System.Windows.Forms.MenuItem mItemRemoveClassFromRoom;
		private System.Windows.Forms.ContextMenu contextMenuStudentRoom;
		private System.Windows.Forms.MenuItem mItemAssignStudentToRoom;
		private System.Windows.Forms.MenuItem mItemRemoveStudentFromRoom;
		private System.Windows.Forms.MenuItem mItemAssignmentSubmition;
		private System.Windows.Forms.ContextMenu contextMenuCategory;
		private System.Windows.Forms.MenuItem mItemAddCategory;
		private System.Windows.Forms.MenuItem mItemDeleteCategory;
		private System.Windows.Forms.ContextMenu contextMenuItem;
		private System.Windows.Forms.MenuItem mItemAddItem;
		private System.Windows.Forms.MenuItem mItemDeleteItem;
		private System.Windows.Forms.ContextMenu contextMenuItemStatus;
		private System.Windows.Forms.MenuItem mItemAddItemStatus;
		private System.Windows.Forms.ContextMenu contextMenuRoomType;
		private System.Windows.Forms.MenuItem mItemRoomType;
		private System.Windows.Forms.ContextMenu contextMenuAttendance;
		private System.Windows.Forms.MenuItem mItemAttendance;
		private System.Windows.Forms.MenuItem mItemDeleteAttendance;
		private System.Windows.Forms.Panel pnlForm;
		private System.Windows.Forms.ContextMenu contextMenuStudyStatus;
		private System.Windows.Forms.MenuItem mItemStudyStatus;
		private System.Windows.Forms.ContextMenu contextMenuTimeSheet;
		private System.Windows.Forms.MenuItem mItemAddNewTimeSheet;
		private System.Windows.Forms.ContextMenu contextMenuGrading;
		private System.Windows.Forms.MenuItem mItemAddNewGrading;
		private System.Windows.Forms.MenuItem mItemDeleteTimeSheet;
		private System.Windows.Forms.MenuItem mItemTimetableGenerator;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.ContextMenu contextMenuWeek;
		private System.Windows.Forms.MenuItem mItemAddNewWeek;
		private System.Windows.Forms.MenuItem mItemDeleteWeek;
		private System.Windows.Forms.MenuItem mItemViewPaymentsByCashier;
		private System.Windows.Forms.MenuItem mItemCollectionOverview;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mItemPrintingCategoryReport;
		private System.Windows.Forms.MenuItem mItemPrintingItemBarcode;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mItemCheckItem;
		private System.Windows.Forms.ContextMenu contextMenuClassPayment;
		private System.Windows.Forms.MenuItem mItemShowOverdueStudents;
		private System.Windows.Forms.MenuItem mItemShowAllStudents;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mItemPriningWarnningLetter;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem mItemPaymentsOverviewReport;
		private System.Windows.Forms.MenuItem mItemOverdueStudentList;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem mItemRefresh;
		private System.Windows.Forms.MenuItem mItemOutputStudentsData;
		private System.Windows.Forms.MenuItem mItemPrintingStudentsList;
		private System.Windows.Forms.MenuItem mItemUpdateSemesterInfo;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mItemDeleteTitle;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.ContextMenu contextMenuAbusentType;
		private System.Windows.Forms.MenuItem mItemAddAbusentType;
		private System.Windows.Forms.MenuItem mItemDeleteAbusentType;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem mItemStudentsByClassChart;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem mItemStudentsByGradeChart;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem mItemStudentsBySemesterChart;
		private System.Windows.Forms.MenuItem mItemEmpoyeesByPositionChart;

		/// <summary>
		/// Needs the data layer and an owner form that is a frmMain; the wait cursor covers control
		/// creation and the first initialisation and is put back to the default afterwards.
		/// </summary>
		public FrmTELLERA(DataLayer dl, System.Windows.Forms.Form f)
		{
			//
			// Required for Windows Form Designer support
			//
			this.Cursor = Cursors.WaitCursor;
			// Must run before InitailiseForm, which uses treeView1 and lblTitle.
			InitializeComponent();
			fm = f;
			
			theParent = (frmMain)fm;
			m_aDataLayer = dl;
			// Runs the disconnected path, so the data layer's user and app info are not read
			// during construction.
			InitailiseForm(false);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Resets the page paths on every call, then fills the form either for a signed-in user or
		/// as a closed tree, so calling it again after connecting or disconnecting rebuilds the
		/// view.
		/// </summary>
		public void InitailiseForm(bool IsConnected)
		{
			// Plain string joining: with a startup folder of C:\App and a SupportPath of
			// \Support\, studentURL becomes C:\App\Support\Student.html; a SupportPath without
			// leading and trailing separators would produce a broken path.
			welcomeURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "welcome.html";
			administratorURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Administrator.html";
			accountingURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Accounting.html";
			hrURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Hr.html";
			teachingURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Teaching.html";
			// The office page uses the file Administration.html, while the administrator page uses
			// Administrator.html.
			officeURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Administration.html";
			studentURL =  Application.StartupPath + Helper.GetValueByKey("SupportPath")+ "Student.html";
			
			// True only when the caller has a live session; every data layer read below depends on
			// CurrentUser and appInfo being set.
			if(IsConnected)
			{
				username = m_aDataLayer.CurrentUser.UserName;
				password = m_aDataLayer.CurrentUser.UserPassword;

				// The window caption becomes the school name from the app info.
				this.Text = m_aDataLayer.appInfo.SchoolName;
				string serverName = m_aDataLayer.appInfo.Server;
				string userTicket = m_aDataLayer.appInfo.Ticket;
				string fileName = "NoticeList";
				// The notice page address comes from the server name, the web path, the page name
				// "NoticeList", the session ticket and xID.
				noticeURL = ALDA_Lib.Com.GetWebURL(serverName,path,fileName,userTicket,xID);

				// The welcome line is formatted after this call, so it shows whatever login time
				// the data layer holds for the user once the update has run.
				m_aDataLayer.UpdateLoginUser();

				// The resource format string receives the application name as {0}, the user's real
				// name as {1} and the last login time as {2}, formatted with the global date-time
				// pattern; a format string naming a placeholder above {2} makes string.Format
				// throw FormatException.
				lblTitle.Text = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgLoginWelcome"), Helper.GetValueByKey("Global.AppName"),m_aDataLayer.CurrentUser.UserRealName,m_aDataLayer.CurrentUser.UserLastLoginTime.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"))); 

					
				// Fills the tree for the connected user before the left panel menu is attached to
				// it.
				DisplayRoot();
				// The tree's menu is attached only here, so the disconnected path leaves the
				// tree's ContextMenu as it was.
				treeView1.ContextMenu = contextMenuLeftPanel;	
		
			}
			else
			{
				// Runs on construction and whenever the caller passes false, without touching the
				// data layer.
				DisplayClosedTree();	
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// True when called through Dispose() and false from the finalizer, so the designer's
			// components are released only on the explicit path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs so the base form frees its own handle and resources, whichever path was
			// taken.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Windows Forms reads these parameters when the window handle is created, so the style
		/// below applies from handle creation and a later change only takes effect if the handle is
		/// recreated.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// ORs bit 0x200 into the window class style and keeps any class style bits the
				// base form already set.
				cp.ClassStyle = cp.ClassStyle | 0x200;
				return cp;	
			}
		}
	}
}
