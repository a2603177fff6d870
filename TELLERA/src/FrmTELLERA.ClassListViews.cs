/*
 * Sets up and fills the form's single list view, listView1, for semesters, grades, classes, class
 * results, students, subject offers and timetables. It also switches which right-hand panel is
 * visible and turns a double-click on a row into the matching edit or viewer action. Most views
 * take two steps: an Initialize method clears the list and adds its column headers, then the
 * matching Display method fetches records from m_aDataLayer and adds rows whose sub-items follow
 * that same column order. Every Display method stores a record ID as a string in the row's Tag.
 * The double-click handler parses that Tag and chooses its action from the form's current tag
 * field. BeginLoadTime and ShowLoadTime share StartLoadTime to report elapsed load time in the
 * parent's message panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELLERA {
    public partial class FrmTELLERA : Form {

        /// <summary>
        /// Chooses the right-hand panel from a tree tag in three steps. Tags in the long list hide
        /// both panels. "Ar" shows only pnlForm. Any other value shows only pnlWeb, and that
        /// includes null, because string == with null is simply false.
        /// </summary>
        private void SwitchRightPanel(string myTag)
        {
            // Each comparison is an exact, case-sensitive match, so "sp" or " Sp" is not in the
            // list and falls through to the web panel. "Ar" is deliberately absent here so that
            // the next branch can catch it.
            if ((myTag == "Sp") || (myTag == "Se") || (myTag == "Cs") || (myTag == "Bg") || (myTag == "Af") || (myTag == "Bu") || (myTag == "Fl") || (myTag == "Cb") || (myTag == "Ct") || (myTag == "Oe") || (myTag == "As") || (myTag == "Tt") || (myTag == "Us") || (myTag == "Ul") || (myTag == "Em") || (myTag == "Ps") || (myTag == "Cl") || (myTag == "Nd") || (myTag == "Fd") || (myTag == "Nb") || (myTag == "Sc") || (myTag == "Sd") || (myTag == "Tl") || (myTag == "Rs") || (myTag == "Ro") || (myTag == "Au") || (myTag == "Al") || (myTag == "Sg") || (myTag == "Sb") || (myTag == "Td") || (myTag == "Ta") || (myTag == "To") || (myTag == "At") || (myTag == "Sy") || (myTag == "Tn") || (myTag == "Fs") || (myTag == "Sl") || (myTag == "Gd") || (myTag == "Ts") || (myTag == "De") || (myTag == "Dc") || (myTag == "Pp") || (myTag == "Ca") || (myTag == "Is") || (myTag == "Rp") || (myTag == "Wa") || (myTag == "Ys") || (myTag == "Gn") || (myTag == "Th") || (myTag == "Tb") || (myTag == "We"))
            {
                pnlWeb.Visible = false;
                pnlForm.Visible = false;
            }
            else
                if (myTag == "Ar")
                {
                    // "Ar" is the one tag that keeps the form panel visible. Its double-click case
                    // below calls DispalyAttendanceRecord rather than an Update action.
                    pnlWeb.Visible = false;
                    pnlForm.Visible = true;
                }
                else
                {
                    // Default branch: a tag missing from both checks shows the web panel. A new
                    // tag meant to show nothing must be added to the list above, or it will land
                    // here.
                    pnlForm.Visible = false;
                    pnlWeb.Visible = true;
                }
        }

        /// <summary>
        /// Marks the start of a timed load by storing the current local time in StartLoadTime and
        /// showing the localized start message. It must run before ShowLoadTime; otherwise
        /// ShowLoadTime measures from whatever StartLoadTime last held.
        /// </summary>
        private void BeginLoadTime()
        {
            StartLoadTime = System.DateTime.Now;
            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgStartDownloading");
        }

        /// <summary>
        /// Reports the seconds elapsed since BeginLoadTime, rounded to one decimal place and
        /// inserted into the localized format string. For example, a difference of 2.34 s gives
        /// Math.Round(2.34, 1) = 2.3, so "2.3" fills the format's placeholder. Both methods use
        /// DateTime.Now, so the result is wall-clock time and shifts if the system clock changes
        /// during the load.
        /// </summary>
        private void ShowLoadTime()
        {
            TimeSpan diff = System.DateTime.Now.Subtract(StartLoadTime);
            theParent.MessagePanel.Text = String.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgShowLoadTime"), Math.Round(diff.TotalSeconds, 1).ToString());
        }

        #region Action listener

        /// <summary>
        /// Opens the editor or viewer for the double-clicked row. The row's Tag supplies the record
        /// ID, and the form-level tag field chooses which action runs. Every failure is logged and
        /// swallowed by the catch at the end, so the user sees nothing happen. That covers no
        /// focused item, a non-numeric Tag, and any exception from the called action. A tag with no
        /// case below also does nothing.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
        try
            {
                // If no item has focus, FocusedItem is null and this line throws. The exception
                // goes to the catch block rather than returning quietly.
                if (listView1.FocusedItem.Tag == null)
                    return;
                // The Tag must parse as an int. Text such as "abc" throws a FormatException that
                // ends in the log. A negative ID returns silently, so later code only ever sees
                // zero or a positive value.
                if (int.Parse(listView1.FocusedItem.Tag.ToString()) < 0)
                    return;

                // This switches on the form's tag field, which reflects the current tree
                // selection, not on the row's Tag. The same row ID therefore means a semester
                // under "Sp" and a grade under "Se".
                switch (tag)
                {
                    case "Nd":
                        UpdateDefectAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "De":
                        UpdateDefectAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Fd":
                        UpdateDefectAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Nb":
                        UpdateNoticeAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Bg":
                        UpdateBuildingAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Bu":
                        UpdateFloorAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Fl":
                        UpdateRoomAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ro":
                        // The room type comes from the form's RoomID field, not from the clicked
                        // row. The clicked row's ID is only used inside the chosen case.
                        int roomType = m_aDataLayer.GetRoomType(RoomID);
                        
                        switch(roomType)
                        {
                            // Room type 1 treats the row ID as a class and opens a non-modal
                            // FrmClassProperty window.
                            case 1:
                                FrmClassProperty class_detail = new FrmClassProperty(m_aDataLayer, int.Parse(listView1.FocusedItem.Tag.ToString()), theParent);
                                class_detail.Show();
                                break;
                            // Room type 3 treats the row ID as a student and overwrites the form's
                            // StudentID field before editing. Any other room type, handled by the
                            // default case, does nothing.
                            case 3:
                                StudentID = int.Parse(listView1.FocusedItem.Tag.ToString());
                                if (StudentID > 0)
                                {
                                    UpdateStudentAction(StudentID);
                                }
                                else
                                {
                                    // Negative IDs already returned above, so only an ID of 0
                                    // reaches this message asking the user to select someone.
                                    System.Windows.Forms.MessageBox.Show(Helper.GetValueByKey("FrmMain.msgSelectUser"));
                                }
                                break;
                            default:

                                break;
                        }
                        break;
                    case "Pp":
                        UpdateCategoryAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ca":
                        UpdateItemAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Wa":
                        UpdateAccidentAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Sp":
                        UpdateSemesterAction(int.Parse(listView1.FocusedItem.Tag.ToString()),false);
                        break;
                    case "Se":
                        UpdateGradeAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Gd":
                        UpdateClassAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ct":
                        UpdateTimetableAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Cs":
                        UpdateStudentSemesterAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Cb":
                        // Stores the row ID in the form's OfferID field first. An ID of 0 leaves
                        // the field at 0 and opens nothing.
                        OfferID = int.Parse(listView1.FocusedItem.Tag.ToString());
                        if (OfferID > 0)
                        {
                            // "Cb" and "Tb" both open the offer editor. "Cb" passes true and "Tb"
                            // passes false as the second argument.
                            UpdateOfferAction(OfferID, true);
                        }
                        break;
                    case "Sc":
                        UpdateRelativeSchoolAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ar":
                        DispalyAttendanceRecord(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Dc":
                        UpdateDocumentAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ys":
                        UpdateStudyStatusAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Gn":
                        UpdateGradingAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Th":
                        UpdateTimeSheetAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Rp":
                        UpdateRoomTypeAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Is":
                        UpdateItemStatusAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Rs":
                        UpdateRelationshipAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Tl":
                        UpdateTitleAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "As":
                        UpdateAttendanceRecordStatusAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "At":
                        FrmPrintingPaymentReceipt out_rp = null;
                        // Opens a receipt window for the row's ID, passing the form's current
                        // SemesterID and an empty string as the other two arguments. Show is
                        // non-modal, so each double-click opens another window.
                        out_rp = new FrmPrintingPaymentReceipt(m_aDataLayer, this.SemesterID,string.Empty, int.Parse(listView1.FocusedItem.Tag.ToString()));
                        out_rp.Show();
                        this.Refresh();
                        break;
                    case "Af":
                        UpdateFeeDetailAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Us":
                        UpdateUserAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Al":
                        // The payment viewer receives the form's ClassID field together with the
                        // row's ID. It therefore depends on ClassID being set by an earlier class
                        // selection.
                        FrmStudentPaymentViewer stView = new FrmStudentPaymentViewer(m_aDataLayer,ClassID,int.Parse(listView1.FocusedItem.Tag.ToString()));
                        stView.Show();
                        break;
                    case "Sg":
                        UpdateSubjectAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Em":
                        UpdateEmployeeAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    // "Em" and "Sb" lead to the same employee editor.
                    case "Sb":
                        UpdateEmployeeAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Ps":
                        UpdatePositionAction(int.Parse(listView1.FocusedItem.Tag.ToString()));
                        break;
                    case "Tb":
                        OfferID = int.Parse(listView1.FocusedItem.Tag.ToString());
                        if (OfferID > 0)
                        {
                            UpdateOfferAction(OfferID, false);
                        }
                        break;
                }
            }
            catch (Exception theError)
            {
                // Writes the message and stack trace to the error log. No message box is shown and
                // nothing is rethrown.
                ALDA_Lib.LogError.Write(theError.Message + "\r\n" + theError.StackTrace);
            }
        }

        /// <summary>
        /// Sorts by the clicked column only while tag is "Cl" or "Em"; other tags ignore header
        /// clicks. The views set up in this file use Nonclickable headers, and the ColumnClick
        /// event is raised only when headers can be clicked.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch (tag)
            {
                case "Cl":
                    ColumnClickAction(e);
                    break;
                case "Em":
                    ColumnClickAction(e);
                    break;
            }
        }

        /// <summary>
        /// Installs a new ListViewItemComparer for the clicked column index. Each click replaces
        /// the previous comparer, so only the latest column drives the order. An empty list is
        /// skipped.
        /// </summary>
        private void ColumnClickAction(ColumnClickEventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                // Assigning ListViewItemSorter makes the WinForms ListView re-sort its items at
                // once, so no separate Sort call is needed.
                listView1.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
        }

        #endregion

        #region WORKING - DISPLAY SEMESTER

        /// <summary>
        /// Builds the six-column layout for the semester list: year, semester name, start and end
        /// dates, and registration start and end dates. Call it before DisplaySemesterListView,
        /// which adds its sub-items in this exact order.
        /// </summary>
        private void InitializeSemesterListView()
        {
            // Clear removes both the columns and the items, unlike Items.Clear, so each Initialize
            // method rebuilds its headers from scratch.
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            // The first column is given no Width, so it keeps the ListView's default column width.
            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("Global.Year");
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Semester");
            columnHeader2.Width = 100;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.StartDate");
            columnHeader3.Width = 100;
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("Global.EndDate");
            columnHeader4.Width = 100;
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.SemesterListView.RegStartDate");
            columnHeader5.Width = 100;
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.SemesterListView.RegEndDate");
            columnHeader6.Width = 100;


            // The Add order sets the column index, and the Display method's sub-item order must
            // match it.
            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
            listView1.Columns.Add(columnHeader5);
            listView1.Columns.Add(columnHeader6);
        }

        /// <summary>
        /// Fills the semester rows. The list is fetched again only when it is not cached yet or
        /// when refresh is true; otherwise the cached theSemesterList array is reused. A null
        /// result leaves the list empty.
        /// </summary>
        private void DisplaySemesterListView(bool refresh)
        {
            // Items.Clear keeps the headers built by InitializeSemesterListView and removes only
            // the rows. It runs before BeginUpdate, so the clearing itself is not batched.
            listView1.Items.Clear();
            listView1.BeginUpdate();
            // With refresh false, changes made in the data layer since the last fetch are not
            // shown. Pass true after an edit so the rows reflect it.
            if (theSemesterList == null || refresh == true)
                theSemesterList = m_aDataLayer.GetSemesterList();
            if (theSemesterList != null)
            {
                for (int i = 0; i < theSemesterList.Length; i++)
                {
                    ListViewItem item1 = new ListViewItem(theSemesterList[i].SemesterYear.ToString());
                    item1.SubItems.Add(theSemesterList[i].SemesterName.ToString());
                    // Each date is converted to a string, parsed back with DateTime.Parse under
                    // the current culture, then formatted with the localized
                    // Global.DateFormatString. A value whose string form the current culture
                    // cannot parse throws here.
                    item1.SubItems.Add(DateTime.Parse(theSemesterList[i].SemesterStartDate.ToString()).ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    item1.SubItems.Add(DateTime.Parse(theSemesterList[i].SemesterEndDate.ToString()).ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    item1.SubItems.Add(DateTime.Parse(theSemesterList[i].SemesterRegStartDate.ToString()).ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    item1.SubItems.Add(DateTime.Parse(theSemesterList[i].SemesterRegEndDate.ToString()).ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    listView1.Items.Add(item1);
                    // Rows are colored by status: waiting is gray, running is red, finished is
                    // blue. Any other status keeps the default text color.
                    switch (theSemesterList[i].SemesterStatus)
                    {
                        case SemesterStatus._WAITING:
                            item1.ForeColor = Color.Gray;
                            break;
                        case SemesterStatus._RUNNING:
                            item1.ForeColor = Color.Red;
                            break;
                        case SemesterStatus._FINISHED:
                            item1.ForeColor = Color.Blue;
                            break;
                    }
                    // Rows are added in array order, so Items[i] is the row just added. Its Tag
                    // holds SemesterID as a string, which the double-click handler parses.
                    listView1.Items[i].Tag = theSemesterList[i].SemesterID.ToString();
                }
            }
            listView1.EndUpdate();
        }

        #endregion

        #region WORKING - DISPLAY GRADE

        /// <summary>
        /// Builds the four grade columns: grade number, grade name, number of classes and head
        /// teacher. DisplayGradeListView adds sub-items in the same order.
        /// </summary>
        private void InitializeGradeListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeListView.GradeNo");
            columnHeader1.Width = 80;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeListView.Grade");
            columnHeader2.Width = 80;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeListView.NumberOfClasses");
            columnHeader3.Width = 100;
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("Global.gHeadTeacher");
            columnHeader4.Width = 100;


            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
        }

        /// <summary>
        /// Fetches the grades for the given semester into the theMyGradeList field and adds one row
        /// per grade. The parameter hides the form's SemesterID field, so the argument decides
        /// which semester is shown.
        /// </summary>
        private void DisplayGradeListView(int SemesterID)
        {
            listView1.Items.Clear();
            theMyGradeList = m_aDataLayer.GetMyGradeListBySemester(SemesterID);
            // On a null result the method returns after the items are cleared and before
            // BeginUpdate, so the list is left empty with its headers in place.
            if (theMyGradeList == null)
                return;
            listView1.BeginUpdate();
            for (int i = 0; i < theMyGradeList.Length; i++)
            {
                // The visible first column shows GradeTempID, while the Tag holds GradeID. The
                // number the user sees is not the ID passed to UpdateGradeAction.
                ListViewItem item1 = new ListViewItem(theMyGradeList[i].GradeTempID.ToString());
                item1.SubItems.Add(theMyGradeList[i].GradeName.ToString());
                item1.SubItems.Add(theMyGradeList[i].GradeNoClass.ToString());
                item1.SubItems.Add(theMyGradeList[i].GradeHead);
                listView1.Items.Add(item1);
                listView1.Items[i].Tag = theMyGradeList[i].GradeID.ToString();
            }
            listView1.EndUpdate();
        }

        #endregion

        #region WORKING - DISPLAY CLASS

        /// <summary>
        /// Builds the six class columns: number, name, student count, head teacher, room and
        /// maximum seats. DisplayClassListView fills them in this order.
        /// </summary>
        private void InitializeClassListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassNumber");
            columnHeader1.Width = 80;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassName");
            columnHeader2.Width = 100;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.NumberOfStudents");
            columnHeader3.Width = 100;
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("Global.HeadTeacher");
            columnHeader4.Width = 100;
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassRoom");
            columnHeader5.Width = 80;
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.MaxSeats");
            columnHeader6.Width = 80;


            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
            listView1.Columns.Add(columnHeader5);
            listView1.Columns.Add(columnHeader6);
        }

        /// <summary>
        /// Adds one row per class in the given grade. A null result leaves the list empty, and
        /// BeginUpdate and EndUpdate still pair up because both sit outside the null check.
        /// </summary>
        private void DisplayClassListView(int GradeID)
        {
            listView1.Items.Clear();
            // The array is a local variable, not a form field, so nothing is cached and each call
            // fetches the classes again.
            TELLERA.ClassWR.MyClass[] theMyClassList = m_aDataLayer.GetMyClassListByGrade(GradeID);
            listView1.BeginUpdate();
            if (theMyClassList != null)
            {
                for (int i = 0; i < theMyClassList.Length; i++)
                {
                    ListViewItem item1 = new ListViewItem(theMyClassList[i].ClassNumber.ToString());
                    item1.SubItems.Add(theMyClassList[i].ClassName.ToString());
                    item1.SubItems.Add(theMyClassList[i].ClassNoStudent.ToString());
                    item1.SubItems.Add(theMyClassList[i].ClassHeadTeacher);
                    item1.SubItems.Add(theMyClassList[i].ClassRoomNumber);
                    item1.SubItems.Add(theMyClassList[i].ClassRoomMax.ToString());
                    // A row turns red only when enrollment is strictly greater than room capacity.
                    // For example, 32 students against a maximum of 30 is red, while 30 against 30
                    // keeps the default color.
                    if(theMyClassList[i].ClassNoStudent > theMyClassList[i].ClassRoomMax)
                    {
                        item1.ForeColor = Color.Red;
                    }
                    listView1.Items.Add(item1);
                    listView1.Items[i].Tag = theMyClassList[i].ClassID.ToString();
                }
            }
            listView1.EndUpdate();
        }

        #endregion

        #region WORKING - DISPLAY CLASS

        /// <summary>
        /// Builds the class result grid: three fixed columns for student number, name and sex, plus
        /// one column per subject offer of the class, titled with the offer's subject name. The
        /// column count therefore depends on the data at the time this runs.
        /// </summary>
        private void InitializeClassStudentResultListView(int ClassID)
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            columnHeader1.Width = 80;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            columnHeader2.Width = 100;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Sex");
            columnHeader3.Width = 40;
            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            // If no offers come back, the grid has only the three fixed columns.
            TELLERA.SubjectWR.Offer[] theOfferList = m_aDataLayer.GetOfferListByClass(ClassID);
            if (theOfferList != null)
            {
                for (int i = 0; i < theOfferList.Length; i++)
                {
                    ColumnHeader columnHeader = new ColumnHeader();
                    columnHeader.Text = theOfferList[i].OfferSubjectName;
                    listView1.Columns.Add(columnHeader);
                }
            }

        }

        /// <summary>
        /// Fills one row per student of the class, with a score cell for each offer. The offer list
        /// is fetched again here, so the cells line up with the headers only if GetOfferListByClass
        /// returns the offers in the same order as during initialization.
        /// </summary>
        private void DisplayClassStudentResultListView(int ClassID)
        {

            listView1.Items.Clear();
            listView1.BeginUpdate();
            TELLERA.StudentWR.Student[] theStudentList = m_aDataLayer.GetStudentListByClass(ClassID);
            TELLERA.SubjectWR.Score[] theScoreList = m_aDataLayer.GetScoreListByClass(ClassID);
            // If any of the three lists is null, the matching part is skipped. No students means
            // no rows. No offers means only the three fixed cells. No scores means every offer
            // cell shows "-".
            TELLERA.SubjectWR.Offer[] theOfferList = m_aDataLayer.GetOfferListByClass(ClassID);

            if (theStudentList != null)
            {
                for (int i = 0; i < theStudentList.Length; i++)
                {
                    ListViewItem item1 = new ListViewItem(theStudentList[i].StudentNumber.ToString());
                    item1.SubItems.Add(theStudentList[i].StudentName.ToString());
                    item1.SubItems.Add(theStudentList[i].StudentSex);
                    if (theOfferList != null)
                    {
                        for (int j = 0; j < theOfferList.Length; j++)
                        {
                            // A student with no score for an offer keeps "-". A matching score on
                            // an offer whose type is neither "P" nor "T" also keeps "-".
                            string studentScore = "-";
                            if (theScoreList != null)
                            {
                                // Linear search over all scores for each student and offer pair.
                                // For example, 30 students, 8 offers and 240 scores mean up to 30
                                // × 8 × 240 = 57,600 comparisons.
                                for (int k = 0; k < theScoreList.Length; k++)
                                {
                                    if (theScoreList[k].ScoreStudentID == theStudentList[i].StudentID && theScoreList[k].ScoreOfferID == theOfferList[j].OfferID)
                                    {
                                        // Offer type "P" shows the numeric ScoreTotal, and type
                                        // "T" shows the text ScoreTotalText.
                                        if (theOfferList[j].OfferType == "P")
                                            studentScore = theScoreList[k].ScoreTotal.ToString();
                                        else
                                            if (theOfferList[j].OfferType == "T")
                                                studentScore = theScoreList[k].ScoreTotalText;
                                        // Only the first score that matches both student and offer
                                        // is used. Any later duplicate for the same pair is
                                        // ignored.
                                        break;
                                    }
                                }
                            }
                            // Exactly one cell is added per offer, matched or not, so cell j stays
                            // under offer column j.
                            item1.SubItems.Add(studentScore);
                        }
                    }
                    listView1.Items.Add(item1);
                    listView1.Items[i].Tag = theStudentList[i].StudentID.ToString();
                }
            }

            listView1.EndUpdate();
        }

        /// <summary>
        /// Builds the six student columns: number, name, sex, type, registration and status. The
        /// sex, type and status columns keep the default width.
        /// </summary>
        private void InitializeStudentListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            columnHeader1.Width = 80;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            columnHeader2.Width = 100;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Sex");
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("Global.Type");
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.StudentListView.Registration");
            columnHeader5.Width = 80;
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = Helper.GetValueByKey("Global.Status");

            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
            listView1.Columns.Add(columnHeader5);
            listView1.Columns.Add(columnHeader6);

        }

        /// <summary>
        /// Public, unlike the other Display methods. Adds one row per student record of the class,
        /// with localized text for type and registration. A null result leaves the list empty, and
        /// BeginUpdate is called only inside the null check.
        /// </summary>
        public void DisplayStudentListView(int ClassID)
        {
            listView1.Items.Clear();
            TELLERA.StudentWR.MyStudent[] theStudenList = m_aDataLayer.GetMyStudentListByClass(ClassID);
            if (theStudenList != null)
            {
                listView1.BeginUpdate();

                for (int i = 0; i < theStudenList.Length; i++)
                {
                    ListViewItem item1 = new ListViewItem(theStudenList[i].MyStudentNumber);
                    item1.SubItems.Add(theStudenList[i].MyStudentName);
                    item1.SubItems.Add(theStudenList[i].MyStudentSex);
                    // Type defaults to the Global.H text. Only the exact code "S" switches it to
                    // the Global.S text, so any other code, null included, shows the default.
                    String StudentType = Helper.GetValueByKey("Global.H");
                    if (theStudenList[i].MyStudentType == "S")
                    {
                        StudentType = Helper.GetValueByKey("Global.S");
                    }
                    item1.SubItems.Add(StudentType);
                    // Registration shows Yes only for the exact value "Y". Every other value, null
                    // included, shows No.
                    String Reg = Helper.GetValueByKey("Global.No");
                    if (theStudenList[i].MyStudentReg == "Y")
                    {
                        Reg = Helper.GetValueByKey("Global.Yes");
                    }
                    item1.SubItems.Add(Reg);
                    item1.SubItems.Add(theStudenList[i].MyStudyStatus);
                    listView1.Items.Add(item1);
                    // The Tag holds MyStudyID, not the student number in the first column, so any
                    // action keyed on this row receives that study ID.
                    listView1.Items[i].Tag = theStudenList[i].MyStudyID.ToString();
                }
                listView1.EndUpdate();
            }
        }

        #endregion

        #region WORKING - OFFER

        /// <summary>
        /// Builds the five offer columns: subject name, hours per week, type, compulsory and
        /// teacher. DisplayOfferListView fills them in that order.
        /// </summary>
        private void InitializeOfferListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.SubjectName");
            columnHeader1.Width = 100;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.HoursPerWeek");
            columnHeader2.Width = 80;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Type");
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.Complusory");
            columnHeader4.Width = 80;
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.OfferListView.Teacher");
            columnHeader5.Width = 100;


            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
            listView1.Columns.Add(columnHeader5);
        }

        /// <summary>
        /// Fetches the offers of the class into the theOfferList field and adds one row per offer.
        /// A null result leaves the list empty.
        /// </summary>
        private void DisplayOfferListView(int ClassID)
        {
            listView1.Items.Clear();
            theOfferList = m_aDataLayer.GetOfferListByClass(ClassID);
            if (theOfferList != null)
            {
                listView1.BeginUpdate();
                for (int i = 0; i < theOfferList.Length; i++)
                {
                    ListViewItem item1 = new ListViewItem(theOfferList[i].OfferSubjectName);
                    item1.SubItems.Add(theOfferList[i].OfferMinHour.ToString());
                    item1.SubItems.Add(theOfferList[i].OfferType);
                    // Only the value 1 counts as compulsory and shows Yes. Any other number shows
                    // No.
                    if (theOfferList[i].OfferCompulsory == 1)
                    {
                        item1.SubItems.Add(Helper.GetValueByKey("Global.Yes"));
                    }
                    else
                    {
                        item1.SubItems.Add(Helper.GetValueByKey("Global.No"));
                    }
                    item1.SubItems.Add(theOfferList[i].OfferTeacherName);
                    listView1.Items.Add(item1);
                    listView1.Items[i].Tag = theOfferList[i].OfferID.ToString();
                }
                listView1.EndUpdate();
            }

        }

        #endregion

        #region WORKING - TIMETABLE

        /// <summary>
        /// Builds three timetable columns: start week, end week and type. The type column keeps the
        /// default width.
        /// </summary>
        private void InitializeTimetableListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TimetableListView.StartWeek");
            columnHeader1.Width = 100;
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TimetableListView.EndWeek");
            columnHeader2.Width = 100;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Type");


            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
        }

        /// <summary>
        /// Fetches the class timetables into the theTimetableList field and adds one row per
        /// timetable, with its ID in the Tag. A null result leaves the list empty.
        /// </summary>
        private void DisplayTimetableListView(int ClassID)
        {
            listView1.Items.Clear();
            theTimetableList = m_aDataLayer.GetTimetableListByClass(ClassID);
            if (theTimetableList != null)
            {
                listView1.BeginUpdate();
                for (int i = 0; i < theTimetableList.Length; i++)
                {
                    // "Week " is a fixed English prefix, not a localized key, so week 3 displays
                    // as "Week 3" in every language.
                    ListViewItem item1 = new ListViewItem("Week " + theTimetableList[i].TimetableStartWeek);
                    item1.SubItems.Add("Week " + theTimetableList[i].TimetableEndWeek);
                    string Type = "-";
                    // Type 1 gets the main-timetable label from the key spelled
                    // "FrmTimetbale.Main". Every other value gets the additional label, so the
                    // initial "-" is always replaced.
                    if (theTimetableList[i].TimetableType == 1)
                    {
                        Type = Helper.GetValueByKey("FrmTimetbale.Main");
                    }
                    else
                    {
                        Type = Helper.GetValueByKey("FrmTimetable.Additional");
                    }
                    item1.SubItems.Add(Type);
                    // A timetable with status 1 is drawn in red. Any other status keeps the
                    // default color.
                    if (theTimetableList[i].TimetableStatus == 1)
                    {
                        item1.ForeColor = Color.Red;
                    }
                    listView1.Items.Add(item1);
                    listView1.Items[i].Tag = theTimetableList[i].TimetableID.ToString();
                }
                listView1.EndUpdate();
            }
        }


        /// <summary>
        /// Builds the seven columns for one timetable's detail grid: period, time, then Monday
        /// through Friday. Only the headers are set here, and the period column keeps the default
        /// width.
        /// </summary>
        private void InitializeTableDetailListView()
        {
            listView1.Clear();
            // Style
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Period");
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Time");
            columnHeader2.Width = 130;
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Monday");
            columnHeader3.Width = 110;
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Tuesday");
            columnHeader4.Width = 110;
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Wednesday");
            columnHeader5.Width = 110;
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Thursday");
            columnHeader6.Width = 110;
            ColumnHeader columnHeader7 = new ColumnHeader();
            columnHeader7.Text = Helper.GetValueByKey("FrmTELLERA.ListView.TableDetailListView.Friday");
            columnHeader7.Width = 110;

            listView1.Columns.Add(columnHeader1);
            listView1.Columns.Add(columnHeader2);
            listView1.Columns.Add(columnHeader3);
            listView1.Columns.Add(columnHeader4);
            listView1.Columns.Add(columnHeader5);
            listView1.Columns.Add(columnHeader6);
            listView1.Columns.Add(columnHeader7);
        }

        #endregion

    }
}
