/*
 * Runs the menu commands that add, edit and delete timesheets, weeks, gradings, users, attendance
 * record statuses, employees, subjects, employee-subject links and positions, and opens the print
 * and chart windows. Most add and edit commands take the same path: a click handler calls an
 * ...Action method, which opens a form modally through a Display...Form helper and turns the
 * returned DialogResult into a list view reload and a success, canceled or unsuccessful text in
 * theParent.MessagePanel. Edit actions first find the record by ID in a cached array field such as
 * theTimeSheetList, theUserList or thePositionList, and stop without a message when it is absent.
 * Delete handlers ask for Yes/No confirmation, call m_aDataLayer and judge success from the count
 * it returns. Every child form shown here receives the shared m_aDataLayer, and context fields
 * such as ClassID, SubjectID, BuildingID and CategoryID decide what the print windows show.
 */
using System;
using System.Windows.Forms;
using ALDA_Lib;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TELLERA
{
    public partial class FrmTELLERA : System.Windows.Forms.Form
    {
        //Delete
        private void mItemDeleteTimeSheet_Click(object sender, System.EventArgs e)
        {
            // The try covers the whole handler, so any exception, including one from the data
            // layer, is written to the error log and is never shown to the user or put in the
            // message panel.
            try
            {
                // An empty list view means there is nothing to delete, so the handler returns
                // before any confirmation box appears.
                if(listView1.Items.Count < 1)
                    return;

                string strMessage = Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteTimesheet");
                string strTitle = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons theButtons = MessageBoxButtons.YesNo;
                DialogResult dr ;
                // This is a plain Yes/No box with no icon. Any answer other than Yes leaves the
                // data and the message panel unchanged.
                dr = MessageBox.Show(strMessage, strTitle, theButtons);
                if (dr == DialogResult.Yes)
                {
                    // DeleteTimeSheet takes no argument, so the data layer decides what is
                    // removed, not the item selected in the list view. The return value is treated
                    // as a count of affected rows.
                    int Count = m_aDataLayer.DeleteTimeSheet();
                    // Only a positive count is success. A zero or negative count gives the
                    // unsuccessful message and skips the list reload.
                    if (Count > 0)
                    {
                        DisplayTimeSheetListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                        // The title is recomputed after the reload, so it counts the rows as
                        // reloaded rather than as they were before the delete.
                        lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                    }
                    else
                    {
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                    }
                }
            }
            catch(Exception theEx)
            {	
                LogError.Write(theEx.Message + "\r\n" + theEx.StackTrace);
            }
        }

        //Update
        private void UpdateTimeSheetAction(int TimeSheetID)
        {
            // The timesheet is found by a linear scan of the cached theTimeSheetList, and the
            // first entry with a matching ID wins. A null list, an ID below 1 or no match all end
            // the method with no message.
            TELLERA.TimetableWR.TimeSheet theTimeSheet = null;
            if (theTimeSheetList == null || TimeSheetID < 1)
                return;
            for (int i = 0; i < theTimeSheetList.Length; i++)
            {
                if (theTimeSheetList[i].TimeSheetID == TimeSheetID)
                {
                    theTimeSheet = theTimeSheetList[i];
                    break;
                }
            }
            if (theTimeSheet == null)
                return;

            // The form receives the entry found in the cached list rather than a record read fresh
            // from the data layer.
            DialogResult dr = DisplayUpdateTimeSheetForm(TimeSheetID, theTimeSheet);

            // OK reloads the timesheet list. Cancel reports a cancel. Any other result, such as
            // None or Abort, falls through to the unsuccessful message at the end. Unlike the add
            // paths, the title label is not recomputed after an edit.
            if (dr == DialogResult.OK)
            {
                DisplayTimeSheetListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayUpdateTimeSheetForm(int TimeSheetID, TELLERA.TimetableWR.TimeSheet theTimeSheet)
        {
            FrmTimeSheetProperty frmProp = new FrmTimeSheetProperty(this.m_aDataLayer, theTimeSheet);
            // ShowDialog blocks until the dialog closes. Refresh then repaints this form before
            // the result goes back to the caller, which decides whether to reload the list.
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        //Add

        private void mItemAddNewWeek_Click(object sender, System.EventArgs e)
        {
            // When weeks are already listed, a single week is inserted directly with no dialog.
            // Only an empty list opens the add-weeks form for the first entries.
            if (listView1.Items.Count > 0)
            {
                AddWeekOneByOne();
                return;
            }
            AddWeekAction();
        }

        private void AddWeekAction()
        {
            DialogResult dr = DisplayAddWeekForm();

            if (dr == DialogResult.OK)
            {
                // Success reloads the week list and recomputes the title from the new item count.
                DisplayWeekListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            // Any result other than OK or Cancel is reported as unsuccessful.
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddWeekForm()
        {
            FrmAddWeeks frm = new FrmAddWeeks(this.m_aDataLayer);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void AddWeekOneByOne()
        {
            try
            {
                // This guard repeats the caller's check, so the method also does nothing when it
                // is called on an empty list.
                if(listView1.Items.Count < 1)
                    return;
                // InsertWeek takes no input here. A positive return counts as success, and any
                // exception is logged and swallowed as in the delete handlers.
                int Count = m_aDataLayer.InsertWeek();
                if (Count > 0)
                {
                    DisplayWeekListView();
                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                    lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                }
                else
                {
                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                }
            }
            catch(Exception theEx)
            {	
                LogError.Write(theEx.Message + "\r\n" + theEx.StackTrace);
            }
        }

        private void mItemDeleteWeek_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty week list returns before the confirmation box, as in the timesheet
                // delete.
                if(listView1.Items.Count < 1)
                    return;

                string strMessage = Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteWeek");
                string strTitle = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons theButtons = MessageBoxButtons.YesNo;
                DialogResult dr ;
                dr = MessageBox.Show(strMessage, strTitle, theButtons);
                if (dr == DialogResult.Yes)
                {
                    // DeleteWeek also takes no argument, so the selected item does not choose
                    // which week is removed.
                    int Count = m_aDataLayer.DeleteWeek();
                    // This branch runs for any count of zero or more. It refreshes the list and
                    // shows the "successful" message, while a negative count shows the
                    // "unsuccessful" message.
                    if (Count >= 0)
                    {
                        DisplayWeekListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                        lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                    }
                    else
                    {
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                    }
                }
            }
            catch(Exception theEx)
            {	
                LogError.Write(theEx.Message + "\r\n" + theEx.StackTrace);
            }
        }

        private void mItemAddNewGrading_Click(object sender, System.EventArgs e)
        {
            // Adding a grading has no precondition on the list view, unlike adding a week.
            AddGradingAction();
        }

        private void AddGradingAction()
        {
            DialogResult dr = DisplayAddGradingForm();

            if (dr == DialogResult.OK)
            {
                DisplayGradingListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                // The title is recomputed from the reloaded grading list.
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddGradingForm()
        {
            // Unlike most add forms, this one also receives the cached theGradingList along with
            // the data layer.
            FrmAddGrading frm = new FrmAddGrading(this.m_aDataLayer, theGradingList);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void UpdateGradingAction(int GradingID)
        {
            // No ID check or lookup happens before the form opens. The ID is passed through as
            // given.
            DialogResult dr = DisplayUpdateGradingForm(GradingID);

            if (dr == DialogResult.OK)
            {
                DisplayGradingListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayUpdateGradingForm(int GradingID)
        {
            // The property form receives the whole grading list plus the ID and finds the grading
            // itself, so an unknown ID is left for that form to handle.
            FrmGradingProperty frmProp = new FrmGradingProperty(this.m_aDataLayer, theGradingList, GradingID);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemAddUser_Click(object sender, System.EventArgs e)
        {
            // The exact string "FULL", compared case-sensitively, skips the account limit. Any
            // other value, including null, is read as the maximum number of user accounts.
            if (this.m_aDataLayer.appInfo.SchoolLicense2 != "FULL")
            {
                int iLicence = 5;
                try
                {
                    // int.Parse throws on null, empty, non-numeric or out-of-range text. The catch
                    // below then sets the limit to 5, so a value such as "abc" allows 5 accounts.
                    iLicence = int.Parse(this.m_aDataLayer.appInfo.SchoolLicense2);
                }
                catch
                {
                    iLicence = 5;
                }
                // The current number of accounts comes from the eUser table through the data
                // layer.
                int iCounter = m_aDataLayer.GetCounterByTable("eUser");
                // The check uses <=, so with a license value of "10" and 10 existing users the
                // next add is refused, while 9 existing users still let the form open.
                if (iLicence <= iCounter)
                {
                    string strMessage = Helper.GetValueByKey("FrmTELLERA.Message.msgLicensExcess");
                    string strTitle = Helper.GetValueByKey("Global.AppName");
                    MessageBoxButtons theButtons = MessageBoxButtons.OK;
                    MessageBoxIcon theIcon = MessageBoxIcon.Stop;
                    // The Stop box has only an OK button. The handler then returns without opening
                    // the add form or changing the message panel.
                    MessageBox.Show(strMessage, strTitle, theButtons, theIcon);
                    return;
                }
            }
            AddUserAction();
        }

        private void AddUserAction()
        {
            // DisplayAddUserForm can return None without showing a form, and None falls into the
            // unsuccessful branch below.
            DialogResult dr = DisplayAddUserForm();

            if (dr == DialogResult.OK)
            {
                DisplayUserListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                // The title is recomputed from the reloaded user list.
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddUserForm()
        {
            // theEmployeeList is loaded from GetNoUserAccountEmployeeList only when it is still
            // null. UpdateEmployeeAction searches this same field, so a list already loaded there
            // is reused here as the candidate list.
            if (theEmployeeList == null)
                theEmployeeList = m_aDataLayer.GetNoUserAccountEmployeeList();
            // A null list means there is no candidate employee. The method returns None, which
            // AddUserAction treats as neither OK nor Cancel, so its unsuccessful text replaces the
            // message set here.
            if (theEmployeeList == null)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgNoEmployeeNeedUserAccount");
                return DialogResult.None;
            }
            FrmAddUser frm = new FrmAddUser(this.m_aDataLayer, theEmployeeList);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void UpdateUserAction(int UserID)
        {
            // GetUserByUserID returns null for a bad ID, a missing list or no match, and the
            // action then ends silently.
            TELLERA.UserWR.User theUser = GetUserByUserID(UserID);
            if (theUser == null)
                return;

            // The form receives the user entry from the cached theUserList.
            DialogResult dr = DisplayUserPropertyForm(theUser);

            if (dr == DialogResult.OK)
            {
                DisplayUserListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private TELLERA.UserWR.User GetUserByUserID(int UserID)
        {
            // IDs below 1 and a null theUserList return null before the scan. Otherwise the first
            // user with a matching UserID is returned, and null if none matches.
            if (UserID < 1 || theUserList == null)
                return null;
            TELLERA.UserWR.User theUser = null;
            for (int i = 0; i < theUserList.Length; i++)
            {
                if (theUserList[i].UserID == UserID)
                {
                    theUser = theUserList[i];
                    break;
                }
            }
            return theUser;
        }

        private DialogResult DisplayUserPropertyForm(TELLERA.UserWR.User theUser)
        {
            FrmUserProperty frmProp = new FrmUserProperty(this.m_aDataLayer, theUser);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemDeleteUser_Click(object sender, System.EventArgs e)
        {
            try
            {
                // FocusedItem is not null-checked here. If nothing is focused, or the Tag is not
                // an integer string, the exception goes to the catch below and is only logged.
                string strTitle = listView1.FocusedItem.Text;
                int iUserID = int.Parse(listView1.FocusedItem.Tag.ToString());

                TELLERA.UserWR.User theUser = GetUserByUserID(iUserID);
                // An ID from the Tag that is not in theUserList puts a select-user prompt in the
                // message panel instead of showing the confirmation box.
                if (theUser == null)
                {
                    theParent.MessagePanel.Text = Helper.GetValueByKey("FrmMain.msgSelectUser");
                    return;
                }

                // The confirmation text is a resource format string, and the user name is inserted
                // into its placeholder.
                string strMessage = string.Format(Helper.GetValueByKey("FrmMain.msgDeleteUserAccount"), theUser.UserName);
                string strAppName = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons theButtons = MessageBoxButtons.YesNo;
                MessageBoxIcon theIcon = MessageBoxIcon.Warning;
                DialogResult dr;
                // Unlike the timesheet and week deletes, this confirmation shows a Warning icon.
                dr = MessageBox.Show(strMessage, strAppName, theButtons, theIcon);
                if (dr == DialogResult.Yes)
                {
                    int Count = m_aDataLayer.DeleteUser(theUser);
                    // Success requires exactly one affected row. Any other count, zero or more
                    // than one, is reported as unsuccessful, and the title label is not recomputed
                    // after this delete.
                    if (Count == 1)
                    {
                        DisplayUserListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                    }
                    else
                    {
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                    }
                }
            }
            catch(Exception theEx)
            {	
                LogError.Write(theEx.Message + "\r\n" + theEx.StackTrace);
            }
        }

        private void mItemAddAbusentType_Click(object sender, System.EventArgs e)
        {
            // Opens the add form for attendance record statuses, which appear in this class's
            // abusent type list view.
            AddAttendanceRecordStatusAction();
        }

        private void AddAttendanceRecordStatusAction()
        {
            DialogResult dr = DisplayAddAttendanceRecordStatusForm();

            if (dr == DialogResult.OK)
            {
                // Success reloads the abusent type list view, which shows the attendance record
                // statuses, and then recomputes the title.
                DisplayAbusentTypeListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddAttendanceRecordStatusForm()
        {
            FrmAddAttendanceRecordStatus frm = new FrmAddAttendanceRecordStatus(this.m_aDataLayer);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemDeleteAbusentType_Click(object sender, System.EventArgs e)
        {
            
        }

        private void UpdateAttendanceRecordStatusAction(int AttendanceRecordStatusID)
        {
            // The lookup follows the same pattern as the other edits. An ID below 1, a null
            // theStatusList or no match ends the method with no message.
            if (AttendanceRecordStatusID < 1 || theStatusList == null)
                return;
            TELLERA.ClassWR.AttendanceRecordStatus theAttendanceRecordStatus = null;
            for (int i = 0; i < theStatusList.Length; i++)
            {
                if (theStatusList[i].AttendanceRecordStatusID == AttendanceRecordStatusID)
                {
                    theAttendanceRecordStatus = theStatusList[i];
                    break;
                }
            }
            if (theAttendanceRecordStatus == null)
                return;

            // The form receives the status entry found in the cached theStatusList.
            DialogResult dr = DisplayUpdateAttendanceRecordStatusForm(theAttendanceRecordStatus);

            if (dr == DialogResult.OK)
            {
                DisplayAbusentTypeListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayUpdateAttendanceRecordStatusForm(TELLERA.ClassWR.AttendanceRecordStatus theAttendanceRecordStatus)
        {
            FrmAttendanceRecordStatusProperty frmProp = new FrmAttendanceRecordStatusProperty(this.m_aDataLayer, theAttendanceRecordStatus);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemAddNewEmployee_Click(object sender, System.EventArgs e)
        {
            // Adding an employee has no license or list-view precondition.
            AddEmployeeAction();
        }

        private void AddEmployeeAction()
        {
            DialogResult dr = DisplayAddEmployeeForm();

            if (dr == DialogResult.OK)
            {
                DisplayEmployeeListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                // The title is recomputed from the reloaded employee list.
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddEmployeeForm()
        {
            FrmAddEmployee frm = new FrmAddEmployee(this.m_aDataLayer);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void UpdateEmployeeAction(int EmployeeID)
        {
            // The lookup scans theEmployeeList, the same field that DisplayAddUserForm may have
            // filled with employees who have no user account. An ID not found in whichever list is
            // loaded ends the method silently.
            if (EmployeeID < 1 || theEmployeeList == null)
                return ;
            TELLERA.EmployeeWR.Employee theEmployee = null;
            for (int i = 0; i < theEmployeeList.Length; i++)
            {
                if (theEmployeeList[i].EmployeeID == EmployeeID)
                {
                    theEmployee = theEmployeeList[i];
                    break;
                }
            }
            if (theEmployee == null)
                return;

            DialogResult dr = DisplayEmployeePropertyForm(theEmployee);

            if (dr == DialogResult.OK)
            {
                // The tag field chooses which view to reload. "Em" reloads the full employee list,
                // and any other value reloads the employees of the current SubjectID, so an edit
                // started from the subject view returns to that view.
                if (tag == "Em")
                {
                    DisplayEmployeeListView();
                }
                else
                {
                    DisplayEmployeeSubjectListView(SubjectID);
                }
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayEmployeePropertyForm(TELLERA.EmployeeWR.Employee theEmployee)
        {
            // Of the property forms here, only this one also receives theParent, the window whose
            // MessagePanel this class writes to.
            FrmEmployeeProperty frmProp = new FrmEmployeeProperty(this.m_aDataLayer, theEmployee, this.theParent);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemAddSubjectGroup_Click(object sender, System.EventArgs e)
        {
            AddSubjectAction();
        }

        private void AddSubjectAction()
        {
            DialogResult dr = DisplayAddSubjectForm();
            if (dr == DialogResult.OK)
            {
                // A new subject reloads both the subject group list view and the list filled by
                // DisplaySubjectsList, so the two stay in step.
                DisplaySubjectGroupListView();
                DisplaySubjectsList();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddSubjectForm()
        {
            FrmAddSubject frm = new FrmAddSubject(this.m_aDataLayer);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void UpdateSubjectAction(int SubjectID)
        {
            // An ID below 1, a null theSubjectList or no match in the scan below ends the edit
            // with no message.
            if (SubjectID < 1 || theSubjectList == null)
                return; 
            TELLERA.SubjectWR.Subject theSubject = null;
            for (int i = 0; i < theSubjectList.Length; i++)
            {
                if (theSubjectList[i].SubjectID == SubjectID)
                {
                    theSubject = theSubjectList[i];
                    break;
                }
            }
            if (theSubject == null)
                return;

            DialogResult dr = DisplaySubjectPropertyForm(theSubject);

            if (dr == DialogResult.OK)            
            {
                // After an edit only the subject group list view is reloaded. DisplaySubjectsList
                // is not called again as it is after an add.
                DisplaySubjectGroupListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplaySubjectPropertyForm(TELLERA.SubjectWR.Subject theSubject)
        {
            FrmSubjectProperty frmProp = new FrmSubjectProperty(this.m_aDataLayer, theSubject);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemAddEmployeeSubject_Click(object sender, System.EventArgs e)
        {
            AddEmployeeSubjectAction();
        }

        private void AddEmployeeSubjectAction()
        {
            DialogResult dr = DisplayAddEmployeeSubjectForm();
            if (dr == DialogResult.OK)
            {
                // The reload uses the SubjectID field, the same value passed to the add form, so
                // the list shows the subject the new link was added to.
                DisplayEmployeeSubjectListView(SubjectID);
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddEmployeeSubjectForm()
        {
            // The add form is tied to the current SubjectID rather than to a selected list item.
            FrmAddEmployeeSubject frm = new FrmAddEmployeeSubject(this.m_aDataLayer, this.SubjectID);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        /// <summary>
        /// Unlike the other delete handlers, this has no try/catch. A non-numeric Tag throws out of
        /// the click handler.
        /// </summary>
        private void mItemDeleteEmployeeSubject_Click(object sender, System.EventArgs e)
        {
            // Both an empty list and a missing focused item return before the Tag is read. This
            // avoids the null reference the user delete leaves to its catch.
            if (listView1.Items.Count < 1 || listView1.FocusedItem == null)
                return;

            string strTitle = listView1.FocusedItem.Text;
            // The ID comes from the focused item's Tag, and its text is only used in the
            // confirmation message.
            int iEmployeeSubjectID = int.Parse(listView1.FocusedItem.Tag.ToString());

            // The focused item's text is placed into the resource format string of the
            // confirmation.
            string strMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteEmployeeGroup"), strTitle);
            string strAppName = Helper.GetValueByKey("Global.AppName");
            MessageBoxButtons theButtons = MessageBoxButtons.YesNo;
            DialogResult dr;
            dr = MessageBox.Show(strMessage, strAppName, theButtons);
            if (dr == DialogResult.Yes)
            {
                int iCount = m_aDataLayer.DeleteEmployeeSubject(iEmployeeSubjectID);
                // A positive count reloads the current subject's employee list and recomputes the
                // title. Zero or a negative count reports failure.
                if (iCount > 0)
                {
                    DisplayEmployeeSubjectListView(SubjectID);
                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                    lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                }
                else
                {
                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                }
            }
        }

        private void mItemAddPosition_Click(object sender, System.EventArgs e)
        {
            // Adding a position goes through the same modal path as the other adds.
            AddPositionAction();
        }

        private void AddPositionAction()
        {
            DialogResult dr = DisplayAddPositionForm();
            if (dr == DialogResult.OK)
            {
                DisplayPositionListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddPositionForm()
        {
            FrmAddPosition frm = new FrmAddPosition(this.m_aDataLayer);
            DialogResult dr = frm.ShowDialog();
            Refresh();
            return dr;
        }

        private void UpdatePositionAction(int PositionID)
        {
            // The lookup scans the cached thePositionList. An ID below 1, a null list or no match
            // ends the method silently.
            if (PositionID < 1 || thePositionList == null)
                return ;
            TELLERA.EmployeeWR.Position thePosition = null;
            for (int i = 0; i < thePositionList.Length; i++)
            {
                if (thePositionList[i].PositionID == PositionID)
                {
                    thePosition = thePositionList[i];
                    break;
                }
            }
            if (thePosition == null)
                return;

            DialogResult dr = DisplayPositionPropertyForm(thePosition);

            if (dr == DialogResult.OK)
            {
                // After an edit the position list is reloaded, but the title label is left as it
                // was.
                DisplayPositionListView();
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
                return;
            }
            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayPositionPropertyForm(TELLERA.EmployeeWR.Position thePosition)
        {
            FrmPositionProperty frmProp = new FrmPositionProperty(this.m_aDataLayer, thePosition);
            DialogResult dr = frmProp.ShowDialog();
            Refresh();
            return dr;
        }

        private void mItemPrintingAllStudentResults_Click(object sender, System.EventArgs e)
        {
            // -1 is passed where the single-student handler passes the StudentClassID taken from
            // the selected item.
            FrmPrintResultsByClass frm = new FrmPrintResultsByClass(this.m_aDataLayer, this.ClassID, -1);
            // Show opens the report window modeless, so the handler returns at once and no result
            // is read back or reported.
            frm.Show();
            Refresh();
        }

        private void mItemAPrintingStudentResult_Click(object sender, System.EventArgs e)
        {
            // The guard needs both a non-empty list and a focused item before the Tag is read.
            if(listView1.Items.Count < 1 || listView1.FocusedItem == null)
                return ;
            string strTitle = listView1.FocusedItem.Text;
            // There is no try/catch here, so a Tag that is not an integer string throws out of the
            // click handler.
            int iStudentClassID = int.Parse(listView1.FocusedItem.Tag.ToString());
            // An ID below 1 shows an information box instead of opening the report. For example, a
            // Tag of "0" stops here, while "12" opens the report for that student class.
            if (iStudentClassID < 1)
            {
                string strMessage = Helper.GetValueByKey("FrmTELLERA.Message.msgPrintingStudentResult");
                string strAppName = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons theButtons = MessageBoxButtons.OK;
                MessageBoxIcon theIcon = MessageBoxIcon.Information;
                MessageBox.Show(strMessage, strAppName, theButtons, theIcon);
                return;
            }
            FrmPrintResultsByClass frm = new FrmPrintResultsByClass(this.m_aDataLayer, this.ClassID, iStudentClassID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingTimetable0_Click(object sender, System.EventArgs e)
        {
            // This timetable window gets no MdiParent, unlike the two handlers below, so it opens
            // as its own top-level window.
            FrmPrintingTimetable frm = new FrmPrintingTimetable(this.m_aDataLayer, ClassID, 0, "Current");
            frm.Show();
            Refresh();
        }

        private void mItemPrintingTimetable_Click(object sender, System.EventArgs e)
        {
            FrmPrintingTimetable frm = new FrmPrintingTimetable(this.m_aDataLayer, ClassID, 1, "Current");
            // The report becomes a child of the same MDI container as this form. If this form has
            // no MDI parent, the value is null and the report opens top-level.
            frm.MdiParent = this.MdiParent;
            frm.Show();
            Refresh();
        }

        private void mItemPrintTimetable2_Click(object sender, System.EventArgs e)
        {
            // Same as the handler above apart from the third constructor argument passed to
            // FrmPrintingTimetable.
            FrmPrintingTimetable frm = new FrmPrintingTimetable(this.m_aDataLayer, ClassID, 2, "Current");
            frm.MdiParent = this.MdiParent;
            frm.Show();
            Refresh();
        }

        private void mItemPrintingStudentList_Click(object sender, System.EventArgs e)
        {
            // The student list report is scoped to the current ClassID.
            FrmPrintingClassStudentsList frm = new FrmPrintingClassStudentsList(this.m_aDataLayer, ClassID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingStudentsList_Click(object sender, System.EventArgs e)
        {
            // The report is scoped to the SemesterSchoolID field rather than to a class.
            FrmPrintingStudentListForFutureStudy frm = new FrmPrintingStudentListForFutureStudy(this.m_aDataLayer, this.SemesterSchoolID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingBuildingReport_Click(object sender, System.EventArgs e)
        {
            // The room report uses the current BuildingID field, and the building usage report
            // below uses the same field.
            FrmPrintingRoomListByBuilding frm = new FrmPrintingRoomListByBuilding(this.m_aDataLayer, this.BuildingID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingActivteEmployeeList_Click(object sender, System.EventArgs e)
        {
            // The active employee report receives only the data layer and no context field.
            FrmPrintingActiveEmployeeList frm = new FrmPrintingActiveEmployeeList(this.m_aDataLayer);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingTimetableForTeacher_Click(object sender, System.EventArgs e)
        {
            // The teacher timetable is scoped to the current SemesterID, with 0 passed as the
            // third argument.
            FrmPrintingTimetableForTeacher frm = new FrmPrintingTimetableForTeacher(m_aDataLayer, this.SemesterID, 0);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingBuildingUseageReport_Click(object sender, System.EventArgs e)
        {
            FrmPrintingBuildingUseage frm = new FrmPrintingBuildingUseage(this.m_aDataLayer, BuildingID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingStudentCard_Click(object sender, System.EventArgs e)
        {
            // Student cards and the new-semester letter below are both scoped to the current
            // ClassID.
            FrmPrintingStudentCardByClass frm = new FrmPrintingStudentCardByClass(this.m_aDataLayer, ClassID);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingNewSemesterInfo_Click(object sender, System.EventArgs e)
        {
            FrmPrintingNewSemesterInfoLetterByClass frm = new FrmPrintingNewSemesterInfoLetterByClass(this.m_aDataLayer, ClassID);
            frm.Show();
            Refresh();
        }

        private void mItemItems_Click(object sender, System.EventArgs e)
        {
            // The item report uses the current CategoryID with -1 as its third argument, and the
            // barcode report below uses the same CategoryID.
            FrmPrintingItems frm = new FrmPrintingItems(m_aDataLayer, CategoryID, -1);
            frm.Show();
            Refresh();
        }

        private void mItemPrintingItemBarcode_Click(object sender, System.EventArgs e)
        {
            FrmPrintingItemBarcode frm = new FrmPrintingItemBarcode(m_aDataLayer, CategoryID);
            frm.Show();
            Refresh();        
        }

        private void mItemStudentsByClassChart_Click(object sender, System.EventArgs e)
        {
            // The chart is scoped to the GradeID field. Like the other report windows it is opened
            // modeless, with no MDI parent set.
            FrmStudentsByClassChart frm = new FrmStudentsByClassChart(m_aDataLayer, GradeID);
            frm.Show();
            Refresh();
        }
    }
}
