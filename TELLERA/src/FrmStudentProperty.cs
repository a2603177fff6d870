/*
 * Shows and edits one student's record in a tabbed dialog that is opened with a study ID: the
 * constructor loads that study, takes its student ID, then loads the student and fills the
 * General, Communication and Note tabs. The Parents, Study History and Accident tabs fetch their
 * lists only on the first visit to each tab. Their menus and double-clicks open child dialogs,
 * then reload the list and report the outcome on the main form's message panel. Change flags, set
 * by comparing each edited control with the loaded student, decide whether Apply is enabled.
 * Saving builds a new student object from the controls, sends it through the data layer and then
 * disposes the form whatever the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace TELLERA
{
	/// <summary>
	/// Student Propery Form
	///
	/// To implement Student update features
	///
	/// </summary>
	public class FrmStudentProperty : System.Windows.Forms.Form
	{
		#region Variables and Properties =====================
		/// <summary>
		/// Tab order matters: tabControl1_SelectedIndexChanged treats index 3 as Parents, 4 as
		/// Study History and 5 as Accident, following the order the tabs are added in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.TextBox txtPCode;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TabPage tabParents;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.PictureBox pbPhoto;
		/// <summary>
		/// File picker used only while the photo button is in add mode; the chosen file name is
		/// read back as a bitmap by ReadBitmap2ByteArray.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.CheckBox ckbShowPhoto;
		private System.Windows.Forms.Button btnPhoto;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		/// <summary>
		/// Display-only graduation date, or the localised never text when the stored date is
		/// DateTime.MinValue; lblPGDate follows the same rule.
		/// </summary>
		private System.Windows.Forms.Label lblHGDate;
		private System.Windows.Forms.Label lblPGDate;
		private System.Windows.Forms.TabPage tabCommunication;
		private System.Windows.Forms.TabPage tabStudy;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TabPage tabAccident;
		private System.Windows.Forms.ListView listViewAccident;
		private System.Windows.Forms.MenuItem mItemAddNewAccident;
		private System.Windows.Forms.MenuItem mItemReEmailAndSMSParents;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.MenuItem mSearchParentsItem;
		private System.Windows.Forms.MenuItem mAddParentItem;
		/// <summary>
		/// Menu for the accident list; its two captions are localised only when the Accident tab is
		/// first opened.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu2;
		/// <summary>
		/// Menu for the parent list with three items (search, add, delete), localised on the first
		/// visit to the Parents tab.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.MenuItem mItemDeleteParent;
		private System.Windows.Forms.TextBox txtStudentNumber;
		private System.Windows.Forms.RadioButton rdbMale;
		private System.Windows.Forms.RadioButton rdbFemale;
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblPGDate1;
		private System.Windows.Forms.Label lblHGDate1;
		private System.Windows.Forms.Label lblCreateBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblPCode;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblPhone;
		/// <summary>
		/// Holds the help file path built from the startup folder and the SupportPath setting;
		/// btnHelp_Click reads it back from HelpNamespace.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblWebPassword;
		private System.Windows.Forms.TextBox txtWebPassword;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Data access object supplied by the caller; every load, save, photo and list call in this
		/// form goes through it.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Stays -1 until InitialiseForm copies it from the loaded study; if the study cannot be
		/// loaded, later list, photo and parent calls are made with -1.
		/// </summary>
		private int StudentID = -1;
		/// <summary>
		/// The study ID the form was opened with; only InitialiseForm uses it, to find the student.
		/// </summary>
		private int StudyID = -1;
		/// <summary>
		/// Snapshot of the student as loaded; the change handlers compare controls against it, and
		/// SaveStudent leaves it untouched because it builds its own local object of the same name.
		/// </summary>
		private TELLERA.StudentWR.Student theStudent = null;
		private TELLERA.StudentWR.Study theStudy = null;
		/// <summary>
		/// True while the photo button means add and false while it means delete; ShowStudentPhoto
		/// clears it when a stored photo is found and DeletePhoto sets it again after a successful
		/// delete.
		/// </summary>
		private bool bAdd = true;
		/// <summary>
		/// Set last in InitialiseForm so that the change handlers, which fire while the controls
		/// are being filled, do nothing until loading has finished; if loading stops early it stays
		/// false and Apply never enables.
		/// </summary>
		private bool bAfterForm = false;
		/// <summary>
		/// Last photo record read by ShowStudentPhoto; null when the student has no stored photo.
		/// </summary>
		private TELLERA.StudentWR.StudentPhoto theStudentPhoto = null;
		/// <summary>
		/// Status written into every saved student; nothing in this form changes it from 1.
		/// </summary>
		private int status = 1;
		/// <summary>
		/// One flag per edited field, true while that field differs from theStudent; FormDataChange
		/// enables Apply when any flag is true. Flag 4 is shared by both sex radio buttons.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;
		private bool bChanged7 = false;
		private bool bChanged8 = false;
		private bool bChanged9 = false;
		private bool bChanged10 = false;
		private bool bChanged11 = false;
		private bool bChanged12 = false;
		private bool bChanged13 = false;
		private bool bChanged14 = false;
		private bool bChanged15 = false;
		/// <summary>
		/// True until the matching tab (Parents, Study History, Accident) has been opened once;
		/// each list is built and fetched on the first visit only.
		/// </summary>
		private bool bFirstCheck1 = true;
		private bool bFirstCheck2 = true;
		private bool bFirstCheck3 = true;
		/// <summary>
		/// Main application form, cast from the constructor's form argument; its MessagePanel shows
		/// the outcome of child dialogs, and it is handed on to the parent and semester dialogs.
		/// </summary>
		private frmMain theParentF = null;
		/// <summary>
		/// Cache of the parents last shown in listView1; UpdateParentAction searches it by ID
		/// instead of querying again.
		/// </summary>
		private TELLERA.StudentWR.Parent[] theParentList = null;
		/// <summary>
		/// Cache of the accidents last shown in listViewAccident; UpdateAccidentAction finds the
		/// double-clicked record here.
		/// </summary>
		private TELLERA.NoticeWR.Accident[] theAccidentList = null;
		#endregion ===========================================

		#region Constructor and Destructor ===================
		/// <summary>
		/// FrmStudentProperty Constructor
		/// </summary>
		/// <param name="dl">Database layer</param>
		/// <param name="SID">Study ID</param>
		/// <param name="f">Parent Form</param>
		public FrmStudentProperty(DataLayer dl, int SID, System.Windows.Forms.Form f)
		{
			// The wait cursor covers the data-layer calls in InitialiseForm and is reset at the
			// end of the constructor.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// The controls must exist before the language texts and student values are written
			// into them.
			InitializeComponent();
			//Initialise UiLanguage to Form.
			InitialiseUILanguage();

			// These must be set before InitialiseForm, which reads m_DataLayer and StudyID. A form
			// of any type other than frmMain makes the cast throw.
			m_DataLayer = dl;
			StudyID = SID;
			theParentF = (frmMain)f;
			InitialiseForm();

			this.Cursor = System.Windows.Forms.Cursors.Default;
		} // End of FrmStudentProperty ()
		
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		} // End of Dispose ()
		#endregion ===========================================

		#region Windows Form Designer generated code
		/// <summary>
		/// Parent Listview Initialisation
		/// </summary>
		private void InitializeParentListView1()
		{
			// Clear removes columns as well as items, so the column set is rebuilt from scratch
			// each time this runs.
			listView1.Clear();

			// Details view with full-row, single selection gives the double-click and delete
			// handlers one row to act on.
			listView1.View = System.Windows.Forms.View.Details;
			listView1.FullRowSelect = true;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			// Parent headers are not clickable, while the study and accident lists use clickable
			// headers.
			listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

			// Four columns, in the order DisplayParentListView adds sub-items: relation, name,
			// primary, active. Header texts come from the language file.
			System.Windows.Forms.ColumnHeader columnHeader01 = new ColumnHeader();
			columnHeader01.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.Relationship");
			columnHeader01.Width = 80;
			System.Windows.Forms.ColumnHeader columnHeader02 = new ColumnHeader();
			columnHeader02.Text = Helper.GetValueByKey("Global.Name");
			columnHeader02.Width = 100;
			System.Windows.Forms.ColumnHeader columnHeader03 = new ColumnHeader();
			columnHeader03.Text = Helper.GetValueByKey("FrmParent.Primary");
			columnHeader03.Width = 100;
			System.Windows.Forms.ColumnHeader columnHeader04 = new ColumnHeader();
			// The last column gets no explicit width and keeps the ColumnHeader default.
			columnHeader04.Text = Helper.GetValueByKey("Global.Active");

			listView1.Columns.Add(columnHeader01);
			listView1.Columns.Add(columnHeader02);
			listView1.Columns.Add(columnHeader03);
			listView1.Columns.Add(columnHeader04);
		} // End of InitializeParentListView1 ()

		/// <summary>
		/// Display Parent list
		/// 
		/// This function will get all the Parent informations from database
		/// and display them into listView
		///
		/// </summary>
		private void DisplayParentListView()
		{
			// Only items are cleared, so the columns from InitializeParentListView1 must already
			// exist; tabControl1_SelectedIndexChanged builds them before the first call.
			listView1.Items.Clear();
			
			// Get parent list from database by student ID
			theParentList = m_DataLayer.GetParentListByStudent(StudentID);

			// A null result leaves the view empty and theParentList null, which makes
			// UpdateParentAction return at once.
			if(theParentList != null)
			{
				// BeginUpdate and EndUpdate suppress repainting while the rows are added.
				listView1.BeginUpdate();
				int nCount = theParentList.Length;
				
				for(int i=0; i<nCount; i++)
				{
					// Initialise the list view item
					ListViewItem li = new ListViewItem(theParentList[i].ParentRelation.ToString()); 
					// A ParentPrimary of 1 shows the Yes text and any other value shows No; the
					// active column applies the same rule to ParentStatus.
					li.SubItems.Add(theParentList[i].ParentName.ToString()); 
					
					// Add primary field into the list view item
					if(theParentList[i].ParentPrimary == 1) 
						li.SubItems.Add(Helper.GetValueByKey("Global.Yes")); 
					else
						li.SubItems.Add(Helper.GetValueByKey("Global.No"));
					
					// Add parent status into the list view item
					if(theParentList[i].ParentStatus == 1) 
						li.SubItems.Add(Helper.GetValueByKey("Global.Yes")); 
					else
						li.SubItems.Add(Helper.GetValueByKey("Global.No"));
					
					// Because Items was cleared first, the row just added sits at index i, so
					// Items[i] on the next statement is this row and its Tag gets the parent ID as
					// text.
					listView1.Items.Add(li);
					
					// Set parent ID into the list view item
					listView1.Items[i].Tag = theParentList[i].ParentID.ToString();
				}
				
				listView1.EndUpdate();
			}
		} // End of DisplayParentListView()

		/// <summary>
		/// Study Listview Initialisation
		/// </summary>
		private void InitializeStudyListView2()
		{
			// Same setup as the parent list, with five columns in the order DisplayStudyListView
			// fills them: semester, class, head teacher, total score, status.
			listView2.Clear();

			listView2.View = System.Windows.Forms.View.Details;
			listView2.FullRowSelect = true;
			listView2.MultiSelect = false;
			listView2.CheckBoxes = false;
			listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;

			System.Windows.Forms.ColumnHeader columnHeader01 = new ColumnHeader();
			columnHeader01.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvStudent.Semester");
			columnHeader01.Width = 80;
			System.Windows.Forms.ColumnHeader columnHeader02 = new ColumnHeader();
			columnHeader02.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassListView.ClassName");
			columnHeader02.Width = 100;
			System.Windows.Forms.ColumnHeader columnHeader03 = new ColumnHeader();
			columnHeader03.Text = Helper.GetValueByKey("Global.HeadTeacher");
			columnHeader03.Width = 80;
			System.Windows.Forms.ColumnHeader columnHeader04 = new ColumnHeader();
			columnHeader04.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FutureStudeyStudentListView.TotalScore");
			System.Windows.Forms.ColumnHeader columnHeader05 = new ColumnHeader();
			columnHeader05.Text = Helper.GetValueByKey("Global.Status");

			listView2.Columns.Add(columnHeader01);
			listView2.Columns.Add(columnHeader02);
			listView2.Columns.Add(columnHeader03);
			listView2.Columns.Add(columnHeader04);
			listView2.Columns.Add(columnHeader05);
		} // End of InitializeStudyListView2 ()

		/// <summary>
		/// Display Study list
		/// 
		/// This function will get all the Study informations from database
		/// and display them into listView
		///
		/// </summary>
		private void DisplayStudyListView()
		{
			// Only items are cleared; the columns come from InitializeStudyListView2, run on the
			// first visit to the Study History tab.
			listView2.Items.Clear();
			
			// Get study list from database by student ID
			TELLERA.StudentWR.MyStudy[] MyStudyList = m_DataLayer.GetStudyListByStudent(StudentID);

			// Unlike parents and accidents, the study list is not cached in a field; each study ID
			// lives only in its row's Tag for listView2_DoubleClick.
			if(MyStudyList != null)
			{
				listView2.BeginUpdate();
				int nCount = MyStudyList.Length;
				
				for(int i=0; i<nCount; i++)
				{
					// Initialise the list view item
					ListViewItem li = new ListViewItem(MyStudyList[i].StudySemesterName); 
					li.SubItems.Add(MyStudyList[i].StudyClassName); 
					li.SubItems.Add(MyStudyList[i].StudyClassHeaderTeacher);
					// One decimal place, rounded: a score of 87.46 shows as 87.5 and 72 shows as
					// 72.0.
					li.SubItems.Add(MyStudyList[i].TotalScore.ToString("0.0"));
					li.SubItems.Add(MyStudyList[i].StudyStatus);
					
					// Rows are added in order to a cleared list, so Items[i] below is the row just
					// added.
					listView2.Items.Add(li);
					
					// Set Study ID into the list view item
					listView2.Items[i].Tag = MyStudyList[i].StudyID.ToString();
				}
				
				listView2.EndUpdate();
			}
		} // End of DisplayStudyListView()

		/// <summary>
		/// Accident Listview Initialisation
		/// </summary>
		private void InitializeAccidentListView()
		{
			// Rebuilds the four accident columns (occurred date, reported by, report date, status)
			// in the order DisplayAccidentListView fills them.
			listViewAccident.Clear();

			listViewAccident.View = System.Windows.Forms.View.Details;
			listViewAccident.FullRowSelect = true;
			listViewAccident.MultiSelect = false;
			listViewAccident.CheckBoxes = false;
			listViewAccident.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;

			ColumnHeader columnHeader01 = new ColumnHeader();
			columnHeader01.Text = Helper.GetValueByKey("FrmTELLERA.ListView.AccidentListView.OccuredDate");
			columnHeader01.Width = 100;
			ColumnHeader columnHeader02 = new ColumnHeader();
			columnHeader02.Text = Helper.GetValueByKey("Global.ReportBy");
			columnHeader02.Width = 80;
			ColumnHeader columnHeader03 = new ColumnHeader();
			columnHeader03.Text = Helper.GetValueByKey("Global.ReportDate");
			columnHeader03.Width = 80;
			ColumnHeader columnHeader04 = new ColumnHeader();
			columnHeader04.Text = Helper.GetValueByKey("Global.Status");
			columnHeader04.Width = 50;

			listViewAccident.Columns.Add(columnHeader01);
			listViewAccident.Columns.Add(columnHeader02);
			listViewAccident.Columns.Add(columnHeader03);
			listViewAccident.Columns.Add(columnHeader04);
		} // End of InitializeAccidentListView ()

		/// <summary>
		/// Display Accident list
		/// 
		/// This function will get all the Accident informations from database
		/// and display them into listView
		///
		/// </summary>
		private void DisplayAccidentListView()
		{
			// Any exception from the data layer or from formatting is logged and swallowed,
			// leaving whatever rows were added so far.
			try
			{
				listViewAccident.Items.Clear();
			
				// Get Accident list from database by student ID
				theAccidentList = m_DataLayer.GetAccidentListByPerson(StudentID, "S");

				// The S code passed to the data layer here matches the one DisplayAddAccidentForm
				// passes when creating an accident.
				if(theAccidentList != null)
				{
					listViewAccident.BeginUpdate();
					int nCount = theAccidentList.Length;
				
					for(int i=0; i<nCount; i++)
					{
						// Initialise the list view item
						ListViewItem li = new ListViewItem(theAccidentList[i].AccidentDateTime.ToString(Helper.GetValueByKey("Global.DateFormatString"))); 
						li.SubItems.Add(theAccidentList[i].CreatedBy);
						// Both dates use the Global.DateFormatString pattern from the language
						// file, so their layout follows the active language.
						li.SubItems.Add(theAccidentList[i].AccidentCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
						// Status codes outside 1 to 3 keep this dash and the row's default text
						// colour.
						string strStatus = "-";
						switch (theAccidentList[i].AccidentStatus)
						{
							// Status 1 shows the Created text in red, 2 the Sent text in black and
							// 3 the Closed text in gray.
							case 1:
								strStatus = Helper.GetValueByKey("Global.Created");
								li.ForeColor = Color.Red;
								break;
							case 2:
								strStatus = Helper.GetValueByKey("Global.Sent");
								li.ForeColor = Color.Black;
								break;
							case 3:
								strStatus = Helper.GetValueByKey("Global.Closed");
								li.ForeColor = Color.Gray;
								break;
						}
						li.SubItems.Add(strStatus);
						
						listViewAccident.Items.Add(li);
					
						// Set Accident ID into the list view item
						listViewAccident.Items[i].Tag = theAccidentList[i].AccidentID.ToString();
					}
				
					listViewAccident.EndUpdate();
				}
			}
			catch(Exception exp)
			{
				// Only the message and stack trace are written to the log; the user sees no error.
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
		} // End of DisplayAccidentListView()

		/// <summary>
		/// This function was created by .NET senerio
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(FrmStudentProperty));
			tabControl1 = new TabControl();
			tabGeneral = new TabPage();
			rdbFemale = new RadioButton();
			rdbMale = new RadioButton();
			txtStudentNumber = new TextBox();
			lblHGDate = new Label();
			lblPGDate = new Label();
			dtpEndDate = new DateTimePicker();
			dtpStartDate = new DateTimePicker();
			dtpDOB = new DateTimePicker();
			btnPhoto = new Button();
			pbPhoto = new PictureBox();
			ckbShowPhoto = new CheckBox();
			lblModifiedBy = new Label();
			lblModifyDate1 = new Label();
			lblModifyDate = new Label();
			lblModifiedBy1 = new Label();
			lblCreatedBy = new Label();
			lblCreateBy1 = new Label();
			lblCreateDate = new Label();
			lblCreateDate1 = new Label();
			groupBox2 = new GroupBox();
			lblHGDate1 = new Label();
			lblPGDate1 = new Label();
			lblEndDate = new Label();
			lblStartDate = new Label();
			groupBox1 = new GroupBox();
			lblDOB = new Label();
			lblSex = new Label();
			txtName = new TextBox();
			lblName = new Label();
			txtBarcode = new TextBox();
			lblBarcode = new Label();
			lblStudentNumber = new Label();
			tabCommunication = new TabPage();
			txtWebPassword = new TextBox();
			lblWebPassword = new Label();
			groupBox4 = new GroupBox();
			txtEmail = new TextBox();
			lblEmail = new Label();
			txtMobile = new TextBox();
			lblMobile = new Label();
			txtPhone = new TextBox();
			lblPhone = new Label();
			groupBox3 = new GroupBox();
			txtPCode = new TextBox();
			lblPCode = new Label();
			txtAddress2 = new TextBox();
			lblAddress2 = new Label();
			txtAddress1 = new TextBox();
			lblAddress1 = new Label();
			tabNote = new TabPage();
			txtNote = new RichTextBox();
			tabParents = new TabPage();
			listView1 = new ListView();
			contextMenu1 = new ContextMenu();
			mSearchParentsItem = new MenuItem();
			mAddParentItem = new MenuItem();
			mItemDeleteParent = new MenuItem();
			tabStudy = new TabPage();
			listView2 = new ListView();
			tabAccident = new TabPage();
			listViewAccident = new ListView();
			contextMenu2 = new ContextMenu();
			mItemAddNewAccident = new MenuItem();
			mItemReEmailAndSMSParents = new MenuItem();
			btnCancel = new Button();
			btnApply = new Button();
			ofd = new OpenFileDialog();
			btnPrint = new Button();
			btnHelp = new Button();
			helpProvider1 = new HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabCommunication.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabParents.SuspendLayout();
			this.tabStudy.SuspendLayout();
			this.tabAccident.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabCommunication);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Controls.Add(this.tabParents);
			this.tabControl1.Controls.Add(this.tabStudy);
			this.tabControl1.Controls.Add(this.tabAccident);
			this.tabControl1.Dock = DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(376, 384);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.rdbFemale);
			this.tabGeneral.Controls.Add(this.rdbMale);
			this.tabGeneral.Controls.Add(this.txtStudentNumber);
			this.tabGeneral.Controls.Add(this.lblHGDate);
			this.tabGeneral.Controls.Add(this.lblPGDate);
			this.tabGeneral.Controls.Add(this.dtpEndDate);
			this.tabGeneral.Controls.Add(this.dtpStartDate);
			this.tabGeneral.Controls.Add(this.dtpDOB);
			this.tabGeneral.Controls.Add(this.btnPhoto);
			this.tabGeneral.Controls.Add(this.pbPhoto);
			this.tabGeneral.Controls.Add(this.ckbShowPhoto);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblCreateBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.groupBox2);
			this.tabGeneral.Controls.Add(this.lblHGDate1);
			this.tabGeneral.Controls.Add(this.lblPGDate1);
			this.tabGeneral.Controls.Add(this.lblEndDate);
			this.tabGeneral.Controls.Add(this.lblStartDate);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.lblDOB);
			this.tabGeneral.Controls.Add(this.lblSex);
			this.tabGeneral.Controls.Add(this.txtName);
			this.tabGeneral.Controls.Add(this.lblName);
			this.tabGeneral.Controls.Add(this.txtBarcode);
			this.tabGeneral.Controls.Add(this.lblBarcode);
			this.tabGeneral.Controls.Add(this.lblStudentNumber);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(368, 358);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// rdbFemale
			// 
			this.rdbFemale.Location = new System.Drawing.Point(168, 88);
			this.rdbFemale.Name = "rdbFemale";
			this.rdbFemale.Size = new System.Drawing.Size(64, 24);
			this.rdbFemale.TabIndex = 39;
			this.rdbFemale.Tag = "Global.Female";
			this.rdbFemale.Text = "Female";
			this.rdbFemale.CheckedChanged += new EventHandler(this.rdbFemale_CheckedChanged);
			// 
			// rdbMale
			// 
			this.rdbMale.Location = new System.Drawing.Point(96, 88);
			this.rdbMale.Name = "rdbMale";
			this.rdbMale.Size = new System.Drawing.Size(56, 24);
			this.rdbMale.TabIndex = 38;
			this.rdbMale.Tag = "Global.Male";
			this.rdbMale.Text = "Male";
			this.rdbMale.CheckedChanged += new EventHandler(this.rdbMale_CheckedChanged);
			// 
			// txtStudentNumber
			// 
			this.txtStudentNumber.Location = new System.Drawing.Point(96, 16);
			this.txtStudentNumber.Name = "txtStudentNumber";
			this.txtStudentNumber.Size = new System.Drawing.Size(136, 20);
			this.txtStudentNumber.TabIndex = 37;
			this.txtStudentNumber.Text = "";
			this.txtStudentNumber.TextChanged += new EventHandler(this.txtStudentNumber_TextChanged);
			// 
			// lblHGDate
			// 
			this.lblHGDate.Location = new System.Drawing.Point(288, 216);
			this.lblHGDate.Name = "lblHGDate";
			this.lblHGDate.Size = new System.Drawing.Size(64, 23);
			this.lblHGDate.TabIndex = 36;
			// 
			// lblPGDate
			// 
			this.lblPGDate.Location = new System.Drawing.Point(120, 216);
			this.lblPGDate.Name = "lblPGDate";
			this.lblPGDate.Size = new System.Drawing.Size(64, 23);
			this.lblPGDate.TabIndex = 35;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(264, 192);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(88, 20);
			this.dtpEndDate.TabIndex = 4;
			this.dtpEndDate.ValueChanged += new EventHandler(this.dtpEndDate_ValueChanged);
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Format = DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(96, 192);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(88, 20);
			this.dtpStartDate.TabIndex = 3;
			this.dtpStartDate.ValueChanged += new EventHandler(this.dtpStartDate_ValueChanged);
			// 
			// dtpDOB
			// 
			this.dtpDOB.Format = DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(96, 112);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(136, 20);
			this.dtpDOB.TabIndex = 2;
			this.dtpDOB.ValueChanged += new EventHandler(this.dtpDOB_ValueChanged);
			// 
			// btnPhoto
			// 
			this.btnPhoto.FlatStyle = FlatStyle.System;
			this.btnPhoto.Location = new System.Drawing.Point(240, 160);
			this.btnPhoto.Name = "btnPhoto";
			this.btnPhoto.Size = new System.Drawing.Size(112, 23);
			this.btnPhoto.TabIndex = 31;
			this.btnPhoto.Tag = "FrmStudent.AddPhoto";
			this.btnPhoto.Text = "Add P&hoto";
			this.btnPhoto.Visible = false;
			this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
			// 
			// pbPhoto
			// 
			this.pbPhoto.BorderStyle = BorderStyle.FixedSingle;
			this.pbPhoto.Location = new System.Drawing.Point(240, 16);
			this.pbPhoto.Name = "pbPhoto";
			this.pbPhoto.Size = new System.Drawing.Size(112, 136);
			this.pbPhoto.SizeMode = PictureBoxSizeMode.StretchImage ;
			this.pbPhoto.TabIndex = 30;
			this.pbPhoto.TabStop = false;
			// 
			// ckbShowPhoto
			// 
			this.ckbShowPhoto.FlatStyle = FlatStyle.System;
			this.ckbShowPhoto.Location = new System.Drawing.Point(144, 160);
			this.ckbShowPhoto.Name = "ckbShowPhoto";
			this.ckbShowPhoto.Size = new System.Drawing.Size(88, 24);
			this.ckbShowPhoto.TabIndex = 29;
			this.ckbShowPhoto.Tag = "FrmStudent.ShowPhoto";
			this.ckbShowPhoto.Text = "Show Photo";
			this.ckbShowPhoto.CheckedChanged += new EventHandler(this.ckbShowPhoto_CheckedChanged);
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(104, 328);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(248, 23);
			this.lblModifiedBy.TabIndex = 28;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(24, 328);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 27;
			this.lblModifyDate1.Tag = "Global.ModifiedBy";
			this.lblModifyDate1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(104, 304);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(248, 23);
			this.lblModifyDate.TabIndex = 26;
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(24, 304);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 25;
			this.lblModifiedBy1.Tag = "Global.ModifyDate";
			this.lblModifiedBy1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(104, 280);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(248, 23);
			this.lblCreatedBy.TabIndex = 24;
			// 
			// lblCreateBy1
			// 
			this.lblCreateBy1.Location = new System.Drawing.Point(24, 280);
			this.lblCreateBy1.Name = "lblCreateBy1";
			this.lblCreateBy1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateBy1.TabIndex = 23;
			this.lblCreateBy1.Tag = "Global.CreatedBy";
			this.lblCreateBy1.Text = "Created By:";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(104, 256);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(248, 23);
			this.lblCreateDate.TabIndex = 22;
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(24, 256);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateDate1.TabIndex = 21;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(24, 240);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(328, 4);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			// 
			// lblHGDate1
			// 
			this.lblHGDate1.Location = new System.Drawing.Point(192, 216);
			this.lblHGDate1.Name = "lblHGDate1";
			this.lblHGDate1.Size = new System.Drawing.Size(88, 23);
			this.lblHGDate1.TabIndex = 18;
			this.lblHGDate1.Tag = "FrmStudent.HGDate";
			this.lblHGDate1.Text = "H.G. Date:";
			// 
			// lblPGDate1
			// 
			this.lblPGDate1.Location = new System.Drawing.Point(24, 216);
			this.lblPGDate1.Name = "lblPGDate1";
			this.lblPGDate1.Size = new System.Drawing.Size(96, 23);
			this.lblPGDate1.TabIndex = 16;
			this.lblPGDate1.Tag = "FrmStudent.PGDate";
			this.lblPGDate1.Text = "P.G. Date:";
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(192, 192);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(56, 23);
			this.lblEndDate.TabIndex = 14;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(24, 192);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(64, 23);
			this.lblStartDate.TabIndex = 12;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(24, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 4);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(24, 112);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(64, 23);
			this.lblDOB.TabIndex = 9;
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblDOB.Text = "DOB:";
			// 
			// lblSex
			// 
			this.lblSex.Location = new System.Drawing.Point(24, 88);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(64, 23);
			this.lblSex.TabIndex = 7;
			this.lblSex.Tag = "Global.Sex";
			this.lblSex.Text = "Sex:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(96, 64);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(136, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(24, 64);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(64, 23);
			this.lblName.TabIndex = 5;
			this.lblName.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblName.Text = "Name:";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(96, 40);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(136, 20);
			this.txtBarcode.TabIndex = 6;
			this.txtBarcode.Text = "";
			this.txtBarcode.TextChanged += new EventHandler(this.txtBarcode_TextChanged);
			// 
			// lblBarcode
			// 
			this.lblBarcode.Location = new System.Drawing.Point(24, 40);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Size = new System.Drawing.Size(64, 23);
			this.lblBarcode.TabIndex = 3;
			this.lblBarcode.Tag = "FrmEmployee.Barcode";
			this.lblBarcode.Text = "Barcode:";
			// 
			// lblStudentNumber
			// 
			this.lblStudentNumber.Location = new System.Drawing.Point(24, 16);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.Size = new System.Drawing.Size(72, 23);
			this.lblStudentNumber.TabIndex = 0;
			this.lblStudentNumber.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber.Text = "Student No.:";
			// 
			// tabCommunication
			// 
			this.tabCommunication.Controls.Add(this.txtWebPassword);
			this.tabCommunication.Controls.Add(this.lblWebPassword);
			this.tabCommunication.Controls.Add(this.groupBox4);
			this.tabCommunication.Controls.Add(this.txtEmail);
			this.tabCommunication.Controls.Add(this.lblEmail);
			this.tabCommunication.Controls.Add(this.txtMobile);
			this.tabCommunication.Controls.Add(this.lblMobile);
			this.tabCommunication.Controls.Add(this.txtPhone);
			this.tabCommunication.Controls.Add(this.lblPhone);
			this.tabCommunication.Controls.Add(this.groupBox3);
			this.tabCommunication.Controls.Add(this.txtPCode);
			this.tabCommunication.Controls.Add(this.lblPCode);
			this.tabCommunication.Controls.Add(this.txtAddress2);
			this.tabCommunication.Controls.Add(this.lblAddress2);
			this.tabCommunication.Controls.Add(this.txtAddress1);
			this.tabCommunication.Controls.Add(this.lblAddress1);
			this.tabCommunication.Location = new System.Drawing.Point(4, 22);
			this.tabCommunication.Name = "tabCommunication";
			this.tabCommunication.Size = new System.Drawing.Size(368, 358);
			this.tabCommunication.TabIndex = 1;
			this.tabCommunication.Tag = "FrmEmployee.Communication";
			this.tabCommunication.Text = "Communication";
			// 
			// txtWebPassword
			// 
			this.txtWebPassword.Location = new System.Drawing.Point(120, 176);
			this.txtWebPassword.Name = "txtWebPassword";
			this.txtWebPassword.Size = new System.Drawing.Size(104, 20);
			this.txtWebPassword.TabIndex = 15;
			this.txtWebPassword.Text = "";
			this.txtWebPassword.TextChanged += new EventHandler(this.txtWebPassword_TextChanged);
			// 
			// lblWebPassword
			// 
			this.lblWebPassword.Location = new System.Drawing.Point(24, 176);
			this.lblWebPassword.Name = "lblWebPassword";
			this.lblWebPassword.Size = new System.Drawing.Size(96, 23);
			this.lblWebPassword.TabIndex = 14;
			this.lblWebPassword.Tag = "FrmStudent.eWebPassword";
			this.lblWebPassword.Text = "eWeb Password:";
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(16, 160);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(344, 4);
			this.groupBox4.TabIndex = 13;
			this.groupBox4.TabStop = false;
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(88, 128);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(264, 20);
			this.txtEmail.TabIndex = 12;
			this.txtEmail.Text = "";
			this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(24, 128);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(64, 23);
			this.lblEmail.TabIndex = 11;
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			// 
			// txtMobile
			// 
			this.txtMobile.Location = new System.Drawing.Point(256, 104);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(96, 20);
			this.txtMobile.TabIndex = 11;
			this.txtMobile.Text = "";
			this.txtMobile.TextChanged += new EventHandler(this.txtMobile_TextChanged);
			// 
			// lblMobile
			// 
			this.lblMobile.Location = new System.Drawing.Point(208, 104);
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Size = new System.Drawing.Size(48, 23);
			this.lblMobile.TabIndex = 9;
			this.lblMobile.Tag = "Global.Mobile";
			this.lblMobile.Text = "Mobile:";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(88, 104);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(96, 20);
			this.txtPhone.TabIndex = 10;
			this.txtPhone.Text = "";
			this.txtPhone.TextChanged += new EventHandler(this.txtPhone_TextChanged);
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(24, 104);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(56, 23);
			this.lblPhone.TabIndex = 7;
			this.lblPhone.Tag = "Global.Phone";
			this.lblPhone.Text = "Phone:";
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(16, 88);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 4);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(88, 64);
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(96, 20);
			this.txtPCode.TabIndex = 9;
			this.txtPCode.Text = "";
			this.txtPCode.TextChanged += new EventHandler(this.txtPCode_TextChanged);
			// 
			// lblPCode
			// 
			this.lblPCode.Location = new System.Drawing.Point(24, 64);
			this.lblPCode.Name = "lblPCode";
			this.lblPCode.Size = new System.Drawing.Size(64, 23);
			this.lblPCode.TabIndex = 4;
			this.lblPCode.Tag = "Global.PCode";
			this.lblPCode.Text = "Post Code:";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(88, 40);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(264, 20);
			this.txtAddress2.TabIndex = 8;
			this.txtAddress2.Text = "";
			this.txtAddress2.TextChanged += new EventHandler(this.txtAddress2_TextChanged);
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(24, 40);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(56, 23);
			this.lblAddress2.TabIndex = 2;
			this.lblAddress2.Tag = "Global.Address2";
			this.lblAddress2.Text = "Address2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(88, 16);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(264, 20);
			this.txtAddress1.TabIndex = 7;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextChanged += new EventHandler(this.txtAddress1_TextChanged);
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(24, 16);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(56, 23);
			this.lblAddress1.TabIndex = 0;
			this.lblAddress1.Tag = "Global.Address1";
			this.lblAddress1.Text = "Address1:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(368, 358);
			this.tabNote.TabIndex = 5;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(368, 358);
			this.txtNote.TabIndex = 14;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new EventHandler(this.txtNote_TextChanged);
			// 
			// tabParents
			// 
			this.tabParents.Controls.Add(this.listView1);
			this.tabParents.Location = new System.Drawing.Point(4, 22);
			this.tabParents.Name = "tabParents";
			this.tabParents.Size = new System.Drawing.Size(368, 358);
			this.tabParents.TabIndex = 2;
			this.tabParents.Tag = "FrmParent.Parent";
			this.tabParents.Text = "Parents";
			// 
			// listView1
			// 
			this.listView1.ContextMenu = this.contextMenu1;
			this.listView1.Dock = DockStyle.Top;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(368, 168);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new MenuItem[] {this.mSearchParentsItem,
																	this.mAddParentItem,
																	this.mItemDeleteParent});
			// 
			// mSearchParentsItem
			// 
			this.mSearchParentsItem.Index = 0;
			this.mSearchParentsItem.Text = "Search Parnets";
			this.mSearchParentsItem.Click += new EventHandler(this.mSearchParentsItem_Click);
			// 
			// mAddParentItem
			// 
			this.mAddParentItem.Index = 1;
			this.mAddParentItem.Text = "Add Parent";
			this.mAddParentItem.Click += new EventHandler(this.mAddParentItem_Click);
			// 
			// mItemDeleteParent
			// 
			this.mItemDeleteParent.Index = 2;
			this.mItemDeleteParent.Text = "Delete Parent";
			this.mItemDeleteParent.Click += new EventHandler(this.mItemDeleteParent_Click);
			// 
			// tabStudy
			// 
			this.tabStudy.Controls.Add(this.listView2);
			this.tabStudy.Location = new System.Drawing.Point(4, 22);
			this.tabStudy.Name = "tabStudy";
			this.tabStudy.Size = new System.Drawing.Size(368, 358);
			this.tabStudy.TabIndex = 3;
			this.tabStudy.Tag = "FrmStudent.StudyHistory";
			this.tabStudy.Text = "Study History";
			// 
			// listView2
			// 
			this.listView2.Dock = DockStyle.Top ;
			this.listView2.Location = new System.Drawing.Point(0, 0);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(368, 192);
			this.listView2.TabIndex = 0;
			this.listView2.DoubleClick += new EventHandler(this.listView2_DoubleClick);
			// 
			// tabAccident
			// 
			this.tabAccident.Controls.Add(this.listViewAccident);
			this.tabAccident.Location = new System.Drawing.Point(4, 22);
			this.tabAccident.Name = "tabAccident";
			this.tabAccident.Size = new System.Drawing.Size(368, 358);
			this.tabAccident.TabIndex = 4;
			this.tabAccident.Tag = "FrmTELLERA.TreeView.trvAdmin.WorkplaceAccident";
			this.tabAccident.Text = "Accident";
			// 
			// listViewAccident
			// 
			this.listViewAccident.ContextMenu = this.contextMenu2;
			this.listViewAccident.Dock = DockStyle.Fill ;
			this.listViewAccident.Location = new System.Drawing.Point(0, 0);
			this.listViewAccident.Name = "listViewAccident";
			this.listViewAccident.Size = new System.Drawing.Size(368, 358);
			this.listViewAccident.TabIndex = 0;
			this.listViewAccident.DoubleClick += new EventHandler(this.listViewAccident_DoubleClick);
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new MenuItem[] {this.mItemAddNewAccident,
																	this.mItemReEmailAndSMSParents});
			// 
			// mItemAddNewAccident
			// 
			this.mItemAddNewAccident.Index = 0;
			this.mItemAddNewAccident.Text = "Add New Accident";
			this.mItemAddNewAccident.Click += new EventHandler(this.mItemAddNewAccident_Click);
			// 
			// mItemReEmailAndSMSParents
			// 
			this.mItemReEmailAndSMSParents.Index = 1;
			this.mItemReEmailAndSMSParents.Text = "Re-Email & SMS Parents";
			this.mItemReEmailAndSMSParents.Click += new EventHandler(this.mItemReEmailAndSMSParents_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCancel.FlatStyle = FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(216, 392);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(296, 392);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = FlatStyle.System;
			this.btnPrint.Location = new System.Drawing.Point(8, 392);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 3;
			this.btnPrint.Tag = "Global.Button.btnPrint";
			this.btnPrint.Text = "&Print";
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(136, 392);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmStudentProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 422);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
			this.KeyPreview = true;

			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStudentProperty";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Student Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStudentProperty_KeyDown);
			this.Load += new EventHandler(this.FrmStudentProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabCommunication.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabParents.ResumeLayout(false);
			this.tabStudy.ResumeLayout(false);
			this.tabAccident.ResumeLayout(false);
			this.ResumeLayout(false);

		} // End of InitializeComponent()
		#endregion ===========================================

		#region Form Methods =================================

		/// <summary>
		/// Form Initialisation
		///
		/// init all the controls
		/// and datas
		///
		/// </summary>
		private void InitialiseForm()
		{
			// Apply starts disabled and is enabled only by FormDataChange once a field differs
			// from the loaded values.
			btnApply.Enabled = false;
			
			// The study lookup supplies the student ID, since the form is opened with a study ID
			// rather than a student ID.
			theStudy = m_DataLayer.GetStudyDetail(StudyID);
			
			// On a missing study or student the method returns before bAfterForm is set, leaving
			// the controls empty and Apply permanently disabled; a missing study also leaves
			// StudentID at -1.
			if(theStudy == null)
				return;
			
			StudentID = theStudy.StudyStudentID;
			theStudent = m_DataLayer.GetStudentDetails(StudentID);
			
			if(theStudent == null)
				return;
			
			// Overwrites the localised title set by InitialiseUILanguage in the constructor.
			this.Text = theStudent.StudentNumber + " - " + theStudent.StudentName;
			
			// Setting these texts fires the TextChanged handlers, but they do nothing yet because
			// bAfterForm is still false.
			txtStudentNumber.Text = theStudent.StudentNumber;
			txtBarcode.Text = theStudent.StudentBarcode;
			txtName.Text = theStudent.StudentName;
			
			// DateTime.MinValue marks an unset date; in that case the picker keeps its default
			// value, the current date.
			if(theStudent.StudentDOB != DateTime.MinValue)
				dtpDOB.Value = theStudent.StudentDOB;
			
			// Sex is compared with the localised Male text; any other stored value, including the
			// Female text, checks the Female button.
			if(theStudent.StudentSex.Equals(Helper.GetValueByKey("Global.Male")))
				rdbMale.Checked = true;
			else
				rdbFemale.Checked = true;
			
			// Same MinValue rule as the date of birth: an unset start date leaves the picker on
			// the current date.
			if(theStudent.StudentStartDate != DateTime.MinValue)
				dtpStartDate.Value = theStudent.StudentStartDate;
			
			// End date will be initialised with 6 years later on StartDate
			if(theStudent.StudentEndDate != DateTime.MinValue)
			{
				dtpEndDate.Value = theStudent.StudentEndDate;
			}
			else
			{
				// With no stored end date, the end defaults to the start picker's value plus six
				// years, so a start in year N gives the same day in year N plus 6; AddYears turns
				// 29 February into 28 February when the target year is not a leap year.
				dtpEndDate.Value = dtpStartDate.Value.AddYears(6);
			}
				
			
			// Graduation dates are shown as text only and are never edited or saved by this form;
			// MinValue shows the localised never text.
			if(theStudent.StudentPGraduationDate != DateTime.MinValue)
				lblPGDate.Text = theStudent.StudentPGraduationDate.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			else
				lblPGDate.Text = Helper.GetValueByKey("FrmUser.Never");
			
			if(theStudent.StudentHGraduationDate != DateTime.MinValue)
				lblHGDate.Text = theStudent.StudentHGraduationDate.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			else
				lblHGDate.Text = Helper.GetValueByKey("FrmUser.Never");
			
			// Audit fields are display-only; SaveStudent sends only the current user's ID as the
			// modifier.
			lblCreateDate.Text = theStudent.StudentCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifyDate.Text = theStudent.StudentModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblCreatedBy.Text = theStudent.CreatedBy;
			lblModifiedBy.Text = theStudent.ModifiedBy;

			txtAddress1.Text = theStudent.StudentAddress1;
			txtAddress2.Text = theStudent.StudentAddress2;
			txtPCode.Text = theStudent.StudentPostCode;
			txtPhone.Text = theStudent.StudentPhone;
			txtMobile.Text = theStudent.StudentMobile;
			txtEmail.Text = theStudent.StudentEmail;
			txtNote.Text = theStudent.StudentNote;
			txtWebPassword.Text = theStudent.StudentPassword;
			
			// Set last: from here on every change handler compares its control with theStudent.
			bAfterForm = true;
		} // End of InitialiseForm()

		/// <summary>
		/// Apply button Click renctro
		/// 
		/// Save the changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Apply saves and then closes the form, because SaveStudent disposes it in its finally
			// block.
			SaveStudent();
		} // End of btnApply_Click ()

		/// <summary>
		/// Cancel button click renctro
		/// 
		/// no more actions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Dispose so that a caller reading it after the form closes
			// sees Cancel; nothing is written.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		} // End of btnCancel_Click ()

		/// <summary>
		/// Save student
		///
		/// Save the changes into database
		///
		/// </summary>
		private void SaveStudent()
		{
			// Reset so that an update which reports failure without throwing, setting neither OK
			// nor Abort, ends with None.
			this.DialogResult = DialogResult.None;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				// Get a class object from the control
				TELLERA.StudentWR.Student theStudent = new TELLERA.StudentWR.Student();
				// A new object is filled instead of editing the field theStudent, which this local
				// variable hides, so the snapshot used for change comparison stays as loaded.
				theStudent.StudentID = StudentID;
				// status is always 1 in this form, so every save writes that status.
				theStudent.StudentStatus = status;
				theStudent.StudentBarcode = txtBarcode.Text.Trim();
				theStudent.StudentName = txtName.Text.Trim();
				theStudent.StudentNumber = txtStudentNumber.Text.Trim();
				// Sex is stored as the localised Male or Female text, the same strings
				// InitialiseForm and the radio handlers compare with.
				theStudent.StudentSex = (rdbMale.Checked==true?Helper.GetValueByKey("Global.Male"):Helper.GetValueByKey("Global.Female"));
				// Picker values are sent as they stand, so a date that was unset when loaded is
				// saved as whatever the picker shows.
				theStudent.StudentDOB = dtpDOB.Value;
				theStudent.StudentStartDate = dtpStartDate.Value;
				theStudent.StudentEndDate = dtpEndDate.Value;
				// The modifier is the current user's UserFID; the create and modify dates shown on
				// the form are not sent.
				theStudent.StudentModifiedBy = m_DataLayer.CurrentUser.UserFID;
				theStudent.StudentAddress1 = txtAddress1.Text.Trim();
				theStudent.StudentAddress2 = txtAddress2.Text.Trim();
				theStudent.StudentPostCode = txtPCode.Text.Trim();
				theStudent.StudentPhone = txtPhone.Text.Trim();
				theStudent.StudentMobile = txtMobile.Text.Trim();
				theStudent.StudentEmail = txtEmail.Text.Trim();
				// Every text field is trimmed, matching the trimmed comparisons in the change
				// handlers.
				theStudent.StudentNote = txtNote.Text.Trim();
				theStudent.StudentPassword = txtWebPassword.Text.Trim();
				
				// Call the method to update the database with the new information
				int iAdded = m_DataLayer.UpdateStudent(theStudent);

				// Only a return of exactly 1 counts as success; 0, a negative value or any count
				// above 1 leaves DialogResult at None.
				if( iAdded==1)
				{
					this.DialogResult = DialogResult.OK;
				}

			}
			catch (Exception exc)
			{
				// A failure is logged and reported to the caller as Abort instead of being shown
				// to the user.
				ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
				this.DialogResult = DialogResult.Abort;
			}
			finally
			{			
				this.Cursor = System.Windows.Forms.Cursors.Default; 
				// The form is disposed on every path, success or failure, so the user cannot
				// correct the values and retry in the same window.
				this.Dispose(true);
			}
		} // End of SaveStudent ()

		/// <summary>
		/// mAddParentItem Menu item
		/// to add parent
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mAddParentItem_Click(object sender, System.EventArgs e)
		{
			// Delegates to AddParentAction so the menu item and the shared result handling stay in
			// one place.
			AddParentAction();
		} // End of mAddParentItem_Click ()

		/// <summary>
		/// Add parent Action
		///
		/// Open a new parent window
		/// </summary>
		private void AddParentAction()
		{
			// Common pattern for child dialogs: OK reloads the list and posts the success message
			// on the main form, Cancel does nothing, and any other result posts the failure
			// message.
			System.Windows.Forms.DialogResult dr = DisplayAddParentForm();
			if( dr == System.Windows.Forms.DialogResult.OK)
			{
				// Reloading also refreshes theParentList, which UpdateParentAction searches.
				DisplayParentListView();
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( dr != System.Windows.Forms.DialogResult.Cancel)
			{
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		} // End of AddParentAction ()

		/// <summary>
		/// Display the Add Parent dialog
		/// 
		/// to add a new parent to database
		///
		/// </summary>
		/// <returns>Dialog Result</returns>
		private System.Windows.Forms.DialogResult DisplayAddParentForm()
		{
			// Create dialog instance
			FrmAddParent theFrmParent = new FrmAddParent(m_DataLayer, StudentID);
			
			// Show the Form and change the return Dialog option
			System.Windows.Forms.DialogResult dr = theFrmParent.ShowDialog();
			// Repaints this form once the modal dialog closes; the dialog's result is passed back
			// unchanged.
			this.Refresh();
			return dr;
		} // End of DisplayAddParentForm ()

		/// <summary>
		/// Listview Doubleclick Renctro
		///
		/// to update parent record
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// Tag holds the parent ID as text, set by DisplayParentListView; only IDs above 0 open
			// the property dialog.
			int iSelectedID = int.Parse(listView1.FocusedItem.Tag.ToString());
			if(iSelectedID >0)
			{
				// Update the parent record
				UpdateParentAction(iSelectedID);
			}
		} // End of listView1_DoubleClick ()

		/// <summary>
		/// Update Parent Action
		///
		/// Open a new parent Property window
		/// </summary>
		/// <param name="ParentID">Parent ID</param>
		private void UpdateParentAction(int ParentID)
		{
			// An ID below 1 or an empty cache leaves nothing to edit.
			if(ParentID <1 || theParentList == null)
				return;
			
			TELLERA.StudentWR.Parent theParent = null;
			
			int nParentID = 0;
			int nCount = theParentList.Length;
			
			// Linear search of the cached list; the first parent with a matching ID is used.
			for(int i=0; i<nCount; i++)
			{
				nParentID = theParentList[i].ParentID;
				if(nParentID == ParentID)
				{
					theParent = theParentList[i];
					break;
				}
			}
			
			// An ID missing from the cache ends the action without opening a dialog.
			if(theParent == null)
				return;
			
			System.Windows.Forms.DialogResult dr = DisplayParentPropertyForm(theParent);
			if( dr == System.Windows.Forms.DialogResult.OK)
			{
				DisplayParentListView();
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( dr != System.Windows.Forms.DialogResult.Cancel)
			{
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		} // End of UpdateParentAction ()

		/// <summary>
		/// Display the Parent Property dialog
		/// 
		/// to update parent
		///
		/// </summary>
		/// <param name="theParent">Parent instance</param>
		/// <returns>Dialog Result</returns>
		private System.Windows.Forms.DialogResult DisplayParentPropertyForm(TELLERA.StudentWR.Parent theParent)
		{
			// Create dialog instance
			FrmParentProperty theFrmParentProperty = new FrmParentProperty(m_DataLayer, theParent, theParentF);
			
			// Show the Form and change the return Dialog option
			System.Windows.Forms.DialogResult dr = theFrmParentProperty.ShowDialog();
			// Repaints after the modal property dialog closes; unlike the add dialog, this one
			// also receives the main form.
			this.Refresh();
			return dr;
		} // End of DisplayParentPropertyForm ()

		/// <summary>
		/// mSearchParentsItem Renctro
		///
		/// to search parent
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mSearchParentsItem_Click(object sender, System.EventArgs e)
		{
			// Delegates to ImportParentsAction, which handles the dialog result.
			ImportParentsAction();
		} // End of mSearchParentsItem_Click ()

		/// <summary>
		/// Import parent action
		///
		/// Open new Import parent dialog
		///
		/// </summary>
		private void ImportParentsAction()
		{
			// Searching and importing parents uses the same result handling as adding one.
			System.Windows.Forms.DialogResult dr = DisplayImportParentsForm();
			if(dr == System.Windows.Forms.DialogResult.OK)
			{
				DisplayParentListView();
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if(dr != System.Windows.Forms.DialogResult.Cancel)
			{
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		} // End of ImportParentsAction ()

		/// <summary>
		/// Display the Improt parents dialog
		/// 
		/// to search parents
		///
		/// </summary>
		/// <returns>Dialog Result</returns>
		private System.Windows.Forms.DialogResult DisplayImportParentsForm()
		{
			// Create dialog instance
			FrmImportParents theFrmParent = new FrmImportParents(m_DataLayer, StudentID);
			
			// Show the Form and change the return Dialog option
			System.Windows.Forms.DialogResult dr = theFrmParent.ShowDialog();
			this.Refresh();
			return dr;
		} // End of DisplayImportParentsForm ()

		/// <summary>
		/// Delete Parent from student
		///
		/// Actually it will set the StudyParent inactive
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mItemDeleteParent_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With an empty list there is nothing to remove; a non-empty list with no focused
				// row throws, and the exception is logged below.
				if(listView1.Items.Count < 1)
					return;

				// The row's Text is its first column, the relation, so the prompt names the
				// relation rather than the parent's name.
				string Name = listView1.FocusedItem.Text;
				int nParentID = int.Parse(listView1.FocusedItem.Tag.ToString());
				
				// The prompt comes from the msgDeleteFee key with that relation text substituted
				// into it.
				string msg = String.Format(Helper.GetValueByKey("FrmTELLERA.Message.msgDeleteFee") ,Name);
				string title = Helper.GetValueByKey("Global.Delete");
				MessageBoxButtons btns = MessageBoxButtons.YesNo;
				DialogResult dr = DialogResult.None;
				dr = MessageBox.Show(msg, title, btns);
				
				if(dr == DialogResult.Yes)
				{
					int result = m_DataLayer.DeleteParentStudent(nParentID, StudentID);

					// Both the parent and the student IDs go to the data layer; any positive
					// result counts as success and reloads the list.
					if( result > 0)
					{
						DisplayParentListView();
						theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
					}
					else
					{
						theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
					}
				}
			}
			catch(Exception exp)
			{
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
		} // End of mItemDeleteParent_Click ()

		/// <summary>
		/// ShowPhoto check change Renctro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbShowPhoto_CheckedChanged(object sender, System.EventArgs e)
		{
			// The photo is fetched only when the box is ticked; unticking clears the picture and
			// hides the button but leaves bAdd and the button caption as they were.
			if(ckbShowPhoto.Checked)
			{
				ShowStudentPhoto();
				btnPhoto.Visible = true;
			}
			else
			{
				pbPhoto.Image = null;
				btnPhoto.Visible = false;			
			}
		} // End of ckbShowPhoto_CheckedChanged ()

		/// <summary>
		/// This method was used to show student photo
		///
		/// </summary>
		private void ShowStudentPhoto()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			// get photo from database
			theStudentPhoto = m_DataLayer.GetStudentPhoto(StudentID);

			// With no stored photo a placeholder image is loaded from a path relative to the
			// working directory; if that file cannot be read the picture stays as it was, and bAdd
			// is not changed.
			if( theStudentPhoto == null)
			{
				try
				{
					// show anonymous photo to picture box
					pbPhoto.Image = System.Drawing.Image.FromFile("Images/anon_user.gif");
				}
				catch
				{}
				
				// The cursor is reset here because this path returns early.
				this.Cursor = System.Windows.Forms.Cursors.Default; 
				return;
			}
			
			// get the photo over
			byte[] Image = theStudentPhoto.SPPhoto;
			
			// initial image
			System.IO.MemoryStream st = new System.IO.MemoryStream(Image);
			// The MemoryStream is left open; GDI+ needs the source stream to stay open for the
			// life of a Bitmap made from it.
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(st);

			pbPhoto.Image = bmp;

			// A stored photo switches the button to delete mode.
			bAdd=false;
			btnPhoto.Text = Helper.GetValueByKey("FrmStudent.DeletePhoto");
			this.Cursor = System.Windows.Forms.Cursors.Default; 
		} // End of ShowStudentPhoto ()

		/// <summary>
		/// Add or delete student photo renctro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPhoto_Click(object sender, System.EventArgs e)
		{
			// -1 means no successful operation; only a positive result leads to reloading the
			// photo.
			int iAdded = -1;
			string Message = string.Empty;
			string Caption = System.Windows.Forms.Application.ProductName;
			MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
			MessageBoxIcon Icons = MessageBoxIcon.Error;
			// bAdd picks the branch: add reads a chosen file and inserts it, delete asks for
			// confirmation and removes the stored photo.
			if(bAdd==true)
			{
				// ADD photo
				// deal with OpenFileDialog
				if(ofd.ShowDialog()== System.Windows.Forms.DialogResult.Cancel)
					return;
			
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
				// Read image from image path and transfer it to Byte[]
				byte[] data = ReadBitmap2ByteArray(ofd.FileName);

				// A null array means the file could not be opened as an image, so no database call
				// is made.
				if(data!=null)
				{
					// call the method to insert student's photo
					iAdded = m_DataLayer.InsertStudentPhoto(StudentID, data);
					// In the add branch the message is the failure text on both paths; it is shown
					// only when iAdded is not positive.
					Message = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
				else
				{
					Message = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}

				this.Cursor = System.Windows.Forms.Cursors.Default; 
			}
			else
			{	
				// Delete Photo
				iAdded = DeletePhoto();
				// In the delete branch the message is the success text; DeletePhoto returns 1 when
				// the user declines, so declining re-shows the existing photo instead of this
				// message.
				Message = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}		
			
			// After an add or a delete, the picture and the button mode are reloaded from the
			// database.
			if(iAdded >0)
			{
				// show photo
				ShowStudentPhoto();
			}
			else
			{
				MessageBox.Show(Message, Caption, Buttons, Icons);
			}
		} // End of btnPhoto_Click ()

		/// <summary>
		/// This method was used to read image from local drives 
		/// and convert it into byte[]
		///
		/// </summary>
		/// <param name="fileName">file name with relative path</param>
		/// <returns>image byte array</returns>
		protected static byte[] ReadBitmap2ByteArray(string fileName)
		{	
			// Any format GDI+ can open is re-encoded as uncompressed BMP, so the stored bytes may
			// be much larger than the file; any failure to open or encode returns null.
			try
			{
				// using disposes the Bitmap, which releases the hold GDI+ keeps on the source
				// file.
				using(Bitmap bmp = new System.Drawing.Bitmap(fileName))
				{
					// ToArray copies the stream's contents, so the returned array does not depend
					// on the stream.
					MemoryStream mstrm=new System.IO.MemoryStream();
					//save the bitmap into mstrm with bmp format
					bmp.Save( mstrm,System.Drawing.Imaging.ImageFormat.Bmp);
					//convert mstrm into byte[]
					return mstrm.ToArray();
				}
			}
			catch 
			{	
				return null;
			}
		} // End of ReadBitmap2ByteArray ()

		/// <summary>
		/// This method was used to delete the student's photo
		///
		/// </summary>
		/// <returns>effected row</returns>
		private int DeletePhoto()
		{
			// warning for deleting the photo file
			string msg = String.Format(Helper.GetValueByKey("FrmStudent.msgDeletePhotoWarnning"), txtName.Text.Trim());
			string title = Helper.GetValueByKey("Global.Delete");
			MessageBoxButtons btns = MessageBoxButtons.YesNo;
			DialogResult dr = DialogResult.None;
			// The prompt includes the trimmed name currently in txtName, not the stored name.
			dr = MessageBox.Show(msg, title, btns);
				
			if(dr == DialogResult.Yes)
			{
				int iAdded = -1;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				
				// call the method to delete student's photo
				try
				{
					iAdded = m_DataLayer.DeleteStudentPhoto(StudentID);
					// Only a positive row count clears the picture and switches the button back to
					// add mode; 0 leaves everything as it was and is returned to the caller.
					if( iAdded >0)
					{
						pbPhoto.Image = null;
						btnPhoto.Text = Helper.GetValueByKey("FrmStudent.AddPhoto");
						bAdd=true;
					}
				}
				catch
				{	
					this.Cursor = System.Windows.Forms.Cursors.Default; 
					// A data-layer exception is swallowed and reported as -1, which makes
					// btnPhoto_Click show its message.
					return -1;
				}

				this.Cursor = System.Windows.Forms.Cursors.Default; 
				return iAdded;
			}
			
			// Declining returns 1, so btnPhoto_Click treats it like success and reloads the
			// current photo.
			return 1;
		} // End of DeletePhoto ()

		/// <summary>
		/// Mobile textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtMobile_TextChanged(object sender, System.EventArgs e)
		{
			// Ignored until InitialiseForm has finished and a student is loaded. The single &
			// evaluates both operands, which have no side effects. The trimmed text is compared
			// with the stored value, so undoing an edit clears the flag again: stored 123 and
			// typed text 123 with a trailing space give false.
			if(bAfterForm & theStudent!=null)
			{	
				if(txtMobile.Text.Trim()!=theStudent.StudentMobile)
				{
					bChanged1=true;
				}
				else
				{
					bChanged1=false;
				}
				// Recomputes Apply's state from all flags after every change.
				FormDataChange();
			}
		} // End of txtMobile_TextChanged ()

		/// <summary>
		/// Barcode textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtBarcode_TextChanged(object sender, System.EventArgs e)
		{
			// Flag 2 tracks the barcode the same way the mobile handler tracks flag 1.
			if(bAfterForm & theStudent!=null)
			{	
				if(txtBarcode.Text.Trim()!=theStudent.StudentBarcode)
				{
					bChanged2=true;
				}
				else
				{
					bChanged2=false;
				}
				FormDataChange();
			}
		} // End of txtBarcode_TextChanged ()

		/// <summary>
		/// Name textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Flag 3 tracks the name with the same trimmed comparison.
			if(bAfterForm & theStudent!=null)
			{	
				if(txtName.Text.Trim()!=theStudent.StudentName)
				{
					bChanged3=true;
				}
				else
				{
					bChanged3=false;
				}
				FormDataChange();
			}
		} // End of txtName_TextChanged ()
		
		/// <summary>
		/// Male Check Changed Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbMale_CheckedChanged(object sender, System.EventArgs e)
		{
			// The sex text is derived from rdbMale alone; both radio handlers compute the same
			// value and share flag 4, since checking one button unchecks the other and both events
			// fire.
			string strSex = (rdbMale.Checked==true?Helper.GetValueByKey("Global.Male"):Helper.GetValueByKey("Global.Female"));
			
			if(bAfterForm & theStudent!=null)
			{	
				if(strSex != theStudent.StudentSex)
				{
					bChanged4=true;
				}
				else
				{
					bChanged4=false;
				}
				FormDataChange();
			}
		} // End of rdbMale_CheckedChanged ()
		
		/// <summary>
		/// Female check Changed Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbFemale_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same logic as rdbMale_CheckedChanged, so whichever of the two events fires last
			// leaves flag 4 correct.
			string strSex = (rdbMale.Checked==true?Helper.GetValueByKey("Global.Male"):Helper.GetValueByKey("Global.Female"));
			
			if(bAfterForm & theStudent!=null)
			{	
				if(strSex != theStudent.StudentSex)
				{
					bChanged4=true;
				}
				else
				{
					bChanged4=false;
				}
				FormDataChange();
			}
		} // End of rdbFemale_CheckedChanged ()

		/// <summary>
		/// DOB DateTimePicker Value Changed Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpDOB_ValueChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Compares full DateTime values; when no DOB was stored, theStudent holds
				// MinValue, so any picker change sets the flag even if the user returns to the
				// date first shown.
				if(dtpDOB.Value != theStudent.StudentDOB )
				{
					bChanged5=true;
				}
				else
				{
					bChanged5=false;
				}
				FormDataChange();
			}
		} // End of dtpDOB_ValueChanged ()

		/// <summary>
		/// Address1 textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtAddress1_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 6 tracks the first address line.
				if(txtAddress1.Text.Trim()!=theStudent.StudentAddress1)
				{
					bChanged6=true;
				}
				else
				{
					bChanged6=false;
				}
				FormDataChange();
			}
		} // End of txtAddress1_TextChanged ()
		
		/// <summary>
		/// Address2 textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtAddress2_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 7 tracks the second address line.
				if(txtAddress2.Text.Trim()!=theStudent.StudentAddress2)
				{
					bChanged7=true;
				}
				else
				{
					bChanged7=false;
				}
				FormDataChange();
			}
		} // End of txtAddress2_TextChanged ()

		/// <summary>
		/// Post Code textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtPCode_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 8 tracks the post code.
				if(txtPCode.Text.Trim()!=theStudent.StudentPostCode)
				{
					bChanged8=true;
				}
				else
				{
					bChanged8=false;
				}
				FormDataChange();
			}
		} // End of txtPCode_TextChanged ()

		/// <summary>
		/// Phone textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtPhone_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 9 tracks the phone number.
				if(txtPhone.Text.Trim()!=theStudent.StudentPhone)
				{
					bChanged9=true;
				}
				else
				{
					bChanged9=false;
				}
				FormDataChange();
			}
		} // End of txtPhone_TextChanged ()

		/// <summary>
		/// Email textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtEmail_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 10 tracks the email address.
				if(txtEmail.Text.Trim()!=theStudent.StudentEmail)
				{
					bChanged10=true;
				}
				else
				{
					bChanged10=false;
				}
				FormDataChange();
			}
		} // End of txtEmail_TextChanged ()
		
		/// <summary>
		/// Note text box text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 11 tracks the note; it is trimmed before comparison, so extra spaces or
				// blank lines at either end alone do not enable Apply.
				if(txtNote.Text.Trim()!=theStudent.StudentNote)
				{
					bChanged11=true;
				}
				else
				{
					bChanged11=false;
				}
				FormDataChange();
			}
		} // End of txtNote_TextChanged ()

		/// <summary>
		/// StartDate DateTimePicker text changed Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 12 tracks the start date; changing it does not move the end date.
				if(dtpStartDate.Value != theStudent.StudentStartDate)
				{
					bChanged12=true;
				}
				else
				{
					bChanged12=false;
				}
				FormDataChange();
			}
		} // End of dtpStartDate_ValueChanged ()

		/// <summary>
		/// EndDate DateTimePicker text changed Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 13 tracks the end date; with no stored end date the stored value is
				// MinValue while the picker shows start plus six years, so any end-date change
				// sets the flag.
				if(dtpEndDate.Value != theStudent.StudentEndDate)
				{
					bChanged13=true;
				}
				else
				{
					bChanged13=false;
				}
				FormDataChange();
			}
		} // End of dtpEndDate_ValueChanged ()

		/// <summary>
		/// Student number textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtStudentNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 14 tracks the student number.
				if(txtStudentNumber.Text.Trim()!=theStudent.StudentNumber   )
				{
					bChanged14=true;
				}
				else
				{
					bChanged14=false;
				}
				FormDataChange();
			}
		} // End of txtStudentNumber_TextChanged ()

		/// <summary>
		/// WebPassword textbox text change Renctro
		///
		/// Check for data change and Disable save button
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtWebPassword_TextChanged(object sender, System.EventArgs e)
		{
			if(bAfterForm & theStudent!=null)
			{	
				// Flag 15 tracks the web password.
				if(txtWebPassword.Text.Trim() != theStudent.StudentPassword)
				{
					bChanged15 = true;
				}
				else
				{
					bChanged15 = false;
				}
				
				FormDataChange();
			}
		} // End of txtWebPassword_TextChanged ()

		/// <summary>
		/// Peform data change
		///
		/// Enable or Disable really save control
		///
		/// </summary>
		private void FormDataChange()
		{
			// Apply is enabled while at least one flag is true; editing the name (flag 3) and then
			// restoring it, with nothing else changed, disables Apply again.
			if(bChanged1 || bChanged2 || bChanged3 || bChanged4 ||bChanged5 || 
				bChanged6 || bChanged7 || bChanged8 || bChanged9 ||bChanged10 || 
				bChanged11 || bChanged12 || bChanged13 || bChanged14 || bChanged15)
			{
				// Student had changed
				btnApply.Enabled = true;
			}
			else
			{
				// Student detail haven't changed
				btnApply.Enabled = false;
			}
		} // End of FormDataChange ()

		/// <summary>
		/// Print button click renctro
		///
		/// Show printing dialog
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The print form is shown modeless, so Show returns at once and the finally block
				// re-enables the button straight away; several print windows can be open together.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				btnPrint.Enabled = false;
				FrmPrintingStudentDetails theForm = new FrmPrintingStudentDetails(m_DataLayer, StudentID);
				
				theForm.Show();			
			}
			catch(Exception exp)
			{
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default; 
				btnPrint.Enabled = true;
			}
		} // End of btnPrint_Click ()

		/// <summary>
		/// listView2 Double click renctro
		///
		/// to check student transcript
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView2_DoubleClick(object sender, System.EventArgs e)
		{
			// This local StudyID hides the field of the same name, so the study the form was
			// opened for is not changed.
			int StudyID = -1;
			try
			{
				// A missing focused row or a non-numeric Tag is logged and treated as -1.
				StudyID = int.Parse(listView2.FocusedItem.Tag.ToString());
			}
			catch(Exception exp)
			{
				StudyID = -1;
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
			
			if(StudyID <1)
				return;
			
			// The semester dialog's result is ignored and the study list is not reloaded
			// afterwards.
			FrmStudentSemesterProperty theFrmStudentSemesterProperty = new FrmStudentSemesterProperty(m_DataLayer, StudyID, theParentF);
			theFrmStudentSemesterProperty.ShowDialog();
			this.Refresh();
		} // End of listView2_DoubleClick ()

		
		/// <summary>
		/// mItemAddNewAccident Menu click renctro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mItemAddNewAccident_Click(object sender, System.EventArgs e)
		{
			// Delegates to AddNewAccident, which handles the dialog result.
			AddNewAccident();
		} // End of mItemAddNewAccident_Click ()

		/// <summary>
		/// Add a new Accident
		/// </summary>
		private void AddNewAccident()
		{
			// Same result handling as the parent actions: OK reloads and reports success, Cancel
			// does nothing, anything else reports failure.
			System.Windows.Forms.DialogResult dr = DisplayAddAccidentForm();
			if( dr == System.Windows.Forms.DialogResult.OK)
			{
				// Reloading also refreshes theAccidentList for UpdateAccidentAction.
				DisplayAccidentListView();
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( dr != System.Windows.Forms.DialogResult.Cancel)
			{
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		} // End of AddNewAccident ()

		/// <summary>
		/// Display the Accident dialog
		/// 
		/// to add a new accident
		///
		/// </summary>
		/// <returns>Dialog Result</returns>
		private System.Windows.Forms.DialogResult DisplayAddAccidentForm()
		{
			// Create dialog instance
			FrmAddWorkplaceAccident theFrmAddWorkplaceAccident = new FrmAddWorkplaceAccident(m_DataLayer, StudentID, "S");
			
			// Show the Form and change the return Dialog option
			System.Windows.Forms.DialogResult dr = theFrmAddWorkplaceAccident.ShowDialog();
			// Repaints after the modal dialog closes and passes its result back unchanged.
			this.Refresh();
			return dr;
		} // End of DisplayAddAccidentForm ()

		/// <summary>
		/// Update Accident Action
		///
		/// Open a new Accitend Property window
		/// </summary>
		/// <param name="AccidentID">Accident ID</param>
		private void UpdateAccidentAction(int AccidentID)
		{
			// Looks up the accident in the cache filled by DisplayAccidentListView; an ID below 1,
			// an empty cache or no match opens nothing.
			if(AccidentID <1 || theAccidentList == null)
				return;
			
			TELLERA.NoticeWR.Accident theAccident = null;
			for(int i=0; i<theAccidentList.Length; i++)
			{
				if(theAccidentList[i].AccidentID == AccidentID)
				{
					theAccident = theAccidentList[i];
					break;
				}
			}
			
			if(theAccident == null)
				return;
			
			System.Windows.Forms.DialogResult dr = DisplayAccidentPropertyForm(theAccident);
			if( dr == System.Windows.Forms.DialogResult.OK)
			{
				DisplayAccidentListView();
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( dr != System.Windows.Forms.DialogResult.Cancel)
			{
				theParentF.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		} // End of UpdateAccidentAction ()

		/// <summary>
		/// Display the Accident Property dialog
		/// 
		/// to update accident
		///
		/// </summary>
		/// <param name="theAccident">Accident instance</param>
		/// <returns>Dialog Result</returns>
		private System.Windows.Forms.DialogResult DisplayAccidentPropertyForm(TELLERA.NoticeWR.Accident theAccident)
		{
			// Create dialog instance
			FrmAccidentProperty theFrmAccidentProperty = new FrmAccidentProperty(m_DataLayer, theAccident);
			
			// Show the Form and change the return Dialog option
			System.Windows.Forms.DialogResult dr = theFrmAccidentProperty.ShowDialog();
			// Repaints after the modal property dialog closes and passes its result back.
			this.Refresh();
			return dr;
		} // End of DisplayAccidentPropertyForm ()

		/// <summary>
		/// listViewAccident double click renctro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewAccident_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A missing focused row or an unparsable Tag throws here; the exception is logged
				// and the click ignored.
				int iSelectedID = int.Parse(listViewAccident.FocusedItem.Tag.ToString());
				if(iSelectedID >0)
				{
					// Update the accident record
					UpdateAccidentAction(iSelectedID);
				}
			}
			catch(Exception exp)
			{
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
		} // End of listViewAccident_DoubleClick ()

		/// <summary>
		/// mItemReEmailAndSMSParents renctro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mItemReEmailAndSMSParents_Click(object sender, System.EventArgs e)
		{
			try
			{
				int iSelectedID = int.Parse(listViewAccident.FocusedItem.Tag.ToString());
				if(iSelectedID>0)
				{
					int result  = m_DataLayer.ReEmailAndSMSAccident(iSelectedID);
					// Works on the focused accident row; a positive result reloads the list so a
					// changed status shows, and no message is posted either way.
					if(result>0)
					{
						DisplayAccidentListView();
					}
				}
			}
			catch(Exception exp)
			{
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
		} // End of mItemReEmailAndSMSParents_Click ()

		/// <summary>
		/// Tab Control selected index change Renctro
		///
		/// Display necessary information for selected tab
		///
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each data tab is filled only on its first visit; the fixed indices 3, 4 and 5 depend
			// on the order the tabs are added in InitializeComponent, so reordering them there
			// breaks this mapping.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			// Only one branch can run per event, and each clears its own flag so later visits
			// reuse the loaded list; edits made through the child dialogs reach the list through
			// the action methods instead.
			if(bFirstCheck1 && tabControl1.SelectedIndex == 3)
			{	
				// Show parent infomations
				InitializeParentListView1();
				DisplayParentListView();

				// Popup menu text
				contextMenu1.MenuItems[0].Text = Helper.GetValueByKey("FrmParnet.SearchParent");
				// Menu items are addressed by position, matching the AddRange order: search, add,
				// delete.
				contextMenu1.MenuItems[1].Text = Helper.GetValueByKey("FrmParnet.AddParent");
				contextMenu1.MenuItems[2].Text = Helper.GetValueByKey("FrmParnet.DeleteParent");
				
				bFirstCheck1 = false;
			}
			else if(bFirstCheck2 && tabControl1.SelectedIndex == 4)
			{	
				// Show study history
				InitializeStudyListView2();
				DisplayStudyListView();
				
				bFirstCheck2 = false;
			}
			else if(bFirstCheck3 && tabControl1.SelectedIndex == 5)
			{	
				// Show accident infomations
				InitializeAccidentListView();
				DisplayAccidentListView();
				
				// Popup menu text
				contextMenu2.MenuItems[0].Text = Helper.GetValueByKey("FrmAccident.AddAccident");
				// Item 0 adds an accident and item 1 resends, following contextMenu2's AddRange
				// order.
				contextMenu2.MenuItems[1].Text = Helper.GetValueByKey("FrmAccident.ReSend");
				
				bFirstCheck3 = false;
			}
			
			this.Cursor = System.Windows.Forms.Cursors.Default;
		} // End of tabControl1_SelectedIndexChanged ()

		/// <summary>
		/// FrmStudentProperty form load
		/// to add into opened forms list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmStudentProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this form in frmMain's static openForms collection when it first loads.
			frmMain.openForms.Add(this);
		} // End of FrmStudentProperty_Load ()

		/// <summary>
		/// FormKeyDown Renctro
		///
		/// to provide desktop shortcut
		///
		/// Enter key - Save data
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmStudentProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the focused control. Enter saves only
			// while Apply is enabled and the note box does not have focus, so Enter still starts a
			// new line in the note; saving this way also closes the form.
			if(e.KeyCode == Keys.Enter && !txtNote.Focused)
			{
				// Enter key - Save data
				if(btnApply.Enabled)
					SaveStudent();
			}
		} // End of FrmStudentProperty_KeyDown ()

		/// <summary>
		/// Initialise all the control text
		///
		/// with the current language file
		///
		/// </summary>
		private void InitialiseUILanguage()
		{
			//Form
			this.Text = Helper.GetTextByControl(this);
			//Button
			btnApply.Text = Helper.GetTextByControl(btnApply);
			// Each caption is looked up through Helper.GetTextByControl; controls not listed keep
			// their designer text, and the context menu captions are set later when their tabs are
			// first shown.
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			btnPrint.Text = Helper.GetTextByControl(btnPrint);
			//Label
			lblBarcode.Text = Helper.GetTextByControl(lblBarcode);
			lblDOB.Text = Helper.GetTextByControl(lblDOB);
			lblName.Text = Helper.GetTextByControl(lblName);
			lblSex.Text = Helper.GetTextByControl(lblSex);
			lblStudentNumber.Text = Helper.GetTextByControl(lblStudentNumber);
			//CheckBox
			ckbShowPhoto.Text = Helper.GetTextByControl(ckbShowPhoto);
			//RadioButton
			rdbFemale.Text = Helper.GetTextByControl(rdbFemale);
			rdbMale.Text = Helper.GetTextByControl(rdbMale);
			// The photo button starts with the add caption; ShowStudentPhoto and DeletePhoto later
			// switch it between the add and delete texts.
			btnPhoto.Text = Helper.GetTextByControl(btnPhoto);
			lblCreateBy1.Text = Helper.GetTextByControl(lblCreateBy1);
			lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
			lblHGDate1.Text = Helper.GetTextByControl(lblHGDate1);
			lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
			lblModifyDate1.Text = Helper.GetTextByControl(lblModifyDate1);
			lblPGDate1.Text = Helper.GetTextByControl(lblPGDate1);
			lblStartDate.Text = Helper.GetTextByControl(lblStartDate);
			lblEndDate.Text = Helper.GetTextByControl(lblEndDate);
			//Tab
			tabAccident.Text = Helper.GetTextByControl(tabAccident);
			tabCommunication.Text = Helper.GetTextByControl(tabCommunication);
			tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
			tabNote.Text = Helper.GetTextByControl(tabNote);
			tabParents.Text = Helper.GetTextByControl(tabParents);
			tabStudy.Text = Helper.GetTextByControl(tabStudy);
			lblAddress1.Text = Helper.GetTextByControl(lblAddress1);
			lblAddress2.Text = Helper.GetTextByControl(lblAddress2);
			lblPCode.Text = Helper.GetTextByControl(lblPCode);
			lblPhone.Text = Helper.GetTextByControl(lblPhone);
			lblMobile.Text = Helper.GetTextByControl(lblMobile);
			lblEmail.Text = Helper.GetTextByControl(lblEmail);
			lblWebPassword.Text = Helper.GetTextByControl(lblWebPassword);
		} // End of InitialiseUILanguage ()

		/// <summary>
		/// Help button process
		/// </summary>
		/// <param name="sender">EventArgs args</param>
		/// <param name="e">CancelEventArgs e</param>
		private void btnHelp_Click ( object sender, EventArgs e )
		{
			// Opens the help file from helpProvider1 at its keyword index, using the localised
			// keyword for updating a student.
			Help.ShowHelp ( this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuStudent.mItemUpdateStudent") );
		} // End of btnHelp_Click ()
		#endregion ===========================================
	} // End of Class FrmStudentProperty
} // End of namespace TELLERA
