/*
 * Builds and fills the main form's single shared listView1 for each admin, HR, subject and
 * semester screen, and runs the add and edit semester dialogs. Each screen comes as a pair. An
 * Initialize method wipes the list's items and columns and lays out localized headers. The
 * matching Display method then clears only the rows, fetches an array from m_aDataLayer, keeps it
 * in a form field such as theUserList, and adds one row per record. Initialize must run before
 * Display, because Display writes subitems in the column order Initialize set up and never touches
 * columns. Each row's Tag keeps a record ID as text, and the semester edit action searches the
 * cached theSemesterList rather than fetching again.
 */
using ALDA_Lib;
using TELLERA.ClassWR;
using TELLERA.EmployeeWR;
using TELLERA.NoticeWR;
using TELLERA.StudentWR;
using SubjectWR = TELLERA.SubjectWR;
using TELLERA.TimetableWR;
using TELLERA.UserWR;
using System;
using System.Windows.Forms;

namespace TELLERA
{
  public partial class FrmTELLERA : System.Windows.Forms.Form {
    #region Admin modules
    /// <summary>
    /// Sets up eight columns for the full user list. ListView.Clear removes both columns and items,
    /// so any earlier screen's layout is gone before these headers are added. Header text comes
    /// from Helper.GetValueByKey, so it follows whatever resources that lookup reads.
    /// </summary>
    private void InitializeUserListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.UserName");
      columnHeader1.Width = 80;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("Global.Name");
      columnHeader2.Width = 80;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("Global.StartDate");
      columnHeader3.Width = 100;
      ColumnHeader columnHeader4 = new ColumnHeader();
      columnHeader4.Text = Helper.GetValueByKey("Global.EndDate");
      columnHeader4.Width = 100;
      ColumnHeader columnHeader5 = new ColumnHeader();
      columnHeader5.Text = Helper.GetValueByKey("FrmUser.LoginHits");
      columnHeader5.Width = 70;
      ColumnHeader columnHeader6 = new ColumnHeader();
      columnHeader6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.UserListView.Online");
      columnHeader6.Width = 50;
      ColumnHeader columnHeader7 = new ColumnHeader();
      columnHeader7.Text = Helper.GetValueByKey("FrmTELLERA.ListView.UserListView.LastLoginDate");
      columnHeader7.Width = 150;
      ColumnHeader columnHeader8 = new ColumnHeader();
      columnHeader8.Text = Helper.GetValueByKey("FrmTELLERA.ListView.UserListView.LastLoginIP");
      columnHeader8.Width = 100;

      // Columns are added in the same order DisplayUserListView writes subitems: user name, real
      // name, start and end dates, login count, online flag, last login time and last IP.
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
      listView1.Columns.Add(columnHeader4);
      listView1.Columns.Add(columnHeader5);
      listView1.Columns.Add(columnHeader6);
      listView1.Columns.Add(columnHeader7);
      listView1.Columns.Add(columnHeader8);
    }

    /// <summary>
    /// Fetches all users again on every call and caches the array in theUserList, replacing the
    /// previous cache. If the data layer returns null, the list stays empty and BeginUpdate is
    /// never called.
    /// </summary>
    private void DisplayUserListView() {
      // Only rows are cleared, so the columns from InitializeUserListView remain. Clearing also
      // makes row index i line up with array index i for the Tag assignment below.
      listView1.Items.Clear();

      theUserList = m_aDataLayer.GetUserList();
      if (theUserList != null) {
        // BeginUpdate suspends repainting while rows are added, and the matching EndUpdate
        // repaints once after the loop.
        listView1.BeginUpdate();
        for (int i = 0; i < theUserList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theUserList[i].UserName);
          listItem.SubItems.Add(theUserList[i].UserRealName);
          // Dates use the format string stored under Global.DateFormatString, so changing that one
          // resource changes every date column built in these methods.
          listItem.SubItems.Add(theUserList[i].UserStartDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
          listItem.SubItems.Add(theUserList[i].UserEndDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
          listItem.SubItems.Add(theUserList[i].UserCount.ToString());
          // Only a value of exactly 1 counts as online. A 0, or any other number such as 2, shows
          // the localized NO text.
          if (theUserList[i].UserOnline == 1) {
            listItem.SubItems.Add(Helper.GetValueByKey("Global.YES"));
          }
          else {
            listItem.SubItems.Add(Helper.GetValueByKey("Global.NO"));
          }
          // DateTime.MinValue is treated as no recorded login, and such a user shows "-". A user
          // with a real timestamp has it formatted with Global.DateTimeFormatString instead.
          string lastLoginTime = "-";
          if (theUserList[i].UserLastLoginTime != DateTime.MinValue) {
            lastLoginTime = theUserList[i].UserLastLoginTime.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
          }
          listItem.SubItems.Add(lastLoginTime);
          listItem.SubItems.Add(theUserList[i].UserLastIP);
          listView1.Items.Add(listItem);
          // Items[i] is the row just added, because the list was emptied first and each pass adds
          // exactly one row. The user ID goes into Tag as a string, separate from the visible user
          // name.
          listView1.Items[i].Tag = theUserList[i].UserID.ToString();
        }
        listView1.EndUpdate();
      }
    }
    /// <summary>
    /// Four-column layout for users currently online, a narrower view than the eight-column full
    /// user list.
    /// </summary>
    private void InitializeOnlineUserListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.UserName");
      columnHeader1.Width = 100;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OnlineUserListView.CurrentLoginDateTime");
      columnHeader2.Width = 150;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("FrmUser.LoginHits");
      columnHeader3.Width = 80;
      ColumnHeader columnHeader4 = new ColumnHeader();
      columnHeader4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OnlineUserListView.CurrentIP");
      columnHeader4.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
      listView1.Columns.Add(columnHeader4);
    }
    private void DisplayOnlineUserListView() {
      listView1.Items.Clear();
      // Fetched into its own field, theOnlineUserList, so the theUserList array held for the full
      // view is left as it was.
      theOnlineUserList = m_aDataLayer.GetOnlineUserList();
      if (theOnlineUserList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theOnlineUserList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theOnlineUserList[i].UserName.ToString());
          // In this view the stored last login time fills the current login column, formatted with
          // the shared date-time resource.
          listItem.SubItems.Add(theOnlineUserList[i].UserLastLoginTime.ToString(Helper.GetValueByKey("Global.DateTimeFormatString")));
          listItem.SubItems.Add(theOnlineUserList[i].UserCount.ToString());
          // UserCurrentIP fills the IP column here, where the full list used UserLastIP.
          listItem.SubItems.Add(theOnlineUserList[i].UserCurrentIP);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theOnlineUserList[i].UserID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// The title, relationship, item status, room type, study status, week and absence type screens
    /// share this two-column layout of ID plus name. The ID column sets no width, so it keeps the
    /// ColumnHeader default.
    /// </summary>
    private void InitializeTitleListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Title");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Here BeginUpdate and EndUpdate sit outside the null check, so they still run as a pair when
    /// GetTitleList returns null. The user lists call them only inside the check.
    /// </summary>
    private void DisplayTitleListView() {
      listView1.Items.Clear();

      theTitleList = m_aDataLayer.GetTitleList();
      listView1.BeginUpdate();
      if (theTitleList != null) {
        for (int i = 0; i < theTitleList.Length; i++) {
          // The ID is both the first visible column and the Tag, so reading either one gives the
          // same number as text.
          ListViewItem listItem = new ListViewItem(theTitleList[i].TitleID.ToString());
          listItem.SubItems.Add(theTitleList[i].TitleName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theTitleList[i].TitleID.ToString();
        }
      }
      listView1.EndUpdate();
    }
    /// <summary>
    /// Same layout as the title screen, with the relationship header in the second column.
    /// </summary>
    private void InitializeRelationshipListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Relationship");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theRelationshipList. RelationID fills both the first column and Tag, and the
    /// Relation text fills the second column.
    /// </summary>
    private void DisplayRelationshipListView() {
      listView1.Items.Clear();

      theRelationshipList = m_aDataLayer.GetRelationshipList();
      listView1.BeginUpdate();
      if (theRelationshipList != null) {
        for (int i = 0; i < theRelationshipList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theRelationshipList[i].RelationID.ToString());
          listItem.SubItems.Add(theRelationshipList[i].Relation);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theRelationshipList[i].RelationID.ToString();
        }
      }
      listView1.EndUpdate();
    }

    /// <summary>
    /// Two-column ID and name layout, with the item status header.
    /// </summary>
    private void InitializeItemStatusListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theItemStatusList. As with titles, paint suspension wraps the null check.
    /// </summary>
    private void DisplayItemStatusListView() {
      listView1.Items.Clear();
      theItemStatusList = m_aDataLayer.GetItemStatusList();
      listView1.BeginUpdate();
      if (theItemStatusList != null) {
        for (int i = 0; i < theItemStatusList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theItemStatusList[i].ItemStatusID.ToString());
          listItem.SubItems.Add(theItemStatusList[i].ItemStatusName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theItemStatusList[i].ItemStatusID.ToString();
        }
      }
      listView1.EndUpdate();
    }

    /// <summary>
    /// Two-column ID and name layout, with the room type header.
    /// </summary>
    private void InitializeRoomTypeListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.RoomType");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theRoomTypeList. Each row shows RoomTypeID and RoomTypeName, and Tag carries the
    /// same ID.
    /// </summary>
    private void DisplayRoomTypeListView() {
      listView1.Items.Clear();
      theRoomTypeList = m_aDataLayer.GetRoomTypeList();
      listView1.BeginUpdate();
      if (theRoomTypeList != null) {
        for (int i = 0; i < theRoomTypeList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theRoomTypeList[i].RoomTypeID.ToString());
          listItem.SubItems.Add(theRoomTypeList[i].RoomTypeName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theRoomTypeList[i].RoomTypeID.ToString();
        }
      }
      listView1.EndUpdate();
    }

    /// <summary>
    /// Two-column ID and name layout, with the study status header.
    /// </summary>
    private void InitializeStudyStatusListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theStudyStatusList. A null result leaves the list empty and skips BeginUpdate and
    /// EndUpdate entirely.
    /// </summary>
    private void DisplayStudyStatusListView() {
      listView1.Items.Clear();

      theStudyStatusList = m_aDataLayer.GetStudyStatusList();
      if (theStudyStatusList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theStudyStatusList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theStudyStatusList[i].StudyStatusID.ToString());
          listItem.SubItems.Add(theStudyStatusList[i].StudyStatusName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theStudyStatusList[i].StudyStatusID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// Grading rows describe a score band: its minimum, its maximum and the grade text. The grade
    /// column keeps the default width.
    /// </summary>
    private void InitializeGradingListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradingListView.Minimun");
      columnHeader1.Width = 120;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradingListView.Maxmun");
      columnHeader2.Width = 120;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("Global.Grading");
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
    }
    /// <summary>
    /// Data comes from GetScoreExchangeList and is cached in theGradingList.
    /// </summary>
    private void DisplayGradingListView() {
      listView1.Items.Clear();

      theGradingList = m_aDataLayer.GetScoreExchangeList();
      if (theGradingList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theGradingList.Length; i++) {
          // Unlike the ID and name screens, the first visible column is ExchangeMin while Tag
          // holds ExchangeID, so the row's identity is not shown. For example, a band from 80 to
          // 100 graded A with ID 3 shows "80", "100" and "A", and carries "3" in Tag.
          ListViewItem listItem = new ListViewItem(theGradingList[i].ExchangeMin.ToString());
          listItem.SubItems.Add(theGradingList[i].ExchangeMax.ToString());
          listItem.SubItems.Add(theGradingList[i].ExchangeText);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theGradingList[i].ExchangeID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// The Period column receives the TimeSheetID, and the start and end times fill the other two
    /// columns.
    /// </summary>
    private void InitializeTimeSheetListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Period");
      columnHeader1.Width = 70;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TimeSheetListView.StartTime");
      columnHeader2.Width = 100;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TimeSheetListView.EndTime");
      columnHeader3.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
    }
    /// <summary>
    /// Cached in theTimeSheetList, and each row's Tag repeats the ID shown in the first column.
    /// </summary>
    private void DisplayTimeSheetListView() {
      listView1.Items.Clear();

      theTimeSheetList = m_aDataLayer.GetTimeSheetList();
      if (theTimeSheetList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theTimeSheetList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theTimeSheetList[i].TimeSheetID.ToString());
          // Start and end times are strings and are added as stored, with no date format applied.
          listItem.SubItems.Add(theTimeSheetList[i].TimeSheetStartTime);
          listItem.SubItems.Add(theTimeSheetList[i].TimeSheetEndTime);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theTimeSheetList[i].TimeSheetID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// Two-column ID and name layout, with the week header.
    /// </summary>
    private void InitializeWeekListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.WeekListView.Week");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theWeekList. WeekID fills the first column and Tag, and WeekName fills the second
    /// column.
    /// </summary>
    private void DisplayWeekListView() {
      listView1.Items.Clear();
      theWeekList = m_aDataLayer.GetWeekList();
      if (theWeekList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theWeekList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theWeekList[i].WeekID.ToString());
          listItem.SubItems.Add(theWeekList[i].WeekName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theWeekList[i].WeekID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// Absence types are read from the attendance record status list, and the header text comes
    /// from the FrmStudent resource section.
    /// </summary>
    private void InitializeAbusentTypeListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.ID");
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmStudent.AbsentType");
      columnHeader2.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
    }
    /// <summary>
    /// Cached in theStatusList. Each row shows AttendanceRecordStatusID and its name, and Tag
    /// carries the same ID.
    /// </summary>
    private void DisplayAbusentTypeListView() {
      listView1.Items.Clear();
      theStatusList = m_aDataLayer.GetAttendanceRecordStatusList();
      if (theStatusList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theStatusList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theStatusList[i].AttendanceRecordStatusID.ToString());
          listItem.SubItems.Add(theStatusList[i].AttendanceRecordStatusName);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theStatusList[i].AttendanceRecordStatusID.ToString();
        }
        listView1.EndUpdate();
      }
    }
    #endregion
    #region HR modules
    /// <summary>
    /// Five columns: number, name, position, sex and date of birth. The sex column sets no width,
    /// so it keeps the default.
    /// </summary>
    private void InitializeEmployeeListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeListView.EmployeeID");
      columnHeader1.Width = 100;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeListView.EmployeeName");
      columnHeader2.Width = 100;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.Position");
      columnHeader3.Width = 100;
      ColumnHeader columnHeader4 = new ColumnHeader();
      columnHeader4.Text = Helper.GetValueByKey("Global.Sex");
      ColumnHeader columnHeader5 = new System.Windows.Forms.ColumnHeader();
      columnHeader5.Text = Helper.GetValueByKey("Global.DateOfBrith");
      columnHeader5.Width = 120;

      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
      listView1.Columns.Add(columnHeader4);
      listView1.Columns.Add(columnHeader5);
    }
    /// <summary>
    /// Wrapped in a try block. Any exception while fetching or filling is written to
    /// ALDA_Lib.LogError with its message and stack trace, then caught here, so it is not passed on
    /// to the caller.
    /// </summary>
    private void DisplayEmployeeListView() {
      try {
        listView1.Items.Clear();
        theEmployeeList = m_aDataLayer.GetEmployeeList();
        if (theEmployeeList != null) {
          listView1.BeginUpdate();
          for (int i = 0; i < theEmployeeList.Length; i++) {
            // The first column shows EmployeeNumber, while Tag later receives EmployeeID, so the
            // visible number and the stored ID come from different fields.
            ListViewItem listItem = new ListViewItem(theEmployeeList[i].EmployeeNumber);
            listItem.SubItems.Add(theEmployeeList[i].EmployeeName);
            listItem.SubItems.Add(theEmployeeList[i].EmployeePosition);
            listItem.SubItems.Add(theEmployeeList[i].EmployeeSex);
            // When the text form of the date of birth is non-empty, the date is formatted with
            // Global.DateFormatString. Otherwise the localized Global.Unknown text fills the
            // column.
            if (theEmployeeList[i].EmployeeDOB.ToString() != string.Empty) {
              listItem.SubItems.Add(theEmployeeList[i].EmployeeDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
            }
            else {
              listItem.SubItems.Add(Helper.GetValueByKey("Global.Unknown"));
            }
            listView1.Items.Add(listItem);
            listView1.Items[i].Tag = theEmployeeList[i].EmployeeID.ToString();
          }
          listView1.EndUpdate();
        }
      }
      catch (Exception ex) {
        ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
      }

    }

    /// <summary>
    /// Three columns: the position name and the minimum and maximum figures for it. The variable
    /// names skip columnHeader2, but the columns are still added in the order name, minimum,
    /// maximum.
    /// </summary>
    private void InitializePositionListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.Position");
      columnHeader1.Width = 100;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PositionListView.Minimun");
      columnHeader3.Width = 100;
      ColumnHeader columnHeader4 = new ColumnHeader();
      columnHeader4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PositionListView.Maximum");
      columnHeader4.Width = 100;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader3);
      listView1.Columns.Add(columnHeader4);
    }
    /// <summary>
    /// Cached in thePositionList. The first column shows the name, and Tag keeps PositionID.
    /// </summary>
    private void DisplayPositionListView() {
      listView1.Items.Clear();

      thePositionList = m_aDataLayer.GetPositionList();
      if (thePositionList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < thePositionList.Length; i++) {
          ListViewItem listItem = new ListViewItem(thePositionList[i].PositionName.ToString());
          // Both limits use the "0.00" pattern, so they always show two decimals: 1500 appears as
          // "1500.00" and 2.5 as "2.50".
          listItem.SubItems.Add(thePositionList[i].PositionMinimum.ToString("0.00"));
          listItem.SubItems.Add(thePositionList[i].PositionMiaxmum.ToString("0.00"));
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = thePositionList[i].PositionID.ToString();
        }
        listView1.EndUpdate();
      }
    }
    #endregion

    #region Subject modules

    /// <summary>
    /// Subject group screen: subject name, head teacher, and how many employees the data layer
    /// returns for that subject.
    /// </summary>
    private void InitializeSubjectGroupListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("Global.Subject");
      columnHeader1.Width = 120;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("Global.sHeadTeacher");
      columnHeader2.Width = 120;
      ColumnHeader columnHeader3 = new ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GroupListView.TotalTeachers");
      columnHeader3.Width = 120;

      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);

    }
    private void DisplaySubjectGroupListView() {
      listView1.Items.Clear();
      // Cached in theSubjectList, and each subject produces one row with its SubjectID in Tag.
      theSubjectList = m_aDataLayer.GetSubjectList();
      if (theSubjectList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theSubjectList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theSubjectList[i].SubjectName.ToString());
          listItem.SubItems.Add(theSubjectList[i].SubjectHeadTeacher);
          // Makes one data-layer call per subject to count its teachers, so the number of calls
          // equals the number of subjects. The returned array is used only for its length and is
          // not kept.
          TELLERA.EmployeeWR.Employee[] employeeList = m_aDataLayer.GetEmployeeListBySubject(theSubjectList[i].SubjectID);
          int totalEmployee = 0;
          // A null result counts as zero teachers, so a subject with no returned list shows "0".
          if (employeeList != null) {
            totalEmployee = employeeList.Length;
          }
          listItem.SubItems.Add(totalEmployee.ToString());
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theSubjectList[i].SubjectID.ToString();
        }
        listView1.EndUpdate();
      }
    }

    /// <summary>
    /// Lists the employees of one subject. There is no employee number column, and a 150-wide
    /// qualification column is added instead.
    /// </summary>
    private void InitializeEmployeeSubjectListView() {
      listView1.Clear();
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.MultiSelect = false;
      listView1.CheckBoxes = false;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      ColumnHeader columnHeader1 = new ColumnHeader();
      columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeListView.EmployeeName");
      columnHeader1.Width = 100;
      ColumnHeader columnHeader2 = new ColumnHeader();
      columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.Position");
      columnHeader2.Width = 100;
      ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
      columnHeader3.Text = Helper.GetValueByKey("Global.Sex");
      ColumnHeader columnHeader4 = new ColumnHeader();
      columnHeader4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.EmployeeSubjectListView.Qualification");
      columnHeader4.Width = 150;
      listView1.Columns.Add(columnHeader1);
      listView1.Columns.Add(columnHeader2);
      listView1.Columns.Add(columnHeader3);
      listView1.Columns.Add(columnHeader4);
    }
    /// <summary>
    /// Fetches only the employees for SubjectID and stores them in theEmployeeList, the same field
    /// DisplayEmployeeListView fills. After this call that field holds this subject's staff, not
    /// all employees.
    /// </summary>
    private void DisplayEmployeeSubjectListView(int SubjectID) {
      listView1.Items.Clear();

      theEmployeeList = m_aDataLayer.GetEmployeeListBySubject(SubjectID);
      if (theEmployeeList != null) {
        listView1.BeginUpdate();
        for (int i = 0; i < theEmployeeList.Length; i++) {
          ListViewItem listItem = new ListViewItem(theEmployeeList[i].EmployeeName);
          listItem.SubItems.Add(theEmployeeList[i].EmployeePosition);
          listItem.SubItems.Add(theEmployeeList[i].EmployeeSex);
          listItem.SubItems.Add(theEmployeeList[i].EmployeeQualification);
          listView1.Items.Add(listItem);
          listView1.Items[i].Tag = theEmployeeList[i].EmployeeID.ToString();
        }
        listView1.EndUpdate();
      }
    }
    #endregion

    #region Semester
    /// <summary>
    /// The menu handler passes straight to AddNewSemesterAction.
    /// </summary>
    private void mItemAddNewSemester_Click(object sender, System.EventArgs e) {
      AddNewSemesterAction();
    }
    /// <summary>
    /// Shows the add dialog and maps its DialogResult to a status message on the parent form. OK
    /// refreshes the semester display, Cancel reports cancellation, and any other result, such as
    /// Abort, reports failure.
    /// </summary>
    private void AddNewSemesterAction() {
      System.Windows.Forms.DialogResult result = DisplayAddSemesterForm();
      if (result == DialogResult.OK) {
        // The list is redrawn before the title is set, so GetTitleMessage receives the new row
        // count. For example, three semesters plus the one just added gives 4.
        DisplaySemesterListView(true);
        DisplaySemester();
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
        lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
      }
      else if (result == DialogResult.Cancel) {
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
      }
      else {
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
      }
    }
    /// <summary>
    /// ShowDialog blocks until the dialog closes. The main form is then repainted with Refresh
    /// before the result is returned. The dialog gets the same m_aDataLayer the list views use.
    /// </summary>
    private System.Windows.Forms.DialogResult DisplayAddSemesterForm() {
      TELLERA.FrmAddSemester FrmAddNew = new FrmAddSemester(m_aDataLayer);
      System.Windows.Forms.DialogResult result = FrmAddNew.ShowDialog();
      this.Refresh();
      return result;
    }
    /// <summary>
    /// Looks the semester up in the cached theSemesterList with a linear scan that stops at the
    /// first matching SemesterID. If the cache is null or nothing matches, the method returns
    /// without opening a form or changing the status message.
    /// </summary>
    private void UpdateSemesterAction(int SemesterID, bool accounting) {
      TELLERA.SemesterWR.Semester theSemester = null;
      if (theSemesterList != null) {
        for (int i = 0; i < theSemesterList.Length; i++) {
          if (theSemesterList[i].SemesterID == SemesterID) {
            theSemester = theSemesterList[i];
            break;
          }
        }
      }
      if (theSemester == null) {
        return;
      }
      // The accounting flag is passed through to the property form. When it is true, a successful
      // edit does not redraw the semester list, but the success message is still shown.
      System.Windows.Forms.DialogResult result = DisplaySemesterPropertyForm(theSemester, accounting);
      if (result == DialogResult.OK) {
        if (!accounting) {
          DisplaySemesterListView(true);
        }
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
      }
      else if (result == DialogResult.Cancel) {
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
      }
      else {
        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
      }
    }
    /// <summary>
    /// Uses the same modal pattern as DisplayAddSemesterForm, handing the found semester object and
    /// the accounting flag to the dialog along with the data layer.
    /// </summary>
    private System.Windows.Forms.DialogResult DisplaySemesterPropertyForm(TELLERA.SemesterWR.Semester theSemester, bool accounting) {
      TELLERA.FrmSemesterProperty FrmAddNew = new FrmSemesterProperty(m_aDataLayer, theSemester, accounting);
      System.Windows.Forms.DialogResult result = FrmAddNew.ShowDialog();
      this.Refresh();
      return result;
    }
    #endregion
  }
}
