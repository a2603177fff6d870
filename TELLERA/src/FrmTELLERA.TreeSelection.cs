/*
 * Routes a tree-node selection to the matching right-hand view. Each node's Tag holds a
 * two-character code followed by an integer id. The code picks a case of the switch. Web-style
 * nodes call SwitchRightPanel and then GotoURL with a URL held in a form field; some first check
 * whether the URL can be reached and otherwise fall back to welcomeURL. List-style nodes call
 * SwitchRightPanel, prepare the list view's columns, fill its rows (often for the parsed id, which
 * is also kept in a form field such as SemesterID or ClassID), attach a context menu with
 * localized item texts and set the title to a count message. Any exception thrown along the way is
 * caught and written to the error log.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SourceGrid2;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace TELLERA
{
	public partial class FrmTELLERA : Form
	{
		/// <summary>
		/// Runs on every selection change. The parsed code and id are written to the form fields
		/// tag and ID before any view work starts. Each case then follows the same order: wait
		/// cursor, optional load timer, SwitchRightPanel, content, then restore the cursor. An
		/// exception ends the handler early at whatever step it was thrown.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// A node whose Tag is null throws a NullReferenceException here. It goes straight
				// to the catch below, and nothing on screen changes.
				string strTag = e.Node.Tag.ToString();
				// The first two characters form the case key. Because the string switch compares
				// exactly, "EM" and "Em" are different cases. A Tag shorter than two characters
				// makes Substring throw, and the exception is logged.
				tag = strTag.Substring(0, 2);
				// The rest of the Tag is the numeric id. For example, the Tag "Cl42" gives tag
				// "Cl" and ID 42, and the Tag "Sc0" gives ID 0. A non-numeric suffix makes
				// int.Parse throw after tag has already been updated, so the field tag can change
				// even when no view is switched.
				ID = int.Parse(strTag.Substring(2, strTag.Length - 2));

				// Only one case runs per selection. Codes not listed fall to the default case,
				// which opens the welcome view.
				switch (tag)
				{
					case "EM":
					{
						// This case and the next three navigate without the
						// BeginLoadTime/ShowLoadTime pair that most other cases use.
						this.Cursor = Cursors.WaitCursor;
						SwitchRightPanel(tag);
						// Both settings come back as strings. The timeout is converted with
						// Convert.ToInt16 below, so a value that is not a whole number in the
						// Int16 range throws, and the exception is logged.
						string supportURL = Helper.GetValueByKey("Global.SupportURL");
						string timeoutSeconds = Helper.GetValueByKey("Global.TimeoutSeconds");

						// The support page is probed with the configured timeout. Only a positive
						// result changes welcomeURL.
						if (ALDA_Lib.Com.IsInternetConnected(supportURL, Convert.ToInt16(timeoutSeconds)) == true)
						{
							// This write to welcomeURL lasts beyond this call. Later fallbacks in
							// the "SW" case and in this case use whatever URL was last stored here
							// or in the "HP" case.
							welcomeURL = supportURL;
						}

						// If the probe failed, welcomeURL keeps its earlier value, so the browser
						// shows the last stored welcome page instead of the support page.
						GotoURL(welcomeURL);
						this.Cursor = Cursors.Default;
						break;
					}
					case "Rt": //系統首頁
					{
						this.Cursor = Cursors.WaitCursor;
						SwitchRightPanel(tag);
						// This case and the default case both navigate to noticeURL.
						GotoURL(noticeURL);
						this.Cursor = Cursors.Default;						
						break;
					}
					case "SW": //立即上線
					{
						this.Cursor = Cursors.WaitCursor;
						SwitchRightPanel(tag);
						// The key is read from the current user's hive. If the key is missing,
						// OpenSubKey returns null, and myURL keeps whatever value it held from an
						// earlier selection.
						RegistryKey subKey = Registry.CurrentUser.OpenSubKey(c_RegistryKey);

						if (subKey != null)
						{					
							// The default argument makes a missing "URL" value come back as an
							// empty string rather than null. The cast requires the stored value to
							// be a string.
							myURL = (string)subKey.GetValue("URL", string.Empty);

							if (!myURL.StartsWith("http://") && !myURL.StartsWith("https://"))
								myURL = "http://" + myURL;
							
							// The key is closed only inside the null check, because there is
							// nothing to close when OpenSubKey found no key.
							subKey.Close();
						}
					
						// The possibly rebuilt URL is probed with the same configured timeout as
						// the other online cases.
						if (ALDA_Lib.Com.IsInternetConnected(myURL, Convert.ToInt16(Helper.GetValueByKey("Global.TimeoutSeconds"))) == false)
						{
							// If the URL cannot be reached, myURL itself is overwritten with
							// welcomeURL. A later selection that finds no registry key will
							// therefore reuse this fallback.
							myURL = welcomeURL;
						}

						GotoURL(myURL);
						this.Cursor = Cursors.Default;

						break;
					}
					case "HP": //支持與服務
					{
						this.Cursor = Cursors.WaitCursor;
						SwitchRightPanel(tag);
						// This case has the same shape as the "EM" case, but it probes the help
						// URL. On success it also overwrites the shared welcomeURL.
						string helpURL = Helper.GetValueByKey("Global.HelpURL");

						if (ALDA_Lib.Com.IsInternetConnected(helpURL, Convert.ToInt16(Helper.GetValueByKey("Global.TimeoutSeconds"))) == true)
						{
							welcomeURL = helpURL;
						}

						GotoURL(welcomeURL);
						this.Cursor = Cursors.Default;
						break;
					}
					case "St": //學員系統
					{
						this.Cursor = Cursors.WaitCursor;
						// BeginLoadTime starts the timing that ShowLoadTime reports at the end of
						// the case. Both calls wrap the panel switch and the navigation.
						BeginLoadTime();
						SwitchRightPanel(tag);
						GotoURL(studentURL);
						this.Cursor = Cursors.Default;						
						ShowLoadTime();
						break;
					}
					case "Sp": //學期設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// A "finding" message is shown while the list loads. It is replaced by the
						// count message once the rows are in.
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSemester");
						SwitchRightPanel(tag);
						// The columns are prepared before the rows are added. This case is one of
						// several that fill rows without using the parsed id.
						InitializeSemesterListView();
						DisplaySemesterListView(true);		
						// The menu is attached before its texts are set. Only indexes 0, 1 and 3
						// are given localized text, so index 2 keeps whatever text it already had.
						listView1.ContextMenu = ContextMenuSemester;
						ContextMenuSemester.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.ContextMenuSemester.mItemAddNewSemester");
						ContextMenuSemester.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.ContextMenuSemester.mItemSetCurrentSemester");
						ContextMenuSemester.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuSemester.mItemStudentsBySemesterChart");
						// The title counts every item in listView1 after the fill, so it reflects
						// exactly the rows DisplaySemesterListView added.
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();
						break;
					}
					case "Se": //年級設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingGrade");
						SwitchRightPanel(tag);
						InitializeGradeListView();
							
						// The selected id is kept in SemesterID and stays there after the handler
						// returns.
						SemesterID = ID;
							
						// An id of 0 or below skips the fill. The view is still switched and the
						// menu still attached, and the title then reports whatever Items.Count the
						// initialize call left.
						if (SemesterID > 0)
							DisplayGradeListView(SemesterID);

						listView1.ContextMenu = contextMenuGrade;
						// Only indexes 0, 1, 2, 4, 6 and 8 of this menu are relabelled. The
						// indexes in between keep their existing text.
						contextMenuGrade.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemAddNewGrade");
						contextMenuGrade.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemImportStudentsFromFile");
						contextMenuGrade.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemAddStudentToClass");
						contextMenuGrade.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemTimetableGenerator");
						contextMenuGrade.MenuItems[6].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemSuperReportGenerator");
						contextMenuGrade.MenuItems[8].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemStudentsByGradeChart");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();					
						break;
					}
					case "Gd":		//班級設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingClass");
						SwitchRightPanel(tag);
						InitializeClassListView();
							
						// Node ids in this case are stored as GradeID. The "Fs" case below stores
						// into the same field.
						GradeID = ID;

						if (GradeID > 0)
							DisplayClassListView(GradeID);

						listView1.ContextMenu = contextMenuClass;
						contextMenuClass.MenuItems[0].Text = Helper.GetValueByKey("FrmClass.AddClass");
						contextMenuClass.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClass.mItemCopyClassesFromLastSemester");
						contextMenuClass.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClass.mItemAutoAssignNewStudentsToClasses");
						contextMenuClass.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClass.mItemStudentsByClassChart");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();								
						break;
					}
					case "Cl":		//學生班別
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingStudent");
						SwitchRightPanel(tag);							
						// ClassID is shared by the "Cl", "Cs", "Cb", "Ct", "Ar", "Dc", "Al", "Tb"
						// and "Ta" cases, so it always holds the id of the most recent of those
						// selections.
						ClassID = ID;

						if (ClassID > 0)
						{	
							// Here the initializer needs the class id, so it sits inside the
							// guard. With ID 0 the list view is neither initialized nor filled by
							// this case, and only the title and the menu change.
							InitializeClassStudentResultListView(ClassID);
							DisplayClassStudentResultListView(ClassID);
						}
	
						listView1.ContextMenu = contextMenuClassStuddentResult;
						contextMenuClassStuddentResult.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassStuddentResult.mItemPrintingAllStudentResults");
						contextMenuClassStuddentResult.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassStuddentResult.mItemPrintingStudentResults");
						contextMenuClassStuddentResult.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuClassStuddentResult.mItemSetupGraduationDate");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;						
						ShowLoadTime();
						break;
					}
					case "Cs":		//學生設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingStudent");
						SwitchRightPanel(tag);
						// The columns are prepared before the guard, so an id of 0 or below still
						// leaves the student columns in place.
						InitializeStudentListView();
							
						ClassID = ID;

						if (ClassID > 0)
							DisplayStudentListView(ID);
						
						listView1.ContextMenu = contextMenuStudent;
						contextMenuStudent.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemAddNewStudent");
						contextMenuStudent.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemUpdateStudent");
						contextMenuStudent.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemImportStudentsFromLastSemester");
						contextMenuStudent.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemPrintingStudentList");
						contextMenuStudent.MenuItems[5].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemPrintingStudentCard");
						contextMenuStudent.MenuItems[6].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemPrintingNewSemesterInfo");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();
						break;
					}
					case "Cb": //上課科目
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSubjact");
						SwitchRightPanel(tag);
						// "Cb" and "Tb" use the same offer list initializer and filler. They
						// differ only in the context menu: "Cb" attaches contextMenuOffer, and
						// "Tb" attaches none.
						InitializeOfferListView();				
						ClassID = ID;
						if (ClassID > 0)
							DisplayOfferListView(ClassID);

						listView1.ContextMenu = contextMenuOffer;
						contextMenuOffer.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuOffer.mItemAddNewSubject");
						contextMenuOffer.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuOffer.mItemCopySubjectFromOtherClass");
						contextMenuOffer.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuOffer.mItemDeleteSubject");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();							
						break;
					}
					case "Ct":		//上課時間
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingTimetable");
						SwitchRightPanel(tag);
						InitializeTimetableListView();					
						ClassID = ID;
						if (ClassID > 0)
							DisplayTimetableListView(ClassID);												

						listView1.ContextMenu = contextMenuTimetable;
						contextMenuTimetable.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimetable.mItemAddNewTimetable");
						contextMenuTimetable.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimetable.mItemCopyTimetable");
						contextMenuTimetable.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimetable.mItemSetCurrentTimetable");
						contextMenuTimetable.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimetable.mItemDeleteTimetable");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();						
						break;
					}
					case "Fs":		//對校學校設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSchool");
						SwitchRightPanel(tag);				
						InitializeGradeSchoolListView();
						// The id is stored as GradeID, the same field the "Gd" case uses. The
						// school list is filled only for positive ids.
						GradeID = ID;
						if (GradeID > 0)
							DisplayGradeSchoolListView(GradeID);
				
						listView1.ContextMenu = contextMenuSemesterSchool;
						contextMenuSemesterSchool.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuSemesterSchool.mItemAddRelativeSchoolToSemester");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();							
						break;
					}
					case "Sc":		//對校學校
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSchool");
						SwitchRightPanel(tag);
						InitializeSchoolListView();
						// The fill takes no id, so the result does not depend on the number after
						// the two-character code.
						DisplaySchoolListView();
						
						listView1.ContextMenu = contextMenuRelativeSchool;
						contextMenuRelativeSchool.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRelativeSchool.mItemAddRelativeSchool");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();															
						break;
					}
					case "Sl":		//對校學生
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingStudent");
						SwitchRightPanel(tag);
						InitializeFutureStudeyStudentListView();					
						// The id is kept in SemesterSchoolID, and the future-study student list is
						// filled only when that id is positive.
						SemesterSchoolID = ID;
						if (SemesterSchoolID > 0)
							DisplayFutureStudyStudentListView(SemesterSchoolID);

						listView1.ContextMenu = contextMenuFutureStudy;
						contextMenuFutureStudy.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFutureStudy.mItemAddStudentToSchool");
						contextMenuFutureStudy.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFutureStudy.mItemDeleteStudentFromSchool");
						contextMenuFutureStudy.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFutureStudy.mItemOutputStudentsData");
						// Index 4 reuses the student-list printing text key from
						// contextMenuStudent.
						contextMenuFutureStudy.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemPrintingStudentList");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();															
						break;
					}
					case "Ar":		//出勤記錄
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingAttendance");				
						SwitchRightPanel(tag);
						InitializeAttendanceListView();
						ClassID = ID;
						// Attendance rows are loaded per class. A zero id leaves the attendance
						// columns without rows.
						if (ClassID > 0)
							DisplayClassAttendanceListView(ClassID);

						listView1.ContextMenu = contextMenuAttendance;
						contextMenuAttendance.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAttendance.mItemAttendance");
						contextMenuAttendance.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAttendance.mItemDeleteAttendance");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Dc":		//檔案管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingDocument");
						SwitchRightPanel(tag);
						InitializeDocumentListView();
						ClassID = ID;
						// Document rows are loaded per class. The title count is taken after this
						// optional fill.
						if (ClassID > 0) 
							DisplayClassDocumentListView(ClassID);				

						listView1.ContextMenu = contextMenuDocument;
						contextMenuDocument.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuDocument.mItemUploadDocument");
						contextMenuDocument.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuDocument.mItemDownloadDocument");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Of":		//校務系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// The title comes from the tree label key rather than a "finding" message,
						// because this case navigates to officeURL instead of filling a list.
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvAdmin.Administration");
						SwitchRightPanel(tag);
						GotoURL(officeURL);

						this.Cursor = Cursors.Default;
						ShowLoadTime();	
						break;
					}
					case "Bg":		//大樓管理
					{
						this.Cursor = Cursors.WaitCursor;
						// This case does not call BeginLoadTime, although it still calls
						// ShowLoadTime at the end.
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingBuilding");
						SwitchRightPanel(tag);
						InitializeBuildingListView();
						DisplayBuildingListView();

						listView1.ContextMenu = contextMenuBuilding;
						contextMenuBuilding.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuBuilding.mItemAddNewBuilding");
						contextMenuBuilding.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuBuilding.mItemDeleteBuilding");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Bu": //樓層管理
						// This case has no braces around its body. That is allowed here because it
						// declares no local variables, and its break still ends the section before
						// the "Fl" label.
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingFloor");
						SwitchRightPanel(tag);						
						InitializeFloorListView();
						// BuildingID takes the selected id, and floors are listed only for a
						// positive building id.
						BuildingID = ID;
						if (BuildingID > 0)
							DisplayFloorListView(BuildingID);

						listView1.ContextMenu = contextMenuFloor;
						contextMenuFloor.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFloor.mItemAddNewFloor");
						contextMenuFloor.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFloor.mItemDeleteFloor");
						// Only indexes 0, 1, 3 and 4 are relabelled, so index 2 keeps its existing
						// text.
						contextMenuFloor.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFloor.mItemPrintingBuildingReport");
						contextMenuFloor.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFloor.mItemPrintingBuildingUseageReport");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					case "Fl":		//教室管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingRoom");
						SwitchRightPanel(tag);
						InitializeRoomListView();
					    // The selected id becomes FloorID. The fill then passes ID, which is the
					    // same value.
					    FloorID = ID;
						if (FloorID > 0)
							DisplayRoomListView(ID);
				
						listView1.ContextMenu = contextMenuRoom;
						contextMenuRoom.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRoom.mItemAddNewRoom");
						contextMenuRoom.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRoom.mItemDeleteRoom");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					} 
					case "De":		//缺失管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingDefect");
						SwitchRightPanel(tag);
						// "De" and "Nd" share this initializer but fill different rows. "Fd" uses
						// its own initializer for the fixed-defect view.
						InitializeNewDefectListView1();
						DisplayAllDefectListView();
						// Setting ContextMenu to null removes any menu left by an earlier
						// selection, so right-clicking this list shows nothing.
						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Nd":		//未修繕缺失管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingNewDefect");
						SwitchRightPanel(tag);
						InitializeNewDefectListView1();
						// Rows come from DisplayNewDefectListView, while the columns are the same
						// as in the "De" view.
						DisplayNewDefectListView();
						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Fd":		//已修繕缺失管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingFixedDefect");
						SwitchRightPanel(tag);
						InitializeFixedDefectListView();
						// The fixed-defect view has its own column setup and gets no context menu.
						DisplayFixedDefectListView();
						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Nb":		//通知系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingNotice");
						SwitchRightPanel(tag);
						InitializeNoticeListView();
						// The notice rows are loaded without an id. Then contextMenuNotice is
						// attached.
						DisplayNoticeListView();
						listView1.ContextMenu = contextMenuNotice;
						contextMenuNotice.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuNotice.mItemAddNewNotice");
						contextMenuNotice.MenuItems[1].Text = "";
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Pp":	//項目分類
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingCategory");
						SwitchRightPanel(tag);	
						InitializeCatagoryListView();
						// Categories are listed without an id. Selecting a category node with a
						// numeric id leads to the "Ca" case instead.
						DisplayCategoryListView();
						listView1.ContextMenu = contextMenuCategory;
						contextMenuCategory.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuCategory.mItemAddCategory");
						contextMenuCategory.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuCategory.mItemDeleteCategory");
						contextMenuCategory.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuCategory.mItemCheckItem");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();	
						break;
					}
					case "Ca":		//項目
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingItem");
						SwitchRightPanel(tag);
						InitializeItemListView();
						// The category id is kept in CategoryID, and items are listed only when it
						// is positive.
						CategoryID = ID;
						if (CategoryID > 0)
							DisplayItemListView(CategoryID);						

						listView1.ContextMenu = contextMenuItem;
						contextMenuItem.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuItem.mItemAddItem");
						contextMenuItem.MenuItems[1].Text = "";
						contextMenuItem.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuItem.mItemPrintingCategoryReport");
						// Indexes 3 and 4 are given report and barcode texts. Index 2 is left
						// unchanged.
						contextMenuItem.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuItem.mItemPrintingItemBarcode");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();	
						break;
					}
					case "Wa":		//職場安全衛生事故
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingWorkplaceAccident");
						SwitchRightPanel(tag);
						InitializeAccidentListView();
						// Accident rows are filled without an id, and no context menu is attached.
						DisplayAccidentListView();

						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Ad":		//系統管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// Like the other navigation cases, the title comes from a tree label key,
						// and the panel shows administratorURL.
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Administrator");
						SwitchRightPanel(tag);
						GotoURL(administratorURL);

						this.Cursor = Cursors.Default;	
						ShowLoadTime();				
						break;
					}
					case "Us":		//系統帳號管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingUser");
						SwitchRightPanel(tag);
						InitializeUserListView();
						// User rows are loaded without an id before contextMenuUser is attached.
						// The count title is set after both steps.
						DisplayUserListView();
						listView1.ContextMenu = contextMenuUser;
						contextMenuUser.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuUser.mItemAddUser");
						contextMenuUser.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuUser.mItemDeleteUser");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;
						ShowLoadTime();
						break;
					}
					case "Ul":		//在線使用者
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingOnlineUser");
						SwitchRightPanel(tag);
						InitializeOnlineUserListView();
						// The online-user view is read-only here: it is filled and then left
						// without a context menu.
						DisplayOnlineUserListView();

						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Tl":		//Title設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingTitle");
						SwitchRightPanel(tag);
						InitializeTitleListView();
						// Title rows are listed without an id. contextMenuTitle gets texts for
						// indexes 0 and 1 only.
						DisplayTitleListView();

						listView1.ContextMenu = contextMenuTitle;
						contextMenuTitle.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTitle.mItemAddNewTitle");
						contextMenuTitle.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTitle.mItemDeleteTitle");
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Rs":		//關係設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingRelationship");
						SwitchRightPanel(tag);
						InitializeRelationshipListView();
						// Relationship rows are loaded before the menu is attached, so the count
						// reflects the finished fill.
						DisplayRelationshipListView();

						listView1.ContextMenu = contextMenuRelationship;
						contextMenuRelationship.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRelationship.mItemAddRelationship");
						contextMenuRelationship.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRelationship.mItemDeleteRelationship");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Is":		//物品狀態
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// The "finding" message reuses the item key, and then the view switches to
						// item statuses.
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingItem");
						SwitchRightPanel(tag);
						InitializeItemStatusListView();
						DisplayItemStatusListView();

						listView1.ContextMenu = contextMenuItemStatus;
						contextMenuItemStatus.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuItemStatus.mItemAddItemStatus");
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Rp":		//房間類型
					{		
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingRoomType");
						SwitchRightPanel(tag);
						InitializeRoomTypeListView();
						// The room-type list uses a single-entry relabel, index 0 only, of
						// contextMenuRoomType.
						DisplayRoomTypeListView();

						listView1.ContextMenu = contextMenuRoomType;
						contextMenuRoomType.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuRoomType.mItemRoomType");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Ys":		//學員狀態
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingStudyStatus");				
						SwitchRightPanel(tag);
						InitializeStudyStatusListView();
						// The study-status rows are loaded without an id. Only menu index 0 is
						// relabelled.
						DisplayStudyStatusListView();

						listView1.ContextMenu = contextMenuStudyStatus;
						contextMenuStudyStatus.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuStudyStatus.mItemStudyStatus");
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Gn":		//分數等第設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingGrading");
						SwitchRightPanel(tag);
						InitializeGradingListView();
						// Grading rows are filled without an id before contextMenuGrading is
						// attached.
						DisplayGradingListView();

						listView1.ContextMenu = contextMenuGrading;
						contextMenuGrading.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuGrading.mItemAddNewGrading");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Th":		//班表設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingTimesheet");				
						SwitchRightPanel(tag);
						InitializeTimeSheetListView();
						// Timesheet rows are listed without an id. Menu indexes 0 and 1 get add
						// and delete texts.
						DisplayTimeSheetListView();

						listView1.ContextMenu = contextMenuTimeSheet;
						contextMenuTimeSheet.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimeSheet.mItemAddNewTimeSheet");
						contextMenuTimeSheet.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuTimeSheet.mItemDeleteTimeSheet");
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "We":		//週次設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingWeek");
						SwitchRightPanel(tag);
						InitializeWeekListView();
						// Week rows are filled without an id, and contextMenuWeek gets texts for
						// indexes 0 and 1.
						DisplayWeekListView();

						listView1.ContextMenu = contextMenuWeek;
						contextMenuWeek.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuWeek.mItemAddNewWeek");
						contextMenuWeek.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuWeek.mItemDeleteWeek");
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "As":		//請假類型
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingAbusentType");
						SwitchRightPanel(tag);	
						InitializeAbusentTypeListView();
						// Absence-type rows are loaded, then contextMenuAbusentType is attached
						// with index 0 relabelled.
						DisplayAbusentTypeListView();

						listView1.ContextMenu = contextMenuAbusentType;
						contextMenuAbusentType.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.mItemAddAbusentType");
						contextMenuAbusentType.MenuItems[1].Text = "";
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Hr":		//人事系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.HR");
						SwitchRightPanel(tag);
						// This case follows the same navigation pattern as "Of" and "Ad", opening
						// hrURL.
						GotoURL(hrURL);

						this.Cursor = Cursors.Default;
						ShowLoadTime();	
						break;
					}
					case "Em":		//員工設定管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingEmployee");
						SwitchRightPanel(tag);		
						InitializeEmployeeListView();
						// Here the menu is attached and relabelled before the rows are filled. The
						// count title still comes after DisplayEmployeeListView, so it includes
						// every added row.
						listView1.ContextMenu = contextMenuEmployee;
						contextMenuEmployee.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuEmployee.mItemAddNewEmployee");
						contextMenuEmployee.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuEmployee.mItemDeleteEmployee");
						contextMenuEmployee.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuEmployee.mItemPrintingActivteEmployeeList");
						DisplayEmployeeListView();
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Ps":		//職位設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingPosition");
						SwitchRightPanel(tag);
						InitializePositionListView();
						// This case follows the same order as "Em": menu first, then
						// DisplayPositionListView, then the count title.
						listView1.ContextMenu = contextMenuPosition;
						contextMenuPosition.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuPosition.mItemAddPosition");
						contextMenuPosition.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuPosition.mItemEmployeesByPositionChart");
						DisplayPositionListView();
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Sg":		//現代文類、現代文群設定管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSubjectGroup");
						SwitchRightPanel(tag);
						InitializeSubjectGroupListView();
						// The subject-group view uses contextMenuSubject, with only index 0
						// relabelled before the rows are filled.
						listView1.ContextMenu = contextMenuSubject;
						contextMenuSubject.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuSubject.mItemAddSubjectGroup");
						DisplaySubjectGroupListView();
						lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Sb":		//科目能力設定與管理
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// The "finding" message reuses the employee key, although the rows come
						// from the employee-subject view.
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingEmployee");
						SwitchRightPanel(tag);		
						InitializeEmployeeSubjectListView();
						listView1.ContextMenu = contextMenuEmployeeSubject;
						contextMenuEmployeeSubject.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuEmployeeSubject.mItemAddEmployeeSubject");
						contextMenuEmployeeSubject.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuEmployeeSubject.mItemDeleteEmployeeSubject");						
						// The selected id is stored as SubjectID, and the employee-subject rows
						// are filled only for a positive id.
						SubjectID = ID;
						if (SubjectID > 0)
							DisplayEmployeeSubjectListView(SubjectID);
				
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Ac":		//會計系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvAccounting.Accounting");
						SwitchRightPanel(tag);
						// This case navigates to accountingURL using the same cursor and timer
						// pattern as the other navigation cases.
						GotoURL(accountingURL);						
						this.Cursor = Cursors.Default;
						ShowLoadTime();
						break;
					}
					case "At":		//學費設定
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingPayment");
						SwitchRightPanel(tag);	
						InitializePaymentByEmployeeListView();
						// SemesterID is set to -1 and then immediately replaced by ID, so only the
						// parsed id remains when the guard runs.
						SemesterID = -1;
						SemesterID = ID;
	
						// Both the fill and the menu depend on a positive semester id. Seven of
						// the menu's indexes are relabelled: 0 to 4, 6 and 8.
						if (SemesterID > 0)
						{
							DisplayPaymentByEmployeeListView(SemesterID);
							listView1.ContextMenu = contextMenuAccountingSemester;
							contextMenuAccountingSemester.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemNewPayment");
							contextMenuAccountingSemester.MenuItems[1].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemCollectingMoney");
							contextMenuAccountingSemester.MenuItems[2].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemViewPaymentsByCashier");
							contextMenuAccountingSemester.MenuItems[3].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemCollectionOverview");
							contextMenuAccountingSemester.MenuItems[4].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemUpdateSemesterInfo");
							contextMenuAccountingSemester.MenuItems[6].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemPaymentsOverviewReport");
							contextMenuAccountingSemester.MenuItems[8].Text = Helper.GetValueByKey("Global.Refresh");						
						}
						else
						{
							// Without a valid semester, any menu from an earlier selection is
							// removed.
							listView1.ContextMenu = null; 
						}
						
						// The title in this case does not count every row. When there are at least
						// two rows, one is left out. For example, 5 rows give a title count of 4,
						// while 1 row stays 1 and 0 rows stay 0.
						int count = this.listView1.Items.Count;
						if (count > 1)
							count = count - 1;

						this.lblTitle.Text = Helper.GetTitleMessage(count);			
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Af":		//明細表
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingFeeDetails");
						SwitchRightPanel(tag);
						InitializeFeeDetailListView();
						// The selected id becomes FeeID. Fee details and contextMenuFee are set
						// only for a positive id.
						FeeID = ID;
						if (FeeID > 0)
						{
							DisplayFeeDetailListView(FeeID);
							listView1.ContextMenu = contextMenuFee;
							contextMenuFee.MenuItems[0].Text = Helper.GetValueByKey("FrmTELLERA.contextMenuFee.mItemAddFee");
						}
						else
						{
							// A non-positive fee id leaves the list without a context menu.
							listView1.ContextMenu = null; 
						}
				
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Al":		//學費收費系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						// Here the menu is cleared before the panel switch. No menu is attached
						// later in this case, whatever the id.
						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingStudent");
						SwitchRightPanel(tag);						
						InitializeClassPaymentListView();
						ClassID = ID;
						if (ClassID > 0)
							DisplayClassPaymentListView(ClassID);
												
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();					
						break;
					}
					case "Te":		//教務系統
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();					
						lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvTeaching.Teaching");
						SwitchRightPanel(tag);
						GotoURL(teachingURL);					
						this.Cursor = Cursors.Default;
						ShowLoadTime();
						break;
					}
					case "Ts":		//師資班表
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingTimetable");
						SwitchRightPanel(tag);					
						InitializeTimetableForTeacherListView();					
						// The semester id selects the teacher timetable rows. The printing menu is
						// attached only when those rows were requested.
						SemesterID = ID;
						if (SemesterID > 0)
						{
							DisplayTimetableForTeacherListView(SemesterID);
							listView1.ContextMenu = contextMenuTeachingSemester;
							// The menu's single relabelled entry uses the shared Global key for
							// timetable printing. The "Ta" case uses the same key.
							contextMenuTeachingSemester.MenuItems[0].Text = Helper.GetValueByKey("Global.PrintingTimetable");
						}
						else
						{
							listView1.ContextMenu = null; 
						}
						
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();						
						break;
					}
					case "Tb":		//上課科目
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingSubjact");
						SwitchRightPanel(tag);
						// This is the same offer view as the "Cb" case, but the menu is cleared
						// below, so the list cannot be acted on through a context menu.
						InitializeOfferListView();				
						ClassID = ID;
						if (ClassID > 0)
							DisplayOfferListView(ClassID);

						listView1.ContextMenu = null; 
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					case "Ta":		//教室班表
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgFindingTimetable");
						SwitchRightPanel(tag);
						// Table-detail rows are loaded per class. The three menu entries below use
						// Global printing keys, not keys from contextMenuTableDetail.
						InitializeTableDetailListView();						
						ClassID = ID;
						if (ClassID > 0)
							DisplayTableDetailListView(ClassID);

						listView1.ContextMenu = contextMenuTableDetail;
						contextMenuTableDetail.MenuItems[0].Text = Helper.GetValueByKey("Global.PrintingTimetable");
						contextMenuTableDetail.MenuItems[1].Text = Helper.GetValueByKey("Global.PrintingTimetableBySubject");
						contextMenuTableDetail.MenuItems[2].Text = Helper.GetValueByKey("Global.PrintingTimetableByTeacher");
						this.lblTitle.Text = Helper.GetTitleMessage(this.listView1.Items.Count);
						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
					// Any code not matched above, including a tag in a different letter case,
					// lands here.
					default:
					{
						this.Cursor = Cursors.WaitCursor;
						BeginLoadTime();
						this.lblTitle.Text = Helper.GetValueByKey("FrmTELLERA.Message.msgOpenWelcome");
						// SwitchRightPanel still receives the unmatched tag, and the panel then
						// navigates to noticeURL, as the "Rt" case does.
						SwitchRightPanel(tag);
						GotoURL(noticeURL);

						this.Cursor = Cursors.Default;				
						ShowLoadTime();	
						break;
					}
				}
			}
			catch(Exception ex)
			{
				// Only the message and the stack trace are logged. The exception is not rethrown,
				// so the form stays open and the user sees no error.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}
	}
}
