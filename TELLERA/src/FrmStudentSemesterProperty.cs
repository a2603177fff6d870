/*
 * Shows one study record, a student's enrolment in a class, in a tabbed dialog and saves edits to
 * its semester fields. The constructor loads everything through the DataLayer: the study, then the
 * student, the class's semester and the class, filling read-only labels and the editable controls.
 * While loading, the control handlers copy each value into the fields that SaveStudy sends, and
 * bFirstTime stops them from marking changes. After loading, each handler compares its value with
 * the stored study, sets its own change flag and calls FormDataChange, which enables Apply while
 * any flag is set. Results, parents, absences and behaviour are fetched only when their tab is
 * first opened, and their rows open further dialogs whose OK result can reload the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.Media;

using ALDA_Lib;
using TELLERA;
using TELLERA.SemesterWR;
using TELLERA.StudentWR;
using TELLERA.SubjectWR;
using TELLERA.ClassWR;
using TELLERA.BuildingWR;

namespace TELLERA
{
	/// <summary>
	/// Dialog for a single study, built from a DataLayer, a study ID and the owning frmMain; it
	/// disposes itself after Cancel or after any save attempt.
	/// </summary>
	public class FrmStudentSemesterProperty : System.Windows.Forms.Form
	{
		/// <summary>
		/// The order in which pages are added to this control fixes the SelectedIndex values tested
		/// in tabControl1_SelectedIndexChanged.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Value labels such as this one are filled from the Student record by InitialiseForm and
		/// stay blank when the study or student lookup returns null.
		/// </summary>
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		/// <summary>
		/// groupBox1 to groupBox3 are four pixels high and sit between the sections of the General
		/// tab as separator lines.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblHPhone;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.Label lblemail;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblClass;
        /// <summary>
        /// Ticked means a boarding enrolment saved with StudyType "S" and unticked saves "H"; only
        /// the ticked state enables the building, floor and room boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbType;
        /// <summary>
        /// Starts with the designer text "0"; its TextChanged handler parses every edit into the
        /// discount field.
        /// </summary>
        private System.Windows.Forms.TextBox txtDiscount;
		private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// The three room boxes hold names only, so their handlers map a selection back to an ID
		/// through theBuildingList, theFloorList and theRoomList.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbBuilding;
		private System.Windows.Forms.ComboBox cmbFloor;
		private System.Windows.Forms.ComboBox cmbRoom;
		private System.Windows.Forms.RichTextBox txtNote;
        /// <summary>
        /// Parents tab list, filled on the first visit to that tab and reloaded after a parent edit
        /// returns OK.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.CheckBox ckbShowPhoto;
        private System.Windows.Forms.PictureBox pbPhoto;
        private System.Windows.Forms.ComboBox cmbStatus;
        /// <summary>
        /// Locked when the stored study is already registered, so from this form it can only go
        /// from unticked to ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbRegistered;
        private System.Windows.Forms.RichTextBox txtMessage;
        /// <summary>
        /// Behaviour rows for this student and semester; its context menu offers add and resend,
        /// and a double-click opens the focused row for editing.
        /// </summary>
        private System.Windows.Forms.ListView listViewA;
        private System.Windows.Forms.MenuItem mItemReSendEmail;
        private System.Windows.Forms.ContextMenu cmBehavior;
        private System.Windows.Forms.MenuItem mItemAddBehavior;
        /// <summary>
        /// Shows the stored TotalScore with one decimal place; it is display-only and takes no part
        /// in the save.
        /// </summary>
        private System.Windows.Forms.Label lblTotalScore;
        /// <summary>
        /// Each row's Tag holds its OfferID; clicking a row fills listViewAssignment for that
        /// offer.
        /// </summary>
        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Has columns but no rows until a row in listViewResult is clicked.
        /// </summary>
        private System.Windows.Forms.ListView listViewAssignment;
        private System.Windows.Forms.Label lblDitails;
        /// <summary>
        /// One row per absence type with its total; the row Tag carries the type ID used to filter
        /// listViewAbsentDetails.
        /// </summary>
        private System.Windows.Forms.ListView listViewAbsent;
        private System.Windows.Forms.ListView listViewAbsentDetails;
        private System.Windows.Forms.Label lblAbsentDetails;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabSemseterInfo;
        private System.Windows.Forms.TabPage tabResults;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.TabPage tabParents;
        private System.Windows.Forms.TabPage tabAbsent;
        private System.Windows.Forms.TabPage tabBehavior;
        /// <summary>
        /// Caption labels ending in 1 carry a key string in Tag and get their shown text from
        /// Helper.GetTextByControl in InitialiseUILanguage, so the designer text is only a default.
        /// </summary>
        private System.Windows.Forms.Label lblStudentNumber1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblSex1;
        private System.Windows.Forms.Label lblDOB1;
        private System.Windows.Forms.Label lblCreateDate1;
        private System.Windows.Forms.Label lblModifiedBy1;
        private System.Windows.Forms.Label lblModifyDate1;
        private System.Windows.Forms.Label lblAddress21;
        private System.Windows.Forms.Label lblAddress11;
        private System.Windows.Forms.Label lblMobile1;
        private System.Windows.Forms.Label lblEmail1;
        private System.Windows.Forms.Label lblCreateBy1;
        private System.Windows.Forms.Label lblPhone1;
        private System.Windows.Forms.Label lblPCode1;
        private System.Windows.Forms.Label lblClass1;
        private System.Windows.Forms.Label lblStudyStatus;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblTotalScore1;
        private System.Windows.Forms.Label lblBuilding;
        private System.Windows.Forms.Label lblFloor;
        private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.Label lblRoomNumber;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Every read and the single write in this form go through this object; the constructor
        /// must assign it before InitialiseForm runs.
        /// </summary>
        private DataLayer m_DataLayer = null;
        /// <summary>
        /// -1 until InitialiseForm reads the study record, and they stay -1 if there is none.
        /// </summary>
        private int StudentID = -1, ClassID = -1, StudyID = -1;
        /// <summary>
        /// The student behind the study; only its display fields are read, and it is never written
        /// back.
        /// </summary>
        private Student theStudent = null;
        /// <summary>
        /// Filled by InitialiseComboxBuilding. cmbBuilding_SelectedIndexChanged searches it by
        /// name, so it must be loaded before any building can be picked.
        /// </summary>
        private Building[] theBuildingList = null;
        /// <summary>
        /// Replaced by InitialiseComboxFloor each time a building is chosen, and searched by name
        /// in cmbFloor_SelectedIndexChanged.
        /// </summary>
        private Floor[] theFloorList = null;
        /// <summary>
        /// Replaced by InitialiseComboxRoom for each chosen floor; cmbRoom_SelectedIndexChanged
        /// takes RoomID from the matching entry.
        /// </summary>
        private Room[] theRoomList = null;
        /// <summary>
        /// The study as loaded, which every change handler compares against. SaveStudy does not
        /// read it; the saved ID comes from the StudyID field.
        /// </summary>
        private Study theStudyInfo = null;
        /// <summary>
        /// Stays null until Show Photo is first ticked, then holds the fetched photo for later
        /// toggles.
        /// </summary>
        private StudentPhoto theStudentPhoto = null;
        /// <summary>
        /// Supplies the status names shown in cmbStatus and the name-to-ID mapping used when one is
        /// picked.
        /// </summary>
        private StudyStatus[] theStudyStatusList = null;

        /// <summary>
        /// True from construction until the last step of a complete InitialiseForm; handlers test
        /// it to tell loading from user edits.
        /// </summary>
        private bool bFirstTime = true;
        
        /// <summary>
        /// Taken from the class's semester during InitialiseForm. Together with StudentID it keys
        /// the behaviour and absence queries and the add-behaviour dialog.
        /// </summary>
        private int SemesterID = -1;
        /// <summary>
        /// One per lazily filled tab: 1 Results, 2 Parents, 3 Behavior, 4 Absent.
        /// </summary>
        private bool bFirstCheck1 = true;
        private bool bFirstCheck2 = true;
        private bool bFirstCheck3 = true;
        private bool bFirstCheck4 = true;
        /// <summary>
        /// These hold the values SaveStudy sends. The control handlers fill them, including while
        /// InitialiseForm populates the controls, so they start out equal to the stored study.
        /// </summary>
        private int status = -1;
        /// <summary>
        /// Set from txtDiscount on every edit; text that fails to parse leaves 0.0.
        /// </summary>
        private double discount = 0.0;
        /// <summary>
        /// Stays -1 unless a room is picked while the boarding box is ticked, either by the load
        /// sequence or by the user.
        /// </summary>
        private int RoomID = -1;
        /// <summary>
        /// 1 while the registered box is ticked, otherwise 0; it changes only through
        /// ckbRegistered_CheckedChanged.
        /// </summary>
        private int reg = 0;
        private string type = String.Empty;

        /// <summary>
        /// One flag per editable value: 1 status, 2 discount, 3 room, 4 note, 5 message, 6
        /// registered, 7 type.
        /// </summary>
        private bool bChanged1 = false;
        private bool bChanged2 = false;
        private bool bChanged3 = false;
        private bool bChanged4 = false;
        private bool bChanged5 = false;
        private bool bChanged6 = false;
        private bool bChanged7 = false;
        //Result
        private ScoreExchange[] theScoreExchangeList = null;
        /// <summary>
        /// Filled by DisplayAbsentDetailsListView; UpdateAttendanceRecordAction searches it for the
        /// double-clicked record.
        /// </summary>
        private AttendanceRecord[] theAttendanceRecordList = null;
        /// <summary>
        /// The owning main form. Its MessagePanel shows the outcome of adding behaviour and editing
        /// attendance, and it is passed on to the parent dialog.
        /// </summary>
        private frmMain theParentF = null;
        /// <summary>
        /// The parents last fetched for listView1; UpdateParentAction passes the matching object
        /// itself to the edit dialog.
        /// </summary>
        private Parent[] theParentList = null;
		/// <summary>
		/// All loading runs synchronously under a wait cursor, so the dialog is fully populated, or
		/// left partly empty, before it is first shown.
		/// </summary>
		public FrmStudentSemesterProperty(DataLayer dl, int SID, Form f)
		{
			Cursor = Cursors.WaitCursor;
			InitializeComponent();
            // Runs after InitializeComponent because it rewrites the text of controls created
            // there.
            InitialiseUILanguage();
			// InitialiseForm below reads m_DataLayer and StudyID, so both must be assigned first.
			m_DataLayer = dl;
			StudyID = SID;
            // The owner must be a frmMain; any other form type makes this cast throw.
            theParentF = (frmMain)f;	
			InitialiseForm();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// SaveStudy and btnCancel_Click call this directly with true, which releases the
			// designer components before the base class disposes the form.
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
        /// Clear also removes the columns, so the header is rebuilt from scratch; the status column
        /// gets no width and keeps the ListView default.
        /// </summary>
        private void InitializeBehaviorListView()
        {
            listViewA.Clear();
            //
            listViewA.View = View.Details;
            listViewA.FullRowSelect = true;
            listViewA.MultiSelect = false;
            listViewA.CheckBoxes = false;
            listViewA.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            columnHeaderDate.Text = Helper.GetValueByKey("Global.Date");
            columnHeaderDate.Width = 80;
            //
            System.Windows.Forms.ColumnHeader columnHeaderLoglevel = new System.Windows.Forms.ColumnHeader();
            columnHeaderLoglevel.Text = Helper.GetValueByKey("FrmBehavior.Lable.Level");
            columnHeaderLoglevel.Width = 80;
            //
            System.Windows.Forms.ColumnHeader columnHeaderReportBy = new System.Windows.Forms.ColumnHeader();
            columnHeaderReportBy.Text = Helper.GetValueByKey("Global.ReportBy");
            columnHeaderReportBy.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            columnHeaderStatus.Text = Helper.GetValueByKey("Global.Status");
            //
            listViewA.Columns.Add(columnHeaderDate);
            listViewA.Columns.Add(columnHeaderLoglevel);
            listViewA.Columns.Add(columnHeaderReportBy);
            listViewA.Columns.Add(columnHeaderStatus);
        }

        /// <summary>
        /// The parameters shadow the fields of the same name, and every caller passes StudentID and
        /// SemesterID. Rows are fetched again on each call, and a null result leaves the list
        /// empty.
        /// </summary>
        private void DisplayBehaviorListView(int StudentID, int SemesterID)
        {
            // Clearing Items keeps the columns, so InitializeBehaviorListView must have run once
            // before this.
            listViewA.Items.Clear();
            //
            listViewA.BeginUpdate();
            //
            Behavior[] theBehaviorList = m_DataLayer.GetBehaviorListBySemester(StudentID, SemesterID);
            if (theBehaviorList != null)
            {
                for (int i = 0; i < theBehaviorList.Length; i++)
                {
                    // The first column is the behaviour date in the localized date pattern.
                    ListViewItem listItem = new ListViewItem(theBehaviorList[i].BehaviorDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    string severity = Helper.GetValueByKey("Global.Unknown");
                    // Level 1 is High and 3 is Low; any other value shows Unknown.
                    switch (theBehaviorList[i].BehaviorLevel)
                    {
                        case 3:
                            severity = Helper.GetValueByKey("Global.Low");
                            break;
                        case 2:
                            severity = Helper.GetValueByKey("Global.Medium");
                            break;
                        case 1:
                            severity = Helper.GetValueByKey("Global.High");
                            break;
                    }
                    listItem.SubItems.Add(severity);
                    // CreatedBy fills the report-by column.
                    listItem.SubItems.Add(theBehaviorList[i].CreatedBy);
                    // This local shadows the status field, so building the behaviour list never
                    // touches the study status that SaveStudy sends.
                    string status = Helper.GetValueByKey("Global.Unknown");
                    // Status 1, 2 and 3 map to Created, Sent and Closed; any other value shows
                    // Unknown.
                    switch (theBehaviorList[i].BehaviorStatus)
                    {
                        case 1:
                            status = Helper.GetValueByKey("Global.Created");
                            break;
                        case 2:
                            status = Helper.GetValueByKey("Global.Sent");
                            break;
                        case 3:
                            status = Helper.GetValueByKey("Global.Closed");
                            break;
                    }
                    listItem.SubItems.Add(status);
                    //
                    listViewA.Items.Add(listItem);
                    // The ID is stored as a string and parsed back by the double-click and resend
                    // handlers. Items[i] is the row just added only because the list was cleared
                    // above and rows are appended in order.
                    listViewA.Items[i].Tag = theBehaviorList[i].BehaviorID.ToString();
                }
            }
            listViewA.EndUpdate();
        }

        /// <summary>
        /// Builds four columns: relationship, name, and two Yes/No columns filled from
        /// ParentPrimary and ParentStatus.
        /// </summary>
        private void InitializeParentListView1()
        {
            listView1.Clear();
            //
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderParentNo = new System.Windows.Forms.ColumnHeader();
            columnHeaderParentNo.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Relationship");
            columnHeaderParentNo.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderParName = new System.Windows.Forms.ColumnHeader();
            columnHeaderParName.Text = Helper.GetValueByKey("Global.Name");
            columnHeaderParName.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderMobile = new System.Windows.Forms.ColumnHeader();
            columnHeaderMobile.Text = Helper.GetValueByKey("FrmParent.Primary");
            columnHeaderMobile.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderEmail = new System.Windows.Forms.ColumnHeader();
            columnHeaderEmail.Text = Helper.GetValueByKey("Global.Active");
            //
            listView1.Columns.Add(columnHeaderParentNo);
            listView1.Columns.Add(columnHeaderParName);
            listView1.Columns.Add(columnHeaderMobile);
            listView1.Columns.Add(columnHeaderEmail);
        }

        /// <summary>
        /// Keeps the fetched array in theParentList so a double-click can pass the matching Parent
        /// object to the edit dialog without another query. BeginUpdate and EndUpdate bracket the
        /// fill even when the array is null.
        /// </summary>
        private void DisplayParentListView(int StudentID)
        {
            listView1.Items.Clear();
            //
            listView1.BeginUpdate();
            theParentList = m_DataLayer.GetParentListByStudent(StudentID);
            if (theParentList != null)
            {
                for (int i = 0; i < theParentList.Length; i++)
                {
                    ListViewItem listItem = new ListViewItem(theParentList[i].ParentRelation.ToString());
                    listItem.SubItems.Add(theParentList[i].ParentName.ToString());
                    // Only 1 reads as Yes, here and in the status column below; any other value is
                    // No.
                    if (theParentList[i].ParentPrimary == 1)
                    {
                        listItem.SubItems.Add(Helper.GetValueByKey("Global.Yes"));
                    }
                    else
                    {
                        listItem.SubItems.Add(Helper.GetValueByKey("Global.No"));
                    }
                    if (theParentList[i].ParentStatus == 1)
                    {
                        listItem.SubItems.Add(Helper.GetValueByKey("Global.Yes"));
                    }
                    else
                    {
                        listItem.SubItems.Add(Helper.GetValueByKey("Global.No"));
                    }
                    //
                    listView1.Items.Add(listItem);
                    // ParentID is stored as a string; listView1_DoubleClick parses it back.
                    listView1.Items[i].Tag = theParentList[i].ParentID.ToString();
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Builds five columns for subject, offer type, semi-final score, final score and total;
        /// the type column keeps the default width.
        /// </summary>
        private void InitializeResultListView()
        {
            listViewResult.Clear();
            //
            listViewResult.View = View.Details;
            listViewResult.FullRowSelect = true;
            listViewResult.MultiSelect = false;
            listViewResult.CheckBoxes = false;
            listViewResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderName = new System.Windows.Forms.ColumnHeader();
            columnHeaderName.Text = Helper.GetValueByKey("Global.Subject");
            columnHeaderName.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderType = new System.Windows.Forms.ColumnHeader();
            columnHeaderType.Text = Helper.GetValueByKey("Global.Type");
            //
            System.Windows.Forms.ColumnHeader columnHeaderSemiFinal = new System.Windows.Forms.ColumnHeader();
            columnHeaderSemiFinal.Text = Helper.GetValueByKey("FrmAssignment.RadioButton.rdbSemiFinal");
            columnHeaderSemiFinal.Width = 70;
            //
            System.Windows.Forms.ColumnHeader columnHeaderFinal = new System.Windows.Forms.ColumnHeader();
            columnHeaderFinal.Text = Helper.GetValueByKey("FrmAssignment.RadioButton.rdbFinal");
            columnHeaderFinal.Width = 70;
            //
            System.Windows.Forms.ColumnHeader columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            columnHeaderTotal.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");
            columnHeaderTotal.Width = 70;
            //
            listViewResult.Columns.Add(columnHeaderName);
            listViewResult.Columns.Add(columnHeaderType);
            listViewResult.Columns.Add(columnHeaderSemiFinal);
            listViewResult.Columns.Add(columnHeaderFinal);
            listViewResult.Columns.Add(columnHeaderTotal);
        }
	
        /// <summary>
        /// Besides the passed StudentID, the query is also given the ClassID field, so this depends
        /// on InitialiseForm having read the study.
        /// </summary>
        private void DisplayResultListView(int StudentID)
        {
            listViewResult.Items.Clear();
            //
            MyScore[] theMyScoreList = m_DataLayer.GetMyScoreListByStudent(StudentID, ClassID);
            if (theMyScoreList != null)
            {
                listViewResult.BeginUpdate();
                for (int i = 0; i < theMyScoreList.Length; i++)
                {
                    ListViewItem listItem = new ListViewItem(theMyScoreList[i].Subject);
                    listItem.SubItems.Add(theMyScoreList[i].OfferType);
                    // The score columns take the text supplied by the data layer as it is, with no
                    // formatting here.
                    listItem.SubItems.Add(theMyScoreList[i].ScoreSemiFinal);
                    listItem.SubItems.Add(theMyScoreList[i].ScoreFinal);
                    listItem.SubItems.Add(theMyScoreList[i].ScoreTotalText);
                    listViewResult.Items.Add(listItem);
                    // Holds OfferID. listViewResult_Click parses it back, and only values above 0
                    // load assignment details.
                    listViewResult.Items[i].Tag = theMyScoreList[i].OfferID;
                }
                listViewResult.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the assignment, weight, score and weighted-score columns once, on the first visit
        /// to the Results tab.
        /// </summary>
        private void InitializeAssignmentListView()
        {
            listViewAssignment.Clear();
            //
            listViewAssignment.View = View.Details;
            listViewAssignment.FullRowSelect = true;
            listViewAssignment.MultiSelect = false;
            listViewAssignment.CheckBoxes = false;
            listViewAssignment.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderlb1 = new System.Windows.Forms.ColumnHeader();
            columnHeaderlb1.Text = Helper.GetValueByKey("Global.Assignment");
            columnHeaderlb1.Width = 120;
            //
            System.Windows.Forms.ColumnHeader columnHeaderlb2 = new System.Windows.Forms.ColumnHeader();
            columnHeaderlb2.Text = Helper.GetValueByKey("FrmAssignment.Lable.lblWeight");
            columnHeaderlb2.Width = 100;
            //
            System.Windows.Forms.ColumnHeader columnHeaderlb3 = new System.Windows.Forms.ColumnHeader();
            columnHeaderlb3.Text = Helper.GetValueByKey("Global.Score");
            columnHeaderlb3.Width = 70;
            //
            System.Windows.Forms.ColumnHeader columnHeaderlb4 = new System.Windows.Forms.ColumnHeader();
            columnHeaderlb4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");
            columnHeaderlb4.Width = 70;
            //
            listViewAssignment.Columns.Add(columnHeaderlb1);
            listViewAssignment.Columns.Add(columnHeaderlb2);
            listViewAssignment.Columns.Add(columnHeaderlb3);
            listViewAssignment.Columns.Add(columnHeaderlb4);
        }

        /// <summary>
        /// Called with a positive OfferID from listViewResult_Click; it replaces the rows of the
        /// previously clicked offer.
        /// </summary>
        private void DisplayAssignmentListView(int OfferID)
        {
            listViewAssignment.Items.Clear();
            // Uses the StudentID field, so details are only right after InitialiseForm has loaded
            // the study.
            MyAssignment[] theMyAssignmentList = m_DataLayer.GetMyAssignmentListByStudentOffer(StudentID, OfferID);
            if (theMyAssignmentList != null)
            {
                listViewAssignment.BeginUpdate();
                for (int i = 0; i < theMyAssignmentList.Length; i++)
                {
                    ListViewItem listItem = new ListViewItem(theMyAssignmentList[i].Assignment);
                    // A weight of 30 shows as "30%".
                    listItem.SubItems.Add(theMyAssignmentList[i].Weight.ToString() + "%");
                    if (theMyAssignmentList[i].OfferType == "P")
                    {
                        // Weighted contribution for "P" offers: Weight 30 and Score 80 give 30 *
                        // 80 / 100 = 24.0. Other offer types show the score as band text and no
                        // contribution.
                        double score = theMyAssignmentList[i].Weight * theMyAssignmentList[i].Score / 100.0;
                        listItem.SubItems.Add(theMyAssignmentList[i].Score.ToString("0.0"));
                        listItem.SubItems.Add(score.ToString("0.0"));
                    }
                    else
                    {
                        // For offers other than "P" the score column shows band text from
                        // GetTextByScore and the weighted column shows "-".
                        listItem.SubItems.Add(GetTextByScore( theMyAssignmentList[i].Score));
                        listItem.SubItems.Add("-");
                    }
                    listViewAssignment.Items.Add(listItem);
                }
                listViewAssignment.EndUpdate();
            }
        }
        /// <summary>
        /// Two columns: absence type and the number of records of that type.
        /// </summary>
        private void InitializeAbsentListView()
        {
            listViewAbsent.Clear();
            //
            listViewAbsent.View = View.Details;
            listViewAbsent.FullRowSelect = true;
            listViewAbsent.MultiSelect = false;
            listViewAbsent.CheckBoxes = false;
            listViewAbsent.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderType = new System.Windows.Forms.ColumnHeader();
            columnHeaderType.Text = Helper.GetValueByKey("FrmStudent.AbsentType");
            columnHeaderType.Width = 150;
            //
            System.Windows.Forms.ColumnHeader columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            columnHeaderTotal.Text = Helper.GetValueByKey("FrmStudent.TotalReocrds");
            columnHeaderTotal.Width = 100;
            //
            listViewAbsent.Columns.Add(columnHeaderType);
            listViewAbsent.Columns.Add(columnHeaderTotal);
        }

        /// <summary>
        /// Reads the StudentID and SemesterID fields, so it depends on a complete InitialiseForm.
        /// </summary>
        private void DisplayAbsentListView()
        {
            listViewAbsent.Items.Clear();
            AbsentRecord[] theAbsentRecordList = m_DataLayer.GetAbuseRecordsByStudentSemester(StudentID, SemesterID);
            if (theAbsentRecordList != null)
            {
                listViewAbsent.BeginUpdate();
                for (int i = 0; i < theAbsentRecordList.Length; i++)
                {
                    ListViewItem listItem = new ListViewItem(theAbsentRecordList[i].AbsentType);
                    listItem.SubItems.Add(theAbsentRecordList[i].AbsentTotal.ToString());
                    listViewAbsent.Items.Add(listItem);
                    // AbsentTypeID is passed on click as the status filter for the detail list.
                    listViewAbsent.Items[i].Tag = theAbsentRecordList[i].AbsentTypeID;
                }
                listViewAbsent.EndUpdate();
            }
        }

        /// <summary>
        /// Date and reporter columns; rows arrive only when an absence type is clicked.
        /// </summary>
        private void InitializeAbsentDetailsListView()
        {
            listViewAbsentDetails.Clear();
            //
            listViewAbsentDetails.View = View.Details;
            listViewAbsentDetails.FullRowSelect = true;
            listViewAbsentDetails.MultiSelect = false;
            listViewAbsentDetails.CheckBoxes = false;
            listViewAbsentDetails.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            //
            System.Windows.Forms.ColumnHeader columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            columnHeaderDate.Text = Helper.GetValueByKey("FrmStudent.AbsentDate");
            columnHeaderDate.Width = 200;
            //
            System.Windows.Forms.ColumnHeader columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            columnHeaderTotal.Text = Helper.GetValueByKey("Global.ReportBy");
            columnHeaderTotal.Width = 100;
            //
            listViewAbsentDetails.Columns.Add(columnHeaderDate);
            listViewAbsentDetails.Columns.Add(columnHeaderTotal);
        }

        /// <summary>
        /// StatusID is the absence type ID taken from the clicked row's Tag; each call replaces the
        /// rows and theAttendanceRecordList.
        /// </summary>
        private void DisplayAbsentDetailsListView(int StatusID)
        {
            listViewAbsentDetails.Items.Clear();
            // Kept in a field so a double-click can find the record by ID. It holds only the
            // records of the absence type clicked last.
            theAttendanceRecordList = m_DataLayer.GetAttendanceRecordListByStudentSemester(StudentID, SemesterID, StatusID);
            if (theAttendanceRecordList != null)
            {
                listViewAbsentDetails.BeginUpdate();
                for (int i = 0; i < theAttendanceRecordList.Length; i++)
                {
                    // The report date is shown in the localized date pattern.
                    ListViewItem listItem = new ListViewItem(theAttendanceRecordList[i].AttendanceRecordReportDate.ToString(Helper.GetValueByKey("Global.DateFormatString")) );
                    listItem.SubItems.Add(theAttendanceRecordList[i].AttendanceRecordReportBy);
                    listViewAbsentDetails.Items.Add(listItem);
                    // The Tag holds AttendanceRecordID, which the double-click handler parses
                    // back.
                    listViewAbsentDetails.Items[i].Tag = theAttendanceRecordList[i].AttendanceRecordID;
                }
                listViewAbsentDetails.EndUpdate();
            }
        }


        /// <summary>
        /// Adds names only; cmbStatus_SelectedIndexChanged maps a name back to its ID through
        /// theStudyStatusList.
        /// </summary>
        private void InitialiseComboBoxStudyStatus(StudyStatus[] theList)
        {
            // Items follow the order of theList, one name per status.
            cmbStatus.Items.Clear();
            if (theList != null)
            {
                for (int i = 0; i < theList.Length; i++)
                {
                    cmbStatus.Items.Add(theList[i].StudyStatusName);
                }
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudentSemesterProperty));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            this.ckbShowPhoto = new System.Windows.Forms.CheckBox();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.lblModifiedBy1 = new System.Windows.Forms.Label();
            this.lblModifyDate = new System.Windows.Forms.Label();
            this.lblModifyDate1 = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblCreateBy1 = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.lblCreateDate1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblemail = new System.Windows.Forms.Label();
            this.lblEmail1 = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblMobile1 = new System.Windows.Forms.Label();
            this.lblHPhone = new System.Windows.Forms.Label();
            this.lblPhone1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.lblPCode1 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress21 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblAddress11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblDOB1 = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblSex1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblStudentNumber = new System.Windows.Forms.Label();
            this.lblStudentNumber1 = new System.Windows.Forms.Label();
            this.tabSemseterInfo = new System.Windows.Forms.TabPage();
            this.lblTotalScore = new System.Windows.Forms.Label();
            this.lblTotalScore1 = new System.Windows.Forms.Label();
            this.ckbRegistered = new System.Windows.Forms.CheckBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblStudyStatus = new System.Windows.Forms.Label();
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.lblRoomNumber = new System.Windows.Forms.Label();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.cmbBuilding = new System.Windows.Forms.ComboBox();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.ckbType = new System.Windows.Forms.CheckBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblClass1 = new System.Windows.Forms.Label();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.tabParents = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.tabResults = new System.Windows.Forms.TabPage();
            this.lblDitails = new System.Windows.Forms.Label();
            this.listViewAssignment = new System.Windows.Forms.ListView();
            this.listViewResult = new System.Windows.Forms.ListView();
            this.tabAbsent = new System.Windows.Forms.TabPage();
            this.lblAbsentDetails = new System.Windows.Forms.Label();
            this.listViewAbsentDetails = new System.Windows.Forms.ListView();
            this.listViewAbsent = new System.Windows.Forms.ListView();
            this.tabBehavior = new System.Windows.Forms.TabPage();
            this.listViewA = new System.Windows.Forms.ListView();
            this.cmBehavior = new System.Windows.Forms.ContextMenu();
            this.mItemAddBehavior = new System.Windows.Forms.MenuItem();
            this.mItemReSendEmail = new System.Windows.Forms.MenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabSemseterInfo.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabParents.SuspendLayout();
            this.tabResults.SuspendLayout();
            this.tabAbsent.SuspendLayout();
            this.tabBehavior.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabSemseterInfo);
            this.tabControl1.Controls.Add(this.tabSummary);
            this.tabControl1.Controls.Add(this.tabParents);
            this.tabControl1.Controls.Add(this.tabResults);
            this.tabControl1.Controls.Add(this.tabAbsent);
            this.tabControl1.Controls.Add(this.tabBehavior);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(384, 456);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.pbPhoto);
            this.tabGeneral.Controls.Add(this.ckbShowPhoto);
            this.tabGeneral.Controls.Add(this.lblModifiedBy);
            this.tabGeneral.Controls.Add(this.lblModifiedBy1);
            this.tabGeneral.Controls.Add(this.lblModifyDate);
            this.tabGeneral.Controls.Add(this.lblModifyDate1);
            this.tabGeneral.Controls.Add(this.lblCreatedBy);
            this.tabGeneral.Controls.Add(this.lblCreateBy1);
            this.tabGeneral.Controls.Add(this.lblCreateDate);
            this.tabGeneral.Controls.Add(this.lblCreateDate1);
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Controls.Add(this.lblemail);
            this.tabGeneral.Controls.Add(this.lblEmail1);
            this.tabGeneral.Controls.Add(this.lblMobile);
            this.tabGeneral.Controls.Add(this.lblMobile1);
            this.tabGeneral.Controls.Add(this.lblHPhone);
            this.tabGeneral.Controls.Add(this.lblPhone1);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Controls.Add(this.lblPostCode);
            this.tabGeneral.Controls.Add(this.lblPCode1);
            this.tabGeneral.Controls.Add(this.lblAddress2);
            this.tabGeneral.Controls.Add(this.lblAddress21);
            this.tabGeneral.Controls.Add(this.lblAddress1);
            this.tabGeneral.Controls.Add(this.lblAddress11);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.lblDOB);
            this.tabGeneral.Controls.Add(this.lblDOB1);
            this.tabGeneral.Controls.Add(this.lblSex);
            this.tabGeneral.Controls.Add(this.lblSex1);
            this.tabGeneral.Controls.Add(this.lblName);
            this.tabGeneral.Controls.Add(this.lblName1);
            this.tabGeneral.Controls.Add(this.lblStudentNumber);
            this.tabGeneral.Controls.Add(this.lblStudentNumber1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(376, 430);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            // 
            // pbPhoto
            // 
            this.pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPhoto.Location = new System.Drawing.Point(232, 8);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new System.Drawing.Size(112, 120);
            this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPhoto.TabIndex = 32;
            this.pbPhoto.TabStop = false;
            // 
            // ckbShowPhoto
            // 
            this.ckbShowPhoto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbShowPhoto.Location = new System.Drawing.Point(104, 112);
            this.ckbShowPhoto.Name = "ckbShowPhoto";
            this.ckbShowPhoto.TabIndex = 31;
            this.ckbShowPhoto.Tag = "FrmStudent.ShowPhoto";
            this.ckbShowPhoto.Text = "Show Photo";
            this.ckbShowPhoto.CheckedChanged += new System.EventHandler(this.ckbShowPhoto_CheckedChanged);
            // 
            // lblModifiedBy
            // 
            this.lblModifiedBy.Location = new System.Drawing.Point(104, 400);
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(248, 23);
            this.lblModifiedBy.TabIndex = 30;
            // 
            // lblModifiedBy1
            // 
            this.lblModifiedBy1.Location = new System.Drawing.Point(24, 400);
            this.lblModifiedBy1.Name = "lblModifiedBy1";
            this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
            this.lblModifiedBy1.TabIndex = 29;
            this.lblModifiedBy1.Tag = "Global.ModifiedBy";
            this.lblModifiedBy1.Text = "Modified By:";
            // 
            // lblModifyDate
            // 
            this.lblModifyDate.Location = new System.Drawing.Point(104, 376);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new System.Drawing.Size(248, 23);
            this.lblModifyDate.TabIndex = 28;
            // 
            // lblModifyDate1
            // 
            this.lblModifyDate1.Location = new System.Drawing.Point(24, 376);
            this.lblModifyDate1.Name = "lblModifyDate1";
            this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
            this.lblModifyDate1.TabIndex = 27;
            this.lblModifyDate1.Tag = "Global.ModifyDate";
            this.lblModifyDate1.Text = "Modify Date:";
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(104, 352);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(248, 23);
            this.lblCreatedBy.TabIndex = 26;
            // 
            // lblCreateBy1
            // 
            this.lblCreateBy1.Location = new System.Drawing.Point(24, 352);
            this.lblCreateBy1.Name = "lblCreateBy1";
            this.lblCreateBy1.Size = new System.Drawing.Size(64, 23);
            this.lblCreateBy1.TabIndex = 25;
            this.lblCreateBy1.Tag = "Global.CreatedBy";
            this.lblCreateBy1.Text = "Created By:";
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Location = new System.Drawing.Point(104, 328);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(248, 23);
            this.lblCreateDate.TabIndex = 24;
            // 
            // lblCreateDate1
            // 
            this.lblCreateDate1.Location = new System.Drawing.Point(24, 328);
            this.lblCreateDate1.Name = "lblCreateDate1";
            this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
            this.lblCreateDate1.TabIndex = 23;
            this.lblCreateDate1.Tag = "Global.CreateDate";
            this.lblCreateDate1.Text = "Create Date:";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(24, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 4);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            // 
            // lblemail
            // 
            this.lblemail.Location = new System.Drawing.Point(104, 288);
            this.lblemail.Name = "lblemail";
            this.lblemail.Size = new System.Drawing.Size(248, 23);
            this.lblemail.TabIndex = 21;
            // 
            // lblEmail1
            // 
            this.lblEmail1.Location = new System.Drawing.Point(24, 288);
            this.lblEmail1.Name = "lblEmail1";
            this.lblEmail1.Size = new System.Drawing.Size(64, 23);
            this.lblEmail1.TabIndex = 20;
            this.lblEmail1.Tag = "Global.Email";
            this.lblEmail1.Text = "Email:";
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(104, 264);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(248, 23);
            this.lblMobile.TabIndex = 19;
            // 
            // lblMobile1
            // 
            this.lblMobile1.Location = new System.Drawing.Point(24, 264);
            this.lblMobile1.Name = "lblMobile1";
            this.lblMobile1.Size = new System.Drawing.Size(64, 23);
            this.lblMobile1.TabIndex = 18;
            this.lblMobile1.Tag = "Global.Mobile";
            this.lblMobile1.Text = "Mobile:";
            // 
            // lblHPhone
            // 
            this.lblHPhone.Location = new System.Drawing.Point(104, 240);
            this.lblHPhone.Name = "lblHPhone";
            this.lblHPhone.Size = new System.Drawing.Size(248, 23);
            this.lblHPhone.TabIndex = 17;
            // 
            // lblPhone1
            // 
            this.lblPhone1.Location = new System.Drawing.Point(24, 240);
            this.lblPhone1.Name = "lblPhone1";
            this.lblPhone1.Size = new System.Drawing.Size(64, 23);
            this.lblPhone1.TabIndex = 16;
            this.lblPhone1.Tag = "Global.Phone";
            this.lblPhone1.Text = "Phone:";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(24, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 4);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Location = new System.Drawing.Point(104, 200);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(248, 23);
            this.lblPostCode.TabIndex = 14;
            // 
            // lblPCode1
            // 
            this.lblPCode1.Location = new System.Drawing.Point(24, 200);
            this.lblPCode1.Name = "lblPCode1";
            this.lblPCode1.Size = new System.Drawing.Size(64, 23);
            this.lblPCode1.TabIndex = 13;
            this.lblPCode1.Tag = "Global.PCode";
            this.lblPCode1.Text = "Post Code:";
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(104, 176);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(248, 23);
            this.lblAddress2.TabIndex = 12;
            // 
            // lblAddress21
            // 
            this.lblAddress21.Location = new System.Drawing.Point(24, 176);
            this.lblAddress21.Name = "lblAddress21";
            this.lblAddress21.Size = new System.Drawing.Size(64, 23);
            this.lblAddress21.TabIndex = 11;
            this.lblAddress21.Tag = "Global.Address2";
            this.lblAddress21.Text = "Address2:";
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(104, 152);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(248, 23);
            this.lblAddress1.TabIndex = 10;
            // 
            // lblAddress11
            // 
            this.lblAddress11.Location = new System.Drawing.Point(24, 152);
            this.lblAddress11.Name = "lblAddress11";
            this.lblAddress11.Size = new System.Drawing.Size(64, 23);
            this.lblAddress11.TabIndex = 9;
            this.lblAddress11.Tag = "Global.Address1";
            this.lblAddress11.Text = "Address1:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(24, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 4);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(104, 88);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(112, 23);
            this.lblDOB.TabIndex = 7;
            // 
            // lblDOB1
            // 
            this.lblDOB1.Location = new System.Drawing.Point(24, 88);
            this.lblDOB1.Name = "lblDOB1";
            this.lblDOB1.Size = new System.Drawing.Size(72, 23);
            this.lblDOB1.TabIndex = 6;
            this.lblDOB1.Tag = "Global.DateOfBrith";
            this.lblDOB1.Text = "DOB:";
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(104, 64);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(48, 23);
            this.lblSex.TabIndex = 5;
            // 
            // lblSex1
            // 
            this.lblSex1.Location = new System.Drawing.Point(24, 64);
            this.lblSex1.Name = "lblSex1";
            this.lblSex1.Size = new System.Drawing.Size(72, 23);
            this.lblSex1.TabIndex = 4;
            this.lblSex1.Tag = "Global.Sex";
            this.lblSex1.Text = "Sex:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(104, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(112, 23);
            this.lblName.TabIndex = 3;
            // 
            // lblName1
            // 
            this.lblName1.Location = new System.Drawing.Point(24, 40);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(72, 23);
            this.lblName1.TabIndex = 2;
            this.lblName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
            this.lblName1.Text = "Name:";
            // 
            // lblStudentNumber
            // 
            this.lblStudentNumber.Location = new System.Drawing.Point(104, 16);
            this.lblStudentNumber.Name = "lblStudentNumber";
            this.lblStudentNumber.Size = new System.Drawing.Size(112, 23);
            this.lblStudentNumber.TabIndex = 1;
            // 
            // lblStudentNumber1
            // 
            this.lblStudentNumber1.Location = new System.Drawing.Point(24, 16);
            this.lblStudentNumber1.Name = "lblStudentNumber1";
            this.lblStudentNumber1.Size = new System.Drawing.Size(72, 23);
            this.lblStudentNumber1.TabIndex = 0;
            this.lblStudentNumber1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
            this.lblStudentNumber1.Text = "Student No.:";
            // 
            // tabSemseterInfo
            // 
            this.tabSemseterInfo.Controls.Add(this.lblTotalScore);
            this.tabSemseterInfo.Controls.Add(this.lblTotalScore1);
            this.tabSemseterInfo.Controls.Add(this.ckbRegistered);
            this.tabSemseterInfo.Controls.Add(this.cmbStatus);
            this.tabSemseterInfo.Controls.Add(this.lblStudyStatus);
            this.tabSemseterInfo.Controls.Add(this.gbNote);
            this.tabSemseterInfo.Controls.Add(this.cmbRoom);
            this.tabSemseterInfo.Controls.Add(this.lblRoomNumber);
            this.tabSemseterInfo.Controls.Add(this.cmbFloor);
            this.tabSemseterInfo.Controls.Add(this.lblFloor);
            this.tabSemseterInfo.Controls.Add(this.cmbBuilding);
            this.tabSemseterInfo.Controls.Add(this.lblBuilding);
            this.tabSemseterInfo.Controls.Add(this.groupBox4);
            this.tabSemseterInfo.Controls.Add(this.label17);
            this.tabSemseterInfo.Controls.Add(this.txtDiscount);
            this.tabSemseterInfo.Controls.Add(this.lblDiscount);
            this.tabSemseterInfo.Controls.Add(this.ckbType);
            this.tabSemseterInfo.Controls.Add(this.lblClass);
            this.tabSemseterInfo.Controls.Add(this.lblClass1);
            this.tabSemseterInfo.Location = new System.Drawing.Point(4, 22);
            this.tabSemseterInfo.Name = "tabSemseterInfo";
            this.tabSemseterInfo.Size = new System.Drawing.Size(376, 430);
            this.tabSemseterInfo.TabIndex = 1;
            this.tabSemseterInfo.Tag = "FrmStudent.SemesterInfo";
            this.tabSemseterInfo.Text = "Semester Info";
            // 
            // lblTotalScore
            // 
            this.lblTotalScore.Location = new System.Drawing.Point(304, 56);
            this.lblTotalScore.Name = "lblTotalScore";
            this.lblTotalScore.Size = new System.Drawing.Size(40, 24);
            this.lblTotalScore.TabIndex = 21;
            // 
            // lblTotalScore1
            // 
            this.lblTotalScore1.Location = new System.Drawing.Point(232, 56);
            this.lblTotalScore1.Name = "lblTotalScore1";
            this.lblTotalScore1.Size = new System.Drawing.Size(72, 23);
            this.lblTotalScore1.TabIndex = 20;
            this.lblTotalScore1.Tag = "FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore";
            this.lblTotalScore1.Text = "Total Score:";
            // 
            // ckbRegistered
            // 
            this.ckbRegistered.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbRegistered.Location = new System.Drawing.Point(120, 56);
            this.ckbRegistered.Name = "ckbRegistered";
            this.ckbRegistered.Size = new System.Drawing.Size(80, 24);
            this.ckbRegistered.TabIndex = 19;
            this.ckbRegistered.Tag = "FrmStudent.Registered";
            this.ckbRegistered.Text = "Registered";
            this.ckbRegistered.CheckedChanged += new System.EventHandler(this.ckbRegistered_CheckedChanged);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(120, 32);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(96, 21);
            this.cmbStatus.TabIndex = 18;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // lblStudyStatus
            // 
            this.lblStudyStatus.Location = new System.Drawing.Point(24, 32);
            this.lblStudyStatus.Name = "lblStudyStatus";
            this.lblStudyStatus.Size = new System.Drawing.Size(96, 23);
            this.lblStudyStatus.TabIndex = 17;
            this.lblStudyStatus.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.StudyStatus";
            this.lblStudyStatus.Text = "Study Status:";
            // 
            // gbNote
            // 
            this.gbNote.Controls.Add(this.txtNote);
            this.gbNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbNote.Location = new System.Drawing.Point(16, 176);
            this.gbNote.Name = "gbNote";
            this.gbNote.Size = new System.Drawing.Size(344, 248);
            this.gbNote.TabIndex = 15;
            this.gbNote.TabStop = false;
            this.gbNote.Tag = "Global.Note";
            this.gbNote.Text = "Hobbies and Career Goals";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 16);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(338, 229);
            this.txtNote.TabIndex = 0;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // cmbRoom
            // 
            this.cmbRoom.Location = new System.Drawing.Point(88, 144);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(176, 21);
            this.cmbRoom.TabIndex = 13;
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // lblRoomNumber
            // 
            this.lblRoomNumber.Location = new System.Drawing.Point(24, 144);
            this.lblRoomNumber.Name = "lblRoomNumber";
            this.lblRoomNumber.Size = new System.Drawing.Size(56, 23);
            this.lblRoomNumber.TabIndex = 12;
            this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
            this.lblRoomNumber.Text = "Room:";
            // 
            // cmbFloor
            // 
            this.cmbFloor.Location = new System.Drawing.Point(88, 120);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(176, 21);
            this.cmbFloor.TabIndex = 11;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // lblFloor
            // 
            this.lblFloor.Location = new System.Drawing.Point(24, 120);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(56, 23);
            this.lblFloor.TabIndex = 10;
            this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
            this.lblFloor.Text = "Floor:";
            // 
            // cmbBuilding
            // 
            this.cmbBuilding.Location = new System.Drawing.Point(88, 96);
            this.cmbBuilding.Name = "cmbBuilding";
            this.cmbBuilding.Size = new System.Drawing.Size(176, 21);
            this.cmbBuilding.TabIndex = 9;
            this.cmbBuilding.SelectedIndexChanged += new System.EventHandler(this.cmbBuilding_SelectedIndexChanged);
            // 
            // lblBuilding
            // 
            this.lblBuilding.Location = new System.Drawing.Point(24, 96);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(56, 23);
            this.lblBuilding.TabIndex = 8;
            this.lblBuilding.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
            this.lblBuilding.Text = "Building:";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(16, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(344, 8);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(288, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 23);
            this.label17.TabIndex = 6;
            this.label17.Text = "%";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(304, 32);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(40, 20);
            this.txtDiscount.TabIndex = 5;
            this.txtDiscount.Text = "0";
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(232, 32);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(56, 16);
            this.lblDiscount.TabIndex = 4;
            this.lblDiscount.Tag = "FrmTELLERA.ListView.ClassPaymentListView.Discount";
            this.lblDiscount.Text = "Discount:";
            // 
            // ckbType
            // 
            this.ckbType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbType.Location = new System.Drawing.Point(24, 56);
            this.ckbType.Name = "ckbType";
            this.ckbType.Size = new System.Drawing.Size(96, 24);
            this.ckbType.TabIndex = 2;
            this.ckbType.Tag = "FrmStudent.Borading";
            this.ckbType.Text = "Stay School";
            this.ckbType.CheckedChanged += new System.EventHandler(this.ckbType_CheckedChanged);
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(120, 8);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(192, 23);
            this.lblClass.TabIndex = 1;
            // 
            // lblClass1
            // 
            this.lblClass1.Location = new System.Drawing.Point(24, 8);
            this.lblClass1.Name = "lblClass1";
            this.lblClass1.Size = new System.Drawing.Size(48, 23);
            this.lblClass1.TabIndex = 0;
            this.lblClass1.Tag = "Global.Class";
            this.lblClass1.Text = "Class:";
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.txtMessage);
            this.tabSummary.Location = new System.Drawing.Point(4, 22);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Size = new System.Drawing.Size(376, 430);
            this.tabSummary.TabIndex = 3;
            this.tabSummary.Tag = "FrmStudent.Summary";
            this.tabSummary.Text = "Summary";
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(376, 430);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Text = "";
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // tabParents
            // 
            this.tabParents.Controls.Add(this.listView1);
            this.tabParents.Location = new System.Drawing.Point(4, 22);
            this.tabParents.Name = "tabParents";
            this.tabParents.Size = new System.Drawing.Size(376, 430);
            this.tabParents.TabIndex = 2;
            this.tabParents.Tag = "FrmParent.Parent";
            this.tabParents.Text = "Parents";
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(376, 176);
            this.listView1.TabIndex = 0;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.lblDitails);
            this.tabResults.Controls.Add(this.listViewAssignment);
            this.tabResults.Controls.Add(this.listViewResult);
            this.tabResults.Location = new System.Drawing.Point(4, 22);
            this.tabResults.Name = "tabResults";
            this.tabResults.Size = new System.Drawing.Size(376, 430);
            this.tabResults.TabIndex = 5;
            this.tabResults.Tag = "Global.Results";
            this.tabResults.Text = "Results";
            // 
            // lblDitails
            // 
            this.lblDitails.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblDitails.Location = new System.Drawing.Point(8, 232);
            this.lblDitails.Name = "lblDitails";
            this.lblDitails.Size = new System.Drawing.Size(192, 16);
            this.lblDitails.TabIndex = 2;
            this.lblDitails.Tag = "FrmStudent.Details";
            this.lblDitails.Text = "Result Details:";
            // 
            // listViewAssignment
            // 
            this.listViewAssignment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewAssignment.Location = new System.Drawing.Point(0, 254);
            this.listViewAssignment.Name = "listViewAssignment";
            this.listViewAssignment.Size = new System.Drawing.Size(376, 176);
            this.listViewAssignment.TabIndex = 1;
            // 
            // listViewResult
            // 
            this.listViewResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewResult.Location = new System.Drawing.Point(0, 0);
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Size = new System.Drawing.Size(376, 216);
            this.listViewResult.TabIndex = 0;
            this.listViewResult.Click += new System.EventHandler(this.listViewResult_Click);
            // 
            // tabAbsent
            // 
            this.tabAbsent.Controls.Add(this.lblAbsentDetails);
            this.tabAbsent.Controls.Add(this.listViewAbsentDetails);
            this.tabAbsent.Controls.Add(this.listViewAbsent);
            this.tabAbsent.Location = new System.Drawing.Point(4, 22);
            this.tabAbsent.Name = "tabAbsent";
            this.tabAbsent.Size = new System.Drawing.Size(376, 430);
            this.tabAbsent.TabIndex = 6;
            this.tabAbsent.Tag = "FrmAbsent.Absent";
            this.tabAbsent.Text = "Absent";
            // 
            // lblAbsentDetails
            // 
            this.lblAbsentDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAbsentDetails.Location = new System.Drawing.Point(8, 184);
            this.lblAbsentDetails.Name = "lblAbsentDetails";
            this.lblAbsentDetails.Size = new System.Drawing.Size(184, 16);
            this.lblAbsentDetails.TabIndex = 2;
            this.lblAbsentDetails.Tag = "FrmStudent.Details";
            this.lblAbsentDetails.Text = "Absent Details:";
            // 
            // listViewAbsentDetails
            // 
            this.listViewAbsentDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewAbsentDetails.Location = new System.Drawing.Point(0, 206);
            this.listViewAbsentDetails.Name = "listViewAbsentDetails";
            this.listViewAbsentDetails.Size = new System.Drawing.Size(376, 224);
            this.listViewAbsentDetails.TabIndex = 1;
            this.listViewAbsentDetails.DoubleClick += new System.EventHandler(this.listViewAbsentDetails_DoubleClick);
            // 
            // listViewAbsent
            // 
            this.listViewAbsent.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewAbsent.Location = new System.Drawing.Point(0, 0);
            this.listViewAbsent.Name = "listViewAbsent";
            this.listViewAbsent.Size = new System.Drawing.Size(376, 168);
            this.listViewAbsent.TabIndex = 0;
            this.listViewAbsent.Click += new System.EventHandler(this.listViewAbsent_Click);
            // 
            // tabBehavior
            // 
            this.tabBehavior.Controls.Add(this.listViewA);
            this.tabBehavior.Location = new System.Drawing.Point(4, 22);
            this.tabBehavior.Name = "tabBehavior";
            this.tabBehavior.Size = new System.Drawing.Size(376, 430);
            this.tabBehavior.TabIndex = 4;
            this.tabBehavior.Tag = "FrmBehavior.Behavior";
            this.tabBehavior.Text = "Behavior";
            // 
            // listViewA
            // 
            this.listViewA.ContextMenu = this.cmBehavior;
            this.listViewA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewA.Location = new System.Drawing.Point(0, 0);
            this.listViewA.Name = "listViewA";
            this.listViewA.Size = new System.Drawing.Size(376, 430);
            this.listViewA.TabIndex = 0;
            this.listViewA.DoubleClick += new System.EventHandler(this.listViewA_DoubleClick);
            // 
            // cmBehavior
            // 
            this.cmBehavior.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemAddBehavior,
            this.mItemReSendEmail});
            // 
            // mItemAddBehavior
            // 
            this.mItemAddBehavior.Index = 0;
            this.mItemAddBehavior.Text = "Add Behavior";
            this.mItemAddBehavior.Click += new System.EventHandler(this.mItemAddBehavior_Click);
            // 
            // mItemReSendEmail
            // 
            this.mItemReSendEmail.Index = 1;
            this.mItemReSendEmail.Text = "Re Email or SMS";
            this.mItemReSendEmail.Click += new System.EventHandler(this.mItemReSendEmail_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(224, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(304, 464);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(144, 464);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmStudentSemesterProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 496);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStudentSemesterProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Study Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStudentSemesterProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmStudentSemesterProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabSemseterInfo.ResumeLayout(false);
            this.gbNote.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tabParents.ResumeLayout(false);
            this.tabResults.ResumeLayout(false);
            this.tabAbsent.ResumeLayout(false);
            this.tabBehavior.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs once, from the constructor. Order: study, status list, student, semester and class,
        /// then labels, checkboxes, status, room and texts. Each control assignment raises its
        /// handler, which loads the send-values while bFirstTime is still true.
        /// </summary>
        private void InitialiseForm()
        {
            // Apply and the room boxes start disabled. FormDataChange is the only place that
            // enables Apply.
            btnApply.Enabled = false;
            cmbBuilding.Enabled = false;
            cmbFloor.Enabled = false;
            cmbRoom.Enabled = false;
            // The study fetched by ID supplies StudentID and ClassID for every later query.
            theStudyInfo = m_DataLayer.GetStudyDetail(StudyID);
            // With no study record the form is left empty and Apply stays disabled.
            if (theStudyInfo == null) return;
            StudentID = theStudyInfo.StudyStudentID;
            ClassID = theStudyInfo.StudyClassID;
            // The status list is loaded before the early return for a missing student, so
            // cmbStatus has names even then.
            theStudyStatusList = m_DataLayer.GetStudyStatusList();
            if (theStudyStatusList != null)
            {
                InitialiseComboBoxStudyStatus(theStudyStatusList);
            }
            theStudent = m_DataLayer.GetStudentDetails(StudentID);
            if (theStudent == null) return;      
            // The semester is looked up through the class, not the study; SemesterID then keys the
            // behaviour and absence tabs.
            Semester theSemester = m_DataLayer.GetSemesterDetailsByClass(ClassID);
            SemesterID = theSemester.SemesterID;
            string SemeterName = theSemester.SemesterName; 
            // With an empty semester name the designer title is kept.
            if (SemeterName != String.Empty)
            {
                // The window title becomes the semester name, student name and student number
                // joined by " - ".
                this.Text = SemeterName + " - " + theStudent.StudentName + " - " + theStudent.StudentNumber;
            }
            lblStudentNumber.Text = theStudent.StudentNumber;
            lblName.Text = theStudent.StudentName;
            lblSex.Text = theStudent.StudentSex;
            // The birth date uses the date pattern; the create and modify stamps below use the
            // date-time pattern.
            lblDOB.Text = theStudent.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
            lblAddress1.Text = theStudent.StudentAddress1;
            lblAddress2.Text = theStudent.StudentAddress2;
            lblPostCode.Text = theStudent.StudentPostCode;
            lblHPhone.Text = theStudent.StudentPhone;
            lblMobile.Text = theStudent.StudentMobile;
            lblemail.Text = theStudent.StudentEmail;
            lblCreateDate.Text = theStudent.StudentCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
            lblModifyDate.Text = theStudent.StudentModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
            lblCreatedBy.Text = theStudent.CreatedBy;
            lblModifiedBy.Text = theStudent.ModifiedBy;
            Class theClass = m_DataLayer.GetClassDetails(ClassID);
            //
            if (theStudyInfo != null)
            {
                // A null class lookup shows the localized unknown text instead of a class name.
                string className = Helper.GetValueByKey("Global.Unkwown");
                if (theClass != null)
                {
                    className = theClass.ClassName;
                }
                lblClass.Text = className;
                // "S" ticks the boarding box. Any other stored type shows as unticked and is saved
                // back as "H".
                if (theStudyInfo.StudyType == "S")
                {
                    ckbType.Checked = true;
                }
                else
                {
                    ckbType.Checked = false;
                }
                // CheckedChanged fires only when the value changes, so for an unregistered study
                // reg stays at its initial 0, which already matches the stored value.
                if (theStudyInfo.StudyReg == 1)
                {
                    ckbRegistered.Checked = true;
                    // Once registered, the box is locked, so registration cannot be withdrawn from
                    // this screen.
                    ckbRegistered.Enabled = false;
                }
                else
                {
                    ckbRegistered.Checked = false;
                    ckbRegistered.Enabled = true;
                }
                // If no status ID matches the stored one, nothing is selected and status stays -1.
                if (theStudyStatusList != null)
                {
                    for (int i = 0; i < theStudyStatusList.Length; i++)
                    {
                        if (theStudyStatusList[i].StudyStatusID == theStudyInfo.StudyStatus)
                        {
                            // Setting SelectedIndex fires cmbStatus_SelectedIndexChanged, which
                            // fills the status field while bFirstTime keeps the change flag off.
                            // FindString picks the first item that begins with the name, ignoring
                            // case.
                            cmbStatus.SelectedIndex = cmbStatus.FindStringExact(theStudyStatusList[i].StudyStatusName);
                        }
                    }
                }

                // For a non-boarding enrolment the room boxes stay disabled and RoomID stays -1.
                if (ckbType.Checked)
                {
                    // The stored room is fetched first. Its building and floor IDs decide which
                    // lists are loaded and which items are selected.
                    Room theRoom = m_DataLayer.GetRoomDetails(theStudyInfo.StudyRoomID);
                    cmbBuilding.Enabled = true;
                    cmbFloor.Enabled = true;
                    cmbRoom.Enabled = true;
                    InitialiseComboxBuilding();
                    // Fetches again only when the call above produced no list.
                    if (theBuildingList == null)
                    {
                        theBuildingList = m_DataLayer.GetBuildingList();
                    }
                    if (theBuildingList != null)
                    {
                        if (theRoom != null)
                        {
                            // Fills theFloorList and theRoomList for the stored room, so the loops
                            // below have names to match against.
                            InitialiseComboxFloor(theRoom.RoomBuildingID);
                            InitialiseComboxRoom(theRoom.RoomFloorID);
                            for (int i = 0; i < theBuildingList.Length; i++)
                            {
                                if (theBuildingList[i].BuildingID == theRoom.RoomBuildingID)
                                {
                                    // Order matters here. Selecting the building fires
                                    // cmbBuilding_SelectedIndexChanged, which clears and reloads
                                    // the floor list. Selecting the floor in turn reloads the room
                                    // list. So the floor must be picked after the building and the
                                    // room after the floor, or the earlier pick would be wiped.
                                    // Picking the room fires cmbRoom_SelectedIndexChanged, and
                                    // that is what sets RoomID on load.
                                    cmbBuilding.SelectedItem = theBuildingList[i].BuildingName;
                                }
                            }
                            // By now theFloorList holds the floors of the stored room's building,
                            // either from the direct call above or from the reload that the
                            // building selection raised.
                            for (int j = 0; j < theFloorList.Length; j++)
                            {
                                if (theFloorList[j].FloorID == theRoom.RoomFloorID)
                                {
                                    cmbFloor.SelectedItem = theFloorList[j].FloorName;
                                }
                            }
                            for (int k = 0; k < theRoomList.Length; k++)
                            {
                                if (theRoomList[k].RoomID == theRoom.RoomID)
                                {
                                    cmbRoom.SelectedItem = theRoomList[k].RoomNumber;
                                }
                            }
                        }
                    }
                }
                // These assignments fire the TextChanged handlers, which set discount while
                // bFirstTime holds the change flags off.
                txtDiscount.Text = theStudyInfo.StudyDiscount.ToString();
                // One decimal place, so 72.46 shows as "72.5".
                lblTotalScore.Text = theStudyInfo.TotalScore.ToString("0.0");
                txtNote.Text = theStudyInfo.StudyNote;
                txtMessage.Text = theStudyInfo.StudyMessage;
            }
            // Every handler that sets a bChanged flag skips that step while this is true. The
            // events fired above while filling the controls therefore load status, reg, discount
            // and RoomID without enabling Apply. If either early return above is taken, this is
            // never cleared and Apply stays disabled for the life of the form.
            bFirstTime = false;
        }


        /// <summary>
        /// Inverts each room box's enabled state on its own rather than setting it from the
        /// checkbox.
        /// </summary>
        private void TaggleBuilding()
        {
            if (cmbBuilding.Enabled)
            {
                cmbBuilding.Enabled = false;
            }
            else
            {
                cmbBuilding.Enabled = true;
            }
            if (cmbFloor.Enabled)
            {
                cmbFloor.Enabled = false;
            }
            else
            {
                cmbFloor.Enabled = true;
            }
            if (cmbRoom.Enabled)
            {
                cmbRoom.Enabled = false;
            }
            else
            {
                cmbRoom.Enabled = true;
            }
        }
        /// <summary>
        /// Reloads the buildings and rebuilds the box, so the previous selection is lost and a
        /// building must be picked again.
        /// </summary>
        private void InitialiseComboxBuilding()
        {
            cmbBuilding.Items.Clear();
            // Also refreshes theBuildingList, which cmbBuilding_SelectedIndexChanged searches by
            // name.
            theBuildingList = m_DataLayer.GetBuildingList();
            if (theBuildingList != null)
            {
                for (int i = 0; i < theBuildingList.Length; i++)
                {
                    cmbBuilding.Items.Add(theBuildingList[i].BuildingName);
                }
            }
        }

        /// <summary>
        /// Called with the chosen building's ID from the building handler, and once directly by
        /// InitialiseForm before the stored building is selected.
        /// </summary>
        private void InitialiseComboxFloor(int BuildingID)
        {
            cmbFloor.SelectedItem = String.Empty;
            cmbFloor.Items.Clear();
            // Rooms belong to the previous building and are cleared with it.
            cmbRoom.Items.Clear();
            cmbRoom.Text = String.Empty;
            // After load, changing building discards the picked room: RoomID goes back to the
            // stored room and its flag is cleared, so Apply reflects only the other edits until a
            // new room is chosen.
            if (!bFirstTime && theStudyInfo != null)
            {
                RoomID = theStudyInfo.StudyRoomID;
                bChanged3 = false;
                FormDataChange();
            }
            theFloorList = m_DataLayer.GetFloorListByBuilding(BuildingID);
            if (theFloorList != null)
            {
                for (int i = 0; i < theFloorList.Length; i++)
                {
                    cmbFloor.Items.Add(theFloorList[i].FloorName);
                }
            }
        }

        /// <summary>
        /// Replaces theRoomList with the rooms of the given floor and lists their numbers; the
        /// previously picked room is cleared.
        /// </summary>
        private void InitialiseComboxRoom(int FloorID)
        {
            cmbRoom.SelectedItem = String.Empty;
            cmbRoom.Items.Clear();
            theRoomList = m_DataLayer.GetRoomListByFloor(FloorID, 3);
            if (theRoomList != null)
            {
                for (int i = 0; i < theRoomList.Length; i++)
                {
                    cmbRoom.Items.Add(theRoomList[i].RoomNumber);
                }
            }
        }

        /// <summary>
        /// Reachable only while Apply is enabled, which requires at least one change flag to be
        /// set.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            //reg status type discount room text text
            SaveStudy();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel disposes the form at once and nothing is saved.
            DialogResult = DialogResult.Cancel;
            Dispose(true);
        }

        /// <summary>
        /// Sends the full record, not only the changed values. StudyID, type, registration, status,
        /// discount, room, note and summary message all go to UpdateStudy in one call.
        /// </summary>
        private void SaveStudy()
        {
            // Reset so that only a return of 1 from this attempt yields OK.
            DialogResult = DialogResult.None;
            Cursor = Cursors.WaitCursor;
            // Disabling Apply first also stops the Enter key handler from calling this again while
            // the save runs.
            btnApply.Enabled = false;
            try
            {
                Study theInfo = new Study();
                theInfo.StudyID = StudyID;
                // The saved type comes from the checkbox itself, not from the type field.
                theInfo.StudyType = ckbType.Checked ? "S" : "H";
                theInfo.StudyReg = reg;
                theInfo.StudyStatus = status;
                theInfo.StudyDiscount = discount;
                // RoomID is -1 for an enrolment loaded as non-boarding and never switched. After
                // the box is unchecked it keeps its last value, and that is still sent here.
                theInfo.StudyRoomID = RoomID;
                theInfo.StudyNote = txtNote.Text;
                theInfo.StudyMessage = txtMessage.Text;
                int retValue = m_DataLayer.UpdateStudy(theInfo);
                // Only a return of exactly 1 gives OK. Any other value leaves DialogResult at
                // None, and an exception gives Abort after logging.
                if (retValue == 1)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception er)
            {
                DialogResult = DialogResult.Abort;
                // Logged with the exception message and stack trace; nothing is shown to the user
                // here.
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The form is disposed after every attempt, whether it succeeded or not, so a
                // failed save cannot be retried from this instance.
                Dispose(true);
            }
        }


        /// <summary>
        /// The Tag string is parsed back to the ParentID stored by DisplayParentListView.
        /// </summary>
        private void listView1_DoubleClick(object sender, System.EventArgs e)
        {
            int ParentID = int.Parse(listView1.FocusedItem.Tag.ToString());
            // Non-positive IDs do nothing.
            if (ParentID > 0)
            {
                UpdateParentAction(ParentID);
            }
        }

        private void UpdateParentAction(int ParentID)
        {
            // Looks the parent up in the list loaded for the view rather than fetching it again.
            if (ParentID < 1 || theParentList == null) return;
            Parent theParent = null;
            // Linear search by ID; the first match is used.
            for (int i = 0; i < theParentList.Length; i++)
            {
                if (theParentList[i].ParentID == ParentID)
                {
                    theParent = theParentList[i];
                    break;
                }
            }
            if (theParent == null) return;
            DialogResult Result = DisplayParentPropertyForm(theParent);
            if (Result == DialogResult.OK)
            {
                // The parent list is reloaded from the data layer only on OK. Cancel is silent,
                // and any other result shows a message box.
                DisplayParentListView(StudentID);
            }
            else if (Result != DialogResult.Cancel)
            {
                MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
            }
        }

        /// <summary>
        /// Opens the parent editor modally with the data layer and the main form, then repaints
        /// this form before returning the dialog's result.
        /// </summary>
        private DialogResult DisplayParentPropertyForm(Parent theParent)
        {
            FrmParentProperty theParentProperty = new FrmParentProperty(m_DataLayer, theParent, theParentF);
            DialogResult Result = theParentProperty.ShowDialog();
            Refresh();
            return Result;
        }

        /// <summary>
        /// Ticking loads or reuses the photo. Unticking only clears the picture box and keeps the
        /// cached photo.
        /// </summary>
        private void ckbShowPhoto_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbShowPhoto.Checked)
            {
                ShowStudentPhoto();
            }
            else
            {
                pbPhoto.Image = null;
            }
        }

        private void ShowStudentPhoto()
        {
            // The photo is fetched once and reused on later toggles of Show Photo.
            if (theStudentPhoto == null)
            {
                theStudentPhoto = m_DataLayer.GetStudentPhoto(StudentID);
            }
            if (theStudentPhoto == null)
            {
                // When there is no photo, the placeholder is read from a path relative to the
                // current working directory, again on every toggle.
                pbPhoto.Image = Image.FromFile(@"Images/anon_user.gif");
                return;
            }
            byte[] buffer = theStudentPhoto.SPPhoto;
            // The stream is left open because a Bitmap built from a stream needs that stream for
            // the bitmap's whole lifetime.
            System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer);
            // The bytes must be in an image format Bitmap can read. Otherwise the constructor
            // throws, and nothing in this handler catches it.
            Bitmap bmp = new Bitmap(stream);
            pbPhoto.Image = bmp;
        }
        
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (theStudyStatusList == null)
            {
                return;
            }
            for (int i = 0; i < theStudyStatusList.Length; i++)
            {
                // Maps the shown name back to its ID by exact match. If nothing matches, status
                // keeps its previous value, which is -1 before any match.
                if (theStudyStatusList[i].StudyStatusName == cmbStatus.SelectedItem.ToString())
                {
                    status = theStudyStatusList[i].StudyStatusID;
                    break;
                }
            }
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // IDs are compared, so reselecting the stored status clears the flag again.
                if (status != theStudyInfo.StudyStatus)
                {
                    bChanged1 = true;
                }
                else
                {
                    bChanged1 = false;
                }
                FormDataChange();
            }
        }

        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsed with the current culture. Text that does not parse, including an empty
                // box, resets the value to 0 and writes "0" back, which fires this handler again
                // with valid text. No range is applied: "12.5" gives 12.5, and "-5" or "150" are
                // kept as typed.
                discount = Convert.ToDouble(txtDiscount.Text);
            }
            catch
            {
                discount = 0.0;
                txtDiscount.Text = discount.ToString();
            }
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // The parsed value is compared exactly with the stored one, so typing "10.0" over
                // a stored 10 counts as unchanged.
                if (discount != theStudyInfo.StudyDiscount)
                {
                    bChanged2 = true;
                }
                else
                {
                    bChanged2 = false;
                }
                FormDataChange();
            }
        }

        /// <summary>
        /// Runs both for user picks and for the selection made during load; either way it reloads
        /// floors and clears rooms through InitialiseComboxFloor.
        /// </summary>
        private void cmbBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < theBuildingList.Length; i++)
            {
                // Matched by name, so the first building with the selected name decides which
                // floors load.
                if (cmbBuilding.SelectedItem.ToString() == theBuildingList[i].BuildingName)
                {
                    InitialiseComboxFloor(theBuildingList[i].BuildingID);
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads rooms for the picked floor. Unlike a building change, it does not reset RoomID
        /// or the room flag.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < theFloorList.Length; i++)
            {
                // Matched by name, so the first floor with the selected name decides which rooms
                // load.
                if (cmbFloor.SelectedItem.ToString() == theFloorList[i].FloorName)
                {
                    InitialiseComboxRoom(theFloorList[i].FloorID);
                    break;
                }
            }
        }

        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While not boarding, the selection is ignored and RoomID keeps its last value. Rooms
            // are matched by their RoomNumber text, and the first match wins.
            if (!ckbType.Checked)
            {
                return;   
            }
            for (int i = 0; i < theRoomList.Length; i++)
            {
                string tmp = theRoomList[i].RoomNumber.ToString();
                if (tmp.Equals(cmbRoom.SelectedItem.ToString()))
                {
                    // The ID of the matching room becomes the value SaveStudy will send.
                    RoomID = theRoomList[i].RoomID;
                    break;
                }
            }
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // Only a room change counts. Picking a building or floor alone reloads the lists
                // below it but never enables Apply.
                if (RoomID != theStudyInfo.StudyRoomID)
                {
                    bChanged3 = true;
                }
                else
                {
                    bChanged3 = false;
                }
                FormDataChange();
            }
        }

        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // The box text is trimmed but the stored note is not. Text that differs from a
                // stored note without surrounding whitespace only by leading or trailing spaces
                // therefore counts as unchanged. SaveStudy still sends the untrimmed text.
                if (txtNote.Text.Trim() != theStudyInfo.StudyNote)
                {
                    bChanged4 = true;
                }
                else
                {
                    bChanged4 = false;
                }
                FormDataChange();
            }
        }

        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // Same trimmed comparison as the note box, tracked in bChanged5.
                if (txtMessage.Text.Trim() != theStudyInfo.StudyMessage)
                {
                    bChanged5 = true;
                }
                else
                {
                    bChanged5 = false;
                }
                FormDataChange();
            }
        }

        /// <summary>
        /// The box is locked when the stored value is 1, so this flag can only be set by ticking an
        /// unregistered study, and unticking it again clears the flag.
        /// </summary>
        private void ckbRegistered_CheckedChanged(object sender, EventArgs e)
        {
            reg = ckbRegistered.Checked ? 1 : 0;
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                if (reg != theStudyInfo.StudyReg)
                {
                    bChanged6 = true;
                }
                else
                {
                    bChanged6 = false;
                }
                FormDataChange();
            }
        }

        private void ckbType_CheckedChanged(object sender, EventArgs e)
        {
            // Check Data Change;
            if (!bFirstTime && theStudyInfo != null)
            {
                // Flipping keeps the three room boxes in step only while they start out enabled
                // exactly when the box is ticked. InitialiseForm sets that up by enabling them
                // only for a boarding enrolment. During load this whole block is skipped, which is
                // why InitialiseForm enables them itself.
                TaggleBuilding();
                // This value feeds only the change check below.
                type = ckbType.Checked ? "S" : "H";
                if (ckbType.Checked)
                {
                    // Only the building list is reloaded. The floor and room lists keep their
                    // earlier contents until a building is picked.
                    InitialiseComboxBuilding();
                }
                if (type != theStudyInfo.StudyType)
                {
                    bChanged7 = true;
                }
                else
                {
                    bChanged7 = false;
                }
                FormDataChange();
            }
        }

        private void FormDataChange()
        {
            // Recomputed from all flags, so reverting the only edit disables Apply again.
            if (bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 || bChanged6 || bChanged7)
            {
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        private void listViewA_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception, including one from having no focused row, is logged and not
                // shown.
                int BehaviorID = int.Parse(listViewA.FocusedItem.Tag.ToString());
                UpdateBehaviorAction(BehaviorID);
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Cancel returns quietly, and any result other than OK or Cancel is reported in a message
        /// box.
        /// </summary>
        private void UpdateBehaviorAction(int BehaviorID)
        {
            DialogResult Result = DisplayBehaviorPropertyForm(BehaviorID);
            if (Result == DialogResult.OK)
            {
                // Reloads the behaviour rows only when the edit form returns OK.
                DisplayBehaviorListView(StudentID ,SemesterID);
            }
            else if (Result != DialogResult.Cancel)
            {
                MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
            }
        }

        /// <summary>
        /// The behaviour editor receives only the ID and does its own loading.
        /// </summary>
        private DialogResult DisplayBehaviorPropertyForm(int BehaviorID)
        {
            FrmBehaviorProperty theBehaviorPropertyForm = new FrmBehaviorProperty(m_DataLayer, BehaviorID);
            DialogResult Result = theBehaviorPropertyForm.ShowDialog();
            Refresh();
            return Result;
        }

        private void mItemAddBehavior_Click(object sender, System.EventArgs e)
        {
            AddBehavior();
        }

        private void AddBehavior()
        {
            // OK reloads the behaviour list from the data layer, and Cancel does nothing.
            DialogResult Result = DisplayAddBehaviorForm();
            if (Result == DialogResult.OK)
            {
                DisplayBehaviorListView(StudentID, SemesterID);
            }
            else if (Result != DialogResult.Cancel)
            {
                // Unlike the edit path, a failed add is reported in the main form's message panel
                // rather than a message box.
                theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
            }
        }

        /// <summary>
        /// The add dialog is given StudentID and SemesterID, which ties the new behaviour to this
        /// study's student and semester.
        /// </summary>
        private DialogResult DisplayAddBehaviorForm()
        {
            FrmAddBehavior theAddBehaviorForm = new FrmAddBehavior(m_DataLayer, StudentID, SemesterID);
            DialogResult Result = theAddBehaviorForm.ShowDialog();
            Refresh();
            return Result;
        }

        /// <summary>
        /// Result starts at -1, so a non-positive ID skips both the data layer call and the redraw.
        /// </summary>
        private void mItemReSendEmail_Click(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                int Result = -1;
                int BehaviorID = int.Parse(listViewA.FocusedItem.Tag.ToString());
                if (BehaviorID > 0)
                {
                    Result = m_DataLayer.ReEmailAndSMSBehavior(BehaviorID);
                }
                // The list is redrawn only when the data layer reports a positive result. Any
                // exception, including one from having no focused row, is logged and not shown.
                if (Result > 0)
                {
                    DisplayBehaviorListView(StudentID, SemesterID);
                }
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Each tab is filled once, on its first visit. The indices are positions in the order
            // the pages are added in InitializeComponent, not their TabIndex values: General 0,
            // Semester Info 1, Summary 2, Parents 3, Results 4, Absent 5, Behavior 6. Reordering
            // the tabs requires changing these numbers.
            if (bFirstCheck1 && tabControl1.SelectedIndex == 4)
            {
                // The assignment columns are built now, but rows arrive only when a result is
                // clicked.
                InitializeResultListView();
                DisplayResultListView(StudentID);
                InitializeAssignmentListView();
                bFirstCheck1 = false;
            }
            else if (bFirstCheck2 && tabControl1.SelectedIndex == 3)
            {
                InitializeParentListView1();
                DisplayParentListView(this.StudentID);
                bFirstCheck2 = false;
            }
            else if (bFirstCheck3 && tabControl1.SelectedIndex == 6)
            {
                InitializeBehaviorListView();
                DisplayBehaviorListView(StudentID, SemesterID);
                // The context menu items are not covered by InitialiseUILanguage, so their
                // localized text is set on the first visit to this tab.
                cmBehavior.MenuItems[0].Text = Helper.GetValueByKey("FrmBehaviour.AddBehaviour");
                cmBehavior.MenuItems[1].Text = Helper.GetValueByKey("FrmAccident.ReSend");
                bFirstCheck3 = false;
            }
            else if (bFirstCheck4 && tabControl1.SelectedIndex == 5)
            {
                InitializeAbsentListView();
                DisplayAbsentListView();
                InitializeAbsentDetailsListView();
                bFirstCheck4 = false;
            }
            Cursor = Cursors.Default;
        }

        private void FrmStudentSemesterProperty_Load(object sender, System.EventArgs e)
        {
            // Registers this instance in the main form's shared openForms collection.
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// Opens the help file named in helpProvider1 at its keyword index, using the localized
        /// keyword for this screen.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyStudent"));
        }

        /// <summary>
        /// Handles Click rather than a selection change, so moving the selection with the keyboard
        /// does not refresh the details. Exceptions, such as one from having no focused row, are
        /// only logged.
        /// </summary>
        private void listViewResult_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The Tag holds the OfferID set by DisplayResultListView; non-positive IDs are
                // ignored.
                int OfferID = int.Parse(listViewResult.FocusedItem.Tag.ToString());
                if (OfferID > 0)
                {
                    DisplayAssignmentListView(OfferID);
                    // The details caption becomes the clicked subject followed by the localized
                    // details word.
                    lblDitails.Text = listViewResult.FocusedItem.Text + " " + Helper.GetValueByKey("FrmStudent.Details");
                }
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Same Click-only behaviour and logging as the results list.
        /// </summary>
        private void listViewAbsent_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The Tag is the AbsentTypeID; non-positive values are ignored.
                int StatusID = int.Parse(listViewAbsent.FocusedItem.Tag.ToString());
                if (StatusID > 0)
                {
                    DisplayAbsentDetailsListView(StatusID);
                    lblAbsentDetails.Text = listViewAbsent.FocusedItem.Text + " " + Helper.GetValueByKey("FrmStudent.Details");
                }
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Maps a numeric score to band text from the score exchange table, with "-" meaning no
        /// band. With bands 0 to 49 and 50 to 100, a score of 49.5 falls between them and yields
        /// "-".
        /// </summary>
        private string GetTextByScore(double score)
        {
            string strExchangeText = "-";
            try
            {
                // The exchange table is fetched from the data layer on every call, so once per
                // non-"P" assignment row.
                theScoreExchangeList = m_DataLayer.GetScoreExchangeList();
                if (theScoreExchangeList == null)
                {
                    return strExchangeText;
                }
                for (int i = 0; i < theScoreExchangeList.Length; i++)
                {
                    // Both bounds are converted to double before the comparison.
                    double ScoreExchangeMin = Convert.ToDouble(theScoreExchangeList[i].ExchangeMin);
                    double ScoreExchangeMax = Convert.ToDouble(theScoreExchangeList[i].ExchangeMax);
                    // Bounds are inclusive at both ends, and the first band that contains the
                    // score wins. A band of 80 to 100 covers both 80 and 100. With no matching
                    // band, or on any error, "-" is returned.
                    if (score >= ScoreExchangeMin && score <= ScoreExchangeMax)
                    {
                        strExchangeText = theScoreExchangeList[i].ExchangeText;
                        break;
                    }
                }
                return strExchangeText;
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
                return strExchangeText;
            }
        }

        /// <summary>
        /// Parses the record ID stored in the row's Tag by DisplayAbsentDetailsListView.
        /// </summary>
        private void listViewAbsentDetails_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int AttendanceRecordID = int.Parse(listViewAbsentDetails.FocusedItem.Tag.ToString());
                UpdateAttendanceRecordAction(AttendanceRecordID);
            }
            catch (Exception er)
            {
                LogError.Write(er.Message + "\r\n" + er.StackTrace);
            }
        }

        private void UpdateAttendanceRecordAction(int AttendanceRecordID)
        {
            // Returns without a message when the detail list has not been loaded or the ID is not
            // positive.
            if (AttendanceRecordID < 1 || theAttendanceRecordList == null) return;
            AttendanceRecord theAttendanceRecord = null;
            for (int i = 0; i < theAttendanceRecordList.Length; i++)
            {
                if (theAttendanceRecordList[i].AttendanceRecordID == AttendanceRecordID)
                {
                    theAttendanceRecord = theAttendanceRecordList[i];
                    break;
                }
            }
            if (theAttendanceRecord == null) return;
            DialogResult Result = DisplayAttendanceRecordPropertyForm(theAttendanceRecord);
            if (Result == DialogResult.OK)
            {
                // A successful edit is only reported in the main form's message panel; the absence
                // lists are not reloaded.
                theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (Result != DialogResult.Cancel)
            {
                theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
            }
        }

        /// <summary>
        /// Opens the attendance record editor modally with the record object itself, then repaints
        /// this form before returning the result.
        /// </summary>
        private DialogResult DisplayAttendanceRecordPropertyForm(AttendanceRecord theAttendanceRecord)
        {
            FrmAbsentRecordProperty theAttendanceRecordProperty = new FrmAbsentRecordProperty(m_DataLayer, theAttendanceRecord);
            DialogResult Result = theAttendanceRecordProperty.ShowDialog();
            Refresh();
            return Result;
        }

        private void FrmStudentSemesterProperty_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Enter before the focused control does. Enter
            // inside the note or summary box is left to the box, so it starts a new line there.
            if (e.KeyCode == Keys.Enter && btnApply.Enabled && !txtNote.Focused && !txtMessage.Focused)
            {
                SaveStudy();
            }
        }

        /// <summary>
        /// Applies localized text to each control named here; label17 and the context menu items
        /// are not among them.
        /// </summary>
        private void InitialiseUILanguage()
        {
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            lblDOB1.Text = Helper.GetTextByControl(lblDOB1);
            lblName1.Text = Helper.GetTextByControl(lblName1);
            lblSex1.Text = Helper.GetTextByControl(lblSex1);
            lblStudentNumber1.Text = Helper.GetTextByControl(lblStudentNumber1);
            ckbShowPhoto.Text = Helper.GetTextByControl(ckbShowPhoto);
            lblCreateBy1.Text = Helper.GetTextByControl(lblCreateBy1);
            lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
            lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
            lblModifyDate1.Text = Helper.GetTextByControl(lblModifyDate1);
            tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
            tabSemseterInfo.Text = Helper.GetTextByControl(tabSemseterInfo);
            tabParents.Text = Helper.GetTextByControl(tabParents);
            tabBehavior.Text = Helper.GetTextByControl(tabBehavior);
            tabResults.Text = Helper.GetTextByControl(tabResults);
            tabBehavior.Text = Helper.GetTextByControl(tabBehavior);
            tabSummary.Text = Helper.GetTextByControl(tabSummary);
            tabAbsent.Text = Helper.GetTextByControl(tabAbsent);
            lblAddress11.Text = Helper.GetTextByControl(lblAddress11);
            lblAddress21.Text = Helper.GetTextByControl(lblAddress21);
            lblPCode1.Text = Helper.GetTextByControl(lblPCode1);
            lblPhone1.Text = Helper.GetTextByControl(lblPhone1);
            lblMobile1.Text = Helper.GetTextByControl(lblMobile1);
            lblEmail1.Text = Helper.GetTextByControl(lblEmail1);
            lblDitails.Text = Helper.GetTextByControl(lblDitails);
            lblAbsentDetails.Text = Helper.GetTextByControl(lblAbsentDetails);
            lblClass1.Text = Helper.GetTextByControl(lblClass1);
            lblDiscount.Text = Helper.GetTextByControl(lblDiscount);
            lblStudyStatus.Text = Helper.GetTextByControl(lblStudyStatus);
            ckbRegistered.Text = Helper.GetTextByControl(ckbRegistered);
            ckbType.Text = Helper.GetTextByControl(ckbType);
            lblTotalScore1.Text = Helper.GetTextByControl(lblTotalScore1);
            lblBuilding.Text = Helper.GetTextByControl(lblBuilding);
            lblFloor.Text = Helper.GetTextByControl(lblFloor);
            lblRoomNumber.Text = Helper.GetTextByControl(lblRoomNumber);
            gbNote.Text = Helper.GetTextByControl(gbNote);
        }

	}
}
