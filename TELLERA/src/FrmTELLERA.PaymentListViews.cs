/*
 * Fills the form's single list view, listView1, with one of several tables fetched through
 * m_aDataLayer: timetables, attendance dates, class documents, schools, future-study students,
 * payments and class fee balances. Each table pairs an Initialize method, which wipes the view and
 * builds localized column headers, with a Display method, which clears only the rows and adds one
 * row per record, so the Initialize call must come first for cells to line up with columns. Row
 * Tags carry record IDs as strings. The class-payment table colors rows by balance, and three
 * context-menu handlers use red rows to filter overdue students, keep the full row set in
 * originalList and pass their IDs to a letter-printing form.
 */
#pragma warning disable 1591

namespace TELLERA
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using System.Collections;

	
	
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{

        ////////////////////// Function   /////////////////////////////////////////
        #region DisplayTableDetailListView

        private void DisplayTableDetailListView(int ClassID)
        {
            // Only rows are cleared here. The seven columns (session, time, Monday to Friday) must
            // already exist, as InitializeTimetableForTeacherListView builds them.
            listView1.Items.Clear();
            // A null result leaves the view empty, and an empty array does the same.
            TELLERA.TimetableWR.MyTimetable[] theTimetable = m_aDataLayer.GetCurrentTimetableDetailsByClass(ClassID);
            if (theTimetable != null)
            {
                // BeginUpdate sits inside the null check, so it is paired with the EndUpdate below
                // only on the path that adds rows.
                listView1.BeginUpdate();
                for (int i = 0; i < theTimetable.Length; i++)
                {
                    // Each record becomes one row: session ID in the first column, then time and
                    // the five weekday cells in column order.
                    System.Windows.Forms.ListViewItem lv3 = new System.Windows.Forms.ListViewItem(theTimetable[i].MyTimetableSessionID.ToString());
                    lv3.SubItems.Add(theTimetable[i].MyTimetableTime);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableMonday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableTuesday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableWensday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableThursday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableFriday);
                    listView1.Items.Add(lv3);
                    // After the fourth record (i == 3), a blank row is inserted as a visual break.
                    // With 8 records the view shows 9 rows, so from the fifth record on, row
                    // indices are one ahead of array indices.
                    if (i == 3)
                    {
                        System.Windows.Forms.ListViewItem lv1 = new System.Windows.Forms.ListViewItem();
                        listView1.Items.Add(lv1);
                    }
                }
                listView1.EndUpdate();
            }
        }
        #endregion

        #region InitializeTimetableForTeacherListView

        /// <summary>
        /// Builds the seven timetable columns that both timetable displays fill. The period column
        /// keeps the default width, and the other six are 130 wide.
        /// </summary>
        private void InitializeTimetableForTeacherListView()
        {
            // Clear, unlike Items.Clear, also drops every existing column, so any earlier table
            // layout is gone before the new headers are added.
            listView1.Clear();
            // Details view is required for column headers and sub-items to show at all. The next
            // lines make selection whole-row and single-item.
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0250 = new ColumnHeader();
            lvh0250.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Period");

            ColumnHeader lvh0251 = new ColumnHeader();
            lvh0251.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Time");
            lvh0251.Width = 130;

            ColumnHeader lvh0252 = new ColumnHeader();
            lvh0252.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Monday");
            lvh0252.Width = 130;

            ColumnHeader lvh0253 = new ColumnHeader();
            lvh0253.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Tuesday");
            lvh0253.Width = 130;

            ColumnHeader lvh0254 = new ColumnHeader();
            lvh0254.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Wednesday");
            lvh0254.Width = 130;

            ColumnHeader lvh0255 = new ColumnHeader();
            lvh0255.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Thursday");
            lvh0255.Width = 130;

            ColumnHeader lvh0256 = new ColumnHeader();
            lvh0256.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Friday");
            lvh0256.Width = 130;

            // The order in which columns are added fixes the order in which the Display methods
            // must add sub-items.
            listView1.Columns.Add(lvh0250);
            listView1.Columns.Add(lvh0251);
            listView1.Columns.Add(lvh0252);
            listView1.Columns.Add(lvh0253);
            listView1.Columns.Add(lvh0254);
            listView1.Columns.Add(lvh0255);
            listView1.Columns.Add(lvh0256);
        }
        #endregion

        #region DisplayTimetableForTeacherListView

        /// <summary>
        /// Lists the timetable of the logged-in user for the given semester, using
        /// CurrentUser.UserFID. It fills the same seven columns as the class timetable, but inserts
        /// no blank separator row.
        /// </summary>
        private void DisplayTimetableForTeacherListView(int SemesterID)
        {
            listView1.Items.Clear();
            listView1.SmallImageList = this.imageList1;
            TELLERA.TimetableWR.MyTimetable[] theTimetable = m_aDataLayer.GetTimetableForTeacher(SemesterID, m_aDataLayer.CurrentUser.UserFID);
            // Here BeginUpdate comes before the null check, so EndUpdate runs even when no data
            // came back.
            listView1.BeginUpdate();
            if (theTimetable != null)
            {
                for (int i = 0; i < theTimetable.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv3 = new System.Windows.Forms.ListViewItem(theTimetable[i].MyTimetableSessionID.ToString());
                    lv3.SubItems.Add(theTimetable[i].MyTimetableTime);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableMonday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableTuesday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableWensday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableThursday);
                    lv3.SubItems.Add(theTimetable[i].MyTimetableFriday);
                    listView1.Items.Add(lv3);
                }
            }
            listView1.EndUpdate();
        }
        #endregion


        #region InitializeAttendanceListView

        /// <summary>
        /// Attendance uses a single wide date column, and its rows carry no sub-items.
        /// </summary>
        private void InitializeAttendanceListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0220 = new ColumnHeader();
            lvh0220.Text = Helper.GetValueByKey("FrmTELLERA.ListView.AttendanceListView.AttendanceDate");
            lvh0220.Width = 250;

            listView1.Columns.Add(lvh0220);
        }

        #endregion

        #region DisplayClassAttendanceListView

        /// <summary>
        /// Loads a class's attendance records into the form field theAttendanceList, not a local,
        /// so the array stays reachable after display. Each row shows the long date and tags the
        /// attendance ID.
        /// </summary>
        private void DisplayClassAttendanceListView(int ClassID)
        {
            try
            {
                this.listView1.Items.Clear();
                this.listView1.BeginUpdate();
                theAttendanceList = m_aDataLayer.GetAttendanceListByClass(ClassID);
                if (theAttendanceList != null)
                {
                    for (int i = 0; i < theAttendanceList.Length; i++)
                    {
                        // ToLongDateString formats the date according to the current culture.
                        System.Windows.Forms.ListViewItem lv4 = new System.Windows.Forms.ListViewItem(theAttendanceList[i].AttendanceDate.ToLongDateString());
                        // The comparison uses the whole DateTime value, so a row turns red only
                        // when the stored value is exactly midnight of today's date.
                        if (theAttendanceList[i].AttendanceDate == DateTime.Today)
                        {
                            lv4.ForeColor = Color.Red;
                        }

                        this.listView1.Items.Add(lv4);
                        // Items[i] is the row just added, because Items was cleared first and
                        // exactly one row is added per pass.
                        this.listView1.Items[i].Tag = theAttendanceList[i].AttendanceID.ToString();
                    }
                }
                this.listView1.EndUpdate();

            }
            catch (Exception ex)
            {
                // Any exception from the data layer or the view is written to the error log and
                // not rethrown, so the view can be left with only part of the rows.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        #region InitializeDocumentListView

        /// <summary>
        /// Six document columns: title, type, created by, create date, modified by and modify date.
        /// The type column is narrow (60) because it holds a file extension.
        /// </summary>
        private void InitializeDocumentListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0201 = new ColumnHeader();
            lvh0201.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DocumentListView.DocumentTitle");
            lvh0201.Width = 150;

            ColumnHeader lvh0202 = new ColumnHeader();
            lvh0202.Text = Helper.GetValueByKey("Global.Type");
            lvh0202.Width = 60;

            ColumnHeader lvh0203 = new ColumnHeader();
            lvh0203.Text = Helper.GetValueByKey("Global.CreatedBy");
            lvh0203.Width = 80;

            ColumnHeader lvh0204 = new ColumnHeader();
            lvh0204.Text = Helper.GetValueByKey("Global.CreateDate");
            lvh0204.Width = 80;

            ColumnHeader lvh0205 = new ColumnHeader();
            lvh0205.Text = Helper.GetValueByKey("Global.ModifiedBy");
            lvh0205.Width = 80;

            ColumnHeader lvh0206 = new ColumnHeader();
            lvh0206.Text = Helper.GetValueByKey("Global.ModifyDate");
            lvh0206.Width = 80;

            listView1.Columns.Add(lvh0201);
            listView1.Columns.Add(lvh0202);
            listView1.Columns.Add(lvh0203);
            listView1.Columns.Add(lvh0204);
            listView1.Columns.Add(lvh0205);
            listView1.Columns.Add(lvh0206);
        }
        #endregion

        #region DisplayClassDocumentListView

        /// <summary>
        /// Fills the document columns for a class and picks each row's icon from imageList1 by file
        /// extension.
        /// </summary>
        private void DisplayClassDocumentListView(int ClassID)
        {
            listView1.Items.Clear();
            // SmallImageList must be assigned before ImageIndex is set below, or the icons are not
            // shown.
            listView1.SmallImageList = this.imageList1;
            listView1.BeginUpdate();
            TELLERA.NoticeWR.MyDocument[] theDoc = m_aDataLayer.GetDocListByClass(ClassID);
            if (theDoc != null)
            {
                for (int i = 0; i < theDoc.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv2 = new System.Windows.Forms.ListViewItem(theDoc[i].DocumentTitle);
                    lv2.SubItems.Add(theDoc[i].DocumentType);
                    lv2.SubItems.Add(theDoc[i].DocumentCreatedBy);
                    // Both date cells use the format string stored under Global.DateFormatString,
                    // looked up in the same key store as the headers.
                    lv2.SubItems.Add(theDoc[i].DocumentCreateDate.ToString(TELLERA.Helper.GetValueByKey("Global.DateFormatString")));
                    lv2.SubItems.Add(theDoc[i].DocumentModifiedBy);
                    lv2.SubItems.Add(theDoc[i].DocumentModifyDate.ToString(TELLERA.Helper.GetValueByKey("Global.DateFormatString")));
                    listView1.Items.Add(lv2);

                    // The switch on DocumentType matches exact, case-sensitive strings: ".doc"
                    // gives 34, ".xls" gives 26, ".pdf" gives 35, and anything else, such as
                    // ".DOC" or ".docx", gives 36. The numbers are positions in imageList1.
                    int tmpImageIndex = 36;
                    switch (theDoc[i].DocumentType)
                    {
                        case ".doc":
                            tmpImageIndex = 34;
                            break;
                        case ".xls":
                            tmpImageIndex = 26;
                            break;
                        case ".pdf":
                            tmpImageIndex = 35;
                            break;
                        default:
                            tmpImageIndex = 36;
                            break;
                    }
                    // Items[i] is the row added a few lines above, since the list was cleared and
                    // one row is added per pass.
                    listView1.Items[i].ImageIndex = tmpImageIndex;
                    // Rows whose DocumentStatus equals 1 are drawn in red; every other status
                    // keeps the default color.
                    if (theDoc[i].DocumentStatus == 1)
                    {
                        this.listView1.Items[i].ForeColor = Color.Red;
                    }
                    // The Tag holds the document ID as a string, so a selected row can be traced
                    // back to its record.
                    listView1.Items[i].Tag = theDoc[i].DocumentID.ToString();
                }
            }
            listView1.EndUpdate();
        }
        #endregion

        #region InitializeGradeSchoolListView

        /// <summary>
        /// Four school columns: code, name, contact and contact phone. InitializeSchoolListView
        /// uses the same header keys plus a status column.
        /// </summary>
        private void InitializeGradeSchoolListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0210 = new ColumnHeader();
            lvh0210.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.SchoolCode");
            lvh0210.Width = 80;

            ColumnHeader lvh0211 = new ColumnHeader();
            lvh0211.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.SchoolName");
            lvh0211.Width = 120;

            ColumnHeader lvh0212 = new ColumnHeader();
            lvh0212.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.Contact");
            lvh0212.Width = 100;

            ColumnHeader lvh0213 = new ColumnHeader();
            lvh0213.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.ContactPhone");
            lvh0213.Width = 100;

            listView1.Columns.Add(lvh0210);
            listView1.Columns.Add(lvh0211);
            listView1.Columns.Add(lvh0212);
            listView1.Columns.Add(lvh0213);
        }
        #endregion

        #region DisplayGradeSchoolListView

        /// <summary>
        /// Stores the grade's schools in the field theRelativeSchoolList. DisplaySchoolListView
        /// writes the same field, so it holds whichever list was loaded last.
        /// </summary>
        private void DisplayGradeSchoolListView(int GradeID)
        {
            listView1.Items.Clear();
            listView1.BeginUpdate();
            this.theRelativeSchoolList = m_aDataLayer.GetRelativeSchoolListByGrade(GradeID);
            if (theRelativeSchoolList != null)
            {
                for (int i = 0; i < theRelativeSchoolList.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv2 = new System.Windows.Forms.ListViewItem(theRelativeSchoolList[i].RelativeSchoolNumber);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolName);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolContact);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolCPhone);
                    listView1.Items.Add(lv2);
                    // The Tag is the school ID as a string.
                    listView1.Items[i].Tag = theRelativeSchoolList[i].RelativeSchoolID.ToString();
                }
            }
            listView1.EndUpdate();
        }
        #endregion

        #region InitializeFutureStudeyStudentListView

        /// <summary>
        /// Five student columns: number, name, sex, total score and home phone. The sex column
        /// keeps the default width, and the first two header keys are reused from
        /// ClassStudentResultListView.
        /// </summary>
        private void InitializeFutureStudeyStudentListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh01912 = new ColumnHeader();
            lvh01912.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            lvh01912.Width = 80;

            ColumnHeader lvh01922 = new ColumnHeader();
            lvh01922.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            lvh01922.Width = 100;

            ColumnHeader lvh01932 = new ColumnHeader();
            lvh01932.Text = Helper.GetValueByKey("Global.Sex");

            ColumnHeader lvh01942 = new ColumnHeader();
            lvh01942.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");
            lvh01942.Width = 80;

            ColumnHeader lvh01952 = new ColumnHeader();
            lvh01952.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.HomePhone");
            lvh01952.Width = 80;

            listView1.Columns.Add(lvh01912);
            listView1.Columns.Add(lvh01922);
            listView1.Columns.Add(lvh01932);
            listView1.Columns.Add(lvh01942);
            listView1.Columns.Add(lvh01952);
        }
        #endregion

        #region DisplayFutureStudyStudentListView

        /// <summary>
        /// Adds one row per student returned for SemesterSchoolID and tags each row with the
        /// student ID.
        /// </summary>
        private void DisplayFutureStudyStudentListView(int SemesterSchoolID)
        {
            listView1.Items.Clear();
            listView1.SmallImageList = this.imageList1;
            listView1.BeginUpdate();
            TELLERA.StudentWR.Student[] theStudent = m_aDataLayer.GetStudentListForFutureStudy(SemesterSchoolID);
            if (theStudent != null)
            {
                for (int i = 0; i < theStudent.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv2 = new System.Windows.Forms.ListViewItem(theStudent[i].StudentNumber.ToString());
                    lv2.SubItems.Add(theStudent[i].StudentName);
                    lv2.SubItems.Add(theStudent[i].StudentSex);
                    // StudentTotal is converted with ToString and no format string, so its
                    // decimals are shown as they are, without the "0.00" used for money elsewhere.
                    lv2.SubItems.Add(theStudent[i].StudentTotal.ToString());
                    lv2.SubItems.Add(theStudent[i].StudentPhone);
                    listView1.Items.Add(lv2);
                    listView1.Items[i].Tag = theStudent[i].StudentID.ToString();
                }
            }
            listView1.EndUpdate();
        }
        #endregion

        #region InitializeSchoolListView

        /// <summary>
        /// Uses the same school columns as the grade view, with a wider name column and an extra
        /// status column.
        /// </summary>
        private void InitializeSchoolListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0210 = new ColumnHeader();
            lvh0210.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.SchoolCode");
            lvh0210.Width = 80;

            ColumnHeader lvh0211 = new ColumnHeader();
            lvh0211.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.SchoolName");
            lvh0211.Width = 150;

            ColumnHeader lvh0212 = new ColumnHeader();
            lvh0212.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.Contact");
            lvh0212.Width = 80;

            ColumnHeader lvh0213 = new ColumnHeader();
            lvh0213.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.ContactPhone");
            lvh0213.Width = 100;

            ColumnHeader lvh0214 = new ColumnHeader();
            lvh0214.Text = Helper.GetValueByKey("Global.Status");

            listView1.Columns.Add(lvh0210);
            listView1.Columns.Add(lvh0211);
            listView1.Columns.Add(lvh0212);
            listView1.Columns.Add(lvh0213);
            listView1.Columns.Add(lvh0214);
        }
        #endregion

        #region DisplaySchoolListView

        /// <summary>
        /// Loads every school, not filtered by grade, into theRelativeSchoolList and adds a status
        /// text cell to each row.
        /// </summary>
        private void DisplaySchoolListView()
        {
            listView1.Items.Clear();
            theRelativeSchoolList = m_aDataLayer.GetRelativeSchoolList();
            listView1.BeginUpdate();
            if (theRelativeSchoolList != null)
            {
                for (int i = 0; i < theRelativeSchoolList.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv2 = new System.Windows.Forms.ListViewItem(theRelativeSchoolList[i].RelativeSchoolNumber);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolName);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolContact);
                    lv2.SubItems.Add(theRelativeSchoolList[i].RelativeSchoolCPhone);
                    // Status mapping: 1 shows Global.Active, 0 shows Global.Inactive, and any
                    // other value keeps Global.Unknown; for example, status 2 shows the Unknown
                    // text.
                    string tempValue = TELLERA.Helper.GetValueByKey("Global.Unknown");
                    if (theRelativeSchoolList[i].RelativeSchoolStatus == 1)
                    {
                        tempValue = TELLERA.Helper.GetValueByKey("Global.Active");
                    }
                    else if (theRelativeSchoolList[i].RelativeSchoolStatus == 0)
                    {
                        tempValue = TELLERA.Helper.GetValueByKey("Global.Inactive");
                    }
                    lv2.SubItems.Add(tempValue);


                    listView1.Items.Add(lv2);
                    // The Tag is the school ID as a string, as in the grade view.
                    listView1.Items[i].Tag = theRelativeSchoolList[i].RelativeSchoolID.ToString();
                }
            }

            listView1.EndUpdate();
        }
        #endregion

        #region InitializePaymentListView

        /// <summary>
        /// Four payment columns: transaction, total, date and cashier. Only the transaction column
        /// gets an explicit width here.
        /// </summary>
        private void InitializePaymentListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0180 = new ColumnHeader();
            lvh0180.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.TransactionID");
            lvh0180.Width = 140;

            ColumnHeader lvh0181 = new ColumnHeader();
            lvh0181.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total");

            ColumnHeader lvh0182 = new ColumnHeader();
            lvh0182.Text = Helper.GetValueByKey("Global.Date");

            ColumnHeader lvh0183 = new ColumnHeader();
            lvh0183.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Cashier");

            listView1.Columns.Add(lvh0180);
            listView1.Columns.Add(lvh0181);
            listView1.Columns.Add(lvh0182);
            listView1.Columns.Add(lvh0183);
        }
        #endregion

        #region DisplayPaymentListView

        /// <summary>
        /// Shows one student's payments and finds each cashier's name by matching PaymentCreatedBy
        /// to EmployeeID in the employee list.
        /// </summary>
        private void DisplayPaymentListView(int StudentID)
        {
            listView1.Items.Clear();
            listView1.SmallImageList = this.imageList1;
            // The employee list is fetched once and kept in theEmployeeList for later calls. If
            // the fetch returns null, it is tried again on the next call.
            if (this.theEmployeeList == null)
            {
                this.theEmployeeList = m_aDataLayer.GetEmployeeList();

            }
            listView1.BeginUpdate();
            TELLERA.StudentWR.Payment[] thePayment = m_aDataLayer.GetPaymentListByStudent(StudentID);
            if (thePayment != null)
            {
                for (int i = 0; i < thePayment.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv3 = new System.Windows.Forms.ListViewItem(thePayment[i].PaymentTranID);
                    // The "0.00" format gives exactly two decimals; for example, 1200 becomes
                    // "1200.00".
                    lv3.SubItems.Add(thePayment[i].PaymentTotal.ToString("0.00"));
                    // Date and time use the format string stored under
                    // Global.DateTimeFormatString.
                    lv3.SubItems.Add(thePayment[i].PaymentCreateDate.ToString(TELLERA.Helper.GetValueByKey("Global.DateTimeFormatString")));
                    // A linear search in which the first matching employee wins. If nothing
                    // matches, or the list is null, the row gets only three cells and the cashier
                    // column stays blank.
                    if (this.theEmployeeList != null)
                    {
                        for (int j = 0; j < this.theEmployeeList.Length; j++)
                        {
                            if (this.theEmployeeList[j].EmployeeID == thePayment[i].PaymentCreatedBy)
                            {
                                lv3.SubItems.Add(theEmployeeList[j].EmployeeName);
                                break;
                            }
                        }
                    }
                    listView1.Items.Add(lv3);
                    // The Tag is the payment ID as a string.
                    listView1.Items[i].Tag = thePayment[i].PaymentID.ToString();
                }
            }
            listView1.EndUpdate();
        }
        #endregion

        #region InitializePaymentByEmployeeListView

        /// <summary>
        /// Same four payment columns as InitializePaymentListView, but with widths set on all of
        /// them.
        /// </summary>
        private void InitializePaymentByEmployeeListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh0180 = new ColumnHeader();
            lvh0180.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.TransactionID");
            lvh0180.Width = 140;

            ColumnHeader lvh0181 = new ColumnHeader();
            lvh0181.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total");
            lvh0181.Width = 100;

            ColumnHeader lvh0182 = new ColumnHeader();
            lvh0182.Text = Helper.GetValueByKey("Global.Date");
            lvh0182.Width = 130;

            ColumnHeader lvh0183 = new ColumnHeader();
            lvh0183.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Cashier");
            lvh0183.Width = 100;

            listView1.Columns.Add(lvh0180);
            listView1.Columns.Add(lvh0181);
            listView1.Columns.Add(lvh0182);
            listView1.Columns.Add(lvh0183);
        }
        #endregion

        #region DisplayPaymentByEmployeeListView

        /// <summary>
        /// Lists the payments the logged-in user (CurrentUser.UserFID) recorded in the given
        /// semester, then appends a red totals row.
        /// </summary>
        public void DisplayPaymentByEmployeeListView(int SemesterID)
        {
            this.listView1.Items.Clear();
            this.listView1.BeginUpdate();
            TELLERA.StudentWR.Payment[] thePayment = m_aDataLayer.GetPaymentListByEmployee(m_aDataLayer.CurrentUser.UserFID, SemesterID);
            double totalValue = 0;
            if (thePayment != null)
            {
                for (int i = 0; i < thePayment.Length; i++)
                {
                    System.Windows.Forms.ListViewItem lv3 = new System.Windows.Forms.ListViewItem(thePayment[i].PaymentTranID);
                    lv3.SubItems.Add(thePayment[i].PaymentTotal.ToString("0.00"));
                    // The date part uses Global.DateFormatString, followed by a space and the time
                    // as hours, minutes and seconds joined by hyphens. "hh" is the 12-hour clock
                    // hour.
                    lv3.SubItems.Add(thePayment[i].PaymentCreateDate.ToString(TELLERA.Helper.GetValueByKey("Global.DateFormatString")) + " " + thePayment[i].PaymentCreateDate.ToString("hh-mm-ss"));
                    // The cashier cell takes the payment's own CreatedBy text instead of looking
                    // it up in the employee list.
                    lv3.SubItems.Add(thePayment[i].CreatedBy);
                    // Keeps a running sum of the totals shown; for example, payments of 100.50 and
                    // 49.50 give 150.
                    totalValue = totalValue + thePayment[i].PaymentTotal;
                    this.listView1.Items.Add(lv3);
                    this.listView1.Items[i].Tag = thePayment[i].PaymentID.ToString();
                }

                // The summary row puts a label under the transaction column and "$" plus the sum
                // under the total column, in red with no Tag. It is added whenever the array is
                // non-null, so an empty array still shows "$0.00".
                System.Windows.Forms.ListViewItem lv1 = new System.Windows.Forms.ListViewItem(Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total"));
                lv1.SubItems.Add("$" + totalValue.ToString("0.00"));
                lv1.ForeColor = Color.Red;
                this.listView1.Items.Add(lv1);
            }
            this.listView1.EndUpdate();
        }

        #endregion

        #region InitializeClassPaymentListView

        /// <summary>
        /// Nine columns: number, name, status, tuition, accommodation, discount, total, paid and
        /// balance. Their order must match the sub-items added in DisplayClassPaymentListView.
        /// </summary>
        private void InitializeClassPaymentListView()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            ColumnHeader lvh19120 = new ColumnHeader();
            lvh19120.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            lvh19120.Width = 80;

            ColumnHeader lvh19220 = new ColumnHeader();
            lvh19220.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            lvh19220.Width = 100;

            ColumnHeader lvh1930 = new ColumnHeader();
            lvh1930.Text = Helper.GetValueByKey("Global.Status");

            ColumnHeader lvh194 = new ColumnHeader();
            lvh194.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassPaymentListView.TutionFee");
            lvh194.Width = 80;

            ColumnHeader lvh19520 = new ColumnHeader();
            lvh19520.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassPaymentListView.AccommodationFee");
            lvh19520.Width = 80;

            ColumnHeader lvh1960 = new ColumnHeader();
            lvh1960.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassPaymentListView.Discount");
            lvh1960.Width = 80;

            ColumnHeader lvh1970 = new ColumnHeader();
            lvh1970.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total");
            lvh1970.Width = 80;

            ColumnHeader lvh1980 = new ColumnHeader();
            lvh1980.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassPaymentListView.Paied");
            lvh1980.Width = 80;

            ColumnHeader lvh1990 = new ColumnHeader();
            lvh1990.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassPaymentListView.Balance");
            lvh1990.Width = 80;

            listView1.Columns.Add(lvh19120);
            listView1.Columns.Add(lvh19220);
            listView1.Columns.Add(lvh1930);
            listView1.Columns.Add(lvh194);
            listView1.Columns.Add(lvh19520);
            listView1.Columns.Add(lvh1960);
            listView1.Columns.Add(lvh1970);
            listView1.Columns.Add(lvh1980);
            listView1.Columns.Add(lvh1990);
        }
        #endregion

        #region DisplayClassPaymentListView

        /// <summary>
        /// Works out fees, payments and balance for each student in a class, then sets up the
        /// overdue context menu.
        /// </summary>
        private void DisplayClassPaymentListView(int ClassID)
        {
            listView1.Items.Clear();

            // Students, semester, class fee and payments are all fetched before the loop, so the
            // per-student loop only does arithmetic and ID matching.
            TELLERA.StudentWR.MyStudent[] theStudent = m_aDataLayer.GetMyStudentListByClass(ClassID);
            TELLERA.SemesterWR.Semester theSemester = m_aDataLayer.GetSemesterDetailsByClass(ClassID);
            // With no semester, the method returns leaving the list cleared, SemesterID unchanged
            // and the context menu as it was.
            if (theSemester == null)
            {
                return;
            }
            // Writes the form field SemesterID, which the next two calls read, so it holds this
            // class's semester from here on.
            this.SemesterID = theSemester.SemesterID;
            // subjectTotal is a single fee for the whole class, and it is shown as every student's
            // tuition.
            double subjectTotal = m_aDataLayer.GetTotalFeeSemesterClass(SemesterID, ClassID);
            TELLERA.StudentWR.Payment[] thePayment = m_aDataLayer.GetPaymentListByClassSemester(ClassID, SemesterID);

            if (theStudent != null)
            {
                listView1.BeginUpdate();
                for (int i = 0; i < theStudent.Length; i++)
                {
                    double totalValue = 0;
                    double paidValue = 0;
                    double discountValue = 0;
                    double balanceValue;

                    System.Windows.Forms.ListViewItem lv3 = new System.Windows.Forms.ListViewItem(theStudent[i].MyStudentNumber);
                    lv3.SubItems.Add(theStudent[i].MyStudentName);
                    lv3.SubItems.Add(theStudent[i].MyStudyStatus);
                    lv3.SubItems.Add(subjectTotal.ToString("0.00"));
                    double sRestTotal = 0;
                    // Only students of type "S" are charged the semester rent as accommodation;
                    // every other type gets 0.00.
                    if (theStudent[i].MyStudentType == "S")
                    {
                        if (theSemester != null)
                        {
                            sRestTotal = theSemester.SemesterRent;
                        }
                    }
                    lv3.SubItems.Add(sRestTotal.ToString("0.00"));
                    discountValue = theStudent[i].MyDiscount;
                    // The discount is shown as the raw number followed by "%"; for example, 10
                    // shows "10%".
                    lv3.SubItems.Add(discountValue + "%");
                    // For example, tuition 1000, rent 200 and discount 10 give (1000 + 200) × 0.9
                    // = 1080.00. A discount of 100 gives 0.
                    totalValue = (subjectTotal + sRestTotal) * (1 - (discountValue / 100));
                    lv3.SubItems.Add(totalValue.ToString("0.00"));

                    if (thePayment != null)
                    {
                        // Sums every payment in the class and semester whose student ID matches,
                        // scanning the full payment array once for each student.
                        for (int j = 0; j < thePayment.Length; j++)
                        {
                            if (theStudent[i].MyStudentID == thePayment[j].PaymentStudentID)
                            {
                                paidValue = paidValue + thePayment[j].PaymentTotal;
                            }
                        }
                    }
                    lv3.SubItems.Add(paidValue.ToString("0.00"));
                    // Balance is paid minus total, so a negative value means money owed. Paying
                    // 500 of 1080 gives -580.00 in red, paying 1200 gives 120.00 in green, and an
                    // exact payment keeps the default color.
                    balanceValue = paidValue - totalValue;
                    // Red is the marker that mItemShowOverdueStudents_Click and
                    // mItemPriningWarnningLetter_Click read, so changing this color changes which
                    // students they treat as overdue.
                    if (balanceValue > 0)
                    {
                        lv3.ForeColor = Color.Green;
                    }
                    else if (balanceValue < 0)
                    {
                        lv3.ForeColor = Color.Red;
                    }
                    lv3.SubItems.Add(balanceValue.ToString("0.00"));
                    listView1.Items.Add(lv3);
                    // The Tag is the student ID as a string; the warning-letter handler parses it
                    // back with int.Parse.
                    listView1.Items[i].Tag = theStudent[i].MyStudentID.ToString();
                }
                listView1.EndUpdate();
            }
            // The menu is attached only when rows exist, and it starts in the all-students state:
            // show-overdue is enabled, while show-all, letter printing and overdue list are
            // disabled. Menu item 2 is not touched.
            if (listView1.Items.Count > 0)
            {
                this.listView1.ContextMenu = this.contextMenuClassPayment;
                this.contextMenuClassPayment.MenuItems[0].Enabled = true;
                this.contextMenuClassPayment.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassPayment.mItemShowOverdueStudents");
                this.contextMenuClassPayment.MenuItems[1].Enabled = false;
                this.contextMenuClassPayment.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassPayment.mItemShowAllStudents");
                this.contextMenuClassPayment.MenuItems[3].Enabled = false;
                this.contextMenuClassPayment.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassPayment.mItemPriningWarnningLetter");
                this.contextMenuClassPayment.MenuItems[4].Enabled = false;
                this.contextMenuClassPayment.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassPayment.mItemOverdueStudentList");
            }
            else
            {
                this.listView1.ContextMenu = null;
            }

        }

        #endregion

        ////////////////////////////// event handler ///////////////////////////////

        #region mItemShowAllStudents_Click
        private void mItemShowAllStudents_Click(object sender, System.EventArgs e)
        {
            // Errors are caught here and logged, so a failure while restoring leaves whatever rows
            // were re-added so far.
            try
            {
                // Restores the rows saved by mItemShowOverdueStudents_Click. originalList holds
                // the same ListViewItem objects that were removed, so their order, colors and Tags
                // come back unchanged.
                this.listView1.Items.Clear();
                foreach (System.Windows.Forms.ListViewItem v in this.originalList)
                {
                    this.listView1.Items.Add(v);
                    // Menu state and title are set on every pass, and the result after the loop is
                    // the all-students state with the full row count. If originalList is empty,
                    // the menu and title are left as they were.
                    this.contextMenuClassPayment.MenuItems[0].Enabled = true;
                    this.contextMenuClassPayment.MenuItems[1].Enabled = false;
                    this.contextMenuClassPayment.MenuItems[3].Enabled = false;
                    this.contextMenuClassPayment.MenuItems[4].Enabled = false;
                    this.lblTitle.Text = TELLERA.Helper.GetTitleMessage(this.listView1.Items.Count);
                }
            }
            catch (System.Exception xc)
            {
                // The exception is written to the error log and not rethrown.
                ALDA_Lib.LogError.Write(xc.Message + "\r\n" + xc.StackTrace);
            }
        }
        #endregion

        #region mItemShowOverdueStudents_Click
        private void mItemShowOverdueStudents_Click(object sender, System.EventArgs e)
        {
            // A new originalList is made on each click, so it holds exactly the rows that were
            // visible at the moment of filtering.
            originalList = new ArrayList();
            // The loop runs over a copy of the items, because removing from listView1.Items while
            // enumerating it directly would break the enumeration.
            foreach (System.Windows.Forms.ListViewItem v in new ArrayList(this.listView1.Items))
            {
                // Every row, red or not, is saved before any removal, so show-all can put all of
                // them back.
                originalList.Add(v);
                // Only red rows, those with a negative balance, stay; for example, of 5 students
                // with 2 owing, 2 rows remain.
                if (v.ForeColor != Color.Red)
                {
                    v.Remove();
                }
            }
            // The title is rebuilt from the filtered row count.
            this.lblTitle.Text = TELLERA.Helper.GetTitleMessage(this.listView1.Items.Count);
            this.contextMenuClassPayment.MenuItems[0].Enabled = false;
            this.contextMenuClassPayment.MenuItems[1].Enabled = true;
            // Letter printing and the overdue list are enabled only when at least one overdue row
            // remains.
            if (this.listView1.Items.Count > 0)
            {
                this.contextMenuClassPayment.MenuItems[3].Enabled = true;
                this.contextMenuClassPayment.MenuItems[4].Enabled = true;
            }
        }
        #endregion

        #region mItemPriningWarnningLetter_Click
        private void mItemPriningWarnningLetter_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The array starts at the number of rows currently shown. In the filtered view
                // that equals the number of red rows in originalList, for example 2, so each slot
                // gets filled.
                int[] tempStudentID = new int[this.listView1.Items.Count];
                int j = 0;
                // Reads originalList rather than the view, so this handler depends on
                // mItemShowOverdueStudents_Click having filled it first.
                foreach (System.Windows.Forms.ListViewItem v in this.originalList)
                {
                    if (v.ForeColor == Color.Red)
                    {
                        // Grows the array by one slot whenever there are more red rows than its
                        // starting size.
                        if (j == tempStudentID.Length) Array.Resize(ref tempStudentID, j + 1);
                        // The Tag was set to the student ID in DisplayClassPaymentListView, so
                        // parsing it gives back the integer ID.
                        tempStudentID[j] = int.Parse(v.Tag.ToString());
                        j = j + 1;
                    }
                }
                // Opens the form only when there is at least one slot and a positive ClassID.
                if (tempStudentID.Length > 0 && this.ClassID > 0)
                {
                    // The child form receives the data layer, the class ID and the collected
                    // student IDs. Show is non-modal, so this handler returns while the form stays
                    // open.
                    FrmPrintingOverdueWarnningLetter child = new FrmPrintingOverdueWarnningLetter(this.m_aDataLayer, this.ClassID, tempStudentID);
                    child.Show();
                    this.Refresh();
                }

            }
            catch (System.Exception xc)
            {
                // Errors, including a Tag that fails to parse, are written to the error log and
                // not rethrown.
                ALDA_Lib.LogError.Write(xc.Message + "\r\n" + xc.StackTrace);
            }
        }
        #endregion
	}
}
#pragma warning restore 1591
