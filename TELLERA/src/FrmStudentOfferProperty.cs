/*
 * A dialog shows one student's enrolment on a subject offer and lets the user change its attending
 * and complete flags. The constructor localises captions, stores the data layer and offer ID, then
 * loads the offer, its subject for the title, and the student. If the offer or student lookup
 * returns null, the form stops filling in at that point. Checkbox changes enable Apply; Apply or
 * Enter sends the flags to the data layer, and the form is disposed whatever the outcome.
 */
namespace TELLERA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FrmStudentOfferProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblStudentName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblGender;
		private System.Windows.Forms.CheckBox ckbComplete;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblStudentNo;
		private System.Windows.Forms.CheckBox ckbAttending;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label lblStudentNumber1;
		private System.Windows.Forms.Label lblStudentName1;
		private System.Windows.Forms.Label lblDOB1;
		private System.Windows.Forms.Label lblSex1;
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Stays -1 until the constructor stores the ID passed in.
		/// </summary>
		private int StudentOfferID = -1;
		private TELLERA.SubjectWR.StudentOffer theStudentOffer = null;
		private TELLERA.StudentWR.Student theStudent = null;

		public FrmStudentOfferProperty (DataLayer dl, int SOID)
		{
			InitializeComponent();
			
			// Sets the form title, which IntialiseForm later overwrites with the subject name once
			// the offer is found.
			this.InitialiseUILanguage();

			m_DataLayer = dl;
			StudentOfferID = SOID;

			// Must come after the two assignments above, because the lookups read m_DataLayer and
			// StudentOfferID.
			IntialiseForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void IntialiseForm()
		{
			theStudentOffer = m_DataLayer.GetStudentOfferDetails(StudentOfferID);

			if (theStudentOffer == null)
				return;

			TELLERA.SubjectWR.Subject theSubject = 
				m_DataLayer.GetSubjectByOffer(theStudentOffer.StudentOfferOfferID);
			string sSubject = Helper.GetValueByKey("Global.Unknown");
			if (theSubject != null)
				sSubject = theSubject.SubjectName;
			// The title becomes a space followed by the subject name, or the localised unknown
			// text when no subject is found.
			this.Text = " " + sSubject;

			theStudent = m_DataLayer.GetStudentDetails(theStudentOffer.StudentOfferStudentID);

			if (theStudent == null)
				return;

			lblStudentNo.Text = theStudent.StudentNumber;
			lblStudentName.Text = theStudent.StudentName;
			lblDOB.Text = theStudent.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
			lblGender.Text = theStudent.StudentSex;
			// Status and complete are numbers; any nonzero value checks the box, so 1 gives
			// checked and 0 unchecked.
			ckbAttending.Checked = Convert.ToBoolean(theStudentOffer.StudentOfferStatus);
			ckbComplete.Checked = Convert.ToBoolean(theStudentOffer.StudentOfferComplete);
			// Setting Checked above fires the CheckedChanged handlers, which enable Apply, so it
			// is turned off again here until the user changes something.
			btnApply.Enabled = false;

			// Complete can only be edited while the student is attending.
			if (ckbAttending.Checked)
			{
				ckbComplete.Enabled = true;
			}
			else
			{
				ckbComplete.Enabled = false;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudentOfferProperty));
			this.ckbAttending = new System.Windows.Forms.CheckBox();
			this.lblSex1 = new System.Windows.Forms.Label();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblDOB1 = new System.Windows.Forms.Label();
			this.lblStudentName = new System.Windows.Forms.Label();
			this.lblStudentName1 = new System.Windows.Forms.Label();
			this.lblStudentNumber1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblStudentNo = new System.Windows.Forms.Label();
			this.ckbComplete = new System.Windows.Forms.CheckBox();
			this.lblGender = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ckbAttending
			// 
			this.ckbAttending.Location = new System.Drawing.Point(16, 128);
			this.ckbAttending.Name = "ckbAttending";
			this.ckbAttending.TabIndex = 0;
			this.ckbAttending.Tag = "FrmSubject.Attending";
			this.ckbAttending.Text = "Attending";
			this.ckbAttending.CheckedChanged += new System.EventHandler(this.ckbAttending_CheckedChanged);
			// 
			// lblSex1
			// 
			this.lblSex1.Location = new System.Drawing.Point(16, 96);
			this.lblSex1.Name = "lblSex1";
			this.lblSex1.Size = new System.Drawing.Size(80, 23);
			this.lblSex1.TabIndex = 7;
			this.lblSex1.Tag = "Global.Sex";
			this.lblSex1.Text = "Gender:";
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(104, 72);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(144, 23);
			this.lblDOB.TabIndex = 6;
			// 
			// lblDOB1
			// 
			this.lblDOB1.Location = new System.Drawing.Point(16, 72);
			this.lblDOB1.Name = "lblDOB1";
			this.lblDOB1.Size = new System.Drawing.Size(72, 23);
			this.lblDOB1.TabIndex = 5;
			this.lblDOB1.Tag = "Global.DateOfBrith";
			this.lblDOB1.Text = "DOB:";
			// 
			// lblStudentName
			// 
			this.lblStudentName.Location = new System.Drawing.Point(104, 48);
			this.lblStudentName.Name = "lblStudentName";
			this.lblStudentName.Size = new System.Drawing.Size(144, 23);
			this.lblStudentName.TabIndex = 4;
			// 
			// lblStudentName1
			// 
			this.lblStudentName1.Location = new System.Drawing.Point(16, 48);
			this.lblStudentName1.Name = "lblStudentName1";
			this.lblStudentName1.Size = new System.Drawing.Size(80, 23);
			this.lblStudentName1.TabIndex = 3;
			this.lblStudentName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName1.Text = "StudentName:";
			// 
			// lblStudentNumber1
			// 
			this.lblStudentNumber1.Location = new System.Drawing.Point(16, 24);
			this.lblStudentNumber1.Name = "lblStudentNumber1";
			this.lblStudentNumber1.Size = new System.Drawing.Size(80, 23);
			this.lblStudentNumber1.TabIndex = 1;
			this.lblStudentNumber1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber1.Text = "Student No.:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblStudentNo);
			this.groupBox1.Controls.Add(this.ckbComplete);
			this.groupBox1.Controls.Add(this.lblGender);
			this.groupBox1.Controls.Add(this.ckbAttending);
			this.groupBox1.Controls.Add(this.lblSex1);
			this.groupBox1.Controls.Add(this.lblDOB1);
			this.groupBox1.Controls.Add(this.lblDOB);
			this.groupBox1.Controls.Add(this.lblStudentName);
			this.groupBox1.Controls.Add(this.lblStudentName1);
			this.groupBox1.Controls.Add(this.lblStudentNumber1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(256, 160);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblStudentNo
			// 
			this.lblStudentNo.Location = new System.Drawing.Point(104, 24);
			this.lblStudentNo.Name = "lblStudentNo";
			this.lblStudentNo.Size = new System.Drawing.Size(144, 23);
			this.lblStudentNo.TabIndex = 11;
			// 
			// ckbComplete
			// 
			this.ckbComplete.Location = new System.Drawing.Point(144, 128);
			this.ckbComplete.Name = "ckbComplete";
			this.ckbComplete.TabIndex = 10;
			this.ckbComplete.Tag = "FrmSubject.Complete";
			this.ckbComplete.Text = "Complete";
			this.ckbComplete.CheckedChanged += new System.EventHandler(this.ckbComplete_CheckedChanged);
			// 
			// lblGender
			// 
			this.lblGender.Location = new System.Drawing.Point(104, 96);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(144, 23);
			this.lblGender.TabIndex = 9;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(112, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(192, 176);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(32, 176);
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
			// FrmStudentOfferProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(274, 208);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStudentOfferProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStudentOfferProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmStudentOfferProperty_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveStudentOffer();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void ckbAttending_CheckedChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = true;

			if (ckbAttending.Checked)
			{
				ckbComplete.Enabled = true;
			}
			else
			{
				// Complete is cleared before it is disabled, so an offer marked not attending is
				// never saved as complete.
				ckbComplete.Checked = false;
				ckbComplete.Enabled = false;
			}
		}

		private void ckbComplete_CheckedChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = true;
		}

		private void SaveStudentOffer()
		{
			// The result stays None unless the update returns exactly 1; any other return value or
			// an exception leaves it None.
			DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply also stops Enter from starting a second save, since the KeyDown
			// handler checks it.
			btnApply.Enabled = false;

			try
			{
				// Only the ID and the two flags are filled in; every other field keeps its default
				// value.
				TELLERA.SubjectWR.StudentOffer theUpdatedSO = new TELLERA.SubjectWR.StudentOffer();

				theUpdatedSO.StudentOfferID = StudentOfferID;
				theUpdatedSO.StudentOfferStatus = ckbAttending.Checked?1:0;
				theUpdatedSO.StudentOfferComplete = ckbComplete.Checked?1:0;

				int iReturnValue = m_DataLayer.UpdateStudentOffer(theUpdatedSO);

				if (iReturnValue == 1)
				{
					DialogResult = DialogResult.OK;
				}

			}
			catch (Exception exp)
			{
				// Failures are only logged; the finally block still disposes the form.
				ALDA_Lib.LogError.Write(exp.Message + "\r\n"+ exp.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		private void FrmStudentOfferProperty_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the entry "semester".
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "semester");
		}

		private void FrmStudentOfferProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before any child control does.
			if (e.KeyCode == Keys.Enter && btnApply.Enabled)
			{
				SaveStudentOffer();
			}
		}

		/// <summary>
		/// Intialise the form's language setting
		/// </summary>
		private void InitialiseUILanguage()
		{
			// Each caption comes from Helper.GetTextByControl, so the texts set in
			// InitializeComponent act only as defaults.
			this.Text = Helper.GetTextByControl(this);

			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);				
			lblDOB1.Text = Helper.GetTextByControl(lblDOB1);
			lblSex1.Text = Helper.GetTextByControl(lblSex1);
			lblStudentName1.Text = Helper.GetTextByControl(lblStudentName1);
			lblStudentNumber1.Text = Helper.GetTextByControl(lblStudentNumber1);				
			ckbAttending.Text = Helper.GetTextByControl(ckbAttending);
			ckbComplete.Text = Helper.GetTextByControl(ckbComplete);				
		}
	}
}
