/*
 * Shows one subject offer in a tabbed dialog where the user can change its teacher, minimum weekly
 * hours, compulsory flag, result type (P or T), alert settings and note, then write them back
 * through DataLayer.UpdateOffer. The constructor localizes the controls and then fills them from
 * the offer. Each control's change handler copies its value into a pending field and, once
 * tracking is on, sets a per-control flag by comparing against the stored offer; FormDataChange
 * turns Apply on while any flag is set. The diary and assignment tabs load on first selection, and
 * their double-clicks and context menus open child dialogs, reloading the list when those return
 * OK. SaveOffer copies the pending fields into the offer, sends it, sets DialogResult and disposes
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Form that shows and edits the properties of an offer.
	/// </summary>
	public class FrmOfferProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.CheckBox ckbCompulsory;
		private System.Windows.Forms.RadioButton rdbText;
		private System.Windows.Forms.RadioButton rdbPercentage;
		private System.Windows.Forms.TextBox txtHours;
		private System.Windows.Forms.ComboBox cmbTeacher;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.ComboBox cmbAlertLevel;
		private System.Windows.Forms.CheckBox ckbAlert;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ListView listViewDiary;
		private System.Windows.Forms.ListView listViewAssignment;
		private System.Windows.Forms.ContextMenu contextMenuDiary;
		private System.Windows.Forms.MenuItem mItemDeleteTeachingDiary;
		private System.Windows.Forms.MenuItem mItemAddTeachingDiary;
		private System.Windows.Forms.ContextMenu contextMenuAssignment;
		private System.Windows.Forms.MenuItem mItemAssignment;
		private System.Windows.Forms.ContextMenu contextMenuStudentList;
		private System.Windows.Forms.MenuItem ItemAddStudentToList;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.TabPage tabTeachingDiary;
		private System.Windows.Forms.TabPage tabAssignment;
		private System.Windows.Forms.Label lblSubejct1;
		private System.Windows.Forms.Label lblTeacher;
		private System.Windows.Forms.Label lblHoursPerWeek;
		private System.Windows.Forms.Label lblAlterLevel;
		private System.Windows.Forms.LinkLabel lnkResultsOverview;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source of every read and write in this form, including the employee, diary, assignment
		/// and student lists and the offer update.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// The offer shown here; SaveOffer writes the edited values into this same object before
		/// passing it to UpdateOffer, and the change handlers compare against its current fields.
		/// </summary>
		private TELLERA.SubjectWR.Offer theOffer = null;
		/// <summary>
		/// When false, bFirstTime is never cleared, so no change flag is ever set and Apply stays
		/// disabled.
		/// </summary>
		private bool Editable = false;
		/// <summary>
		/// Caches filled by the Display methods (and the employee lookup in InitialiseForm);
		/// double-click handlers look records up here by the ID stored in each row's Tag.
		/// </summary>
		private TELLERA.SubjectWR.TeachingDiary[] theDiaryList = null;
		private TELLERA.EmployeeWR.Employee[] theEmployeeList = null;
		private TELLERA.SubjectWR.Assignment[] theAssignmentList = null;
		/// <summary>
		/// Pending values that SaveOffer copies into the offer: TeacherID -1 means no teacher name
		/// was matched, Compulsory and alert are 1 or 0, type is "P" or "T", and alertLevel keeps
		/// 100 while no alert level is chosen.
		/// </summary>
		private int TeacherID = -1;
		private int Compulsory = 1;
		private string type = "P";
		private int alert = 0;
		private int alertLevel = 100;
		/// <summary>
		/// True while InitialiseForm is loading controls, so the change events it triggers seed the
		/// pending fields without marking anything as changed.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// Each is cleared after its tab (diary at index 2, assignment/student list at index 3) is
		/// first loaded, so later tab switches do not reload from the data layer.
		/// </summary>
		private bool bFirstCheck1 = true;
		private bool bFirstCheck2 = true;

		/// <summary>
		/// One flag per tracked control, each true while that control's value differs from the
		/// stored offer; FormDataChange ORs them to decide whether Apply is enabled.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;
		private bool bChanged7 = false;
		private bool bChanged8 = false;

		/// <summary>
		/// Owning main form, whose MessagePanel receives the success or failure text after child
		/// dialogs and diary deletes.
		/// </summary>
		private frmMain theParent = null;

		/// <summary>
		/// f must be a frmMain; any other Form type makes the cast below throw
		/// InvalidCastException.
		/// </summary>
		public FrmOfferProperty(DataLayer dl, TELLERA.SubjectWR.Offer ofr, bool edit, Form f)
		{
			this.Cursor = Cursors.WaitCursor;

			InitializeComponent();
			// Runs before InitialiseForm, which then overwrites the caption and the assignment tab
			// text with offer-specific values.
			InitialiseUILanguage();

			if( dl == null || ofr == null )
			{
				this.Dispose(true);
			}

			m_DataLayer = dl;
			theOffer = ofr;
			Editable = edit;
			theParent = (frmMain)f;

			// Filling the controls here fires their change handlers, which is how the pending
			// fields get their starting values.
			InitialiseForm();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Initialise the data of the form.
		/// </summary>
		private void InitialiseForm()
		{
			// Apply starts disabled and only a change handler can enable it; the alert level combo
			// stays disabled unless the offer has its alert on.
			btnApply.Enabled = false;
			cmbAlertLevel.Enabled = false;

			// The teacher combo lists only employees returned for this offer's subject; the same
			// array later maps a chosen name back to an employee ID.
			theEmployeeList = m_DataLayer.GetEmployeeListBySubject(theOffer.OfferSubjectID);
			InitialiseComboBoxTeacher(theEmployeeList);
			
			this.Text = theOffer.OfferSubjectName;
			lblSubject.Text = theOffer.OfferSubjectName;
			// Selecting by name fires cmbTeacher_SelectedIndexChanged, which sets TeacherID; if
			// the stored teacher name is not in the list, the selection and TeacherID stay unset
			// and SaveOffer keeps the existing teacher.
			cmbTeacher.SelectedItem = theOffer.OfferTeacherName;
			txtHours.Text = theOffer.OfferMinHour.ToString();
			if( theOffer.OfferType == "P" )
			{
				rdbPercentage.Checked = true;
			}
			else
			{
				rdbText.Checked = true;
			}
			// Checking the box fires ckbAlert_CheckedChanged, and selecting the level then fires
			// cmbAlertLevel_SelectedIndexChanged, which parses it into alertLevel.
			ckbAlert.Checked = Convert.ToBoolean(theOffer.OfferAlert);
			if( ckbAlert.Checked )
			{
				cmbAlertLevel.Enabled = true;
				cmbAlertLevel.SelectedItem = theOffer.OfferAlertLevel.ToString();
			}
			txtNote.Text = theOffer.OfferNote;
			// The checkbox starts checked from the designer, so only an offer with OfferCompulsory
			// 0 fires the handler; that handler disables Percentage and checks Text, overriding
			// the type chosen just above.
			ckbCompulsory.Checked = Convert.ToBoolean(theOffer.OfferCompulsory);

			// Follows the stored flag, not the checkbox, matching how the assignment tab decides
			// which list to load.
			if( theOffer.OfferCompulsory == 1 )
			{
				tabAssignment.Text = Helper.GetValueByKey("Global.Assignment");
			}
			else
			{
				tabAssignment.Text = Helper.GetValueByKey("FrmReport.StudentList");
			}

			if( Editable )
			{
				// All changes will be recorded.
				bFirstTime = false;
			}
		}

		/// <summary>
		/// Initialise the ComboBox that displays the teachers for the subject.
		/// </summary>
		private void InitialiseComboBoxTeacher(TELLERA.EmployeeWR.Employee[] theEmployeeList)
		{
			// Only names are stored in the combo; a null list leaves it empty.
			cmbTeacher.Items.Clear();
			if( theEmployeeList != null )
			{
				for( int i=0; i<theEmployeeList.Length; i++ )
				{
					cmbTeacher.Items.Add( theEmployeeList[i].EmployeeName );
				}
			}
		}

		private void listViewDiary_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// FocusedItem can still be null here, which throws in the next line and is logged
				// by the catch below.
				if( listViewDiary.Items.Count < 1 )
				{
					return;
				}
			
				// Get the ID of the selected item in the diary list.
				int DiaryID = int.Parse(listViewDiary.FocusedItem.Tag.ToString());
				// Rows whose Tag is not a positive ID, or a form whose diary list never loaded,
				// open nothing.
				if( DiaryID < 1 || theDiaryList == null )
				{
					return;
				}

				TELLERA.SubjectWR.TeachingDiary SD = null;
				// Linear search of the cached array by DiaryID; when no record matches, SD stays
				// null and nothing opens.
				for( int i=0; i<theDiaryList.Length; i++ )
				{
					if( theDiaryList[i].DiaryID == DiaryID )
					{
						SD = theDiaryList[i];
						break;
					}
				}

				if( SD != null )
				{
					UpdateDiaryAction(SD);
				}
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n"+ ex.StackTrace);
			}
		}

		/// <summary>
		/// Set up the columns of the diary list view.
		/// </summary>
		private void InitializeDiaryListView1()
		{
			// ListView.Clear drops both the columns and the items, so the columns below are
			// rebuilt from scratch each call.
			listViewDiary.Clear();
			listViewDiary.View = System.Windows.Forms.View.Details;
			listViewDiary.FullRowSelect = true;
			listViewDiary.MultiSelect = false;
			listViewDiary.CheckBoxes = false;
			listViewDiary.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;

			ColumnHeader header5 = new ColumnHeader();
			header5.Text = Helper.GetValueByKey("Global.Date");
			header5.Width = 90;

			ColumnHeader header6 = new ColumnHeader();
			header6.Text = Helper.GetValueByKey("Global.Description");
			header6.Width = 150;

			ColumnHeader header7 = new ColumnHeader();
			header7.Text = Helper.GetValueByKey("Global.CreatedBy");
			header7.Width = 90;

			ColumnHeader header8 = new ColumnHeader();
			header8.Text = Helper.GetValueByKey("Global.ModifiedBy");
			header8.Width = 90;

			listViewDiary.Columns.Add(header5);
			listViewDiary.Columns.Add(header6);
			listViewDiary.Columns.Add(header7);
			listViewDiary.Columns.Add(header8);
		}

		/// <summary>
		/// Display diary for the offer.
		/// </summary>
		private void DisplayDiaryListView(int OfferID)
		{
			// Reloads from the data layer on every call and replaces theDiaryList, so the
			// double-click lookup always matches what is displayed.
			listViewDiary.Items.Clear();
			theDiaryList = m_DataLayer.GetDiaryListByOffer(OfferID);
			if ( theDiaryList != null )
			{
				listViewDiary.BeginUpdate();

				for(int i = 0; i < theDiaryList.Length; i++)
				{
					ListViewItem lvItem = new ListViewItem(theDiaryList[i].DiaryDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
					lvItem.SubItems.Add(theDiaryList[i].DiaryDesc.ToString());
					lvItem.SubItems.Add(theDiaryList[i].CreatedBy);
					lvItem.SubItems.Add(theDiaryList[i].ModifiedBy);
					listViewDiary.Items.Add(lvItem);
					// Items were cleared above, so index i is the row just added; its Tag keeps
					// the diary ID as a string for the double-click and delete handlers.
					listViewDiary.Items[i].Tag = theDiaryList[i].DiaryID.ToString();
				}

				listViewDiary.EndUpdate();
			}
		}

		/// <summary>
		/// Set up the columns of the student course list view.
		/// </summary>
		private void InitializeStudentOfferListView1()
		{
			listViewAssignment.Clear();
			listViewAssignment.View = System.Windows.Forms.View.Details;
			listViewAssignment.FullRowSelect = true;
			listViewAssignment.MultiSelect = false;
			listViewAssignment.CheckBoxes = false;
			listViewAssignment.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;

			ColumnHeader header5 = new ColumnHeader();
			header5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			header5.Width = 90;

			ColumnHeader header6 = new ColumnHeader();
			header6.Text = Helper.GetValueByKey("Global.Name");
			header6.Width = 110;

			ColumnHeader header7 = new ColumnHeader();
			header7.Text = Helper.GetValueByKey("Global.Sex");

			ColumnHeader header8 = new ColumnHeader();
			header8.Text = Helper.GetValueByKey("Global.Status");
			header8.Width = 90;

			ColumnHeader header9 = new ColumnHeader();
			header9.Text = Helper.GetValueByKey("FrmSubject.Complete");
			header9.Width = 90;

			listViewAssignment.Columns.Add(header5);
			listViewAssignment.Columns.Add(header6);
			listViewAssignment.Columns.Add(header7);
			listViewAssignment.Columns.Add(header8);
			listViewAssignment.Columns.Add(header9);
		}

		/// <summary>
		/// Display the student course list for the offer.
		/// </summary>
		private void DisplayStudentOfferListView(int OfferID)
		{
			// Unlike the other display methods, BeginUpdate runs before the null check, so
			// EndUpdate is reached on every path.
			listViewAssignment.Items.Clear();
			listViewAssignment.BeginUpdate();

			// Two separate queries: the student list gives the rows and the StudentOffer list
			// supplies each row's status, completion and ID.
			TELLERA.SubjectWR.StudentOffer[] SOList = m_DataLayer.GetStudentOfferListByOffer(OfferID);
			TELLERA.StudentWR.Student[] theStudentList = m_DataLayer.GetStudentListByOffer(OfferID);
			if( theStudentList != null && SOList != null ) 
			{
				for( int i=0; i<theStudentList.Length; i++ )
				{
					ListViewItem lvItem = new ListViewItem(theStudentList[i].StudentNumber.ToString());
					lvItem.SubItems.Add(theStudentList[i].StudentName.ToString());
					lvItem.SubItems.Add(theStudentList[i].StudentSex);
					string status = Helper.GetValueByKey("Global.Unknown");
					string complete = Helper.GetValueByKey("FrmSubject.NoYet");
					int theSOID = -1;
					// The first StudentOffer whose student ID matches wins; a student with no
					// match keeps "Unknown", "Not yet" and ID -1.
					for( int j=0; j<SOList.Length; j++ )
					{
						if( theStudentList[i].StudentID == SOList[j].StudentOfferStudentID )
						{
							// Status 1 shows Attending and 0 shows Canceled; any other value
							// leaves the Unknown text.
							if( SOList[j].StudentOfferStatus == 1 )
							{
								status = Helper.GetValueByKey("FrmSubject.Attending");
							}
							else if( SOList[j].StudentOfferStatus == 0 )
							{
								status = Helper.GetValueByKey("FrmSubject.Canceled");
							}
                            
							if( SOList[j].StudentOfferComplete == 1 )
							{
								complete = Helper.GetValueByKey("FrmSubject.Complete");
							}

							theSOID = SOList[j].StudentOfferID;
							break;
						}
					}
					lvItem.SubItems.Add(status);
					lvItem.SubItems.Add(complete);

					listViewAssignment.Items.Add(lvItem);
					// Tag holds the StudentOffer ID, or "-1" for an unmatched student, which the
					// double-click handler rejects because it is below 1.
					listViewAssignment.Items[i].Tag = theSOID.ToString();
				}
			}
				
			listViewAssignment.EndUpdate();
		}

		private void listViewAssignment_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A null FocusedItem throws here and is logged by the catch, the same as any parse
				// failure.
				if( listViewAssignment.FocusedItem.Tag == null )
				{
					return;
				}
			
				// Get the ID of the selected item in the list.
				int AssignmentID = int.Parse(listViewAssignment.FocusedItem.Tag.ToString());
				if( AssignmentID < 1 )
				{
					return;
				}

				// The Tag means an assignment ID on compulsory offers and a StudentOffer ID
				// otherwise, matching which list tab 3 loaded.
				if( theOffer.OfferCompulsory == 1 )
				{
					UpdateAssignmentAction(AssignmentID);
				}
				else
				{
					UpdateStudentOfferAction(AssignmentID);
				}
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n"+ ex.StackTrace);
			}
		}

		/// <summary>
		/// Set up the columns of the assignment list view.
		/// </summary>
		private void InitializeAssignmentListView1()
		{
			// Same list view as the student list; whichever Initialize method runs last decides
			// the columns.
			listViewAssignment.Clear();
			listViewAssignment.View = System.Windows.Forms.View.Details;
			listViewAssignment.FullRowSelect = true;
			listViewAssignment.MultiSelect = false;
			listViewAssignment.CheckBoxes = false;
			listViewAssignment.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;

			ColumnHeader header5 = new ColumnHeader();
			header5.Text = Helper.GetValueByKey("Global.Assignment");
			header5.Width = 120;

			ColumnHeader header6 = new ColumnHeader();
			header6.Text = Helper.GetValueByKey("Global.Date");
			header6.Width = 100;

			ColumnHeader header7 = new ColumnHeader();
			header7.Text = Helper.GetValueByKey("Global.Type");
			header7.Width = 80;

			ColumnHeader header8 = new ColumnHeader();
			header8.Text = Helper.GetValueByKey("FrmAssignment.Lable.lblWeight");
			header8.Width = 80;

			listViewAssignment.Columns.Add(header5);
			listViewAssignment.Columns.Add(header6);
			listViewAssignment.Columns.Add(header7);
			listViewAssignment.Columns.Add(header8);
		}

		/// <summary>
		/// Display assignment for the offer.
		/// </summary>
		private void DisplayAssignmentListView(int OfferID)
		{
			listViewAssignment.Items.Clear();
			theAssignmentList = m_DataLayer.GetAssignmentListByOffer(OfferID);
			if ( theAssignmentList != null )
			{
				listViewAssignment.BeginUpdate();

				for(int i = 0; i < theAssignmentList.Length; i++)
				{
					ListViewItem lvItem = new ListViewItem(theAssignmentList[i].AssignmentName);
					lvItem.SubItems.Add(theAssignmentList[i].AssignmentDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
					string tempStr = Helper.GetValueByKey("Global.Unknown");
					// Type 1 shows Final, 2 SemiFinal and 3 Assignment; any other value keeps the
					// Unknown text.
					switch( theAssignmentList[i].AssignmentType )
					{
						case 1:
							tempStr = Helper.GetValueByKey("FrmAssignment.RadioButton.rdbFinal");
							break;
						case 2:
							tempStr = Helper.GetValueByKey("FrmAssignment.RadioButton.rdbSemiFinal");
							break;
						case 3:
							tempStr = Helper.GetValueByKey("Global.Assignment");
							break;
					}
					lvItem.SubItems.Add(tempStr);
					tempStr = "-";
					// The weight is shown as a percentage, e.g. a weight of 25 displays as "25%".
					tempStr = theAssignmentList[i].AssignmentWeight.ToString() + "%";
					lvItem.SubItems.Add(tempStr);
					listViewAssignment.Items.Add(lvItem);
					listViewAssignment.Items[i].Tag = theAssignmentList[i].AssignmentID.ToString();
				}

				listViewAssignment.EndUpdate();
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds and places the controls and wires every event handler used below; the assignment
		/// and student list context menus are created here but only attached when tab 3 first
		/// loads.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmOfferProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblAlterLevel = new System.Windows.Forms.Label();
			this.cmbAlertLevel = new System.Windows.Forms.ComboBox();
			this.ckbAlert = new System.Windows.Forms.CheckBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.ckbCompulsory = new System.Windows.Forms.CheckBox();
			this.rdbText = new System.Windows.Forms.RadioButton();
			this.rdbPercentage = new System.Windows.Forms.RadioButton();
			this.txtHours = new System.Windows.Forms.TextBox();
			this.lblHoursPerWeek = new System.Windows.Forms.Label();
			this.cmbTeacher = new System.Windows.Forms.ComboBox();
			this.lblTeacher = new System.Windows.Forms.Label();
			this.lblSubejct1 = new System.Windows.Forms.Label();
			this.tabTeachingDiary = new System.Windows.Forms.TabPage();
			this.listViewDiary = new System.Windows.Forms.ListView();
			this.contextMenuDiary = new System.Windows.Forms.ContextMenu();
			this.mItemAddTeachingDiary = new System.Windows.Forms.MenuItem();
			this.mItemDeleteTeachingDiary = new System.Windows.Forms.MenuItem();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.tabAssignment = new System.Windows.Forms.TabPage();
			this.listViewAssignment = new System.Windows.Forms.ListView();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.contextMenuAssignment = new System.Windows.Forms.ContextMenu();
			this.mItemAssignment = new System.Windows.Forms.MenuItem();
			this.contextMenuStudentList = new System.Windows.Forms.ContextMenu();
			this.ItemAddStudentToList = new System.Windows.Forms.MenuItem();
			this.lnkResultsOverview = new System.Windows.Forms.LinkLabel();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabTeachingDiary.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabAssignment.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(280, 328);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(360, 328);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Controls.Add(this.tabTeachingDiary);
			this.tabControl1.Controls.Add(this.tabAssignment);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(440, 320);
			this.tabControl1.TabIndex = 3;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.lblAlterLevel);
			this.tabGeneral.Controls.Add(this.cmbAlertLevel);
			this.tabGeneral.Controls.Add(this.ckbAlert);
			this.tabGeneral.Controls.Add(this.lblSubject);
			this.tabGeneral.Controls.Add(this.ckbCompulsory);
			this.tabGeneral.Controls.Add(this.rdbText);
			this.tabGeneral.Controls.Add(this.rdbPercentage);
			this.tabGeneral.Controls.Add(this.txtHours);
			this.tabGeneral.Controls.Add(this.lblHoursPerWeek);
			this.tabGeneral.Controls.Add(this.cmbTeacher);
			this.tabGeneral.Controls.Add(this.lblTeacher);
			this.tabGeneral.Controls.Add(this.lblSubejct1);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(432, 294);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 4);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			// 
			// lblAlterLevel
			// 
			this.lblAlterLevel.Location = new System.Drawing.Point(88, 144);
			this.lblAlterLevel.Name = "lblAlterLevel";
			this.lblAlterLevel.Size = new System.Drawing.Size(64, 23);
			this.lblAlterLevel.TabIndex = 22;
			this.lblAlterLevel.Tag = "FrmSubject.AlterLevel";
			this.lblAlterLevel.Text = "Alert Level:";
			// 
			// cmbAlertLevel
			// 
			this.cmbAlertLevel.Items.AddRange(new object[] {
																"90",
																"80",
																"70",
																"60",
																"50",
																"40",
																"30",
																"20",
																"10"});
			this.cmbAlertLevel.Location = new System.Drawing.Point(160, 144);
			this.cmbAlertLevel.Name = "cmbAlertLevel";
			this.cmbAlertLevel.Size = new System.Drawing.Size(120, 21);
			this.cmbAlertLevel.TabIndex = 21;
			this.cmbAlertLevel.SelectedIndexChanged += new System.EventHandler(this.cmbAlertLevel_SelectedIndexChanged);
			// 
			// ckbAlert
			// 
			this.ckbAlert.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAlert.Location = new System.Drawing.Point(24, 144);
			this.ckbAlert.Name = "ckbAlert";
			this.ckbAlert.Size = new System.Drawing.Size(56, 24);
			this.ckbAlert.TabIndex = 20;
			this.ckbAlert.Tag = "FrmSubject.Alter";
			this.ckbAlert.Text = "Alert";
			this.ckbAlert.CheckedChanged += new System.EventHandler(this.ckbAlert_CheckedChanged);
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(120, 24);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(168, 23);
			this.lblSubject.TabIndex = 19;
			// 
			// ckbCompulsory
			// 
			this.ckbCompulsory.Checked = true;
			this.ckbCompulsory.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbCompulsory.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbCompulsory.Location = new System.Drawing.Point(208, 72);
			this.ckbCompulsory.Name = "ckbCompulsory";
			this.ckbCompulsory.Size = new System.Drawing.Size(88, 24);
			this.ckbCompulsory.TabIndex = 18;
			this.ckbCompulsory.Tag = "FrmSubject.Complsory";
			this.ckbCompulsory.Text = "Compulsory";
			this.ckbCompulsory.CheckedChanged += new System.EventHandler(this.ckbCompulsory_CheckedChanged);
			// 
			// rdbText
			// 
			this.rdbText.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbText.Location = new System.Drawing.Point(152, 96);
			this.rdbText.Name = "rdbText";
			this.rdbText.Size = new System.Drawing.Size(88, 24);
			this.rdbText.TabIndex = 17;
			this.rdbText.Tag = "FrmSubject.Text";
			this.rdbText.Text = "T - Text";
			this.rdbText.CheckedChanged += new System.EventHandler(this.rdbText_CheckedChanged);
			// 
			// rdbPercentage
			// 
			this.rdbPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbPercentage.Location = new System.Drawing.Point(24, 96);
			this.rdbPercentage.Name = "rdbPercentage";
			this.rdbPercentage.TabIndex = 16;
			this.rdbPercentage.Tag = "FrmSubject.Percentage";
			this.rdbPercentage.Text = "P - Percentage";
			this.rdbPercentage.CheckedChanged += new System.EventHandler(this.rdbPercentage_CheckedChanged);
			// 
			// txtHours
			// 
			this.txtHours.Location = new System.Drawing.Point(120, 72);
			this.txtHours.Name = "txtHours";
			this.txtHours.Size = new System.Drawing.Size(64, 20);
			this.txtHours.TabIndex = 15;
			this.txtHours.Text = "";
			this.txtHours.TextChanged += new System.EventHandler(this.txtHours_TextChanged);
			// 
			// lblHoursPerWeek
			// 
			this.lblHoursPerWeek.Location = new System.Drawing.Point(24, 72);
			this.lblHoursPerWeek.Name = "lblHoursPerWeek";
			this.lblHoursPerWeek.Size = new System.Drawing.Size(88, 23);
			this.lblHoursPerWeek.TabIndex = 14;
			this.lblHoursPerWeek.Tag = "FrmTELLERA.ListView.OfferListView.HoursPerWeek";
			this.lblHoursPerWeek.Text = "Min Hours PW:";
			// 
			// cmbTeacher
			// 
			this.cmbTeacher.ItemHeight = 13;
			this.cmbTeacher.Location = new System.Drawing.Point(120, 48);
			this.cmbTeacher.Name = "cmbTeacher";
			this.cmbTeacher.Size = new System.Drawing.Size(168, 21);
			this.cmbTeacher.TabIndex = 13;
			this.cmbTeacher.SelectedIndexChanged += new System.EventHandler(this.cmbTeacher_SelectedIndexChanged);
			// 
			// lblTeacher
			// 
			this.lblTeacher.Location = new System.Drawing.Point(24, 48);
			this.lblTeacher.Name = "lblTeacher";
			this.lblTeacher.Size = new System.Drawing.Size(88, 23);
			this.lblTeacher.TabIndex = 12;
			this.lblTeacher.Tag = "FrmTELLERA.ListView.OfferListView.Teacher";
			this.lblTeacher.Text = "Teacher:";
			// 
			// lblSubejct1
			// 
			this.lblSubejct1.Location = new System.Drawing.Point(24, 24);
			this.lblSubejct1.Name = "lblSubejct1";
			this.lblSubejct1.Size = new System.Drawing.Size(88, 23);
			this.lblSubejct1.TabIndex = 11;
			this.lblSubejct1.Tag = "Global.Subject";
			this.lblSubejct1.Text = "Subject:";
			// 
			// tabTeachingDiary
			// 
			this.tabTeachingDiary.Controls.Add(this.listViewDiary);
			this.tabTeachingDiary.Location = new System.Drawing.Point(4, 22);
			this.tabTeachingDiary.Name = "tabTeachingDiary";
			this.tabTeachingDiary.Size = new System.Drawing.Size(432, 294);
			this.tabTeachingDiary.TabIndex = 2;
			this.tabTeachingDiary.Tag = "FrmTELLERA.TreeView.trvTeaching.TeachingDiary";
			this.tabTeachingDiary.Text = "Teaching Diary";
			// 
			// listViewDiary
			// 
			this.listViewDiary.ContextMenu = this.contextMenuDiary;
			this.listViewDiary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewDiary.Location = new System.Drawing.Point(0, 0);
			this.listViewDiary.Name = "listViewDiary";
			this.listViewDiary.Size = new System.Drawing.Size(432, 294);
			this.listViewDiary.TabIndex = 0;
			this.listViewDiary.DoubleClick += new System.EventHandler(this.listViewDiary_DoubleClick);
			// 
			// contextMenuDiary
			// 
			this.contextMenuDiary.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mItemAddTeachingDiary,
																							  this.mItemDeleteTeachingDiary});
			// 
			// mItemAddTeachingDiary
			// 
			this.mItemAddTeachingDiary.Index = 0;
			this.mItemAddTeachingDiary.Text = "Add Teaching Diary";
			this.mItemAddTeachingDiary.Click += new System.EventHandler(this.mItemAddTeachingDiary_Click);
			// 
			// mItemDeleteTeachingDiary
			// 
			this.mItemDeleteTeachingDiary.Index = 1;
			this.mItemDeleteTeachingDiary.Text = "Delete Teaching Diary";
			this.mItemDeleteTeachingDiary.Click += new System.EventHandler(this.mItemDeleteTeachingDiary_Click);
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(432, 294);
			this.tabNote.TabIndex = 1;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(432, 294);
			this.txtNote.TabIndex = 1;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// tabAssignment
			// 
			this.tabAssignment.Controls.Add(this.listViewAssignment);
			this.tabAssignment.Location = new System.Drawing.Point(4, 22);
			this.tabAssignment.Name = "tabAssignment";
			this.tabAssignment.Size = new System.Drawing.Size(432, 294);
			this.tabAssignment.TabIndex = 3;
			this.tabAssignment.Tag = "Global.Assignment";
			this.tabAssignment.Text = "Assignment";
			// 
			// listViewAssignment
			// 
			this.listViewAssignment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewAssignment.Location = new System.Drawing.Point(0, 0);
			this.listViewAssignment.Name = "listViewAssignment";
			this.listViewAssignment.Size = new System.Drawing.Size(432, 294);
			this.listViewAssignment.TabIndex = 0;
			this.listViewAssignment.DoubleClick += new System.EventHandler(this.listViewAssignment_DoubleClick);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(200, 328);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// contextMenuAssignment
			// 
			this.contextMenuAssignment.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.mItemAssignment});
			// 
			// mItemAssignment
			// 
			this.mItemAssignment.Index = 0;
			this.mItemAssignment.Text = "Add Assignment";
			this.mItemAssignment.Click += new System.EventHandler(this.mItemAssignment_Click);
			// 
			// contextMenuStudentList
			// 
			this.contextMenuStudentList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.ItemAddStudentToList});
			// 
			// ItemAddStudentToList
			// 
			this.ItemAddStudentToList.Index = 0;
			this.ItemAddStudentToList.Text = "Add Student to List";
			this.ItemAddStudentToList.Click += new System.EventHandler(this.ItemAddStudentToList_Click);
			// 
			// lnkResultsOverview
			// 
			this.lnkResultsOverview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lnkResultsOverview.Location = new System.Drawing.Point(8, 328);
			this.lnkResultsOverview.Name = "lnkResultsOverview";
			this.lnkResultsOverview.TabIndex = 5;
			this.lnkResultsOverview.TabStop = true;
			this.lnkResultsOverview.Tag = "FrmSubject.lnkResultsOverview";
			this.lnkResultsOverview.Text = "Results Overview";
			this.lnkResultsOverview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// FrmOfferProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 358);
			this.Controls.Add(this.lnkResultsOverview);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOfferProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "Global.Subject";
			this.Text = "Subject Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOfferProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmOfferProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabTeachingDiary.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabAssignment.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveOffer();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Disposing closes the dialog; the caller sees Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the compiled help file named in helpProvider1 at the topic whose name comes
			// from the localized key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, Helper.GetValueByKey("Help.ModifySubject"));
		}

		/// <summary>
		/// Save the information of the offer to the database.
		/// </summary>
		private void SaveOffer()
		{
			// DialogResult stays No unless UpdateOffer returns exactly 1. A non-numeric hours
			// value throws in int.Parse before any field of theOffer is changed; the exception is
			// logged and nothing is sent.
			this.DialogResult = DialogResult.No;
			this.Cursor = Cursors.WaitCursor;
			this.btnApply.Enabled = false;
			try
			{
				theOffer.OfferMinHour = int.Parse(txtHours.Text.Trim());
				theOffer.OfferCompulsory = Compulsory;
				theOffer.OfferNote = txtNote.Text.Trim();
				// -1 means no listed teacher was selected, so the offer keeps its current teacher
				// ID.
				if( TeacherID != -1 )
				{
					theOffer.OfferTeacherID = TeacherID;
				}
				theOffer.OfferAlert = alert;
				theOffer.OfferAlertLevel = alertLevel;
				theOffer.OfferType = type;

				// Saving to the database.
				int temp = m_DataLayer.UpdateOffer(theOffer);
				// Any other return, e.g. 0 rows updated, leaves DialogResult at No.
				if( temp == 1 )
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch(Exception e)
			{
				LogError.Write(e.Message +"\r\n"+ e.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Runs on success, failure and exception alike, so every Apply (or Enter) closes
				// the form.
				this.Dispose();
			}
		}

		private void ckbCompulsory_CheckedChanged(object sender, System.EventArgs e)
		{
			// Non-compulsory offers are forced to the Text type with Percentage disabled; checking
			// the box again restores Percentage.
			Compulsory = ckbCompulsory.Checked?1:0;
			if( !ckbCompulsory.Checked )
			{
				rdbPercentage.Enabled = false;
				rdbText.Checked = true;
			}
			else
			{
				rdbPercentage.Enabled = true;
				rdbPercentage.Checked = true;
			}
			
			// The radio changes above fire their own handlers first, so their flags are already
			// updated when FormDataChange runs here.
			if( !bFirstTime && theOffer != null )
			{
				if( Compulsory != theOffer.OfferCompulsory )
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

		private void rdbText_CheckedChanged(object sender, System.EventArgs e)
		{
			// This and rdbPercentage_CheckedChanged both fire when the selection moves between the
			// two radios, and both arrive at the same type; each keeps its own change flag.
			if( rdbText.Checked )
			{
				type = "T";
			}
			else
			{
				type = "P";
			}
			if( !bFirstTime && theOffer != null )
			{
				if( type != theOffer.OfferType )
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

		private void rdbPercentage_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mirrors rdbText_CheckedChanged, so type stays consistent whichever of the two events
			// arrives last.
			if( rdbPercentage.Checked )
			{
				type = "P";
			}
			else
			{
				type = "T";
			}
			if( !bFirstTime && theOffer != null )
			{
				if( type != theOffer.OfferType )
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

		private void ckbAlert_CheckedChanged(object sender, System.EventArgs e)
		{
			// The combo's enabled state is flipped rather than set from Checked, so it relies on
			// the combo and the box staying in step; disabling also blanks its text.
			alert = ckbAlert.Checked?1:0;
			if( cmbAlertLevel.Enabled )
			{
				cmbAlertLevel.Enabled = false;
				cmbAlertLevel.Text = string.Empty;
			}
			else
			{
				cmbAlertLevel.Enabled = true;
			}
		}

		private void cmbAlertLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With alert on, the chosen item (one of "90" to "10") becomes the level, e.g.
			// choosing "70" gives 70; with alert off the level falls back to 100.
			if( ckbAlert.Checked )
			{
				alertLevel = int.Parse(cmbAlertLevel.SelectedItem.ToString());
			}
			else
			{
				alertLevel = 100; // A large number.
			}

			if( !bFirstTime && theOffer != null )
			{
				if( alertLevel != theOffer.OfferAlertLevel )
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

		private void cmbTeacher_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the chosen name back to an ID by the first employee with that exact name; if
			// none matches, TeacherID keeps its previous value.
			if( theEmployeeList != null )
			{
				for( int i=0; i<theEmployeeList.Length; i++ )
				{
					if( theEmployeeList[i].EmployeeName == cmbTeacher.SelectedItem.ToString() )
					{
						TeacherID = theEmployeeList[i].EmployeeID;
						break;
					}
				}
			}
			
			// Selecting the offer's own teacher again clears the flag, so Apply disables if
			// nothing else differs.
			if( !bFirstTime && theOffer != null )
			{
				if( TeacherID != theOffer.OfferTeacherID )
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

		private void txtHours_TextChanged(object sender, System.EventArgs e)
		{
			if( !bFirstTime && theOffer != null )
			{
				// Compares text, not numbers: " 4 " matches a stored 4 after trimming, while "04"
				// counts as a change even though it parses to the same value.
				if( txtHours.Text.Trim() != theOffer.OfferMinHour.ToString()  )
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

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if( !bFirstTime && theOffer != null )
			{
				// Compared untrimmed, so trailing spaces alone count as a change here even though
				// SaveOffer trims them before saving.
				if( txtNote.Text != theOffer.OfferNote )
				{
					bChanged8 = true;
				}
				else
				{
					bChanged8 = false;
				}
				FormDataChange();
			}	
		}

		private void FormDataChange()
		{
			// Re-evaluated after every tracked change, so undoing the last differing edit disables
			// Apply again.
			if( (bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 || bChanged6 || bChanged7 || bChanged8) == true )
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
		
			// Index 2 is the Teaching Diary tab, given the order in which the designer adds the
			// pages.
			if( bFirstCheck1 && tabControl1.SelectedIndex == 2)
			{
				InitializeDiaryListView1();
				DisplayDiaryListView(theOffer.OfferID);
				
				listViewDiary.ContextMenu = contextMenuDiary;
				contextMenuDiary.MenuItems[0].Text = Helper.GetValueByKey("FrmOffer.AddTeachingDiary");
				contextMenuDiary.MenuItems[1].Text = Helper.GetValueByKey("FrmOffer.DeleteTeachingDiary");

				bFirstCheck1 = false;
			}

			// Index 3 is the assignment tab; the stored compulsory flag decides whether it shows
			// assignments or the student list, each with its own context menu.
			if( bFirstCheck2 && tabControl1.SelectedIndex == 3 )
			{
				if( theOffer.OfferCompulsory == 1 )
				{
					InitializeAssignmentListView1();
					DisplayAssignmentListView(theOffer.OfferID);
					
					listViewAssignment.ContextMenu = contextMenuAssignment;
					contextMenuAssignment.MenuItems[0].Text = Helper.GetValueByKey("FrmOffer.AddAssignmemt");
				}
				else
				{
					InitializeStudentOfferListView1();
					DisplayStudentOfferListView(theOffer.OfferID);
					
					listViewAssignment.ContextMenu = contextMenuStudentList;
					contextMenuStudentList.MenuItems[0].Text = Helper.GetValueByKey("FrmOffer.AddStudentToList");
				}

				bFirstCheck2 = false;
			}
			this.Cursor = Cursors.Default;
		}

		private void mItemDeleteTeachingDiary_Click(object sender, System.EventArgs e)
		{
			if( listViewDiary.Items.Count < 1 || listViewDiary.FocusedItem == null )
			{
				return;
			}

			// The first column holds the diary date, which is what the confirmation message names.
			string theName = listViewDiary.FocusedItem.Text;
			int theID = int.Parse(listViewDiary.FocusedItem.Tag.ToString());

			//Show deleting confirmation.
			string strDelete = string.Format(Helper.GetValueByKey("FrmOffer.msgDeleteDiray"), theName);
			string strCaption = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons btn = MessageBoxButtons.YesNo;
			DialogResult result = DialogResult.None;

			result = MessageBox.Show(strDelete, strCaption, btn);
			if( result == DialogResult.Yes )
			{
				// The delete is sent with the current user's ID; any positive count counts as
				// success and the list is reloaded from the data layer.
				int temp = m_DataLayer.DeleteDiary(theID, m_DataLayer.CurrentUser.UserFID);
				if( temp > 0 )
				{
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
                    // Refresh the diary list view.
					DisplayDiaryListView(theOffer.OfferID );
				}
				else
				{
					theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
				}
			}
		}

		private void mItemAddTeachingDiary_Click(object sender, System.EventArgs e)
		{
			AddDiaryAction();
		}

		/// <summary>
		/// Add a diary.
		/// </summary>
		private void AddDiaryAction()
		{
			// Check if new diary is added.
			DialogResult result = DisplayAddDiaryForm();
			// OK reloads the list and reports success, Cancel stays silent, and any other result
			// reports failure; the other Add and Update actions below follow the same pattern.
			if( result == DialogResult.OK )
			{
                // Refresh the diary list view.
				DisplayDiaryListView(theOffer.OfferID );
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			// Cancel.
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}

		}

		/// <summary>
		/// Add diary form.
		/// </summary>
		private DialogResult DisplayAddDiaryForm()
		{
			// Check if a new element is added.
			FrmAddDiary addDiary = new FrmAddDiary(m_DataLayer, theOffer.OfferID );
			// Modal, so this form waits until the add dialog closes; Refresh then repaints it.
			DialogResult result = addDiary.ShowDialog();

			this.Refresh();

			return result;
		}

		/// <summary>
		/// Update a diary.
		/// </summary>
		private void UpdateDiaryAction(TELLERA.SubjectWR.TeachingDiary theDiary)
		{
			// Check if the diary is updated.
			DialogResult result = DisplayDiaryPropertyForm(theDiary);
			// The list is only reloaded on OK, so a cancelled edit leaves the displayed rows
			// untouched.
			if( result == DialogResult.OK )
			{
                // Refresh the diary list view.
				DisplayDiaryListView(theOffer.OfferID );
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		/// <summary>
		/// show diary property form.
		/// </summary>
		private DialogResult DisplayDiaryPropertyForm(TELLERA.SubjectWR.TeachingDiary theDiary)
		{
			// Check if the teaching diary is updated.
			FrmDiaryProperty frmDiaryProperty = new FrmDiaryProperty(m_DataLayer, theDiary, theParent );
			// Shown modally, so the diary list is reloaded only after the property dialog has
			// closed.
			DialogResult result = frmDiaryProperty.ShowDialog();

			this.Refresh();

			return result;
		}

		private void mItemAssignment_Click(object sender, System.EventArgs e)
		{
			AddAssignmentAction();
		}

		/// <summary>
		/// Add an assignment for the offer.
		/// </summary>
		private void AddAssignmentAction()
		{
			// Check if new assignment is added.
			DialogResult result = DisplayAddAssignmentForm();
			// OK reloads the assignment list, which also refreshes theAssignmentList for later
			// double-click lookups.
			if( result == DialogResult.OK )
			{
                // Refresh the assignment list view.
				DisplayAssignmentListView(theOffer.OfferID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			// Cancel.
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}

		}

		private DialogResult DisplayAddAssignmentForm()
		{
			// Check if a new element is added.
			FrmAddAssignment addAssignment = new FrmAddAssignment(m_DataLayer, theOffer.OfferID, theOffer.OfferSubjectName);
			// The add dialog gets the subject name along with the offer ID.
			DialogResult result = addAssignment.ShowDialog();

			this.Refresh();

			return result;
		}

		/// <summary>
		/// Update a assignment for the offer.
		/// </summary>
		private void UpdateAssignmentAction(int AssignmentID)
		{
			// A null cache means the assignment list has not been loaded, so there is nothing to
			// look up.
			if( AssignmentID < 1 || theAssignmentList == null )
			{
				return;
			}

			TELLERA.SubjectWR.Assignment SS = null;
			// Lookup in the cache from DisplayAssignmentListView; an ID not found there returns
			// without opening anything.
			for( int i=0; i<theAssignmentList.Length; i++ )
			{
				if( theAssignmentList[i].AssignmentID == AssignmentID )
				{
					SS = theAssignmentList[i];
					break;
				}
			}

			if( SS == null )
			{
				return;
			}

			// Check if the assignment is updated.
			DialogResult result = DisplayAssignmentPropertyForm(SS);
			if( result == DialogResult.OK )
			{
				DisplayAssignmentListView(theOffer.OfferID);
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		/// <summary>
		/// show assignment property form.
		/// </summary>
		private DialogResult DisplayAssignmentPropertyForm(TELLERA.SubjectWR.Assignment theAssignment)
		{
			// Check if the assignment is updated.
			FrmAssignmentProperty frmAssignmentProperty = new FrmAssignmentProperty(m_DataLayer, theAssignment, theOffer.OfferSubjectName, theParent);
			// Shown modally; its result drives the reload and status message in
			// UpdateAssignmentAction.
			DialogResult result = frmAssignmentProperty.ShowDialog();

			this.Refresh();

			return result;
		}

		private void ItemAddStudentToList_Click(object sender, System.EventArgs e)
		{
			AddStudentsToListAction();
		}

		/// <summary>
		/// Add students to the list of the offer.
		/// </summary>
		private void AddStudentsToListAction()
		{
			//check if students are added.
			DialogResult result = DisplayAddStudentsToListForm();
			// OK reloads the student list so newly added students appear with their status and
			// completion.
			if( result == DialogResult.OK )
			{
                // Refresh the student list view.
				DisplayStudentOfferListView(theOffer.OfferID );
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			// Cancel
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		/// <summary>
		/// Add students to list form.
		/// </summary>
		private DialogResult DisplayAddStudentsToListForm()
		{
			// Check if new studentOffers  are added.
			FrmAddStudentsToList frmAddStudentsToList = new FrmAddStudentsToList(m_DataLayer, theOffer.OfferID);
			// Only the offer ID is passed; the add dialog works from that.
			DialogResult result = frmAddStudentsToList.ShowDialog();

			this.Refresh();

			return result;
		}

		/// <summary>
		/// Update a student offer.
		/// </summary>
		private void UpdateStudentOfferAction(int SOID)
		{
			// Check if the student offer is updated.
			DialogResult result = DisplayUpdateStudentOfferForm(SOID);
			// The list is reloaded on OK because the StudentOffer's status or completion may have
			// changed.
			if( result == DialogResult.OK )
			{
				DisplayStudentOfferListView(theOffer.OfferID );
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
                // Cancel.
			else if( result != DialogResult.Cancel )
			{
				theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		/// <summary>
		/// show student offer property form.
		/// </summary>
		private DialogResult DisplayUpdateStudentOfferForm(int SOID)
		{
			// Check if the student offer is updated.
			FrmStudentOfferProperty frmStudentOfferProperty = new FrmStudentOfferProperty(m_DataLayer, SOID);
			// Only the StudentOffer ID is passed, so the property dialog loads the record itself.
			DialogResult result = frmStudentOfferProperty.ShowDialog();

			this.Refresh();

			return result;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				FrmResultOverViewByOffer frmResultOverView = new FrmResultOverViewByOffer(m_DataLayer, theOffer);
				// Show rather than ShowDialog, so the overview opens alongside this form without
				// blocking it.
				frmResultOverView.Show();
				this.Refresh();
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message +"\r\n"+ ex.StackTrace);
			}
		}

		private void FrmOfferProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this form in frmMain's shared openForms collection once it loads.
			TELLERA.frmMain.openForms.Add(this);
		}

		private void FrmOfferProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter anywhere in the form except inside the note box
			// saves once Apply is enabled.
			if( e.KeyCode == Keys.Enter && btnApply.Enabled && !txtNote.Focused ) 
			{
				this.SaveOffer();
			}
		}

		private void InitialiseUILanguage()
		{
			// Each caption comes from Helper.GetTextByControl for its control; the caption and
			// assignment tab text set here are later replaced by InitialiseForm.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
			tabNote.Text = Helper.GetTextByControl(tabNote);
			tabAssignment.Text = Helper.GetTextByControl(tabAssignment);
			tabTeachingDiary.Text = Helper.GetTextByControl(tabTeachingDiary);
			lblSubejct1.Text = Helper.GetTextByControl(lblSubejct1);
			lblTeacher.Text = Helper.GetTextByControl(lblTeacher);
			lblHoursPerWeek.Text = Helper.GetTextByControl(lblHoursPerWeek);
			ckbCompulsory.Text = Helper.GetTextByControl(ckbCompulsory);
			rdbPercentage.Text = Helper.GetTextByControl(rdbPercentage);
			rdbText.Text = Helper.GetTextByControl(rdbText);
			lblAlterLevel.Text = Helper.GetTextByControl(lblAlterLevel);
			ckbAlert.Text = Helper.GetTextByControl(ckbAlert);
			lnkResultsOverview.Text = Helper.GetTextByControl(lnkResultsOverview);
		}
	}
}
