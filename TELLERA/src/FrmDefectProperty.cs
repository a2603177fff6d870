/*
 * Shows one defect in a three-tab dialog and saves edits to its description, fix report and status
 * through the data layer. The constructor builds the controls, swaps in localized texts and status
 * items, and then copies the defect into the controls while bFirstTime keeps the change handlers
 * quiet. After that, each edit handler compares its field with the stored defect, sets its change
 * flag and lets FormDataChange turn Apply on or off. Apply or Enter runs SaveDefect, which writes
 * the fields back and closes the form with a DialogResult. Cancel closes it the same way without
 * saving, and Print opens a separate print window for the same defect ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ALDA_Lib;

namespace TELLERA
{
    /// <summary>
    /// Summary description for FrmDefectProperty.
    /// </summary>
    public class FrmDefectProperty : System.Windows.Forms.Form
	{
        /// <summary>
        /// Members for Form-Level.
        /// </summary>
        #region Members for Form-Level

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion // Members for Form-Level

        /// <summary>
        /// Members for Data
        /// </summary>
        #region Members for Data

        //DB
		private DataLayer m_DataLayer = null;
        /// <summary>
        /// Copy of the defect's ID, taken by InitialiseFrom; btnPrint_Click reads this copy rather
        /// than theDefect.
        /// </summary>
        private int DefectID = -1;
		/// <summary>
		/// Holds the code of the status selected in the combo (1, 2 or 3). SaveDefect writes it to
		/// the defect. It stays -1 until a status item is selected.
		/// </summary>
		private int status = -1;
		/// <summary>
		/// The defect being edited; the change handlers compare against its values, and SaveDefect
		/// writes the edited fields into it before passing it to UpdateDefect.
		/// </summary>
		private BuildingWR.Defect theDefect = null;

        //User input check
        private bool bFirstTime = true;
        /// <summary>
        /// One flag per editable field: 1 = description, 2 = fix report, 3 = status. Apply is
        /// enabled while any of them is set.
        /// </summary>
        private bool bChanged1 = false;
        private bool bChanged2 = false;
        private bool bChanged3 = false;

        //Display Text
        private string sOpen = string.Empty;
        /// <summary>
        /// Localized status texts, filled by InitialiseUILanguage; they serve both as the combo
        /// items and as the strings the status handler compares the selection with.
        /// </summary>
        private string sProcess = string.Empty;
        private string sClose = string.Empty;

        #endregion // Members for Data

        // Controls define followering
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label lblCreatedDate;
        private System.Windows.Forms.Label lblModifyDate;
        private System.Windows.Forms.Label lblDefectNumber;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblModifiedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.TabPage tabDescription;
        private System.Windows.Forms.RichTextBox txtDesc;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.RichTextBox txtReport;
        private System.Windows.Forms.Label lblDefectNumebr1;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label lblPriority1;
        private System.Windows.Forms.Label lblCreatedBy1;
        private System.Windows.Forms.Label lblCreateDate1;
        private System.Windows.Forms.Label lblModifiedBy1;
        private System.Windows.Forms.Label lblModifyDate1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Callers pass the data layer, used later for saving and printing, and the defect to show.
        /// </summary>
        public FrmDefectProperty(DataLayer dl, BuildingWR.Defect df)
		{
			InitializeComponent();
            // This must run before InitialiseFrom, which selects the status by looking up its text
            // in the combo items filled here.
            InitialiseUILanguage();

			// Both fields are set before InitialiseFrom, because it reads theDefect.
			theDefect = df;
			m_DataLayer = dl;
			InitialiseFrom();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmDefectProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbStatus = new System.Windows.Forms.ComboBox();
			this.lblStatus1 = new System.Windows.Forms.Label();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblCreatedBy1 = new System.Windows.Forms.Label();
			this.lblCreatedDate = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.lblDefectNumebr1 = new System.Windows.Forms.Label();
			this.lblDefectNumber = new System.Windows.Forms.Label();
			this.lblPriority1 = new System.Windows.Forms.Label();
			this.lblPriority = new System.Windows.Forms.Label();
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.txtDesc = new System.Windows.Forms.RichTextBox();
			this.tabReport = new System.Windows.Forms.TabPage();
			this.txtReport = new System.Windows.Forms.RichTextBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabDescription.SuspendLayout();
			this.tabReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(208, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(288, 296);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApplay_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrint.Location = new System.Drawing.Point(8, 296);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 4;
			this.btnPrint.Tag = "Global.Button.btnPrint";
			this.btnPrint.Text = "&Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabDescription);
			this.tabControl1.Controls.Add(this.tabReport);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(368, 288);
			this.tabControl1.TabIndex = 5;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.cmbStatus);
			this.tabGeneral.Controls.Add(this.lblStatus1);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblCreatedBy1);
			this.tabGeneral.Controls.Add(this.lblCreatedDate);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.lblDefectNumebr1);
			this.tabGeneral.Controls.Add(this.lblDefectNumber);
			this.tabGeneral.Controls.Add(this.lblPriority1);
			this.tabGeneral.Controls.Add(this.lblPriority);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(360, 262);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 4);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			// 
			// cmbStatus
			// 
			this.cmbStatus.Location = new System.Drawing.Point(104, 40);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(168, 21);
			this.cmbStatus.TabIndex = 26;
			this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
			// 
			// lblStatus1
			// 
			this.lblStatus1.Location = new System.Drawing.Point(16, 40);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(80, 23);
			this.lblStatus1.TabIndex = 25;
			this.lblStatus1.Tag = "Global.Status";
			this.lblStatus1.Text = "Defect Status:";
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(96, 136);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(256, 23);
			this.lblModifiedBy.TabIndex = 24;
			this.lblModifiedBy.Text = "modified by";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(16, 136);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 23;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(96, 160);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(256, 23);
			this.lblModifyDate.TabIndex = 22;
			this.lblModifyDate.Text = "modify date";
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(16, 160);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 21;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(96, 88);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(256, 23);
			this.lblCreatedBy.TabIndex = 20;
			this.lblCreatedBy.Text = "created by";
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point(16, 88);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size(64, 23);
			this.lblCreatedBy1.TabIndex = 19;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// lblCreatedDate
			// 
			this.lblCreatedDate.Location = new System.Drawing.Point(96, 112);
			this.lblCreatedDate.Name = "lblCreatedDate";
			this.lblCreatedDate.Size = new System.Drawing.Size(256, 23);
			this.lblCreatedDate.TabIndex = 18;
			this.lblCreatedDate.Text = "created date";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(16, 112);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(80, 23);
			this.lblCreateDate1.TabIndex = 17;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Created Date:";
			// 
			// lblDefectNumebr1
			// 
			this.lblDefectNumebr1.Location = new System.Drawing.Point(16, 16);
			this.lblDefectNumebr1.Name = "lblDefectNumebr1";
			this.lblDefectNumebr1.Size = new System.Drawing.Size(80, 23);
			this.lblDefectNumebr1.TabIndex = 13;
			this.lblDefectNumebr1.Tag = "FrmDefect.DefectNumber";
			this.lblDefectNumebr1.Text = "Defect No.:";
			// 
			// lblDefectNumber
			// 
			this.lblDefectNumber.Location = new System.Drawing.Point(104, 16);
			this.lblDefectNumber.Name = "lblDefectNumber";
			this.lblDefectNumber.Size = new System.Drawing.Size(56, 23);
			this.lblDefectNumber.TabIndex = 14;
			this.lblDefectNumber.Text = "Defect No";
			// 
			// lblPriority1
			// 
			this.lblPriority1.Location = new System.Drawing.Point(176, 16);
			this.lblPriority1.Name = "lblPriority1";
			this.lblPriority1.Size = new System.Drawing.Size(56, 23);
			this.lblPriority1.TabIndex = 15;
			this.lblPriority1.Tag = "FrmTELLERA.ListView.DefectListView.Priority";
			this.lblPriority1.Text = "Priority:";
			// 
			// lblPriority
			// 
			this.lblPriority.Location = new System.Drawing.Point(232, 16);
			this.lblPriority.Name = "lblPriority";
			this.lblPriority.Size = new System.Drawing.Size(64, 23);
			this.lblPriority.TabIndex = 16;
			this.lblPriority.Text = "priority";
			// 
			// tabDescription
			// 
			this.tabDescription.Controls.Add(this.txtDesc);
			this.tabDescription.Location = new System.Drawing.Point(4, 22);
			this.tabDescription.Name = "tabDescription";
			this.tabDescription.Size = new System.Drawing.Size(360, 262);
			this.tabDescription.TabIndex = 1;
			this.tabDescription.Tag = "Global.Description";
			this.tabDescription.Text = "Description";
			// 
			// txtDesc
			// 
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDesc.Location = new System.Drawing.Point(0, 0);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtDesc.Size = new System.Drawing.Size(360, 262);
			this.txtDesc.TabIndex = 1;
			this.txtDesc.Text = "";
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// tabReport
			// 
			this.tabReport.Controls.Add(this.txtReport);
			this.tabReport.Location = new System.Drawing.Point(4, 22);
			this.tabReport.Name = "tabReport";
			this.tabReport.Size = new System.Drawing.Size(360, 262);
			this.tabReport.TabIndex = 2;
			this.tabReport.Tag = "FrmDefect.Report";
			this.tabReport.Text = "Report";
			// 
			// txtReport
			// 
			this.txtReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtReport.Location = new System.Drawing.Point(0, 0);
			this.txtReport.Name = "txtReport";
			this.txtReport.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtReport.Size = new System.Drawing.Size(360, 262);
			this.txtReport.TabIndex = 1;
			this.txtReport.Text = "";
			this.txtReport.TextChanged += new System.EventHandler(this.txtReport_TextChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(128, 296);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 6;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmDefectProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 328);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDefectProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvAdmin.Defect";
			this.Text = "Defect Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefectProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmDefectProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabDescription.ResumeLayout(false);
			this.tabReport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        #region Data and Action Methods
        /// <summary>
        /// Fills the controls from theDefect and leaves Apply disabled until a field differs from
        /// the stored value.
        /// </summary>
        private void InitialiseFrom()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnApply.Enabled = false;

                // With no defect, the labels keep their designer texts and DefectID stays -1,
                // which turns Print into a no-op.
                if (theDefect == null)
                    return;

                // DefectID is set only for a non-null defect, which is what lets btnPrint_Click
                // tell the two cases apart.
                DefectID = theDefect.DefectID;
                lblDefectNumber.Text = theDefect.DefectID.ToString();

                // Priority codes are 1 = High, 2 = Medium and 3 = Low. Any other value shows as
                // Unknown.
                string sPriority = Helper.GetValueByKey("Global.Unknown");
                switch (theDefect.DefectPriority)
                {
                    case 1: sPriority = Helper.GetValueByKey("Global.High"); break;
                    case 2: sPriority = Helper.GetValueByKey("Global.Medium"); break;
                    case 3: sPriority = Helper.GetValueByKey("Global.Low"); break;
                }

                lblPriority.Text = sPriority;
                // Both dates use the format string stored under the Global.DateTimeFormatString
                // key.
                lblCreatedDate.Text = theDefect.DefectCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
                lblModifyDate.Text = theDefect.DefectModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));

                string sStatus = string.Empty;
                // A status outside 1 to 3 gets no status text, so normally no combo item matches
                // and the combo stays unselected.
                switch (theDefect.DefectStatus)
                {
                    case 1:
                        sStatus = Helper.GetValueByKey("Global.Open");
                        break;
                    case 2:
                        sStatus = Helper.GetValueByKey("Global.Process");
                        break;
                    case 3:
                        sStatus = Helper.GetValueByKey("Global.Close");
                        break;
                }
                // Setting SelectedIndex raises cmbStatus_SelectedIndexChanged while bFirstTime is
                // still true, so it loads status from the defect without flagging a change.
                cmbStatus.SelectedIndex = cmbStatus.FindStringExact(sStatus);
   
                // Setting these texts raises the TextChanged handlers, but bFirstTime is still
                // true, so they neither set a flag nor enable Apply.
                txtDesc.Text = theDefect.DefectDescription;
                txtReport.Text = theDefect.DefectFixReport;
                lblCreatedBy.Text = theDefect.CreatedBy;
                lblModifiedBy.Text = theDefect.ModifiedBy;

                //First time init completed for User input check
                bFirstTime = false;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Errors are only logged; the form still opens with whatever fields were filled
                // before the failure.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Apply is enabled only while a change flag is set, so a click always saves at least one
        /// edited field.
        /// </summary>
        private void btnApplay_Click(object sender, System.EventArgs e)
		{
            SaveDefect();
		}

        /// <summary>
        /// Writes the edited fields into theDefect, calls UpdateDefect and turns the returned row
        /// count into a DialogResult. The form is disposed in every case, whether or not the save
        /// succeeds.
        /// </summary>
        private void SaveDefect()
        {
            try
            {
                // None first, so a save that updates no rows leaves the result as None rather than
                // OK.
                base.DialogResult = DialogResult.None;
                this.Cursor = Cursors.WaitCursor;
                // Apply is disabled before saving, and the Enter-key handler checks that flag, so
                // Enter cannot start a second save.
                btnApply.Enabled = false;

                // Trimmed text is stored, which matches the trimmed comparison the change handlers
                // make.
                theDefect.DefectDescription = txtDesc.Text.Trim();
                theDefect.DefectFixReport = txtReport.Text.Trim();
                // The current user's ID is recorded as the modifier of the defect.
                theDefect.DefectModifiedBy = m_DataLayer.CurrentUser.UserFID;
                theDefect.DefectStatus = status;
                // UpdateDefect returns a row count; any positive count counts as success.
                int count = m_DataLayer.UpdateDefect(theDefect);
                if (count > 0)
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // No marks an exception, so the caller can tell a failed save from one that
                // updated no rows.
                base.DialogResult = DialogResult.No;
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.WaitCursor;
                // The form is disposed after every save attempt, so the caller reads the outcome
                // only from DialogResult: OK when rows were updated, None when none were, No on an
                // exception.
                this.Dispose();
            }
        }

        /// <summary>
        /// No data is written; any edits in the controls are discarded with the form.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Disposing closes the form. The caller sees Cancel.
			base.DialogResult = DialogResult.Cancel;
			this.Dispose();
		}

        private void txtDesc_TextChanged(object sender, System.EventArgs e)
        {
            // The guard skips the handler while InitialiseFrom is filling the controls, and also
            // when no defect was given.
            if (!bFirstTime && theDefect != null)
            {
                // The trimmed text is compared, so adding or removing only leading or trailing
                // whitespace does not enable Apply.
                if (txtDesc.Text.Trim() != theDefect.DefectDescription)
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

        private void txtReport_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theDefect != null)
            {
                // Only the trimmed report text is written back by SaveDefect.
                if (txtReport.Text.Trim() != theDefect.DefectFixReport)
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
        /// Maps the selected text to a status code and, after loading, flags whether it differs
        /// from the stored status. For example, if the stored status is 2 and the user picks the
        /// Process text, status becomes 2 and bChanged3 is cleared.
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Plain string equality is used, so the combo items must match sOpen and sProcess
            // exactly, including case.
            if (cmbStatus.SelectedItem.ToString().Equals(sOpen))
            {
                status = 1;
            }
            else if(cmbStatus.SelectedItem.ToString().Equals(sProcess))
            {
                status = 2;
            }
            else
            {
                // Any text other than Open or Process counts as 3 (closed). The codes 1 to 3 must
                // match the DefectStatus cases in InitialiseFrom.
                status = 3;
            }

            // During loading only status is set, so the combo selection reflects the stored status
            // without counting as an edit.
            if (!bFirstTime && theDefect != null)
            {
                // Choosing the original status again clears the flag, so Apply is disabled when
                // nothing else has changed.
                if (status != theDefect.DefectStatus)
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

        /// <summary>
        /// Apply is enabled while any one of the three flags is set. For example, after a
        /// description edit and a status change, undoing the description clears bChanged1, but
        /// Apply stays enabled because bChanged3 is still true.
        /// </summary>
        private void FormDataChange()
        {
            if (bChanged1 || bChanged2 || bChanged3)
            {
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a print window for the stored defect ID; nothing is printed directly from this
        /// form.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Print needs a real defect ID. DefectID stays -1 when the form was opened without a
            // defect.
            if (DefectID < 1)
                return;

            // Each click creates a new print window, so repeated clicks open several of them.
            FrmPrintingDefect frmPrt = new FrmPrintingDefect(m_DataLayer, DefectID);
            // The print window is shown modeless, so this dialog stays usable while it is open.
            frmPrt.Show();

            this.Refresh();
            
        }

        #endregion // Data and Action Methods

        /// <summary>
        /// Registers this form in the main form's shared list when it loads.
        /// </summary>
        private void FrmDefectProperty_Load(object sender, System.EventArgs e)
        {
            // The form is added to frmMain.openForms once it loads.
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// Opens the compiled help file set in helpProvider1 at the keyword index entry for
        /// "defect".
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "defect");
        }

        /// <summary>
        /// Leaving out the two text boxes means Enter there inserts a line break instead of saving.
        /// </summary>
        private void FrmDefectProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Enter reaches the form from any control. It saves only while
            // Apply is enabled, that is, only after a change, and not in the description or
            // report box.
            if(e.KeyCode == Keys.Enter && btnApply.Enabled && !txtDesc.Focused && !txtReport.Focused)
                this.SaveDefect();
        }

        /// <summary>
        /// Initialise UI language.
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Each text is replaced by the string Helper returns for that control, overwriting the
            // designer default.
            this.Text = Helper.GetTextByControl(this);

            btnApply.Text = Helper.GetTextByControl(this.btnApply);
            btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
            btnPrint.Text = Helper.GetTextByControl(this.btnPrint);

            tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
            tabDescription.Text = Helper.GetTextByControl(this.tabDescription);
            tabReport.Text = Helper.GetTextByControl(this.tabReport);

            lblDefectNumebr1.Text = Helper.GetTextByControl(this.lblDefectNumebr1);
            lblStatus1.Text = Helper.GetTextByControl(this.lblStatus1);
            lblPriority1.Text = Helper.GetTextByControl(this.lblPriority1);
            lblCreatedBy1.Text = Helper.GetTextByControl(this.lblCreatedBy1);
            lblCreateDate1.Text = Helper.GetTextByControl(this.lblCreateDate1);
            lblModifiedBy1.Text = Helper.GetTextByControl(this.lblModifiedBy1);
            lblModifyDate1.Text = Helper.GetTextByControl(this.lblModifyDate1);


            //Special progress
            sOpen = Helper.GetValueByKey("Global.Open");
            // All three status strings are loaded before any combo item is added, so every item
            // has its localized text.
            sProcess = Helper.GetValueByKey("Global.Process");
            sClose = Helper.GetValueByKey("Global.Close");

            // The status handler tells statuses apart by comparing the selected text with sOpen
            // and sProcess, so the items must be exactly these strings.
            cmbStatus.Items.Clear();
            // The order Open, Process, Close gives item indexes 0 to 2.
            cmbStatus.Items.Add(sOpen);
            cmbStatus.Items.Add(sProcess);
            cmbStatus.Items.Add(sClose);
        }

    }
}
