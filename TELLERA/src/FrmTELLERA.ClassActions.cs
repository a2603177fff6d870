/*
 * Menu handlers and helper actions for the main form that work on semesters, grades, classes,
 * students, timetables, subjects and relative schools through the shared m_aDataLayer. Most
 * actions follow one pattern: a Display...Form helper builds a dialog from the data layer and the
 * current SemesterID, GradeID or ClassID, shows it modally and repaints this form, and the calling
 * action turns the returned DialogResult into a status text in theParent.MessagePanel and reloads
 * the list view. Several direct operations (set current, copy, delete) instead ask a Yes/No
 * MessageBox, read the target ID from the focused list item's Tag and call the data layer
 * themselves. Update actions first look the edited object up in cached arrays such as
 * theMyGradeList or theTimetableList before opening its property form.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	public partial class FrmTELLERA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Asks for confirmation before making the focused semester the current one, then reloads
		/// the semester list. The name comes from the second column and the ID from the item's Tag,
		/// so a Tag of "5" yields ID 5. Everything runs inside try: a null FocusedItem or a
		/// non-numeric Tag throws, and the catch only writes the message and stack trace to
		/// ALDA_Lib.LogError, leaving the status panel unchanged.
		/// </summary>
		private void mItemSetCurrentSemester_Click(object sender, System.EventArgs e)
		{
			try {
				
				// SubItems[1] needs at least two columns on the focused item; with fewer, the
				// index throws and control goes to the catch below.
				string vSemesterName = listView1.FocusedItem.SubItems[1].Text;
				int vSemesterID = int.Parse(listView1.FocusedItem.Tag.ToString());
				
				// The localized template is filled with the semester name by string.Format, and
				// the application name serves as caption.
				string vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgSettingCurrentSemester"),vSemesterName);
				string vCaption = Helper.GetValueByKey("Global.AppName");
				MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;
				
				DialogResult vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
				if (vDResult == DialogResult.Yes) {
					// Any negative return counts as failure and exits before the list is reloaded;
					// zero or a positive value reloads it with DisplaySemesterListView(true).
					int vResult = m_aDataLayer.SetCurrentSemester(vSemesterID);
					if (vResult < 0) {
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgErrorOccured");
						return;
					} else {
						DisplaySemesterListView(true);
					}
				}
			} catch (Exception ex) {
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}
		
		private void mItemAddNewGrade_Click(object sender, System.EventArgs e)
		{
			AddGradeAction();
		}
		
		/// <summary>
		/// On OK from the add-grade dialog, first rebuilds the grade list for SemesterID, then
		/// reads the selected tree node's index and calls DisplayGrade only when that index is not
		/// negative and SemesterID is positive; for example index 2 with semester 4 passes, while
		/// semester 0 skips it. Cancel and any other result only set the status text.
		/// </summary>
		private void AddGradeAction()
		{
			DialogResult vResult = DisplayAddGradeForm();
			if (vResult == DialogResult.OK) {
				DisplayGradeListView(SemesterID);
				// treeView1.SelectedNode must be non-null here; with no selection this line
				// throws, and nothing in this method catches it.
				int GradeIndex = treeView1.SelectedNode.Index;
				if ((GradeIndex > -1)&&(SemesterID > 0)) {
					DisplayGrade(GradeIndex,SemesterID);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgAddingGradeSuccessful");
				// The title is computed from listView1.Items.Count after the list has been
				// refilled, so it shows the new row count.
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgAddingGradeUnsuccessful");
			}
		}
		
		/// <summary>
		/// Builds the add-grade dialog with the data layer, SemesterID and theParent, shows it
		/// modally and repaints this form before returning the result; the other Display...Form
		/// helpers below follow the same steps with their own arguments.
		/// </summary>
		private DialogResult DisplayAddGradeForm()
		{
			FrmAddGrade vFrmAddGrade = new FrmAddGrade(m_aDataLayer,SemesterID,theParent);
			DialogResult vDlgResult = vFrmAddGrade.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Finds the grade with the given ID in the cached theMyGradeList by linear search, taking
		/// the first match, and opens its property form. If the list is null or no entry matches,
		/// say GradeID 9 against cached IDs 3 and 4, it returns without any status message. Only OK
		/// reloads the grade list for SemesterID.
		/// </summary>
		private void UpdateGradeAction(int GradeID)
		{
			TELLERA.GradeWR.MyGrade theMyGrade = null;
			if (theMyGradeList!=null) {
				for (int i=0;i<theMyGradeList.Length;++i) {
					if (theMyGradeList[i].GradeID == GradeID) {
						theMyGrade = theMyGradeList[i];
						break;
					}
				}
			}
			if (theMyGrade==null) {
				return;
			}
			DialogResult vResult = DisplayGradePropertyForm(theMyGrade);
			if (vResult == DialogResult.OK) {
				DisplayGradeListView(SemesterID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgUpdatingGradeSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgUpdatingGradeUnsuccessful");
			}
		}
		
		private DialogResult DisplayGradePropertyForm(TELLERA.GradeWR.MyGrade theMyGrade)
		{
			FrmGradeProperty vFrmGradeProperty = new FrmGradeProperty(m_aDataLayer,theMyGrade);
			DialogResult vDlgResult = vFrmGradeProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Opens the timetable generator non-modally with Show, so this method returns at once,
		/// repaints immediately, and neither inspects a result nor reloads any list.
		/// </summary>
		private void mItemTimetableGenerator_Click(object sender, System.EventArgs e)
		{
			FrmTimetableGenerator vFrmTimetableGenerator = new FrmTimetableGenerator(m_aDataLayer,SemesterID);
			vFrmTimetableGenerator.Show();
			this.Refresh();
		}
		
		/// <summary>
		/// The report generator receives the cached theMyGradeList, so it opens only when that
		/// array is loaded; otherwise nothing happens and no message is shown.
		/// </summary>
		private void mItemSuperReportGenrator_Click(object sender, System.EventArgs e)
		{
			if (theMyGradeList != null) {
				FrmSuperReportGenrator vFrmSuperReportGenrator = new FrmSuperReportGenrator(m_aDataLayer,SemesterID,theMyGradeList);
				vFrmSuperReportGenrator.Show();
				this.Refresh();
			}
		}
		
		/// <summary>
		/// Non-modal like the generator: the form gets SemesterID and theParent, and no list is
		/// refreshed here when it closes.
		/// </summary>
		private void mItemAddStudentToClass_Click(object sender, System.EventArgs e)
		{
			FrmAddStudent vFrmAddStudent = new FrmAddStudent(m_aDataLayer,SemesterID,theParent);
			vFrmAddStudent.Show();
			this.Refresh();
		}
		
		private void mItemAddNewClass_Click(object sender, System.EventArgs e)
		{
			AddNewClassAction();
		}
		
		/// <summary>
		/// After OK from the add-class dialog, reads the grade index from the selected node's
		/// parent and the class index from the node itself, so the selected node must have a
		/// parent; on a root node Parent is null and the access throws. The class list reloads only
		/// when GradeID is positive, and DisplayClass runs only when GradeID is positive and both
		/// indexes are non-negative.
		/// </summary>
		private void AddNewClassAction()
		{
			DialogResult vResult = DisplayAddClassForm();
			if (vResult == DialogResult.OK) {
				int vGradeIndex = treeView1.SelectedNode.Parent.Index;
				int vClassIndex = treeView1.SelectedNode.Index;
				if (GradeID > 0) {
					DisplayClassListView(GradeID);
				}
				if ((GradeID > 0)&&(vGradeIndex > -1)&&(vClassIndex > -1)) {
					DisplayClass(vGradeIndex,GradeID,vClassIndex);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAddClassForm()
		{
			FrmAddClass vFrmAddClass = new FrmAddClass(m_aDataLayer,GradeID);
			DialogResult vDlgResult = vFrmAddClass.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// The class property form has two success results: Yes reloads the class list, redisplays
		/// the selected class from the node's parent and own indexes and updates the title, while
		/// OK only reloads the class list and sets the success text. Any result other than Yes, OK
		/// and Cancel is reported as unsuccessful.
		/// </summary>
		private void UpdateClassAction(int CID)
		{
			DialogResult vResult = DisplayClassPropertyForm(CID);
			if (vResult == DialogResult.Yes) {
				DisplayClassListView(GradeID);
				// Like AddNewClassAction, this reads SelectedNode.Parent, so the selection must
				// sit below the root level.
				int vGradeIndex = treeView1.SelectedNode.Parent.Index;
				int vClassIndex = treeView1.SelectedNode.Index;
				if (GradeID > 0) {
					DisplayClassListView(GradeID);
				}
				if ((GradeID > 0)&&(vGradeIndex > -1)&&(vClassIndex > -1)) {
					DisplayClass(vGradeIndex,GradeID,vClassIndex);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.OK) {
				DisplayClassListView(GradeID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayClassPropertyForm(int CID)
		{
			FrmClassProperty vFrmClassProperty = new FrmClassProperty(m_aDataLayer,CID,theParent);
			DialogResult vDlgResult = vFrmClassProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemCopyClassesFromLastSemester_Click(object sender, System.EventArgs e)
		{
			CopyClassesAction();
		}
		
		/// <summary>
		/// Same steps as AddNewClassAction: on OK the class list for GradeID and the selected class
		/// are redisplayed from the selected node and its parent, and the title is recomputed.
		/// </summary>
		private void CopyClassesAction()
		{
			DialogResult vDResult = DisplayCopyClassesFromLastSemesterForm();
			if (vDResult == DialogResult.OK) {
				int vGradeIndex = treeView1.SelectedNode.Parent.Index;
				int vClassIndex = treeView1.SelectedNode.Index;
				if (GradeID > 0) {
					DisplayClassListView(GradeID);
				}
				if ((GradeID > 0)&&(vGradeIndex > -1)&&(vClassIndex > -1)) {
					DisplayClass(vGradeIndex,GradeID,vClassIndex);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vDResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayCopyClassesFromLastSemesterForm()
		{
			FrmCopyClassesFromLastSemester vFrmCopyClassesFromLastSemester = 
				new FrmCopyClassesFromLastSemester(
				m_aDataLayer,
				GradeID);
			DialogResult vDlgResult = vFrmCopyClassesFromLastSemester.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemAutoAssignNewStudentsToClasses_Click(object sender, System.EventArgs e)
		{
			AutoAssignNewStudentsToClassesAction();
		}
		
		/// <summary>
		/// On OK only the class list for GradeID is reloaded; the title and the tree are left as
		/// they were.
		/// </summary>
		private void AutoAssignNewStudentsToClassesAction()
		{
			DialogResult vDResult = DisplayAutoAssignNewStudentsToClassesForm();
			if (vDResult == DialogResult.OK) {
				DisplayClassListView(GradeID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vDResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAutoAssignNewStudentsToClassesForm()
		{
			FrmAutoAssignNewStudentsToClasses vFrmAutoAssignNewStudentsToClasses = 
				new FrmAutoAssignNewStudentsToClasses(
				m_aDataLayer,
				GradeID);
			DialogResult vDlgResult = vFrmAutoAssignNewStudentsToClasses.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemAddNewStudent_Click(object sender, System.EventArgs e)
		{
			AddNewStudentAction();
		}
		
		/// <summary>
		/// On OK reloads the student list for ClassID and recomputes the title from the refilled
		/// list; the add form receives ClassID and theParent.
		/// </summary>
		private void AddNewStudentAction()
		{
			DialogResult vResult = DisplayAddStudentForm();
			if (vResult == DialogResult.OK) {
				DisplayStudentListView(ClassID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAddStudentForm()
		{
			FrmAddNewStudent vFrmAddNewStudent = new FrmAddNewStudent(m_aDataLayer,ClassID,theParent);
			DialogResult vDlgResult = vFrmAddNewStudent.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemImportStudentsFromLastSemester_Click(object sender, System.EventArgs e)
		{
			ImportStudentsAction();
		}
		
		private void ImportStudentsAction()
		{
			DialogResult vResult = DisplayImportStudentForm();
			if (vResult == DialogResult.OK) {
				DisplayStudentListView(ClassID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		/// <summary>
		/// Besides the data layer, ClassID and theParent, the import form also receives this form
		/// itself as a constructor argument.
		/// </summary>
		private DialogResult DisplayImportStudentForm()
		{
			FrmImportStudents vFrmImportStudents = new FrmImportStudents(m_aDataLayer,ClassID,theParent,this);
			DialogResult vResult = vFrmImportStudents.ShowDialog();
			this.Refresh();
			return vResult;
		}
		
		/// <summary>
		/// Reads the study ID from the focused item's Tag; a null FocusedItem returns early, but a
		/// non-numeric Tag makes int.Parse throw, as nothing here catches it. Only IDs above zero
		/// open the property form; a Tag of "0" or "-1" shows the please-select-a-student text
		/// instead.
		/// </summary>
		private void mItemUpdateStudent_Click(object sender, System.EventArgs e)
		{
			if (listView1.FocusedItem == null) return;
			int StudyID = -1;
			StudyID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			if (StudyID > 0) {
				UpdateStudentAction(StudyID);
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgPleaseSelectAStudent");
			}
		}
		
		/// <summary>
		/// Opens the student property form for the given study ID and, on OK, reloads the student
		/// list for ClassID; the title is left unchanged.
		/// </summary>
		private void UpdateStudentAction(int StudyID)
		{
			
			DialogResult vResult = DisplayStudentPropertyForm(StudyID);
			if (vResult == DialogResult.OK) {
				DisplayStudentListView(ClassID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayStudentPropertyForm(int StudyID)
		{
			FrmStudentProperty vFrmStudentProperty = new FrmStudentProperty(m_aDataLayer,StudyID,theParent);
			DialogResult vDlgResult = vFrmStudentProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Same flow as UpdateStudentAction but with the student-semester property form keyed by
		/// SID; OK reloads the student list for ClassID.
		/// </summary>
		private void UpdateStudentSemesterAction(int SID)
		{
			DialogResult vResult = DisplayStudentSemesterPropertyForm(SID);
			if (vResult == DialogResult.OK) {
				DisplayStudentListView(ClassID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayStudentSemesterPropertyForm(int SID)
		{
			FrmStudentSemesterProperty vFrmStudentSemesterProperty = new FrmStudentSemesterProperty(m_aDataLayer,SID,theParent);
			DialogResult vDlgResult = vFrmStudentSemesterProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemAddNewTimetable_Click(object sender, System.EventArgs e)
		{
			AddNewTimetableAction();
		}
		
		/// <summary>
		/// On OK the timetable list is reloaded only when ClassID is positive; with ClassID 0 or
		/// below an OK sets no status text at all, while Cancel and other results always set one.
		/// </summary>
		private void AddNewTimetableAction()
		{
			DialogResult vResult = DisplayAddTimetableForm();
			if (vResult == DialogResult.OK) {
				if (ClassID > 0) {
					DisplayTimetableListView(ClassID);
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
					lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
				}
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAddTimetableForm()
		{
			FrmAddTimetable vFrmAddTimetable = new FrmAddTimetable(m_aDataLayer,ClassID);
			DialogResult vDlgResult = vFrmAddTimetable.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Looks the timetable up in the cached theTimetableList by ID, first match wins, and
		/// returns silently when the list is null or has no match. The found object itself, not its
		/// ID, is handed to the property form.
		/// </summary>
		private void UpdateTimetableAction(int TimetableID)
		{
			TELLERA.TimetableWR.Timetable theTimetable = null;
			if (theTimetableList != null) {
				for (int i=0;i<theTimetableList.Length;++i) {
					if (theTimetableList[i].TimetableID == TimetableID) {
						theTimetable = theTimetableList[i];
						break;
					}
				}
			}
			if (theTimetable == null) {
				return;
			}
			DialogResult vResult = DisplayTimetablePropertyForm(theTimetable);
			if (vResult == DialogResult.OK) {
				DisplayTimetableListView(ClassID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayTimetablePropertyForm(TELLERA.TimetableWR.Timetable theTimetable)
		{
			FrmTimetableProperty vFrmTimetableProperty = new FrmTimetableProperty(m_aDataLayer,theTimetable);
			DialogResult vDlgResult = vFrmTimetableProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Confirms, then copies the focused timetable through m_aDataLayer.CopyTimetable, using
		/// the ID parsed from the item's Tag and the name from its Text. The wait cursor is shown
		/// only around the data call and reset after both outcomes.
		/// </summary>
		private void mItemCopyTimetable_Click(object sender, System.EventArgs e)
		{
			if (listView1.FocusedItem == null) return;
			string vTimetableName = listView1.FocusedItem.Text;
			int vTimetableID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			string vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgCopyTimetable"),vTimetableName);
			string vCaption = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;
			
			DialogResult vDResult = DialogResult.None;
			vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
			
			if (vDResult == DialogResult.Yes) {
				this.Cursor = Cursors.WaitCursor;
				int vResult = m_aDataLayer.CopyTimetable(vTimetableID);
				// Only negative results count as failure here, so a return of 0 is reported as
				// success; the list and title are refreshed only for a positive ClassID, but the
				// success text is set either way.
				if (vResult < 0) {
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				} else {
					if (ClassID > 0) {
						DisplayTimetableListView(ClassID);
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
					}
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				}
				this.Cursor = Cursors.Default;
			}
		}
		
		private void mItemSetCurrentTimetable_Click(object sender, System.EventArgs e)
		{
			if (listView1.FocusedItem == null) return;
			string vTimetableName = listView1.FocusedItem.Text;
			int vTimetableID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			string vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgSetCurrentTimetable"),vTimetableName);
			string vCaption = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;
			
			DialogResult vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
			if (vDResult == DialogResult.Yes) {
				int vResult = m_aDataLayer.SetCurrentTimetable(vTimetableID);
				// Unlike CopyTimetable, success here needs a result above zero, so a return of 0
				// is reported as unsuccessful.
				if (vResult > 0) {
					DisplayTimetableListView(ClassID);
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				} else {
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
			}
		}
		
		/// <summary>
		/// Confirms and deletes the focused timetable; any result below 1, that is 0 or negative,
		/// counts as failure.
		/// </summary>
		private void mItemDeleteTimetable_Click(object sender, System.EventArgs e)
		{
			if (listView1.FocusedItem == null) return;
			string vTimetableName = listView1.FocusedItem.Text;
			int vTimetableID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			string vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteTimetable"),vTimetableName);
			string vCaption = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;
			
			DialogResult vDResult = DialogResult.None;
			vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
			
			if (vDResult == DialogResult.Yes) {
				this.Cursor = Cursors.WaitCursor;
				int vResult = m_aDataLayer.DeleteTimetable(vTimetableID);
				if (vResult < 1) {
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				} else {
					// These reads walk up to three parents from the selected node, so it must sit
					// at least three levels deep, or a null Parent throws before the list is
					// refreshed.
					int vGradeIndex = treeView1.SelectedNode.Parent.Parent.Parent.Index;
					int vClassIndex = treeView1.SelectedNode.Parent.Parent.Index;
					int vTimetableIndex = treeView1.SelectedNode.Parent.Index;
					
					// When ClassID is not positive, a successful delete sets no status text and
					// leaves the list as it was.
					if (ClassID > 0) {
						DisplayTimetableListView(ClassID);
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
					}
				}
				this.Cursor = Cursors.Default;
			}
		}
		
		private void mItemAddNewSubject_Click(object sender, System.EventArgs e)
		{
			AddOfferAction();
		}
		
		/// <summary>
		/// On OK the offer list is reloaded only for a positive ClassID, but the success text and
		/// the title, taken from the current list count, are set regardless.
		/// </summary>
		private void AddOfferAction()
		{
			DialogResult vResult = DisplayAddOfferForm();
			if (vResult == DialogResult.OK) {
				if (ClassID > 0) {
					DisplayOfferListView(ClassID);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAddOfferForm()
		{
			FrmAddOffer vFrmAddOffer = new FrmAddOffer(m_aDataLayer,ClassID);
			DialogResult vDlgResult = vFrmAddOffer.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Finds the offer in the cached theOfferList by ID and opens its property form, passing
		/// Editable straight through to it. Returns with no message when the list is null or holds
		/// no matching OfferID.
		/// </summary>
		private void UpdateOfferAction(int OfferID,bool Editable)
		{
			TELLERA.SubjectWR.Offer theOffer = null;
			if (theOfferList != null) {
				for (int i=0;i<theOfferList.Length;++i) {
					if (theOfferList[i].OfferID == OfferID) {
						theOffer = theOfferList[i];
						break;
					}
				}
			}
			if (theOffer==null) {
				return;
			}
			DialogResult vResult = DisplayOfferPropertyForm(theOffer,Editable);
			if (vResult == DialogResult.OK) {
				if (ClassID > 0) {
					DisplayOfferListView(ClassID);
				}
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayOfferPropertyForm(TELLERA.SubjectWR.Offer theOffer,bool Editable)
		{
			FrmOfferProperty vFrmOfferProperty = new FrmOfferProperty(m_aDataLayer,theOffer,Editable,theParent);
			DialogResult vDlgResult = vFrmOfferProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Asks the data layer for the other class to copy from; a null answer shows an OK-only box
		/// and returns. Otherwise the class name fills both the message and caption templates, and
		/// on Yes CopyOffersByClass copies from that class's ID into ClassID. Its result maps as:
		/// -2 gives the nothing-to-copy text, any other negative value gives failure, and 0 or more
		/// refreshes the offer list and tree. Exceptions are only logged through ALDA_Lib.LogError.
		/// </summary>
		private void mItemCopySubjectFromOtherClass_Click(object sender, System.EventArgs e)
		{
			try {
				TELLERA.ClassWR.Class vTheOtherClass = m_aDataLayer.GetClass1DetailsByOtherClass(ClassID);
				
				string vMessage = string.Empty;
				string vCaption = string.Empty;
				MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;

				if (vTheOtherClass == null) {
					vMessage = Helper.GetValueByKey("FrmTELLERA.Message.msgNoWhereToCopy");
					vCaption = Helper.GetValueByKey("Global.AppName");
					// The buttons switch to OK for this informational box; on the normal path they
					// stay YesNo from their initialization above.
					vMsbBtns = MessageBoxButtons.OK;
					MessageBox.Show(vMessage, vCaption, vMsbBtns);
					return;
				}
				
				vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgCopySubject"),vTheOtherClass.ClassName);
				vCaption = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgCopySubjectCaption"),vTheOtherClass.ClassName);
				
				// The source ID is taken from the same object whose name is shown in the prompt,
				// so the copy uses the class the user confirmed.
				int vOldClassID = vTheOtherClass.ClassID;
				
				DialogResult vDResult = DialogResult.None;
				vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
				
				if (vDResult == DialogResult.Yes) {
					
					int vResult = m_aDataLayer.CopyOffersByClass(vOldClassID,ClassID);
					if (vResult == -2) {
						theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgNothingToCopy");
					} else if (vResult < 0) {
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
					} else {
						
						// The selected node is the class's Subject node: its parent is the class,
						// then the grade, then the semester.
						int vGradeIndex = treeView1.SelectedNode.Parent.Parent.Index;
						int vClassIndex = treeView1.SelectedNode.Parent.Index;
						int vSemesterIndex = treeView1.SelectedNode.Parent.Parent.Parent.Index;
						
						if (ClassID > 0) {
							DisplayOfferListView(ClassID);
						}
						
						// DisplayOffer takes the semester index first, then ClassID, then the
						// grade and class indexes; it runs only when ClassID is positive and all
						// three indexes are non-negative.
						if ((ClassID > 0)&&(vGradeIndex > -1)&&(vClassIndex > -1)&&(vSemesterIndex > -1)) {
							DisplayOffer(vSemesterIndex,ClassID,vGradeIndex,vClassIndex);
						}
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
					}
				}
			} catch (Exception ex) {
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}	
		
		/// <summary>
		/// Confirms and deletes the focused offer by its Tag ID; the subject name in the prompt
		/// comes from the item's Text.
		/// </summary>
		private void mItemDeleteSubject_Click(object sender, System.EventArgs e)
		{
			if (listView1.FocusedItem == null) return;
			string vSubjectName = listView1.FocusedItem.Text;
			int vOfferID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			string vMessage = string.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteSubject"),vSubjectName);
			string vCaption = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons vMsbBtns = MessageBoxButtons.YesNo;
			
			DialogResult vDResult = DialogResult.None;
			vDResult = MessageBox.Show(vMessage, vCaption, vMsbBtns);
			
			if (vDResult == DialogResult.Yes) {
				this.Cursor = Cursors.WaitCursor;
				int vResult = m_aDataLayer.DeleteOffer(vOfferID);
				// DeleteOffer's codes map as: 1 reloads the offers and title with the success
				// text, -1 gives the generic failure text, and -2 and -3 each show their own
				// dedicated message. Any other code, such as 0 or 2, matches no case and leaves
				// the status text unchanged.
				switch (vResult) {
					case 1:
						DisplayOfferListView(ClassID);
						lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
						break;
					case -1:
						theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
						break;
					case -2:
						theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteSubjectBeforeAssignment");
						break;
					case -3:
						theParent.MessagePanel.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteSubjectBeforeDiary");
						break;
				}
				this.Cursor = Cursors.Default;
			}
		}
		
		private void mItemAddRelativeSchool_Click(object sender, System.EventArgs e)
		{
			AddRelativeSchoolAction();
		}
		
		/// <summary>
		/// DisplaySchoolListView takes no ID, so the reload after OK does not depend on SemesterID,
		/// GradeID or ClassID; the title is then recomputed from the refilled list.
		/// </summary>
		private void AddRelativeSchoolAction()
		{
			DialogResult vResult = DisplayAddRelativeSchoolForm();
			if (vResult == DialogResult.OK) {
				DisplaySchoolListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
				lblTitle.Text = Helper.GetTitleMessage(listView1.Items.Count);
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayAddRelativeSchoolForm()
		{
			FrmAddRelativeSchool vFrmAddRelativeSchool = new FrmAddRelativeSchool(m_aDataLayer);
			DialogResult vDlgResult = vFrmAddRelativeSchool.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		/// <summary>
		/// Rejects IDs below 1 and a null cache up front, so ID 0 returns at once, then searches
		/// theRelativeSchoolList for the first matching RelativeSchoolID; no match also returns
		/// without a status message. OK reloads the school list.
		/// </summary>
		private void UpdateRelativeSchoolAction(int RelativeSchoolID)
		{
			if ((RelativeSchoolID < 1)||(theRelativeSchoolList == null)) {
				return;
			}
			
			TELLERA.NoticeWR.RelativeSchool vTheRelativeSchool = null;
			
			for (int i=0;i<theRelativeSchoolList.Length;++i) {
				if (theRelativeSchoolList[i].RelativeSchoolID == RelativeSchoolID) {
					vTheRelativeSchool = theRelativeSchoolList[i];
					break;
				}
			}
			
			if (vTheRelativeSchool == null) {
				return;
			}
			
			DialogResult vResult = DisplayRelativeSchoolPropertyForm(vTheRelativeSchool);
			if (vResult == DialogResult.OK) {
				DisplaySchoolListView();
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			} else if (vResult == DialogResult.Cancel) {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasCanceled");
			} else {
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}
		
		private DialogResult DisplayRelativeSchoolPropertyForm(TELLERA.NoticeWR.RelativeSchool theRelativeSchool)
		{
			FrmRelativeSchoolProperty vFrmRelativeSchoolProperty = new FrmRelativeSchoolProperty(m_aDataLayer,theRelativeSchool);
			DialogResult vDlgResult = vFrmRelativeSchoolProperty.ShowDialog();
			this.Refresh();
			return vDlgResult;
		}
		
		private void mItemAddRelativeSchoolToSemester_Click(object sender, System.EventArgs e)
		{
			AddSchoolToSemesterAction();
		}
	}
}
