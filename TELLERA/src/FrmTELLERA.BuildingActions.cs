/*
 * Handles the menu and list actions of the main form for schools, students, documents, attendance,
 * buildings, floors, rooms, defects, notices and categories. Most actions follow one pattern: a
 * Display...Form method builds a modal dialog from the shared m_aDataLayer and the current context
 * ID field (GradeID, SemesterSchoolID, SemesterID, ClassID, BuildingID or FloorID), and the
 * matching ...Action method maps the DialogResult to a status text on theParent.MessagePanel,
 * redisplaying a list view on OK. Delete handlers read the focused listView1 item, whose Tag holds
 * the record ID, ask for confirmation and branch on the count or code returned by the data layer.
 * Update actions for defects and notices first look up the record by ID in the cached arrays
 * theDefectList and theNoticeList.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
        //add school to semester----------------------------
        private void AddSchoolToSemesterAction()
        {
            // The outcome has three branches: OK redisplays and reports success, Cancel reports
            // cancellation, and any other result, such as Abort or No, reports the operation as
            // unsuccessful.
            DialogResult DR = DisplayAddSchoolToSemesterForm();
            if (DR == DialogResult.OK)
            {
                // On OK the school list view is rebuilt first and DisplaySemester runs after it,
                // so the title label set at the end counts the refreshed rows.
                DisplaySchoolListView();

                DisplaySemester();


                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                // GetTitleMessage is given listView1.Items.Count, so it must come after the
                // refresh; with 5 schools now listed the title is built from 5.
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        /// <summary>
        /// Builds the dialog from the data layer and GradeID, so the current GradeID must be set
        /// before the action runs.
        /// </summary>
        private DialogResult DisplayAddSchoolToSemesterForm()
        {
            FrmAddSchoolToSemester frm = new FrmAddSchoolToSemester(m_aDataLayer,GradeID);

            // ShowDialog blocks until the dialog closes, so the caller only sees the final result.
            DialogResult DR = frm.ShowDialog();
            // Repaints this form once the modal dialog has closed and before the caller updates
            // the list and labels.
            this.Refresh();

            return DR;
        }

        //add students to school

        private void mItemAddStudentToSchool_Click(object sender, System.EventArgs e)
        {
            // Only forwards the menu click, so the action can also be called from other places.
            AddStudentsToSchoolAction();
        }

        private void AddStudentsToSchoolAction()
        {
            DialogResult DR = DisplayAddStudentsToSchoolForm();
            if (DR == DialogResult.OK)
            {
                // The list is reloaded for the same SemesterSchoolID that was handed to the
                // dialog, so the students just added show up in the view.
                DisplayFutureStudyStudentListView(SemesterSchoolID);

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddStudentsToSchoolForm()
        {
            // The dialog is bound to the current SemesterSchoolID, which sets the school the
            // chosen students are added to.
            FrmAddStudentsToSchool frm = new FrmAddStudentsToSchool(m_aDataLayer, SemesterSchoolID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //DeleteStudentFromSchool
        private void mItemDeleteStudentFromSchool_Click(object sender, System.EventArgs e)
        {
            // This needs a focused item whose Tag is an integer string. With no focused item it
            // returns early; unlike the other delete handlers, nothing here catches a parse failure.
            if (listView1.FocusedItem == null) return;
            // The item text is used only to fill the confirmation message.
            string Name = listView1.FocusedItem.Text;
            int StudentID = Int32.Parse(listView1.FocusedItem.Tag.ToString());

            string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteStudent"), Name);
            string title = Helper.GetValueByKey("Global.AppName");
            MessageBoxButtons button = MessageBoxButtons.YesNo;

            // new DialogResult() is DialogResult.None and is overwritten by the message box result
            // on the next line.
            DialogResult DR = new DialogResult();

            // Any answer other than Yes leaves the data and the status text unchanged.
            DR = MessageBox.Show(sMsg, title, button);
            if (DR == DialogResult.Yes)
            {
                // Success here means any positive row count, so a result of 2 still counts as
                // success, while 0 or a negative value shows the unsuccessful message.
                int theRowsAffected = m_aDataLayer.DeleteFutureStudyOneByOne(StudentID, SemesterSchoolID);
                if (theRowsAffected > 0)
                {
                    DisplayFutureStudyStudentListView(SemesterSchoolID);

                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                    lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                }
                else
                    theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
            }
        }

        //setup graduation date for all students in Class
        private void mItemSetupGraduationDate_Click(object sender, System.EventArgs e)
        {
            SetupGraduationDateAction();
        }

        private void SetupGraduationDateAction()
        {
            // Unlike the add actions, OK only sets the success text; no list is reloaded and
            // lblTitle keeps its value.
            DialogResult DR = DisplaySetupGraduationDateForm();
            if (DR == DialogResult.OK)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplaySetupGraduationDateForm()
        {
            // The dialog gets ClassID, the class whose students it works on.
            FrmSetupGraduationDate frm = new FrmSetupGraduationDate(m_aDataLayer, ClassID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //OutputStudentsData
        private void mItemOutputStudentsData_Click(object sender, System.EventArgs e)
        {
            OutputStudentsDataAction();
        }

        private void OutputStudentsDataAction()
        {
            // On OK only the status text changes; the list and the title are left as they were.
            DialogResult DR = DisplayOutputStudentsDataForm();
            if (DR == DialogResult.OK)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayOutputStudentsDataForm()
        {
            // The export dialog is scoped to the current SemesterSchoolID.
            FrmOutputStudentsData frm = new FrmOutputStudentsData(m_aDataLayer, SemesterSchoolID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //ImportStudentsData

        private void mItemImportStudentsFromFile_Click(object sender, System.EventArgs e)
        {
            ImportStudentsDataAction();
        }
        
        private void ImportStudentsDataAction()
        {
            // The import result changes only the status text; the current list view is not
            // reloaded here.
            DialogResult DR = DisplayImportStudentsDataForm();
            if (DR == DialogResult.OK)
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayImportStudentsDataForm()
        {
            // The import dialog takes SemesterID, not SemesterSchoolID as the neighbouring student
            // actions do.
            FrmReadStudentsFromFile frm = new FrmReadStudentsFromFile(m_aDataLayer, SemesterID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //upload document------------------------------------
        private void mItemUploadDocument_Click(object sender, System.EventArgs e)
        {
            UploadDocumentAction();
        }

        private void UploadDocumentAction()
        {
            DialogResult DR = DisplayUploadDocumentForm();
            if (DR == DialogResult.OK)
            {
                // The class document list is reloaded for ClassID before the title count is read
                // from listView1.
                DisplayClassDocumentListView(ClassID);

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayUploadDocumentForm()
        {
            // The upload dialog gets ClassID together with the literal "Class" as its third
            // argument.
            FrmUploadDocument frm = new FrmUploadDocument(m_aDataLayer, ClassID,"Class");

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        /// <summary>
        /// Saves the bytes of the focused document into a folder the user picks, naming the file
        /// from the document's title and type.
        /// </summary>
        private void mItemDownloadDocument_Click(object sender, System.EventArgs e)
        {
            // This returns early on an empty list or when no item is focused, so that a null
            // FocusedItem is never read.
            if (listView1.Items.Count < 1 || listView1.FocusedItem == null) return;

            // The Tag is parsed as the document ID; an ID below 1, for example a Tag of "0", ends
            // the handler without a prompt.
            int DocumentID = Int32.Parse(listView1.FocusedItem.Tag.ToString());
            if (DocumentID < 1) return;

            // Only Cancel aborts here; any other result from the folder dialog goes on to the
            // download.
            if (DialogResult.Cancel == folderBrowserDialog1.ShowDialog()) return;
            // A "/" is appended so the file name can be concatenated directly; a SelectedPath of
            // C:\Docs and a name of report.pdf give C:\Docs/report.pdf, which Windows accepts.
            string sFolder = folderBrowserDialog1.SelectedPath + "/";

            // The wait cursor stays on during the fetch and write and is reset at the end on both
            // the written and the skipped path.
            this.Cursor = Cursors.WaitCursor;

            // The new Document object is replaced straight away by the one GetDocumentDetails
            // returns.
            TELLERA.NoticeWR.Document aObject = new TELLERA.NoticeWR.Document();
            aObject = m_aDataLayer.GetDocumentDetails(DocumentID);

            // When GetDocumentDetails returns null, nothing is written and the cursor is simply
            // reset.
            if (aObject != null)
            {

                try
                {
                    FileStream fs = null;
                    // Title and type are concatenated, for example "Minutes" + ".pdf" gives
                    // "Minutes.pdf", and Path.GetFileName keeps only the last path segment, so a
                    // title holding "..\x" becomes "x" and the file stays inside the chosen
                    // folder.
                    string sName = Path.GetFileName(aObject.DocumentTitle + aObject.DocumentType);
                    // Empty names and the bare "." or ".." segments are skipped without writing,
                    // since they would not name a file in the folder.
                    if (!string.IsNullOrEmpty(sName) && sName != "." && sName != "..")
                    {
                        string sFilename = sFolder + sName;
                        // FileMode.Create overwrites any existing file with the same name in that
                        // folder.
                        fs = new FileStream(sFilename, FileMode.Create, FileAccess.Write);
                        // The whole DocumentBody array is written in one call from offset 0.
                        fs.Write(aObject.DocumentBody, 0, aObject.DocumentBody.Length);
                        fs.Close();
                    }
                }
                catch (Exception exc)
                {
                    // A failed write is logged with its message and stack trace; the user sees no
                    // message and the handler carries on to reset the cursor.
                    ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                }
            }
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Opens the property dialog for one document and reloads the class document list on OK;
        /// lblTitle is not updated here.
        /// </summary>
        private void UpdateDocumentAction(int DocumentID)
        {
            DialogResult DR = DisplayDocumentPropertyForm(DocumentID);
            if (DR == DialogResult.OK)
            {
                DisplayClassDocumentListView(ClassID);

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayDocumentPropertyForm(int DocumentID)
        {
            // The property dialog loads the document by its ID through the data layer.
            FrmDocumentProperty frm = new FrmDocumentProperty(m_aDataLayer, DocumentID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //add class attendance------------------------------------------
        private void mItemAttendance_Click(object sender, System.EventArgs e)
        {
            AddNewAttendanceAction();
        }

        private void AddNewAttendanceAction()
        {
            DialogResult DR = DisplayAddAttendanceForm();
            if (DR == DialogResult.OK)
            {
                // The attendance list is reloaded for ClassID, so the new record appears once the
                // dialog returns OK.
                DisplayClassAttendanceListView(ClassID);
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddAttendanceForm()
        {
            // The attendance dialog is bound to the current ClassID.
            FrmAddAttendance frm = new FrmAddAttendance(m_aDataLayer, ClassID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        /// <summary>
        /// Looks up the attendance record in the cached theAttendanceList and opens it; the loop
        /// has no break, so if two entries share an ID the last match is used.
        /// </summary>
        private void DispalyAttendanceRecord(int AttendanceID)
        {
            TELLERA.ClassWR.Attendance theAttendance = null;

            if (theAttendanceList != null)
                for (int i = 0; i < theAttendanceList.Length; i++)
                {
                    if (theAttendanceList[i].AttendanceID == AttendanceID)
                        theAttendance = theAttendanceList[i];
                }
            // A null list or an ID with no match opens nothing.
            if (theAttendance == null) return;

            FrmClassAttendance frm = new FrmClassAttendance(m_aDataLayer, theAttendance);

            // Show is modeless, unlike the ShowDialog calls elsewhere, so this method returns at
            // once and no result is handled.
            frm.Show();
        }

        private void mItemDeleteAttendance_Click(object sender, System.EventArgs e)
        {
            // The try block covers reading FocusedItem and parsing its Tag, so a missing focus or
            // a non-integer Tag is logged and nothing else happens.
            try
            {
                string Name = listView1.FocusedItem.Text;
                int IDToBeDeleted = Int32.Parse(listView1.FocusedItem.Tag.ToString());

                string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteAttendance"), Name);
                string title = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                DialogResult DR = new DialogResult();

                // The Warning icon marks the deletion as a destructive step.
                DR = MessageBox.Show(sMsg, title, button, icon);
                if (DR == DialogResult.Yes)
                {
                    // The result is matched exactly: 1 reloads the list and reports success, -1
                    // reports failure, -2 shows the cannot-be-deleted message, and any other
                    // value, such as 0, changes nothing on screen.
                    int theRowsAffected = m_aDataLayer.DeleteAttendance(IDToBeDeleted);

                    switch (theRowsAffected)
                    {
                        case 1:
                            DisplayClassAttendanceListView(ClassID);
                            lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                            break;
                        case -1:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                            break;
                        case -2:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgCannotBeDeleted");
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        //add new building---------------------------------------------
        private void mItemAddNewBuilding_Click(object sender, System.EventArgs e)
        {
            // Only forwards the menu click to AddNewBuildingAction.
            AddNewBuildingAction();
        }

        private void AddNewBuildingAction()
        {
            DialogResult DR = DisplayAddBuildingForm();
            if (DR == DialogResult.OK)
            {
                // Both the building list view and DisplayBuilding are called, the same pair the
                // delete handler uses after a successful delete.
                DisplayBuildingListView();
                DisplayBuilding();

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddBuildingForm()
        {
            // The add-building dialog takes only the data layer and no parent ID, unlike the floor
            // and room dialogs.
            FrmAddBuilding frm = new FrmAddBuilding(m_aDataLayer);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        /// <summary>
        /// On OK only the building list view is reloaded; DisplayBuilding is not called and
        /// lblTitle is left as it was.
        /// </summary>
        private void UpdateBuildingAction(int BuildingID)
        {
            DialogResult DR = DisplayBuildingPropertyForm(BuildingID);
            if (DR == DialogResult.OK)
            {
                DisplayBuildingListView();

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayBuildingPropertyForm(int BuildingID)
        {
            // The property dialog loads the building by the ID it is given.
            FrmBuildingProperty frm = new FrmBuildingProperty(m_aDataLayer, BuildingID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        private void mItemDeleteBuilding_Click(object sender, System.EventArgs e)
        {
            try
            {
                string Name = listView1.FocusedItem.Text;
                // The ID comes from the Tag of the focused item; a failure here is caught by the
                // handler's catch block and logged.
                int IDToBeDeleted = Int32.Parse(listView1.FocusedItem.Tag.ToString());

                string sMsg = string.Format(Helper.GetValueByKey("frmMain.DeleteBuilding"), Name);
                string title = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                DialogResult DR = new DialogResult();

                DR = MessageBox.Show(sMsg, title, button, icon);
                if (DR == DialogResult.Yes)
                {
                    // Return codes are read the same way as for attendance, except that -2 shows a
                    // building-specific message.
                    int theRowsAffected = m_aDataLayer.DeleteBuilding(IDToBeDeleted);

                    switch (theRowsAffected)
                    {
                        case 1:
                            DisplayBuildingListView();
                            // After a delete, DisplayBuilding runs after the list view, matching
                            // the order used when adding.
                            DisplayBuilding();
                            lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                            break;
                        case -1:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
                            break;
                        case -2:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgBuildingCannotBeDeleted");
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        //add floor------------------------------------------
        private void mItemAddNewFloor_Click(object sender, System.EventArgs e)
        {
            AddNewFloorAction();
        }

        private void AddNewFloorAction()
        {
            // The floor dialog gets the current BuildingID, so that value must be set before the
            // action runs.
            DialogResult DR = DisplayAddFloorForm();
            if (DR == DialogResult.OK)
            {
                // The floor list is reloaded only when a building is selected, that is when
                // BuildingID is greater than 0.
                if (BuildingID > 0)
                {
                    DisplayFloorListView(BuildingID);
                }

                //refresh tree and displayitem
                int nSelectedIndex = this.treeView1.SelectedNode.Index;
                // SelectedNode.Index is the node's position among its siblings; DisplayFloor runs
                // only when that index is 0 or more and a building is set, for example index 2
                // with BuildingID 7.
                if (nSelectedIndex > -1 && BuildingID > 0) DisplayFloor(BuildingID, nSelectedIndex);


                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddFloorForm()
        {
            // BuildingID tells the dialog which building the new floor is added to.
            FrmAddFloor frm = new FrmAddFloor(m_aDataLayer, BuildingID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        /// <summary>
        /// Opens the floor property dialog for the given ID and reloads the floor list for the
        /// current BuildingID on OK.
        /// </summary>
        private void UpdateFloorAction(int FID)
        {
            DialogResult DR = DisplayFloorPropertyForm(FID);
            if (DR == DialogResult.OK)
            {
                // This reload has no BuildingID > 0 check, unlike the add path.
                DisplayFloorListView(BuildingID);

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayFloorPropertyForm(int FID)
        {
            // The floor ID given here is passed to the dialog unchanged.
            FrmFloorProperty frm = new FrmFloorProperty(m_aDataLayer, FID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        private void mItemDeleteFloor_Click(object sender, System.EventArgs e)
        {
            try
            {
                string Name = listView1.FocusedItem.Text;
                int IDToBeDeleted = Int32.Parse(listView1.FocusedItem.Tag.ToString());

                string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteFloor"), Name);
                string title = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                DialogResult DR = new DialogResult();

                DR = MessageBox.Show(sMsg, title, button, icon);
                if (DR == DialogResult.Yes)
                {
                    // A return of 1 reloads the floors and refreshes the tree display without a
                    // success text, -1 shows the general error message and -2 shows the
                    // floor-specific refusal.
                    int theRowsAffected = m_aDataLayer.DeleteFloor(IDToBeDeleted);

                    switch (theRowsAffected)
                    {
                        case 1:
                            DisplayFloorListView(BuildingID);
                            //refresh tree and displayitem
                            int nSelectedIndex = this.treeView1.SelectedNode.Index;
                            // The same index and building checks as in AddNewFloorAction decide
                            // whether DisplayFloor runs after the delete.
                            if (nSelectedIndex > -1 && BuildingID > 0) DisplayFloor(BuildingID, nSelectedIndex);

                            lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);

                            break;
                        case -1:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgErrorOccured");
                            break;
                        case -2:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFloorCannotBeDeleted");
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        //add new room-------------------------------------
        private void mItemAddNewRoom_Click(object sender, System.EventArgs e)
        {
            AddNewRoomAction();
        }

        private void AddNewRoomAction()
        {
            // The room dialog gets the current FloorID, which sets the floor the room is added to.
            DialogResult DR = DisplayAddRoomForm();
            if (DR == DialogResult.OK)
            {
                // The room list is reloaded only when a floor is selected, that is when FloorID is
                // greater than 0.
                if (FloorID > 0)
                {
                    DisplayRoomListView(FloorID);
                }

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddRoomForm()
        {
            FrmAddRoom frm = new FrmAddRoom(m_aDataLayer, FloorID);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        /// <summary>
        /// The update path uses the same FloorID check before reloading the room list.
        /// </summary>
        private void UpdateRoomAction(int RID)
        {
            DialogResult DR = DisplayRoomPropertyForm(RID);
            if (DR == DialogResult.OK)
            {
                if (FloorID > 0)
                {
                    DisplayRoomListView(FloorID);
                }

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayRoomPropertyForm(int RID)
        {
            // The room property dialog gets theParent as well as the data layer and the room ID.
            FrmRoomProperty frm = new FrmRoomProperty(m_aDataLayer, RID, theParent);
            // The two context menus are joined before ShowDialog, because ShowDialog blocks until
            // the dialog has closed.
            frm.JoinMenus(contextMenuRoomClass, contextMenuStudentRoom);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        private void mItemDeleteRoom_Click(object sender, System.EventArgs e)
        {
            try
            {
                string Name = listView1.FocusedItem.Text;
                int IDToBeDeleted = Int32.Parse(listView1.FocusedItem.Tag.ToString());

                string sMsg = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteRoom"), Name);
                string title = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                DialogResult DR = new DialogResult();

                DR = MessageBox.Show(sMsg, title, button, icon);
                if (DR == DialogResult.Yes)
                {
                    // As with floors, 1 reloads the room list without a success message, -1 shows
                    // the general error text and -2 shows the room-specific refusal.
                    int theRowsAffected = m_aDataLayer.DeleteRoom(IDToBeDeleted);

                    switch (theRowsAffected)
                    {
                        case 1:
                            DisplayRoomListView(FloorID);
                            lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
                            
                            break;
                        case -1:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgErrorOccured");
                            break;
                        case -2:
                            theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgRoomCannotBeDeleted");
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        //for  defects----------------------------------------
       
        private void UpdateDefectAction(int DefectID)
        {
            // IDs below 1 and a null cached list return at once, with no dialog and no status
            // change.
            if (DefectID < 1 || theDefectList == null) return;
            TELLERA.BuildingWR.Defect theDefect = null;

            // A linear search that stops at the first entry with a matching DefectID.
            for (int i = 0; i < theDefectList.Length; i++)
            {
                if (theDefectList[i].DefectID == DefectID)
                {
                    theDefect = theDefectList[i];
                    break;
                }
            }
            // An ID that is not in the cached list opens nothing.
            if (theDefect == null) return;

            DialogResult DR = DisplayDefectPropertyForm(theDefect);
            if (DR == DialogResult.OK)
            {
                // The tag field decides which defect list is reloaded: "Nd", "Fd" or "De"; any
                // other value leaves both the list and the status text unchanged even though the
                // dialog returned OK.
                switch (tag)
                {
                    case "Nd":	//"New Defects":
                        DisplayNewDefectListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                        break;
                    case "Fd":// "Fixed Defects":
                        DisplayFixedDefectListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                        break;
                    case "De":	//All Defects
                        DisplayAllDefectListView();
                        theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                        break;
                    default:
                        break;
                }
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayDefectPropertyForm(TELLERA.BuildingWR.Defect theDefect)
        {
            // The dialog gets the cached Defect object itself rather than its ID.
            FrmDefectProperty frm = new FrmDefectProperty(m_aDataLayer, theDefect);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //add new notice---------------------------------------
        private void mItemAddNewNotice_Click(object sender, System.EventArgs e)
        {
            AddNoticeAction();
        }

        private void AddNoticeAction()
        {
            DialogResult DR = DisplayAddNoticeForm();
            // On OK the notice list is reloaded before the title count is taken.
            if (DR == DialogResult.OK)
            {
                DisplayNoticeListView();

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddNoticeForm()
        {
            // The add-notice dialog, like the add-building one, takes only the data layer.
            FrmAddNotice frm = new FrmAddNotice(m_aDataLayer);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        private void UpdateNoticeAction(int NoticeID)
        {
            // Same guards as for defects: an ID below 1 or a null theNoticeList returns without
            // any action.
            if (NoticeID < 1 || theNoticeList == null) return;
            TELLERA.NoticeWR.Notice theNotice = null;

            // The first notice with a matching NoticeID is used and the search stops there.
            for (int i = 0; i < theNoticeList.Length; i++)
            {
                if (theNoticeList[i].NoticeID == NoticeID)
                {
                    theNotice = theNoticeList[i];
                    break;
                }
            }
            if (theNotice == null) return;

            // The cached Notice object is passed to the dialog; on OK the notice list is reloaded
            // and the title is recounted.
            DialogResult DR = DisplayNoticePropertyForm(theNotice);
            if (DR == DialogResult.OK)
            {
                DisplayNoticeListView();

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayNoticePropertyForm(TELLERA.NoticeWR.Notice theNotice)
        {
            // The property dialog gets the Notice object instead of looking it up by ID.
            FrmNoticeProperty frm = new FrmNoticeProperty(m_aDataLayer, theNotice);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

        //add new notice category---------------------------------
        private void mItemAddCategory_Click(object sender, System.EventArgs e)
        {
            AddCategoryAction();
        }

        private void AddCategoryAction()
        {
            // On OK the category list view is reloaded and DisplayCategory runs after it, before
            // the title count is read.
            DialogResult DR = DisplayAddCatagoryForm();
            if (DR == DialogResult.OK)
            {
                DisplayCategoryListView();
                DisplayCategory();

                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
            }
            else if (DR == DialogResult.Cancel)
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
            else theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
        }

        private DialogResult DisplayAddCatagoryForm()
        {
            // The category dialog takes only the data layer; the new category has no parent ID.
            FrmAddCategory frm = new FrmAddCategory(m_aDataLayer);

            DialogResult DR = frm.ShowDialog();
            this.Refresh();

            return DR;
        }

    }
}
