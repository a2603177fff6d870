/*
 * A dialog for adding, editing or deleting one student's record for one attendance session. The
 * constructor localizes captions, then fills the status combo from the data layer and shows the
 * student's details; in update mode it also loads the existing record and selects its status.
 * Picking a status maps the combo text back to a status ID in `status`. In update mode, edits to
 * status or explanation set two change flags that enable Apply only while something differs from
 * the loaded record. Saving builds an AttendanceRecord, calls insert, update or delete, sets
 * DialogResult OK only on success, and disposes the form afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using TELLERA.ClassWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddAttendanceRecord.
	/// </summary>
	public class FrmAddAttendanceRecord : System.Windows.Forms.Form
	{
        #region Windows Form Controls and Data
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Labels without a trailing 1 hold the student's values; the ones ending in 1 are their
		/// captions, which InitialiseUILanguage localizes.
		/// </summary>
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.ComboBox cmbStatus;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RichTextBox txtExplanation;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox ckbDelete;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Button btnHelp;
		private HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblStudentNo1;
        private System.Windows.Forms.Label lblSex1;
        private System.Windows.Forms.Label lblStudentName1;
        private System.Windows.Forms.Label lblDOB1;
        private System.Windows.Forms.Label lblStatus1;
		private System.ComponentModel.IContainer components =null;

        private DataLayer m_DataLayer    = null;
        private Attendance theAttendance = null;
        private MyClassAttendance theMyClassAttendance = null;
        /// <summary>
        /// Fetched once and used both to fill the combo and to map a selected name back to its ID,
        /// so the first entry with a matching name wins.
        /// </summary>
        private AttendanceRecordStatus[] theStatusList = null;
        /// <summary>
        /// Loaded only in update mode; it holds the original values that edits are compared against
        /// and supplies the ID for update or delete.
        /// </summary>
        private AttendanceRecord theAttendanceRecord = null;

        /// <summary>
        /// record whether it is first time to load Form
        /// </summary>
        private bool bFirstTime = true;
        /// <summary>
        /// True when editing an existing record: the Delete box is enabled and Apply starts
        /// disabled.
        /// </summary>
        private bool bUpdate = false;

        /// <summary>
        /// ID of the currently selected status, which is the value saved; it changes only through
        /// cmbStatus_SelectedIndexChanged.
        /// </summary>
        private int status = AttendanceRecord.DEFAULT_STATUS;

        /// <summary>
        /// Both flags are set only in update mode; FormDataChange enables Apply while either is
        /// true, so reverting both fields to their loaded values disables it again.
        /// </summary>
        private bool bChanged1 = false;//record changed of Status
        private bool bChanged2 = false;//record changed of textbox of Explanation
        #endregion

        #region Windows Form Designer generated code
        public FrmAddAttendanceRecord(DataLayer dl, Attendance ad, MyClassAttendance mad,bool b)
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs before InitialiseForm, so the localized title is then replaced by the date and
            // student name.
            InitialiseUILanguage();

            if(dl==null || ad==null || mad==null)
            {
                this.Dispose(true);
            }
            m_DataLayer = dl;
            theAttendance = ad;
            theMyClassAttendance = mad;
            this.bUpdate = b;

            InitialiseForm();
           
            // Cleared only after loading, so combo and text events raised while InitialiseForm
            // fills controls are not counted as user edits; this also covers the paths where the
            // status list or record was null.
            bFirstTime = false;

            this.Cursor = Cursors.Default;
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

		#region initialise form
        private void InitialiseForm()
        {
            // In update mode Apply waits for a real edit or for the Delete box.
            if (bUpdate)
            {
                btnApply.Enabled = false;
                ckbDelete.Enabled = true;
            }

            this.Text = theAttendance.AttendanceDate.ToLongDateString() + " - "
                + theMyClassAttendance.StudentName;

            //initialise combobox status
            theStatusList = m_DataLayer.GetAttendanceRecordStatusList();
            // With no status list, Apply is disabled and the student details and record are never
            // loaded.
            if (theStatusList == null)
            {
                btnApply.Enabled = false;
                return;
            }
            else
            {
                InitialiseComboBoxStatus(theStatusList);
            }

            //initialise student details
            lblNumber.Text = theMyClassAttendance.StudentNumber;
            lblName.Text = theMyClassAttendance.StudentName;
            lblDOB.Text = theMyClassAttendance.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
            lblSex.Text = theMyClassAttendance.StudentSex;

            if (!this.bUpdate)//insert attendance record of student
            {
                // Selecting index 0 fires SelectedIndexChanged, which sets `status` to the first
                // list entry's ID; no change flags are touched because bUpdate is false.
                this.cmbStatus.SelectedIndex = 0;
                bFirstTime = false;
            }
            else//update attendance record of student
            {
                //initialise attendance record details

                theAttendanceRecord = m_DataLayer.GetAttendanceRecordDetails(theMyClassAttendance.StudentID, theAttendance.AttendanceID);
                // If no record is found, the fields stay empty and the change handlers never set
                // the flags, because they require a loaded record.
                if (theAttendanceRecord != null)
                {
                    // Matches by ID, then selects by name. This fires SelectedIndexChanged, which
                    // maps the name back, e.g. loaded ID 3 named "Sick" shows "Sick" and sets
                    // status to 3, while bFirstTime still suppresses change flags.
                    for (int i = 0; i < theStatusList.Length; i++)
                    {
                        if (theStatusList[i].AttendanceRecordStatusID
                            == theAttendanceRecord.AttendanceRecordStatusID)
                        {
                            this.cmbStatus.SelectedItem = theStatusList[i].AttendanceRecordStatusName;
                            break;
                        }
                    }
                    this.txtExplanation.Text = theAttendanceRecord.AttendanceRecordExplanation;
                    this.lblCreatedBy.Text = theAttendanceRecord.AttendanceRecordReportBy;

                    bFirstTime = false;
                }
            }
        }

        /// <summary>
        /// Adds names only, in list order; a null list leaves the combo empty.
        /// </summary>
        private void InitialiseComboBoxStatus(AttendanceRecordStatus[] theList)
        {
            cmbStatus.Items.Clear();

            if (theList != null)
            {
                for (int i = 0; i < theList.Length; i++)
                {
                    cmbStatus.Items.Add(theList[i].AttendanceRecordStatusName);
                }
            }
        }
        #endregion

		/// <summary>
		/// Builds the layout. The help file path is the application folder plus the SupportPath
		/// setting plus smshp.chm.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddAttendanceRecord));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtExplanation = new System.Windows.Forms.RichTextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblDOB1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStudentNo1 = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblSex1 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblStudentName1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.ckbDelete = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCreatedBy);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cmbStatus);
            this.groupBox1.Controls.Add(this.lblStatus1);
            this.groupBox1.Controls.Add(this.lblDOB);
            this.groupBox1.Controls.Add(this.lblDOB1);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblStudentNo1);
            this.groupBox1.Controls.Add(this.lblSex);
            this.groupBox1.Controls.Add(this.lblSex1);
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.lblStudentName1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 288);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(232, 80);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(96, 24);
            this.lblCreatedBy.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtExplanation);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(3, 109);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 176);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "FrmAbsent.Explanation";
            this.groupBox2.Text = "Explanation";
            // 
            // txtExplanation
            // 
            this.txtExplanation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExplanation.Location = new System.Drawing.Point(3, 16);
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtExplanation.Size = new System.Drawing.Size(324, 157);
            this.txtExplanation.TabIndex = 0;
            this.txtExplanation.Text = "";
            this.txtExplanation.TextChanged += new System.EventHandler(this.txtExplanation_TextChanged);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(96, 80);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbStatus.TabIndex = 11;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // lblStatus1
            // 
            this.lblStatus1.Location = new System.Drawing.Point(16, 80);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(80, 23);
            this.lblStatus1.TabIndex = 10;
            this.lblStatus1.Tag = "FrmAttendance.AbsentStauts";
            this.lblStatus1.Text = "Absent Status:";
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(256, 48);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(72, 23);
            this.lblDOB.TabIndex = 9;
            // 
            // lblDOB1
            // 
            this.lblDOB1.Location = new System.Drawing.Point(184, 48);
            this.lblDOB1.Name = "lblDOB1";
            this.lblDOB1.Size = new System.Drawing.Size(64, 23);
            this.lblDOB1.TabIndex = 8;
            this.lblDOB1.Tag = "Global.DateOfBrith";
            this.lblDOB1.Text = "DOB:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(96, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 23);
            this.lblName.TabIndex = 7;
            // 
            // lblStudentNo1
            // 
            this.lblStudentNo1.Location = new System.Drawing.Point(16, 24);
            this.lblStudentNo1.Name = "lblStudentNo1";
            this.lblStudentNo1.Size = new System.Drawing.Size(72, 23);
            this.lblStudentNo1.TabIndex = 6;
            this.lblStudentNo1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
            this.lblStudentNo1.Text = "Student No.:";
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(256, 24);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(72, 23);
            this.lblSex.TabIndex = 5;
            // 
            // lblSex1
            // 
            this.lblSex1.Location = new System.Drawing.Point(184, 24);
            this.lblSex1.Name = "lblSex1";
            this.lblSex1.Size = new System.Drawing.Size(64, 23);
            this.lblSex1.TabIndex = 4;
            this.lblSex1.Tag = "Global.Sex";
            this.lblSex1.Text = "Gender:";
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(96, 24);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(80, 23);
            this.lblNumber.TabIndex = 3;
            // 
            // lblStudentName1
            // 
            this.lblStudentName1.Location = new System.Drawing.Point(16, 48);
            this.lblStudentName1.Name = "lblStudentName1";
            this.lblStudentName1.Size = new System.Drawing.Size(72, 23);
            this.lblStudentName1.TabIndex = 2;
            this.lblStudentName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
            this.lblStudentName1.Text = "Name:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(176, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(256, 296);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ckbDelete
            // 
            this.ckbDelete.Enabled = false;
            this.ckbDelete.Location = new System.Drawing.Point(8, 296);
            this.ckbDelete.Name = "ckbDelete";
            this.ckbDelete.Size = new System.Drawing.Size(72, 24);
            this.ckbDelete.TabIndex = 3;
            this.ckbDelete.Tag = "Global.Delete";
            this.ckbDelete.Text = "Delete";
            this.ckbDelete.CheckedChanged += new System.EventHandler(this.ckbDelete_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(96, 296);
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
            // FrmAddAttendanceRecord
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(336, 326);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.ckbDelete);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddAttendanceRecord";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmAttendance.AddAttendanceRecord";
            this.Text = "Add Attendance Record";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddAttendanceRecord_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddAttendanceRecord_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region operations that user inputs
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            SaveAttendanceRecord();
        }

        private void SaveAttendanceRecord()
        {
            // Preset to Cancel so every path except a successful data-layer result reports Cancel.
            this.DialogResult = DialogResult.Cancel;

            this.Cursor = Cursors.WaitCursor;
            // Disabled while saving so a click or Enter cannot start a second save.
            btnApply.Enabled = false;
            try
            {
                AttendanceRecord theRecord = new AttendanceRecord();
                theRecord.AttendanceRecordAttendanceID = theAttendance.AttendanceID;
                theRecord.AttendanceRecordStudentID = theMyClassAttendance.StudentID;
                theRecord.AttendanceRecordEmployeeID = m_DataLayer.CurrentUser.UserFID;
                theRecord.AttendanceRecordStatusID = status;
                // Trimmed for saving, though the change check in txtExplanation_TextChanged
                // compares the untrimmed text.
                theRecord.AttendanceRecordExplanation = txtExplanation.Text.Trim();

                // Stays -1 when delete is chosen but the record ID is not positive; no call is
                // made and the result is not Successful.
                int result = -1;

                if (!bUpdate)
                {
                    result = m_DataLayer.InsertAttendanceRecord(theRecord);
                }
                else
                {
                    if (this.ckbDelete.Checked)//delete attendance record
                    {
                        int theAttendanceRecordID = theAttendanceRecord.AttendanceRecordID;
                        if (theAttendanceRecordID > 0)
                        {
                            result = m_DataLayer.DeleteAttendanceRecord(theAttendanceRecordID);
                        }
                    }
                    else
                    {
                        theRecord.AttendanceRecordID = theAttendanceRecord.AttendanceRecordID;
                        result = m_DataLayer.UpdateAttendanceRecord(theRecord);
                    }
                }

                if (result == RecordProcessResult.Successful)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (System.Exception exc)
            {
                // The message and stack trace are logged; DialogResult stays Cancel.
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
            finally
            {
                btnApply.Enabled = true;

                // The form is disposed after every attempt, success or failure, so a failed save
                // cannot be retried from this dialog.
                this.Dispose();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Maps the selected name back to its ID. In update mode, e.g. loaded status 3, picking 5
        /// sets bChanged1 and enables Apply; picking 3 again clears it, leaving Apply enabled only
        /// if the explanation differs.
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (theStatusList != null)
            {
                for (int i = 0; i < theStatusList.Length; i++)
                {
                    if (theStatusList[i].AttendanceRecordStatusName
                        == cmbStatus.SelectedItem.ToString())
                    {
                        status = theStatusList[i].AttendanceRecordStatusID;
                        break;
                    }
                }
            }

            if (bUpdate && !bFirstTime && theAttendanceRecord != null)
            {
                if (this.status != theAttendanceRecord.AttendanceRecordStatusID)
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


        /// <summary>
        /// Checking locks status and explanation and turns Apply into an enabled Delete button.
        /// Unchecking disables Apply even when a change flag is set, until the next edit calls
        /// FormDataChange.
        /// </summary>
        private void ckbDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ckbDelete.Checked)//delete this record
            {
                this.cmbStatus.Enabled = false;
                this.txtExplanation.Enabled = false;
                this.btnApply.Text = "&Delete";
                this.btnApply.Enabled = true;
            }
            else//insert or update a record
            {
                this.cmbStatus.Enabled = true;
                this.txtExplanation.Enabled = true;
                this.btnApply.Text = "&Apply";
                this.btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Exact string comparison, so added spaces or line breaks count as a change.
        /// </summary>
        private void txtExplanation_TextChanged(object sender, System.EventArgs e)
        {
            if (bUpdate && !bFirstTime && theAttendanceRecord != null)
            {
                if (txtExplanation.Text != theAttendanceRecord.AttendanceRecordExplanation)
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
        /// Apply is enabled while at least one field differs from the loaded record.
        /// </summary>
        private void FormDataChange()
        {
            if (bChanged1 || bChanged2)
            {
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
        }
        #endregion

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the keyword index of the help file at the keyword read from the
            // FrmAttendance.AddAttendanceRecord setting.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex
               ,Helper.GetValueByKey("FrmAttendance.AddAttendanceRecord") );

        }

        private void FrmAddAttendanceRecord_Load(object sender, System.EventArgs e)
        {
            // Adds this form to frmMain.openForms when it loads.
            frmMain.openForms.Add(this);
        }

        private void FrmAddAttendanceRecord_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before child controls do. Enter saves only when
            // Apply is enabled and the explanation box does not have focus, so it can still
            // insert line breaks there.
            if (e.KeyCode == Keys.Enter && this.btnApply.Enabled && !this.txtExplanation.Focused)
            {
                SaveAttendanceRecord();
            }
        }

        #region initialise UI Language
        /// <summary>
        /// Replaces each caption with Helper.GetTextByControl's text for that control; the
        /// ckbDelete handler later overwrites Apply's text with fixed strings.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);

            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);

            lblStudentNo1.Text = Helper.GetTextByControl(lblStudentNo1);
            lblStudentName1.Text = Helper.GetTextByControl(lblStudentName1);
            lblSex1.Text = Helper.GetTextByControl(lblSex1);
            lblDOB1.Text = Helper.GetTextByControl(lblDOB1);
            lblStatus1.Text = Helper.GetTextByControl(lblStatus1);
            this.groupBox2.Text = Helper.GetTextByControl(groupBox2);
            ckbDelete.Text = Helper.GetTextByControl(ckbDelete);
        }

        #endregion
    }
}
