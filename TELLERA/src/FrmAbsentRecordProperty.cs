/*
 * Shows one attendance record in a dialog and writes an edited explanation back through the data
 * layer. The constructor builds the controls, localises their captions, then fills the labels and
 * note box from the record. Typing in the note box enables Apply only after loading has finished
 * and when the trimmed text is non-empty and different from the stored explanation. Apply, or
 * Enter outside the note box, calls SaveAttendanceRecord, which copies the text into the record,
 * calls UpdateAttendanceRecord and disposes the form whether the update succeeds or not. Cancel
 * disposes the form without changing the record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TELLERA
{
	/// <summary>
	/// Dialog showing one attendance record's date, status and reporter, where staff edit and save
	/// its explanation.
	/// </summary>
	public class FrmAbsentRecordProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Label lblReporter;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabExplanaion;
		private System.Windows.Forms.Label lblDate1;
		private System.Windows.Forms.Label lblReportBy1;
		private System.Windows.Forms.Label lblType1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Used only by SaveAttendanceRecord to write the record back.
		/// </summary>
		private DataLayer m_DataLayer;
		/// <summary>
		/// The record that supplies every displayed value and receives the edited explanation when
		/// it is saved.
		/// </summary>
		private TELLERA.ClassWR.AttendanceRecord theAttendanceRecord;
		private bool bFirstTime;

		/// <summary>
		/// Both arguments must be non-null, because InitialiseForm reads the record straight after
		/// they are stored.
		/// </summary>
		public FrmAbsentRecordProperty(DataLayer dl, TELLERA.ClassWR.AttendanceRecord ar)
		{
			m_DataLayer = null;
			theAttendanceRecord = null;

			// Keeps txtNote_TextChanged from enabling Apply while InitialiseForm loads the stored
			// explanation; InitialiseForm clears it afterwards.
			this.bFirstTime = true;

			this.Cursor=Cursors.WaitCursor;
			InitializeComponent();
			// Runs before InitialiseForm, so the localised title is then replaced by the report
			// date.
			this.InitialiseUILanguage();

			if (dl == null || ar == null)
				this.Dispose();

			m_DataLayer = dl;
			theAttendanceRecord = ar;

			this.InitialiseForm();

			this.Cursor=Cursors.Default;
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

		private void InitialiseForm()
		{
			this.btnApply.Enabled = false;
            // Overwrites the localised caption set in InitialiseUILanguage, so the window title
            // shows the report date in the current culture's long date format.
            this.Text = theAttendanceRecord.AttendanceRecordReportDate.ToLongDateString();
            this.lblDate.Text = theAttendanceRecord.AttendanceRecordReportDate.ToLongDateString();
			this.lblType.Text = theAttendanceRecord.AttendanceRecordStatus;
			this.lblReporter.Text = theAttendanceRecord.AttendanceRecordReportBy;
			// Assigning the note raises TextChanged; because bFirstTime is still true, Apply stays
			// disabled.
			this.txtNote.Text = theAttendanceRecord.AttendanceRecordExplanation;

			this.bFirstTime = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAbsentRecordProperty));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lblReporter = new System.Windows.Forms.Label();
            this.lblReportBy1 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblType1 = new System.Windows.Forms.Label();
            this.tabExplanaion = new System.Windows.Forms.TabPage();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabExplanaion.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabExplanaion);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(328, 216);
            this.tabControl1.TabIndex = 4;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.lblDate);
            this.tabGeneral.Controls.Add(this.lblDate1);
            this.tabGeneral.Controls.Add(this.lblReporter);
            this.tabGeneral.Controls.Add(this.lblReportBy1);
            this.tabGeneral.Controls.Add(this.lblType);
            this.tabGeneral.Controls.Add(this.lblType1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(320, 190);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            this.tabGeneral.ToolTipText = "General";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(96, 24);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(184, 23);
            this.lblDate.TabIndex = 9;
            // 
            // lblDate1
            // 
            this.lblDate1.Location = new System.Drawing.Point(24, 24);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(64, 23);
            this.lblDate1.TabIndex = 8;
            this.lblDate1.Tag = "Global.Date";
            this.lblDate1.Text = "Date:";
            // 
            // lblReporter
            // 
            this.lblReporter.Location = new System.Drawing.Point(96, 72);
            this.lblReporter.Name = "lblReporter";
            this.lblReporter.Size = new System.Drawing.Size(184, 23);
            this.lblReporter.TabIndex = 7;
            // 
            // lblReportBy1
            // 
            this.lblReportBy1.Location = new System.Drawing.Point(24, 72);
            this.lblReportBy1.Name = "lblReportBy1";
            this.lblReportBy1.Size = new System.Drawing.Size(64, 23);
            this.lblReportBy1.TabIndex = 6;
            this.lblReportBy1.Tag = "Global.ReportBy";
            this.lblReportBy1.Text = "Report By:";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(96, 48);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(184, 23);
            this.lblType.TabIndex = 5;
            // 
            // lblType1
            // 
            this.lblType1.Location = new System.Drawing.Point(24, 48);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(64, 23);
            this.lblType1.TabIndex = 4;
            this.lblType1.Tag = "Global.Type";
            this.lblType1.Text = "Type:";
            // 
            // tabExplanaion
            // 
            this.tabExplanaion.Controls.Add(this.txtNote);
            this.tabExplanaion.Location = new System.Drawing.Point(4, 22);
            this.tabExplanaion.Name = "tabExplanaion";
            this.tabExplanaion.Size = new System.Drawing.Size(320, 190);
            this.tabExplanaion.TabIndex = 1;
            this.tabExplanaion.Tag = "FrmAbsent.Explanation";
            this.tabExplanaion.Text = "Explanation";
            this.tabExplanaion.ToolTipText = "Explanation";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(0, 0);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(320, 190);
            this.txtNote.TabIndex = 0;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(248, 224);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 5;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(168, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(88, 224);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAbsentRecordProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(328, 254);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbsentRecordProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmAbsent.Absent";
            this.Text = "Absent Record Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAbsentRecordProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmAbsentRecordProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabExplanaion.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Saving happens only here and in the Enter-key path of FrmAbsentRecordProperty_KeyDown.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.SaveAttendanceRecord();
		}

		private void SaveAttendanceRecord()
		{
			// Starts as None so only a positive ID from UpdateAttendanceRecord yields OK; a zero
			// or negative ID or an exception leaves it None.
			this.DialogResult=DialogResult.None;
			this.Cursor=Cursors.WaitCursor;
			this.btnApply.Enabled=false;
			try
			{
				// Trimmed to match the trimmed comparison in txtNote_TextChanged.
				theAttendanceRecord.AttendanceRecordExplanation = this.txtNote.Text.Trim();
				int attendanceRecordID=-1;
				// The record's explanation has already been changed in memory before this call, so
				// if the call throws, the object still holds the new text.
				attendanceRecordID = m_DataLayer.UpdateAttendanceRecord(theAttendanceRecord);
				// Only a positive returned ID counts as success. For example, 0 or -1 leaves the
				// result as None.
				if(attendanceRecordID > 0)
					this.DialogResult=DialogResult.OK;
			}
			catch(Exception ex)
			{
                // Failures are only logged; the user sees no message.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				// Re-enabled just before the form is disposed, so this has no visible effect once
				// the dialog closes.
				this.btnApply.Enabled=true;
				this.Cursor=Cursors.Default;
				// Runs on success and on failure alike, so a failed save also closes the dialog,
				// with DialogResult left at None and no chance to retry.
				this.Dispose();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The record is untouched here, so any text typed into the note box is discarded.
			this.DialogResult=DialogResult.Cancel;
			this.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at a localised keyword looked up by key.
			Help.ShowHelp(this,this.helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus"));
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!this.bFirstTime && theAttendanceRecord != null)
			{
				// Whitespace-only or unchanged text keeps Apply disabled, so an explanation cannot
				// be cleared to empty from this dialog.
				if(this.txtNote.Text.Trim() != theAttendanceRecord.AttendanceRecordExplanation && this.txtNote.Text.Trim().Length > 0)
					this.btnApply.Enabled=true;
				else
					this.btnApply.Enabled=false;
 
			}
		}
		private void FrmAbsentRecordProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's list of open forms.
			frmMain.openForms.Add(this);
		}

		private void FrmAbsentRecordProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the note box; there Enter starts a new
			// line, elsewhere it saves whenever Apply is enabled.
			if(e.KeyCode==Keys.Enter && this.btnApply.Enabled && !this.txtNote.Focused)
				this.SaveAttendanceRecord();		
		}

		/// <summary>
		/// Replaces the designer's captions on the form, the buttons, the three field captions and
		/// both tabs. The value labels are left blank for InitialiseForm to fill.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text=Helper.GetTextByControl(this);
			this.btnApply.Text=Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text=Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text=Helper.GetTextByControl(this.btnHelp);
			this.lblDate1.Text=Helper.GetTextByControl(this.lblDate1);
			this.lblType1.Text=Helper.GetTextByControl(this.lblType1);
			this.lblReportBy1.Text=Helper.GetTextByControl(this.lblReportBy1);
			this.tabGeneral.Text=Helper.GetTextByControl(this.tabGeneral);
			this.tabExplanaion.Text=Helper.GetTextByControl(this.tabExplanaion);
		}
	}
}
