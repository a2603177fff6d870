/*
 * Lets the user set or clear the subject offer assigned to one timetable period. On construction
 * it loads the session, its day and its timetable, fills the combo box with the subject names of
 * the offers for the timetable's class plus a "-" entry, and preselects the offer already
 * assigned. Picking a different entry checks the teacher's availability for that day template,
 * session template and semester before Apply is enabled. Saving writes the chosen offer ID, or -1,
 * through UpdateSession and then disposes the form. bIsFirstTime keeps the selection handler from
 * reacting to the preselection done during setup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TELLERA.SubjectWR;
using TELLERA.TimetableWR;

namespace TELLERA
{
	/// <summary>
	/// Assigns a subject offer to a timetable period.
	/// </summary>
	public class FrmSessionProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cmbOfferByClass;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblTeacher;
		private System.Windows.Forms.Label lblTeacher1;
	
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer = null;

		private Session theSession = null;

		/// <summary>
		/// -1 means unset; InitialiseForm stops early if the day template, session template or
		/// timetable ID is still negative after loading.
		/// </summary>
		private int SessionID = -1;  
		private int SessionTempID = -1;
		private int DayTempID = -1;
		private int TimetableID = -1;

		private Timetable theTimetable = null;

		private Offer[] theOfferList = null;
		private Offer theOffer = null;

		// To check if any changes have been made to inital conditions
		private string CurrentOfferName = string.Empty;

		/// <summary>
		/// Set by the selection handler and read by SaveSession; it stays -1 when the selected name
		/// matches no offer, which is what choosing "-" saves.
		/// </summary>
		private int OfferID = -1;
		private int ClassID = -1;
		/// <summary>
		/// The early returns in InitialiseForm before the offers are loaded leave this true, so
		/// every later selection is then ignored by the handler.
		/// </summary>
		private bool bIsFirstTime = true;
		/// <summary>
		/// A value of 0 makes CheckTeacherStatus look the semester up from the timetable and keep
		/// it here; a negative value makes the check return -1.
		/// </summary>
		private int SemesterID = -1;

		public FrmSessionProperty(DataLayer dl, int SID, int SEID)
		{
			this.Cursor = Cursors.WaitCursor;

			InitializeComponent();
			InitialiseUILanguage();

			m_DataLayer = dl;

			SessionID = SID;
			SemesterID = SEID;

			// Must come after InitializeComponent and the field assignments, because it reads the
			// controls, m_DataLayer and SessionID.
			InitialiseForm();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitialiseForm()
		{
			btnApply.Enabled = false;
			theSession = m_DataLayer.GetSessionDetails(SessionID);

			if(theSession == null)
				return;

			// Replaces the localized title with the session template ID and its times, e.g. "(3)
			// 08:00 - 08:45".
			this.Text = "(" + theSession.SessionTimeSheetID + ") " + theSession.SessionStaTime + " - " + theSession.SessionEndTime;
			eDay theDay = new eDay();
			theDay = m_DataLayer.GetDayDetails(theSession.SessionDayID);

			if(theDay!=null)
			{
				this.DayTempID = theDay.DayTempID;
				this.TimetableID  = theDay.DayTimetableID;
			}

			this.SessionTempID = theSession.SessionTimeSheetID;

			if(this.DayTempID < 0 || this.SessionTempID < 0 || this.TimetableID < 0)
				return;

			this.theTimetable = m_DataLayer.GetTimetableDetailsBySession(SessionID);

			if(this.theTimetable == null)
				return;

			ClassID = theTimetable.TimetableClassID;

			// Retrieve List of Offers according to class ID
			theOfferList = m_DataLayer.GetOfferListByClass(ClassID);

			// Intialise Combo Box
			InitialiseComboBoxOffer(theOfferList);

			// Display Subject and Teacher Data
			if(theSession.SessionOfferID>0) 
			{
				// Find the offer currently assigned to the session
				for(int i=0;theOfferList!=null && i<theOfferList.Length;i++)
				{
					if(theOfferList[i].OfferID == theSession.SessionOfferID)
					{
						theOffer = theOfferList[i];
						break;
					}
				}

				// Display stuff only if data exists for the selection
				if(theOffer == null)
				{
					// No assigned offer is in the class list, so the combo box stays unselected
					// and the teacher label stays empty.
					bIsFirstTime = false;
					return;
				}

				CurrentOfferName  = theOffer.OfferSubjectName;

				// Setting SelectedItem raises SelectedIndexChanged, which the handler skips
				// because bIsFirstTime is still true here.
				cmbOfferByClass.SelectedItem = CurrentOfferName;

				lblTeacher.Text  = theOffer.OfferTeacherName;
			}

			bIsFirstTime = false;
		}

		private void InitialiseComboBoxOffer(Offer[] theAvaliableOfferList)
		{
			cmbOfferByClass.Items.Clear();

			if(theAvaliableOfferList!=null)
			{
				for(int i=0;i<theAvaliableOfferList.Length;i++)
				{
					cmbOfferByClass.Items.Add(theAvaliableOfferList[i].OfferSubjectName);
				}
			}

			// Added after the offers so it is always the last entry; it stands for leaving the
			// period without an offer.
			cmbOfferByClass.Items.Add("-");
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSessionProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblTeacher = new System.Windows.Forms.Label();
			this.lblTeacher1 = new System.Windows.Forms.Label();
			this.cmbOfferByClass = new System.Windows.Forms.ComboBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(192, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(272, 96);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblTeacher);
			this.groupBox3.Controls.Add(this.lblTeacher1);
			this.groupBox3.Controls.Add(this.cmbOfferByClass);
			this.groupBox3.Controls.Add(this.lblSubject);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 80);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// lblTeacher
			// 
			this.lblTeacher.Location = new System.Drawing.Point(120, 48);
			this.lblTeacher.Name = "lblTeacher";
			this.lblTeacher.Size = new System.Drawing.Size(160, 23);
			this.lblTeacher.TabIndex = 3;
			// 
			// lblTeacher1
			// 
			this.lblTeacher1.Location = new System.Drawing.Point(32, 48);
			this.lblTeacher1.Name = "lblTeacher1";
			this.lblTeacher1.Size = new System.Drawing.Size(80, 23);
			this.lblTeacher1.TabIndex = 2;
			this.lblTeacher1.Tag = "FrmTELLERA.ListView.OfferListView.Teacher";
			this.lblTeacher1.Text = "Teacher:";
			// 
			// cmbOfferByClass
			// 
			this.cmbOfferByClass.Location = new System.Drawing.Point(120, 24);
			this.cmbOfferByClass.Name = "cmbOfferByClass";
			this.cmbOfferByClass.Size = new System.Drawing.Size(160, 21);
			this.cmbOfferByClass.TabIndex = 1;
			this.cmbOfferByClass.SelectedIndexChanged += new System.EventHandler(this.cmbOfferByClass_SelectedIndexChanged);
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(32, 24);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(80, 23);
			this.lblSubject.TabIndex = 0;
			this.lblSubject.Tag = "Global.Subject";
			this.lblSubject.Text = "Subject:";
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(112, 96);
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
			// FrmSessionProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 126);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSessionProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmPeriod.Text";
			this.Text = "Assign Subject to Period";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSessionProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmSessionProperty_Load);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region event handlers

		private void cmbOfferByClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(bIsFirstTime)
				return;

			// only if a different changes has been made
			if(cmbOfferByClass.SelectedItem.ToString().Equals(CurrentOfferName))
			{
				btnApply.Enabled = false;
				return;
			}

			if(theOfferList == null)
				return;

			int TeacherID = -1;
			OfferID = -1;
			Offer OfferInfo = null;

			// Retrieving teacher$ subject according to selection from combo box
			for(int i=0;i<theOfferList.Length;i++)
			{
				if(theOfferList[i].OfferSubjectName.Equals(cmbOfferByClass.SelectedItem.ToString()))
				{
					OfferID = theOfferList[i].OfferID;
					TeacherID = theOfferList[i].OfferTeacherID;
					OfferInfo = theOfferList[i];
					break;
				}
			}

			if(!cmbOfferByClass.SelectedItem.ToString().Equals("-"))
			{
				// 0 means the teacher is free and a positive value means already booked. A
				// negative value, such as an unresolved semester, leaves Apply and the label as
				// they were.
				int RecordIndicator = this.CheckTeacherStatus(TeacherID);	
				// Check if the selected combination is already in use
				if(RecordIndicator == 0) // Currently Free
				{
					lblTeacher.Text  = OfferInfo.OfferTeacherName;
					btnApply.Enabled = true;
				}
				else if (RecordIndicator > 0)
				{
					string msg = string.Empty;
					string Caption = Helper.GetValueByKey("Global.AppName");

					msg = Helper.GetValueByKey("FrmPeriod.TeacherNoAvaliable");				
					MessageBox.Show(msg,Caption);
					btnApply.Enabled = false;
				}
			}
			else
			{
				// Clearing the period needs no availability check; the label shows the localized
				// "free" text.
				btnApply.Enabled = true;
				lblTeacher.Text = Helper.GetValueByKey("FrmPeriod.Free");
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveSession();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}
		#endregion

		private int CheckTeacherStatus(int TeacherID)
		{
			// The semester is looked up only once and then kept in the field.
			if(SemesterID == 0)
				SemesterID = m_DataLayer.GetSemesterIDByTimetable(this.TimetableID);

			if(SemesterID<0)
				return -1;

			int RecordIndicator = -1;
			RecordIndicator = m_DataLayer.GetTeacherStatusByDaySession(DayTempID, SessionTempID, TeacherID,SemesterID);
			return RecordIndicator;
		}

		private void SaveSession()
		{
			// Stays None unless UpdateSession returns exactly 1.
			this.DialogResult = DialogResult.None; // set to default value

			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;

			try
			{

				// Only the ID and the offer ID are set on the session object passed to
				// UpdateSession.
				Session theSession = new Session();
				theSession.SessionID = this.SessionID;

				theSession.SessionOfferID = OfferID;

				int IsSuccessful = m_DataLayer.UpdateSession(theSession);

				if(IsSuccessful == 1)
				{
					this.DialogResult = this.DialogResult = DialogResult.OK;

				}
			}
			catch(Exception ex)
			{
				// The error is logged and not shown, and DialogResult stays None.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed whether or not the update succeeded.
				this.Dispose(true);
			}
		}

		private void FrmSessionProperty_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "semester");	
		}

		private void FrmSessionProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter first; it saves only while Apply is enabled,
			// matching the button.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled)
			{
				SaveSession();
			}	
		}

		/// <summary>
		/// lblTeacher is not translated because it shows teacher data rather than a caption.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);

			this.btnApply.Text = Helper.GetTextByControl(btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(btnHelp);
			this.lblSubject.Text = Helper.GetTextByControl(lblSubject);
			this.lblTeacher1.Text = Helper.GetTextByControl(lblTeacher1);
		}
	}
}
