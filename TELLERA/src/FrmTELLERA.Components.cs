/*
 * Builds the main window: a tree on the left, a splitter, and a right panel that stacks a
 * read-only title box, a list view and a web panel in which a hidden form panel covers a browser
 * control. It also builds the context menus and wires them to their handlers. The two delete
 * handlers ask the user to confirm, delete the focused list row by the id held in its Tag, then
 * reload the list and update the status text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Items with Index -1 belong to no menu. The fee menu's delete entry is built inline, with
		/// its text looked up through Helper.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmTELLERA));
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlBasc = new System.Windows.Forms.Panel();
			this.pnlWeb = new System.Windows.Forms.Panel();
			this.pnlForm = new System.Windows.Forms.Panel();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblTitle = new System.Windows.Forms.TextBox();
			this.ContextMenuSemester = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewSemester = new System.Windows.Forms.MenuItem();
			this.mItemSetCurrentSemester = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.mItemStudentsBySemesterChart = new System.Windows.Forms.MenuItem();
			this.contextMenuTitle = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewTitle = new System.Windows.Forms.MenuItem();
			this.mItemDeleteTitle = new System.Windows.Forms.MenuItem();
			this.contextMenuClass = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewClass = new System.Windows.Forms.MenuItem();
			this.mItemCopyClassesFromLastSemester = new System.Windows.Forms.MenuItem();
			this.mItemAutoAssignNewStudentsToClasses = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.mItemStudentsByClassChart = new System.Windows.Forms.MenuItem();
			this.contextMenuStudent = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewStudent = new System.Windows.Forms.MenuItem();
			this.mItemUpdateStudent = new System.Windows.Forms.MenuItem();
			this.mItemImportStudentsFromLastSemester = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingStudentList = new System.Windows.Forms.MenuItem();
			this.mItemPrintingStudentCard = new System.Windows.Forms.MenuItem();
			this.mItemPrintingNewSemesterInfo = new System.Windows.Forms.MenuItem();
			this.contextMenuBuilding = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewBuilding = new System.Windows.Forms.MenuItem();
			this.mItemDeleteBuilding = new System.Windows.Forms.MenuItem();
			this.contextMenuFloor = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewFloor = new System.Windows.Forms.MenuItem();
			this.mItemDeleteFloor = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingBuildingReport = new System.Windows.Forms.MenuItem();
			this.mItemPrintingBuildingUseageReport = new System.Windows.Forms.MenuItem();
			this.contextMenuRoom = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewRoom = new System.Windows.Forms.MenuItem();
			this.mItemDeleteRoom = new System.Windows.Forms.MenuItem();
			this.contextMenuOffer = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewSubject = new System.Windows.Forms.MenuItem();
			this.mItemCopySubjectFromOtherClass = new System.Windows.Forms.MenuItem();
			this.mItemDeleteSubject = new System.Windows.Forms.MenuItem();
			this.contextMenuTimetable = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewTimetable = new System.Windows.Forms.MenuItem();
			this.mItemCopyTimetable = new System.Windows.Forms.MenuItem();
			this.mItemSetCurrentTimetable = new System.Windows.Forms.MenuItem();
			this.mItemDeleteTimetable = new System.Windows.Forms.MenuItem();
			this.contextMenuTableDetail = new System.Windows.Forms.ContextMenu();
			this.mItemPrintingTimetable0 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingTimetable = new System.Windows.Forms.MenuItem();
			this.mItemPrintTimetable2 = new System.Windows.Forms.MenuItem();
			this.mItemAddNewAssignment = new System.Windows.Forms.MenuItem();
			this.mItemDeleteAssignment = new System.Windows.Forms.MenuItem();
			this.contextMenuGrade = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewGrade = new System.Windows.Forms.MenuItem();
			this.mItemImportStudentsFromFile = new System.Windows.Forms.MenuItem();
			this.mItemAddStudentToClass = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mItemTimetableGenerator = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mItemSuperReportGenrator = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.mItemStudentsByGradeChart = new System.Windows.Forms.MenuItem();
			this.contextMenuUser = new System.Windows.Forms.ContextMenu();
			this.mItemAddUser = new System.Windows.Forms.MenuItem();
			this.mItemDeleteUser = new System.Windows.Forms.MenuItem();
			this.contextMenuNotice = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewNotice = new System.Windows.Forms.MenuItem();
			this.mItemDeleteNotice = new System.Windows.Forms.MenuItem();
			this.contextMenuFee = new System.Windows.Forms.ContextMenu();
			this.mItemAddFee = new System.Windows.Forms.MenuItem();
			this.mItemAddParent = new System.Windows.Forms.MenuItem();
			this.mItemImportParents = new System.Windows.Forms.MenuItem();
			this.mItemDeleteParent = new System.Windows.Forms.MenuItem();
			this.contextMenuRelationship = new System.Windows.Forms.ContextMenu();
			this.mItemAddRelationship = new System.Windows.Forms.MenuItem();
			this.mItemDeleteRelationship = new System.Windows.Forms.MenuItem();
			this.contextMenuEmployee = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewEmployee = new System.Windows.Forms.MenuItem();
			this.mItemDeleteEmployee = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingActivteEmployeeList = new System.Windows.Forms.MenuItem();
			this.contextMenuPosition = new System.Windows.Forms.ContextMenu();
			this.mItemAddPosition = new System.Windows.Forms.MenuItem();
			this.mItemEmpoyeesByPositionChart = new System.Windows.Forms.MenuItem();
			this.mItemAssignPerson = new System.Windows.Forms.MenuItem();
			this.mItemDeletePerson = new System.Windows.Forms.MenuItem();
			this.contextMenuSubject = new System.Windows.Forms.ContextMenu();
			this.mItemAddSubjectGroup = new System.Windows.Forms.MenuItem();
			this.contextMenuEmployeeSubject = new System.Windows.Forms.ContextMenu();
			this.mItemAddEmployeeSubject = new System.Windows.Forms.MenuItem();
			this.mItemDeleteEmployeeSubject = new System.Windows.Forms.MenuItem();
			this.contextMenuClassStuddentResult = new System.Windows.Forms.ContextMenu();
			this.mItemPrintingAllStudentResults = new System.Windows.Forms.MenuItem();
			this.mItemAPrintingStudentResult = new System.Windows.Forms.MenuItem();
			this.mItemSetupGraduationDate = new System.Windows.Forms.MenuItem();
			this.mItemAddNewDiary = new System.Windows.Forms.MenuItem();
			this.mItemDeleteDiary = new System.Windows.Forms.MenuItem();
			this.contextMenuAccountingSemester = new System.Windows.Forms.ContextMenu();
			this.mItemNewPayment = new System.Windows.Forms.MenuItem();
			this.mItemCollectingMoney = new System.Windows.Forms.MenuItem();
			this.mItemViewPaymentsByCashier = new System.Windows.Forms.MenuItem();
			this.mItemCollectionOverview = new System.Windows.Forms.MenuItem();
			this.mItemUpdateSemesterInfo = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mItemPaymentsOverviewReport = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mItemRefresh = new System.Windows.Forms.MenuItem();
			this.mItemAddStudentsToList = new System.Windows.Forms.MenuItem();
			this.mItemAssignmentSubmition = new System.Windows.Forms.MenuItem();
			this.mItemPrintingAssignmentResults = new System.Windows.Forms.MenuItem();
			this.mItemAssignmentResultsChart = new System.Windows.Forms.MenuItem();
			this.contextMenuRelativeSchool = new System.Windows.Forms.ContextMenu();
			this.mItemAddRelativeSchool = new System.Windows.Forms.MenuItem();
			this.contextMenuSemesterSchool = new System.Windows.Forms.ContextMenu();
			this.mItemAddRelativeSchoolToSemester = new System.Windows.Forms.MenuItem();
			this.contextMenuFutureStudy = new System.Windows.Forms.ContextMenu();
			this.mItemAddStudentToSchool = new System.Windows.Forms.MenuItem();
			this.mItemDeleteStudentFromSchool = new System.Windows.Forms.MenuItem();
			this.mItemOutputStudentsData = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingStudentsList = new System.Windows.Forms.MenuItem();
			this.contextMenuLeftPanel = new System.Windows.Forms.ContextMenu();
			this.mItemRefreshTree = new System.Windows.Forms.MenuItem();
			this.contextMenuTeachingSemester = new System.Windows.Forms.ContextMenu();
			this.mItemPrintingTimetableForTeacher = new System.Windows.Forms.MenuItem();
			this.contextMenuDocument = new System.Windows.Forms.ContextMenu();
			this.mItemUploadDocument = new System.Windows.Forms.MenuItem();
			this.mItemDownloadDocument = new System.Windows.Forms.MenuItem();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.contextMenuRoomClass = new System.Windows.Forms.ContextMenu();
			this.mItemAssignRoomToClass = new System.Windows.Forms.MenuItem();
			this.mItemRemoveClassFromRoom = new System.Windows.Forms.MenuItem();
			this.contextMenuStudentRoom = new System.Windows.Forms.ContextMenu();
			this.mItemAssignStudentToRoom = new System.Windows.Forms.MenuItem();
			this.mItemRemoveStudentFromRoom = new System.Windows.Forms.MenuItem();
			this.contextMenuCategory = new System.Windows.Forms.ContextMenu();
			this.mItemAddCategory = new System.Windows.Forms.MenuItem();
			this.mItemDeleteCategory = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mItemCheckItem = new System.Windows.Forms.MenuItem();
			this.contextMenuItem = new System.Windows.Forms.ContextMenu();
			this.mItemAddItem = new System.Windows.Forms.MenuItem();
			this.mItemDeleteItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mItemPrintingCategoryReport = new System.Windows.Forms.MenuItem();
			this.mItemPrintingItemBarcode = new System.Windows.Forms.MenuItem();
			this.contextMenuItemStatus = new System.Windows.Forms.ContextMenu();
			this.mItemAddItemStatus = new System.Windows.Forms.MenuItem();
			this.contextMenuRoomType = new System.Windows.Forms.ContextMenu();
			this.mItemRoomType = new System.Windows.Forms.MenuItem();
			this.contextMenuAttendance = new System.Windows.Forms.ContextMenu();
			this.mItemAttendance = new System.Windows.Forms.MenuItem();
			this.mItemDeleteAttendance = new System.Windows.Forms.MenuItem();
			this.contextMenuStudyStatus = new System.Windows.Forms.ContextMenu();
			this.mItemStudyStatus = new System.Windows.Forms.MenuItem();
			this.contextMenuTimeSheet = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewTimeSheet = new System.Windows.Forms.MenuItem();
			this.mItemDeleteTimeSheet = new System.Windows.Forms.MenuItem();
			this.contextMenuGrading = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewGrading = new System.Windows.Forms.MenuItem();
			this.contextMenuWeek = new System.Windows.Forms.ContextMenu();
			this.mItemAddNewWeek = new System.Windows.Forms.MenuItem();
			this.mItemDeleteWeek = new System.Windows.Forms.MenuItem();
			this.contextMenuClassPayment = new System.Windows.Forms.ContextMenu();
			this.mItemShowOverdueStudents = new System.Windows.Forms.MenuItem();
			this.mItemShowAllStudents = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mItemPriningWarnningLetter = new System.Windows.Forms.MenuItem();
			this.mItemOverdueStudentList = new System.Windows.Forms.MenuItem();
			this.contextMenuAbusentType = new System.Windows.Forms.ContextMenu();
			this.mItemAddAbusentType = new System.Windows.Forms.MenuItem();
			this.mItemDeleteAbusentType = new System.Windows.Forms.MenuItem();
			this.pnlBasc.SuspendLayout();
			this.pnlWeb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 20;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(190, 366);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(190, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 366);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// pnlBasc
			// 
			this.pnlBasc.BackColor = System.Drawing.SystemColors.Window;
			this.pnlBasc.Controls.Add(this.pnlWeb);
			this.pnlBasc.Controls.Add(this.listView1);
			this.pnlBasc.Controls.Add(this.lblTitle);
			this.pnlBasc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBasc.Location = new System.Drawing.Point(193, 0);
			this.pnlBasc.Name = "pnlBasc";
			this.pnlBasc.Size = new System.Drawing.Size(399, 366);
			this.pnlBasc.TabIndex = 2;
			// 
			// pnlWeb
			// 
			this.pnlWeb.Controls.Add(this.pnlForm);
			this.pnlWeb.Controls.Add(this.axWebBrowser1);
			this.pnlWeb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWeb.Location = new System.Drawing.Point(0, 20);
			this.pnlWeb.Name = "pnlWeb";
			this.pnlWeb.Size = new System.Drawing.Size(399, 346);
			this.pnlWeb.TabIndex = 8;
			// 
			// pnlForm
			// 
			this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlForm.Location = new System.Drawing.Point(0, 0);
			this.pnlForm.Name = "pnlForm";
			this.pnlForm.Size = new System.Drawing.Size(399, 346);
			this.pnlForm.TabIndex = 1;
			this.pnlForm.Visible = false;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.ContainingControl = this;
			this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(399, 346);
			this.axWebBrowser1.TabIndex = 0;
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(0, 20);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(399, 346);
			this.listView1.TabIndex = 1;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.ColumnClick += new ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(399, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "";
			// 
			// ContextMenuSemester
			// 
			this.ContextMenuSemester.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewSemester,
            this.mItemSetCurrentSemester,
            this.menuItem14,
            this.mItemStudentsBySemesterChart});
			// 
			// mItemAddNewSemester
			// 
			this.mItemAddNewSemester.Index = 0;
			this.mItemAddNewSemester.Text = "Add New Semester";
			this.mItemAddNewSemester.Click += new System.EventHandler(this.mItemAddNewSemester_Click);
			// 
			// mItemSetCurrentSemester
			// 
			this.mItemSetCurrentSemester.Index = 1;
			this.mItemSetCurrentSemester.Text = "Set Current Semester";
			this.mItemSetCurrentSemester.Click += new System.EventHandler(this.mItemSetCurrentSemester_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 2;
			this.menuItem14.Text = "-";
			// 
			// mItemStudentsBySemesterChart
			// 
			this.mItemStudentsBySemesterChart.Index = 3;
			this.mItemStudentsBySemesterChart.Text = "Students By Semester Chart";
			this.mItemStudentsBySemesterChart.Click += new System.EventHandler(this.mItemStudentsBySemesterChart_Click);
			// 
			// contextMenuTitle
			// 
			this.contextMenuTitle.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewTitle,
            this.mItemDeleteTitle});
			// 
			// mItemAddNewTitle
			// 
			this.mItemAddNewTitle.Index = 0;
			this.mItemAddNewTitle.Text = "Add New Title";
			this.mItemAddNewTitle.Click += new System.EventHandler(this.mItemAddNewTitle_Click);
			// 
			// mItemDeleteTitle
			// 
			this.mItemDeleteTitle.Index = 1;
			this.mItemDeleteTitle.Text = "Delete Title";
			this.mItemDeleteTitle.Click += new System.EventHandler(this.mItemDeleteTitle_Click);
			// 
			// contextMenuClass
			// 
			this.contextMenuClass.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewClass,
            this.mItemCopyClassesFromLastSemester,
            this.mItemAutoAssignNewStudentsToClasses,
            this.menuItem12,
            this.mItemStudentsByClassChart});
			// 
			// mItemAddNewClass
			// 
			this.mItemAddNewClass.Index = 0;
			this.mItemAddNewClass.Text = "Add New Class";
			this.mItemAddNewClass.Click += new System.EventHandler(this.mItemAddNewClass_Click);
			// 
			// mItemCopyClassesFromLastSemester
			// 
			this.mItemCopyClassesFromLastSemester.Index = 1;
			this.mItemCopyClassesFromLastSemester.Text = "Copy Classes From Last Semester";
			this.mItemCopyClassesFromLastSemester.Click += new System.EventHandler(this.mItemCopyClassesFromLastSemester_Click);
			// 
			// mItemAutoAssignNewStudentsToClasses
			// 
			this.mItemAutoAssignNewStudentsToClasses.Index = 2;
			this.mItemAutoAssignNewStudentsToClasses.Text = "Auto Assign New Students To Classes";
			this.mItemAutoAssignNewStudentsToClasses.Click += new System.EventHandler(this.mItemAutoAssignNewStudentsToClasses_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 3;
			this.menuItem12.Text = "-";
			// 
			// mItemStudentsByClassChart
			// 
			this.mItemStudentsByClassChart.Index = 4;
			this.mItemStudentsByClassChart.Text = "Students By Class Chart";
			this.mItemStudentsByClassChart.Click += new System.EventHandler(this.mItemStudentsByClassChart_Click);
			// 
			// contextMenuStudent
			// 
			this.contextMenuStudent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewStudent,
            this.mItemUpdateStudent,
            this.mItemImportStudentsFromLastSemester,
            this.menuItem1,
            this.mItemPrintingStudentList,
            this.mItemPrintingStudentCard,
            this.mItemPrintingNewSemesterInfo});
			// 
			// mItemAddNewStudent
			// 
			this.mItemAddNewStudent.Index = 0;
			this.mItemAddNewStudent.Text = "Add New Student";
			this.mItemAddNewStudent.Click += new System.EventHandler(this.mItemAddNewStudent_Click);
			// 
			// mItemUpdateStudent
			// 
			this.mItemUpdateStudent.Index = 1;
			this.mItemUpdateStudent.Text = "Update Student";
			this.mItemUpdateStudent.Click += new System.EventHandler(this.mItemUpdateStudent_Click);
			// 
			// mItemImportStudentsFromLastSemester
			// 
			this.mItemImportStudentsFromLastSemester.Index = 2;
			this.mItemImportStudentsFromLastSemester.Text = "Import Students From Last Semester";
			this.mItemImportStudentsFromLastSemester.Click += new System.EventHandler(this.mItemImportStudentsFromLastSemester_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// mItemPrintingStudentList
			// 
			this.mItemPrintingStudentList.Index = 4;
			this.mItemPrintingStudentList.Text = "Printing Student List";
			this.mItemPrintingStudentList.Click += new System.EventHandler(this.mItemPrintingStudentList_Click);
			// 
			// mItemPrintingStudentCard
			// 
			this.mItemPrintingStudentCard.Index = 5;
			this.mItemPrintingStudentCard.Text = "Printing Student Card";
			this.mItemPrintingStudentCard.Click += new System.EventHandler(this.mItemPrintingStudentCard_Click);
			// 
			// mItemPrintingNewSemesterInfo
			// 
			this.mItemPrintingNewSemesterInfo.Index = 6;
			this.mItemPrintingNewSemesterInfo.Text = "Printing New Semester Info Letter";
			this.mItemPrintingNewSemesterInfo.Click += new System.EventHandler(this.mItemPrintingNewSemesterInfo_Click);
			// 
			// contextMenuBuilding
			// 
			this.contextMenuBuilding.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewBuilding,
            this.mItemDeleteBuilding});
			// 
			// mItemAddNewBuilding
			// 
			this.mItemAddNewBuilding.Index = 0;
			this.mItemAddNewBuilding.Text = "Add New Building";
			this.mItemAddNewBuilding.Click += new System.EventHandler(this.mItemAddNewBuilding_Click);
			// 
			// mItemDeleteBuilding
			// 
			this.mItemDeleteBuilding.Index = 1;
			this.mItemDeleteBuilding.Text = "Delete Building";
			this.mItemDeleteBuilding.Click += new System.EventHandler(this.mItemDeleteBuilding_Click);
			// 
			// contextMenuFloor
			// 
			this.contextMenuFloor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewFloor,
            this.mItemDeleteFloor,
            this.menuItem11,
            this.mItemPrintingBuildingReport,
            this.mItemPrintingBuildingUseageReport});
			// 
			// mItemAddNewFloor
			// 
			this.mItemAddNewFloor.Index = 0;
			this.mItemAddNewFloor.Text = "Add New Floor";
			this.mItemAddNewFloor.Click += new System.EventHandler(this.mItemAddNewFloor_Click);
			// 
			// mItemDeleteFloor
			// 
			this.mItemDeleteFloor.Index = 1;
			this.mItemDeleteFloor.Text = "Delete Floor";
			this.mItemDeleteFloor.Click += new System.EventHandler(this.mItemDeleteFloor_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 2;
			this.menuItem11.Text = "-";
			// 
			// mItemPrintingBuildingReport
			// 
			this.mItemPrintingBuildingReport.Index = 3;
			this.mItemPrintingBuildingReport.Text = "Printing Building Report";
			this.mItemPrintingBuildingReport.Click += new System.EventHandler(this.mItemPrintingBuildingReport_Click);
			// 
			// mItemPrintingBuildingUseageReport
			// 
			this.mItemPrintingBuildingUseageReport.Index = 4;
			this.mItemPrintingBuildingUseageReport.Text = "Printing Building Useage Report";
			this.mItemPrintingBuildingUseageReport.Click += new System.EventHandler(this.mItemPrintingBuildingUseageReport_Click);
			// 
			// contextMenuRoom
			// 
			this.contextMenuRoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewRoom,
            this.mItemDeleteRoom});
			// 
			// mItemAddNewRoom
			// 
			this.mItemAddNewRoom.Index = 0;
			this.mItemAddNewRoom.Text = "Add New Room";
			this.mItemAddNewRoom.Click += new System.EventHandler(this.mItemAddNewRoom_Click);
			// 
			// mItemDeleteRoom
			// 
			this.mItemDeleteRoom.Index = 1;
			this.mItemDeleteRoom.Text = "Delete Room";
			this.mItemDeleteRoom.Click += new System.EventHandler(this.mItemDeleteRoom_Click);
			// 
			// contextMenuOffer
			// 
			this.contextMenuOffer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewSubject,
            this.mItemCopySubjectFromOtherClass,
            this.mItemDeleteSubject});
			// 
			// mItemAddNewSubject
			// 
			this.mItemAddNewSubject.Index = 0;
			this.mItemAddNewSubject.Text = "Add New Subject";
			this.mItemAddNewSubject.Click += new System.EventHandler(this.mItemAddNewSubject_Click);
			// 
			// mItemCopySubjectFromOtherClass
			// 
			this.mItemCopySubjectFromOtherClass.Index = 1;
			this.mItemCopySubjectFromOtherClass.Text = "Copy Subjects From Other Class";
			this.mItemCopySubjectFromOtherClass.Click += new System.EventHandler(this.mItemCopySubjectFromOtherClass_Click);
			// 
			// mItemDeleteSubject
			// 
			this.mItemDeleteSubject.Index = 2;
			this.mItemDeleteSubject.Text = "Delete Subject";
			this.mItemDeleteSubject.Click += new System.EventHandler(this.mItemDeleteSubject_Click);
			// 
			// contextMenuTimetable
			// 
			this.contextMenuTimetable.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewTimetable,
            this.mItemCopyTimetable,
            this.mItemSetCurrentTimetable,
            this.mItemDeleteTimetable});
			// 
			// mItemAddNewTimetable
			// 
			this.mItemAddNewTimetable.Index = 0;
			this.mItemAddNewTimetable.Text = "Add New Timetable";
			this.mItemAddNewTimetable.Click += new System.EventHandler(this.mItemAddNewTimetable_Click);
			// 
			// mItemCopyTimetable
			// 
			this.mItemCopyTimetable.Index = 1;
			this.mItemCopyTimetable.Text = "Copy Timetable";
			this.mItemCopyTimetable.Click += new System.EventHandler(this.mItemCopyTimetable_Click);
			// 
			// mItemSetCurrentTimetable
			// 
			this.mItemSetCurrentTimetable.Index = 2;
			this.mItemSetCurrentTimetable.Text = "Set Current Timetable";
			this.mItemSetCurrentTimetable.Click += new System.EventHandler(this.mItemSetCurrentTimetable_Click);
			// 
			// mItemDeleteTimetable
			// 
			this.mItemDeleteTimetable.Index = 3;
			this.mItemDeleteTimetable.Text = "Delete Timetable";
			this.mItemDeleteTimetable.Click += new System.EventHandler(this.mItemDeleteTimetable_Click);
			// 
			// contextMenuTableDetail
			// 
			this.contextMenuTableDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemPrintingTimetable0,
            this.mItemPrintingTimetable,
            this.mItemPrintTimetable2});
			// 
			// mItemPrintingTimetable0
			// 
			this.mItemPrintingTimetable0.Index = 0;
			this.mItemPrintingTimetable0.Text = "Printing Timetable";
			this.mItemPrintingTimetable0.Click += new System.EventHandler(this.mItemPrintingTimetable0_Click);
			// 
			// mItemPrintingTimetable
			// 
			this.mItemPrintingTimetable.Index = 1;
			this.mItemPrintingTimetable.Text = "Printing Timetable (Subjects)";
			this.mItemPrintingTimetable.Click += new System.EventHandler(this.mItemPrintingTimetable_Click);
			// 
			// mItemPrintTimetable2
			// 
			this.mItemPrintTimetable2.Index = 2;
			this.mItemPrintTimetable2.Text = "Printing Timetable (Teachers)";
			this.mItemPrintTimetable2.Click += new System.EventHandler(this.mItemPrintTimetable2_Click);
			// 
			// mItemAddNewAssignment
			// 
			this.mItemAddNewAssignment.Index = -1;
			this.mItemAddNewAssignment.Text = "";
			// 
			// mItemDeleteAssignment
			// 
			this.mItemDeleteAssignment.Index = -1;
			this.mItemDeleteAssignment.Text = "";
			// 
			// contextMenuGrade
			// 
			this.contextMenuGrade.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewGrade,
            this.mItemImportStudentsFromFile,
            this.mItemAddStudentToClass,
            this.menuItem2,
            this.mItemTimetableGenerator,
            this.menuItem4,
            this.mItemSuperReportGenrator,
            this.menuItem13,
            this.mItemStudentsByGradeChart});
			// 
			// mItemAddNewGrade
			// 
			this.mItemAddNewGrade.Index = 0;
			this.mItemAddNewGrade.Text = "Add New Grades";
			this.mItemAddNewGrade.Click += new System.EventHandler(this.mItemAddNewGrade_Click);
			// 
			// mItemImportStudentsFromFile
			// 
			this.mItemImportStudentsFromFile.Index = 1;
			this.mItemImportStudentsFromFile.Text = "Import Students From File";
			this.mItemImportStudentsFromFile.Click += new System.EventHandler(this.mItemImportStudentsFromFile_Click);
			// 
			// mItemAddStudentToClass
			// 
			this.mItemAddStudentToClass.Index = 2;
			this.mItemAddStudentToClass.Text = "Add Student to Class";
			this.mItemAddStudentToClass.Click += new System.EventHandler(this.mItemAddStudentToClass_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// mItemTimetableGenerator
			// 
			this.mItemTimetableGenerator.Index = 4;
			this.mItemTimetableGenerator.Text = "Timetable Generator";
			this.mItemTimetableGenerator.Click += new System.EventHandler(this.mItemTimetableGenerator_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			this.menuItem4.Text = "-";
			// 
			// mItemSuperReportGenrator
			// 
			this.mItemSuperReportGenrator.Index = 6;
			this.mItemSuperReportGenrator.Text = "Super Report Generator";
			this.mItemSuperReportGenrator.Click += new System.EventHandler(this.mItemSuperReportGenrator_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 7;
			this.menuItem13.Text = "-";
			// 
			// mItemStudentsByGradeChart
			// 
			this.mItemStudentsByGradeChart.Index = 8;
			this.mItemStudentsByGradeChart.Text = "Students By Grade Chart";
			this.mItemStudentsByGradeChart.Click += new System.EventHandler(this.mItemStudentsByGradeChart_Click);
			// 
			// contextMenuUser
			// 
			this.contextMenuUser.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddUser,
            this.mItemDeleteUser});
			// 
			// mItemAddUser
			// 
			this.mItemAddUser.Index = 0;
			this.mItemAddUser.Text = "Add New User";
			this.mItemAddUser.Click += new System.EventHandler(this.mItemAddUser_Click);
			// 
			// mItemDeleteUser
			// 
			this.mItemDeleteUser.Index = 1;
			this.mItemDeleteUser.Text = "Delete User";
			this.mItemDeleteUser.Click += new System.EventHandler(this.mItemDeleteUser_Click);
			// 
			// contextMenuNotice
			// 
			this.contextMenuNotice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewNotice,
            this.mItemDeleteNotice});
			// 
			// mItemAddNewNotice
			// 
			this.mItemAddNewNotice.Index = 0;
			this.mItemAddNewNotice.Text = "Add New Notice";
			this.mItemAddNewNotice.Click += new System.EventHandler(this.mItemAddNewNotice_Click);
			// 
			// mItemDeleteNotice
			// 
			this.mItemDeleteNotice.Index = 1;
			this.mItemDeleteNotice.Text = "Delete Notice";
			// 
			// contextMenuFee
			// 
			this.contextMenuFee.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddFee, new System.Windows.Forms.MenuItem(Helper.GetValueByKey("FrmTELLERA.contextMenuFee.mItemDeleteFee"), new System.EventHandler(this.mItemDeleteFee_Click))});
			// 
			// mItemAddFee
			// 
			this.mItemAddFee.Index = 0;
			this.mItemAddFee.Text = "Add New Fee";
			this.mItemAddFee.Click += new System.EventHandler(this.mItemAddFee_Click);
			// 
			// mItemAddParent
			// 
			this.mItemAddParent.Index = -1;
			this.mItemAddParent.Text = "";
			// 
			// mItemImportParents
			// 
			this.mItemImportParents.Index = -1;
			this.mItemImportParents.Text = "";
			// 
			// mItemDeleteParent
			// 
			this.mItemDeleteParent.Index = -1;
			this.mItemDeleteParent.Text = "";
			// 
			// contextMenuRelationship
			// 
			this.contextMenuRelationship.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddRelationship,
            this.mItemDeleteRelationship});
			// 
			// mItemAddRelationship
			// 
			this.mItemAddRelationship.Index = 0;
			this.mItemAddRelationship.Text = "Add New Relaltion";
			this.mItemAddRelationship.Click += new System.EventHandler(this.mItemAddRelationship_Click);
			// 
			// mItemDeleteRelationship
			// 
			this.mItemDeleteRelationship.Index = 1;
			this.mItemDeleteRelationship.Text = "Delete Relation";
			this.mItemDeleteRelationship.Click += new System.EventHandler(this.mItemDeleteRelationship_Click);
			// 
			// contextMenuEmployee
			// 
			this.contextMenuEmployee.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewEmployee,
            this.mItemDeleteEmployee,
            this.menuItem9,
            this.mItemPrintingActivteEmployeeList});
			// 
			// mItemAddNewEmployee
			// 
			this.mItemAddNewEmployee.Index = 0;
			this.mItemAddNewEmployee.Text = "Add New Employee";
			this.mItemAddNewEmployee.Click += new System.EventHandler(this.mItemAddNewEmployee_Click);
			// 
			// mItemDeleteEmployee
			// 
			this.mItemDeleteEmployee.Index = 1;
			this.mItemDeleteEmployee.Text = "Delete Employee";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.Text = "-";
			// 
			// mItemPrintingActivteEmployeeList
			// 
			this.mItemPrintingActivteEmployeeList.Index = 3;
			this.mItemPrintingActivteEmployeeList.Text = "Printing Activte Employee List";
			this.mItemPrintingActivteEmployeeList.Click += new System.EventHandler(this.mItemPrintingActivteEmployeeList_Click);
			// 
			// contextMenuPosition
			// 
			this.contextMenuPosition.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddPosition,
            this.mItemEmpoyeesByPositionChart});
			// 
			// mItemAddPosition
			// 
			this.mItemAddPosition.Index = 0;
			this.mItemAddPosition.Text = "Add New Position";
			this.mItemAddPosition.Click += new System.EventHandler(this.mItemAddPosition_Click);
			// 
			// mItemEmpoyeesByPositionChart
			// 
			this.mItemEmpoyeesByPositionChart.Index = 1;
			this.mItemEmpoyeesByPositionChart.Text = "Employees By Position Chart";
			this.mItemEmpoyeesByPositionChart.Click += new System.EventHandler(this.mItemEmpoyeesByPositionChart_Click);
			// 
			// mItemAssignPerson
			// 
			this.mItemAssignPerson.Index = -1;
			this.mItemAssignPerson.Text = "";
			// 
			// mItemDeletePerson
			// 
			this.mItemDeletePerson.Index = -1;
			this.mItemDeletePerson.Text = "";
			// 
			// contextMenuSubject
			// 
			this.contextMenuSubject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddSubjectGroup});
			// 
			// mItemAddSubjectGroup
			// 
			this.mItemAddSubjectGroup.Index = 0;
			this.mItemAddSubjectGroup.Text = "Add New Subject";
			this.mItemAddSubjectGroup.Click += new System.EventHandler(this.mItemAddSubjectGroup_Click);
			// 
			// contextMenuEmployeeSubject
			// 
			this.contextMenuEmployeeSubject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddEmployeeSubject,
            this.mItemDeleteEmployeeSubject});
			// 
			// mItemAddEmployeeSubject
			// 
			this.mItemAddEmployeeSubject.Index = 0;
			this.mItemAddEmployeeSubject.Text = "Add Employee to Subject";
			this.mItemAddEmployeeSubject.Click += new System.EventHandler(this.mItemAddEmployeeSubject_Click);
			// 
			// mItemDeleteEmployeeSubject
			// 
			this.mItemDeleteEmployeeSubject.Index = 1;
			this.mItemDeleteEmployeeSubject.Text = "Delete Employee from Subject";
			this.mItemDeleteEmployeeSubject.Click += new System.EventHandler(this.mItemDeleteEmployeeSubject_Click);
			// 
			// contextMenuClassStuddentResult
			// 
			this.contextMenuClassStuddentResult.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemPrintingAllStudentResults,
            this.mItemAPrintingStudentResult,
            this.mItemSetupGraduationDate});
			// 
			// mItemPrintingAllStudentResults
			// 
			this.mItemPrintingAllStudentResults.Index = 0;
			this.mItemPrintingAllStudentResults.Text = "Printing All Student Results";
			this.mItemPrintingAllStudentResults.Click += new System.EventHandler(this.mItemPrintingAllStudentResults_Click);
			// 
			// mItemAPrintingStudentResult
			// 
			this.mItemAPrintingStudentResult.Index = 1;
			this.mItemAPrintingStudentResult.Text = "Printing Student Results";
			this.mItemAPrintingStudentResult.Click += new System.EventHandler(this.mItemAPrintingStudentResult_Click);
			// 
			// mItemSetupGraduationDate
			// 
			this.mItemSetupGraduationDate.Index = 2;
			this.mItemSetupGraduationDate.Text = "Setup Graduation Date";
			this.mItemSetupGraduationDate.Click += new System.EventHandler(this.mItemSetupGraduationDate_Click);
			// 
			// mItemAddNewDiary
			// 
			this.mItemAddNewDiary.Index = -1;
			this.mItemAddNewDiary.Text = "";
			// 
			// mItemDeleteDiary
			// 
			this.mItemDeleteDiary.Index = -1;
			this.mItemDeleteDiary.Text = "";
			// 
			// contextMenuAccountingSemester
			// 
			this.contextMenuAccountingSemester.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemNewPayment,
            this.mItemCollectingMoney,
            this.mItemViewPaymentsByCashier,
            this.mItemCollectionOverview,
            this.mItemUpdateSemesterInfo,
            this.menuItem7,
            this.mItemPaymentsOverviewReport,
            this.menuItem8,
            this.mItemRefresh});
			// 
			// mItemNewPayment
			// 
			this.mItemNewPayment.Index = 0;
			this.mItemNewPayment.Text = "New Payment";
			this.mItemNewPayment.Click += new System.EventHandler(this.mItemNewPayment_Click);
			// 
			// mItemCollectingMoney
			// 
			this.mItemCollectingMoney.Index = 1;
			this.mItemCollectingMoney.Text = "Collecting Money";
			this.mItemCollectingMoney.Click += new System.EventHandler(this.mItemChangeCasher_Click);
			// 
			// mItemViewPaymentsByCashier
			// 
			this.mItemViewPaymentsByCashier.Index = 2;
			this.mItemViewPaymentsByCashier.Text = "View Payments By Cashier";
			this.mItemViewPaymentsByCashier.Click += new System.EventHandler(this.mItemViewPaymentsByCashier_Click);
			// 
			// mItemCollectionOverview
			// 
			this.mItemCollectionOverview.Index = 3;
			this.mItemCollectionOverview.Text = "Collection Overview";
			this.mItemCollectionOverview.Click += new System.EventHandler(this.mItemCollectionOverview_Click);
			// 
			// mItemUpdateSemesterInfo
			// 
			this.mItemUpdateSemesterInfo.Index = 4;
			this.mItemUpdateSemesterInfo.Text = "Update Semester Info";
			this.mItemUpdateSemesterInfo.Click += new System.EventHandler(this.mItemUpdateSemesterInfo_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "-";
			// 
			// mItemPaymentsOverviewReport
			// 
			this.mItemPaymentsOverviewReport.Index = 6;
			this.mItemPaymentsOverviewReport.Text = "Printing Payments Overview Report";
			this.mItemPaymentsOverviewReport.Click += new System.EventHandler(this.mItemPaymentsOverviewReport_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 7;
			this.menuItem8.Text = "-";
			// 
			// mItemRefresh
			// 
			this.mItemRefresh.Index = 8;
			this.mItemRefresh.Text = "Refresh";
			this.mItemRefresh.Click += new System.EventHandler(this.mItemRefresh_Click);
			// 
			// mItemAddStudentsToList
			// 
			this.mItemAddStudentsToList.Index = -1;
			this.mItemAddStudentsToList.Text = "";
			// 
			// mItemAssignmentSubmition
			// 
			this.mItemAssignmentSubmition.Index = -1;
			this.mItemAssignmentSubmition.Text = "";
			// 
			// mItemPrintingAssignmentResults
			// 
			this.mItemPrintingAssignmentResults.Index = -1;
			this.mItemPrintingAssignmentResults.Text = "";
			// 
			// mItemAssignmentResultsChart
			// 
			this.mItemAssignmentResultsChart.Index = -1;
			this.mItemAssignmentResultsChart.Text = "";
			// 
			// contextMenuRelativeSchool
			// 
			this.contextMenuRelativeSchool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddRelativeSchool});
			// 
			// mItemAddRelativeSchool
			// 
			this.mItemAddRelativeSchool.Index = 0;
			this.mItemAddRelativeSchool.Text = "Add Relative School";
			this.mItemAddRelativeSchool.Click += new System.EventHandler(this.mItemAddRelativeSchool_Click);
			// 
			// contextMenuSemesterSchool
			// 
			this.contextMenuSemesterSchool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddRelativeSchoolToSemester});
			// 
			// mItemAddRelativeSchoolToSemester
			// 
			this.mItemAddRelativeSchoolToSemester.Index = 0;
			this.mItemAddRelativeSchoolToSemester.Text = "Add Relative School to Semester";
			this.mItemAddRelativeSchoolToSemester.Click += new System.EventHandler(this.mItemAddRelativeSchoolToSemester_Click);
			// 
			// contextMenuFutureStudy
			// 
			this.contextMenuFutureStudy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddStudentToSchool,
            this.mItemDeleteStudentFromSchool,
            this.mItemOutputStudentsData,
            this.menuItem10,
            this.mItemPrintingStudentsList});
			// 
			// mItemAddStudentToSchool
			// 
			this.mItemAddStudentToSchool.Index = 0;
			this.mItemAddStudentToSchool.Text = "Add Students To School";
			this.mItemAddStudentToSchool.Click += new System.EventHandler(this.mItemAddStudentToSchool_Click);
			// 
			// mItemDeleteStudentFromSchool
			// 
			this.mItemDeleteStudentFromSchool.Index = 1;
			this.mItemDeleteStudentFromSchool.Text = "Delete Student From School";
			this.mItemDeleteStudentFromSchool.Click += new System.EventHandler(this.mItemDeleteStudentFromSchool_Click);
			// 
			// mItemOutputStudentsData
			// 
			this.mItemOutputStudentsData.Index = 2;
			this.mItemOutputStudentsData.Text = "Output Students Data";
			this.mItemOutputStudentsData.Click += new System.EventHandler(this.mItemOutputStudentsData_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 3;
			this.menuItem10.Text = "-";
			// 
			// mItemPrintingStudentsList
			// 
			this.mItemPrintingStudentsList.Index = 4;
			this.mItemPrintingStudentsList.Text = "Printing Students List";
			this.mItemPrintingStudentsList.Click += new System.EventHandler(this.mItemPrintingStudentsList_Click);
			// 
			// contextMenuLeftPanel
			// 
			this.contextMenuLeftPanel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemRefreshTree});
			// 
			// mItemRefreshTree
			// 
			this.mItemRefreshTree.Index = 0;
			this.mItemRefreshTree.Text = "Refresh Tree";
			this.mItemRefreshTree.Click += new System.EventHandler(this.mItemRefreshTree_Click);
			// 
			// contextMenuTeachingSemester
			// 
			this.contextMenuTeachingSemester.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemPrintingTimetableForTeacher});
			// 
			// mItemPrintingTimetableForTeacher
			// 
			this.mItemPrintingTimetableForTeacher.Index = 0;
			this.mItemPrintingTimetableForTeacher.Text = "Print Timetable";
			this.mItemPrintingTimetableForTeacher.Click += new System.EventHandler(this.mItemPrintingTimetableForTeacher_Click);
			// 
			// contextMenuDocument
			// 
			this.contextMenuDocument.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemUploadDocument,
            this.mItemDownloadDocument});
			// 
			// mItemUploadDocument
			// 
			this.mItemUploadDocument.Index = 0;
			this.mItemUploadDocument.Text = "Upload New Document";
			this.mItemUploadDocument.Click += new System.EventHandler(this.mItemUploadDocument_Click);
			// 
			// mItemDownloadDocument
			// 
			this.mItemDownloadDocument.Index = 1;
			this.mItemDownloadDocument.Text = "Download Document";
			this.mItemDownloadDocument.Click += new System.EventHandler(this.mItemDownloadDocument_Click);
			// 
			// contextMenuRoomClass
			// 
			this.contextMenuRoomClass.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAssignRoomToClass,
            this.mItemRemoveClassFromRoom});
			// 
			// mItemAssignRoomToClass
			// 
			this.mItemAssignRoomToClass.Index = 0;
			this.mItemAssignRoomToClass.Text = "Assign Room To Class";
			// 
			// mItemRemoveClassFromRoom
			// 
			this.mItemRemoveClassFromRoom.Index = 1;
			this.mItemRemoveClassFromRoom.Text = "Remove Class From Room";
			// 
			// contextMenuStudentRoom
			// 
			this.contextMenuStudentRoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAssignStudentToRoom,
            this.mItemRemoveStudentFromRoom});
			// 
			// mItemAssignStudentToRoom
			// 
			this.mItemAssignStudentToRoom.Index = 0;
			this.mItemAssignStudentToRoom.Text = "Assign Student To Room";
			// 
			// mItemRemoveStudentFromRoom
			// 
			this.mItemRemoveStudentFromRoom.Index = 1;
			this.mItemRemoveStudentFromRoom.Text = "Remove Student From Room";
			// 
			// contextMenuCategory
			// 
			this.contextMenuCategory.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddCategory,
            this.mItemDeleteCategory,
            this.menuItem5,
            this.mItemCheckItem});
			// 
			// mItemAddCategory
			// 
			this.mItemAddCategory.Index = 0;
			this.mItemAddCategory.Text = "Add New Category";
			this.mItemAddCategory.Click += new System.EventHandler(this.mItemAddCategory_Click);
			// 
			// mItemDeleteCategory
			// 
			this.mItemDeleteCategory.Index = 1;
			this.mItemDeleteCategory.Text = "Delete Category";
			this.mItemDeleteCategory.Click += new System.EventHandler(this.mItemDeleteCategory_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "-";
			// 
			// mItemCheckItem
			// 
			this.mItemCheckItem.Index = 3;
			this.mItemCheckItem.Text = "Check Item";
			this.mItemCheckItem.Click += new System.EventHandler(this.mItemCheckItem_Click);
			// 
			// contextMenuItem
			// 
			this.contextMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddItem,
            this.mItemDeleteItem,
            this.menuItem3,
            this.mItemPrintingCategoryReport,
            this.mItemPrintingItemBarcode});
			// 
			// mItemAddItem
			// 
			this.mItemAddItem.Index = 0;
			this.mItemAddItem.Text = "Add New Item";
			this.mItemAddItem.Click += new System.EventHandler(this.mItemAddItem_Click);
			// 
			// mItemDeleteItem
			// 
			this.mItemDeleteItem.Index = 1;
			this.mItemDeleteItem.Text = "Delete Item";
			this.mItemDeleteItem.Click += new System.EventHandler(this.mItemDeleteItem_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// mItemPrintingCategoryReport
			// 
			this.mItemPrintingCategoryReport.Index = 3;
			this.mItemPrintingCategoryReport.Text = "Printing Category Report";
			this.mItemPrintingCategoryReport.Click += new System.EventHandler(this.mItemItems_Click);
			// 
			// mItemPrintingItemBarcode
			// 
			this.mItemPrintingItemBarcode.Index = 4;
			this.mItemPrintingItemBarcode.Text = "Printing Item Barcode";
			this.mItemPrintingItemBarcode.Click += new System.EventHandler(this.mItemPrintingItemBarcode_Click);
			// 
			// contextMenuItemStatus
			// 
			this.contextMenuItemStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddItemStatus});
			// 
			// mItemAddItemStatus
			// 
			this.mItemAddItemStatus.Index = 0;
			this.mItemAddItemStatus.Text = "Add Item Status";
			this.mItemAddItemStatus.Click += new System.EventHandler(this.mItemAddItemStatus_Click);
			// 
			// contextMenuRoomType
			// 
			this.contextMenuRoomType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemRoomType});
			// 
			// mItemRoomType
			// 
			this.mItemRoomType.Index = 0;
			this.mItemRoomType.Text = "Add Room Type";
			this.mItemRoomType.Click += new System.EventHandler(this.mItemRoomType_Click);
			// 
			// contextMenuAttendance
			// 
			this.contextMenuAttendance.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAttendance,
            this.mItemDeleteAttendance});
			// 
			// mItemAttendance
			// 
			this.mItemAttendance.Index = 0;
			this.mItemAttendance.Text = "Add Attendance";
			this.mItemAttendance.Click += new System.EventHandler(this.mItemAttendance_Click);
			// 
			// mItemDeleteAttendance
			// 
			this.mItemDeleteAttendance.Index = 1;
			this.mItemDeleteAttendance.Text = "Delete Attendance";
			this.mItemDeleteAttendance.Click += new System.EventHandler(this.mItemDeleteAttendance_Click);
			// 
			// contextMenuStudyStatus
			// 
			this.contextMenuStudyStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemStudyStatus});
			// 
			// mItemStudyStatus
			// 
			this.mItemStudyStatus.Index = 0;
			this.mItemStudyStatus.Text = "Add Study Status";
			this.mItemStudyStatus.Click += new System.EventHandler(this.mItemStudyStatus_Click);
			// 
			// contextMenuTimeSheet
			// 
			this.contextMenuTimeSheet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewTimeSheet,
            this.mItemDeleteTimeSheet});
			// 
			// mItemAddNewTimeSheet
			// 
			this.mItemAddNewTimeSheet.Index = 0;
			this.mItemAddNewTimeSheet.Text = "Add New TimeSheet";
			this.mItemAddNewTimeSheet.Click += new System.EventHandler(this.mItemAddNewTimeSheet_Click);
			// 
			// mItemDeleteTimeSheet
			// 
			this.mItemDeleteTimeSheet.Index = 1;
			this.mItemDeleteTimeSheet.Text = "Delete TimeSheet";
			this.mItemDeleteTimeSheet.Click += new System.EventHandler(this.mItemDeleteTimeSheet_Click);
			// 
			// contextMenuGrading
			// 
			this.contextMenuGrading.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewGrading});
			// 
			// mItemAddNewGrading
			// 
			this.mItemAddNewGrading.Index = 0;
			this.mItemAddNewGrading.Text = "Add New Grading";
			this.mItemAddNewGrading.Click += new System.EventHandler(this.mItemAddNewGrading_Click);
			// 
			// contextMenuWeek
			// 
			this.contextMenuWeek.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddNewWeek,
            this.mItemDeleteWeek});
			// 
			// mItemAddNewWeek
			// 
			this.mItemAddNewWeek.Index = 0;
			this.mItemAddNewWeek.Text = "Add New Week";
			this.mItemAddNewWeek.Click += new System.EventHandler(this.mItemAddNewWeek_Click);
			// 
			// mItemDeleteWeek
			// 
			this.mItemDeleteWeek.Index = 1;
			this.mItemDeleteWeek.Text = "Delete Week";
			this.mItemDeleteWeek.Click += new System.EventHandler(this.mItemDeleteWeek_Click);
			// 
			// contextMenuClassPayment
			// 
			this.contextMenuClassPayment.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemShowOverdueStudents,
            this.mItemShowAllStudents,
            this.menuItem6,
            this.mItemPriningWarnningLetter,
            this.mItemOverdueStudentList});
			// 
			// mItemShowOverdueStudents
			// 
			this.mItemShowOverdueStudents.Index = 0;
			this.mItemShowOverdueStudents.Text = "Show Overdue Students";
			this.mItemShowOverdueStudents.Click += new System.EventHandler(this.mItemShowOverdueStudents_Click);
			// 
			// mItemShowAllStudents
			// 
			this.mItemShowAllStudents.Index = 1;
			this.mItemShowAllStudents.Text = "Show All Students";
			this.mItemShowAllStudents.Click += new System.EventHandler(this.mItemShowAllStudents_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.Text = "-";
			// 
			// mItemPriningWarnningLetter
			// 
			this.mItemPriningWarnningLetter.Index = 3;
			this.mItemPriningWarnningLetter.Text = "Printing Warnning Letter";
			this.mItemPriningWarnningLetter.Click += new System.EventHandler(this.mItemPriningWarnningLetter_Click);
			// 
			// mItemOverdueStudentList
			// 
			this.mItemOverdueStudentList.Index = 4;
			this.mItemOverdueStudentList.Text = "Printing Overdue Student List";
			this.mItemOverdueStudentList.Click += new System.EventHandler(this.mItemOverdueStudentList_Click);
			// 
			// contextMenuAbusentType
			// 
			this.contextMenuAbusentType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddAbusentType,
            this.mItemDeleteAbusentType});
			// 
			// mItemAddAbusentType
			// 
			this.mItemAddAbusentType.Index = 0;
			this.mItemAddAbusentType.Text = "Add Abusent Type";
			this.mItemAddAbusentType.Click += new System.EventHandler(this.mItemAddAbusentType_Click);
			// 
			// mItemDeleteAbusentType
			// 
			this.mItemDeleteAbusentType.Index = 1;
			this.mItemDeleteAbusentType.Text = "Delete Abusent Type";
			this.mItemDeleteAbusentType.Click += new System.EventHandler(this.mItemDeleteAbusentType_Click);
			// 
			// FrmTELLERA
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Controls.Add(this.pnlBasc);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.treeView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Name = "FrmTELLERA";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SMS";
			this.pnlBasc.ResumeLayout(false);
			this.pnlWeb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.ResumeLayout(false);

		}

		private void mItemDeleteTitle_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty list exits early; otherwise the focused row is the one deleted.
				if (listView1.Items.Count < 1)
					return;
				string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteTitle"), listView1.FocusedItem.SubItems[1].Text);
				if (MessageBox.Show(sMsg, Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					// A result above zero counts as success, which triggers the list reload and
					// the row count in lblTitle.
					if (m_aDataLayer.DeleteTitle(Int32.Parse(listView1.FocusedItem.Tag.ToString())) > 0)
					{
						DisplayTitleListView();
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
					}
					else
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
			}
			catch (Exception exc)
			{
				// Any failure, including a Tag that does not parse, is only logged, and no status
				// text is set.
				ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
			}
		}

		private void mItemDeleteRelationship_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listView1.Items.Count < 1)
					return;
				string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteRelationship"), listView1.FocusedItem.SubItems[1].Text);
				if (MessageBox.Show(sMsg, Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					// This follows the same confirm, delete and reload pattern as
					// mItemDeleteTitle_Click.
					if (m_aDataLayer.DeleteRelationship(Int32.Parse(listView1.FocusedItem.Tag.ToString())) > 0)
					{
						DisplayRelationshipListView();
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
					}
					else
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
			}
			catch (Exception exc)
			{
				ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
			}
		}
	}
}
