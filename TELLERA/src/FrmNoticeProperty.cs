/*
 * Shows one notice on two tabs and writes it back only when an edit is both real and valid. The
 * constructor builds the controls and localises their texts and the three priority strings. It
 * then copies the notice into the controls while bFirstTime makes the change handlers record
 * nothing. After that, each handler compares its control with the notice as loaded, recomputes one
 * change flag and sometimes a validity flag, and calls FormDataChange to set whether Apply is
 * enabled. Apply, or Enter outside the multiline boxes, calls SaveNotice, which copies the
 * controls into the same notice object, calls UpdateNotice and disposes the dialog.
 */
#region Using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using ALDA_Lib;
using TELLERA.NoticeWR;
#endregion

namespace TELLERA
{
	/// <summary>
	/// This dialog edits one notice, tracks per-field changes against the loaded values, and saves
	/// through the DataLayer.
	/// </summary>
	public class FrmNoticeProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.CheckBox ckbStatus;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblModifiedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblModifyDate;
        private System.Windows.Forms.Label lblCreateDate;
        private System.Windows.Forms.RichTextBox txtBody;
        private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabBody;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// The labels ending in 1 carry the localised captions, and the matching names without the
        /// 1 show the loaded notice's values.
        /// </summary>
        private System.Windows.Forms.Label lblCreateDate1;
        private System.Windows.Forms.Label lblCreatedBy1;
        private System.Windows.Forms.Label lblModifyDate1;
        private System.Windows.Forms.Label lblModifiedBy1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Supplies the current user, written as modifier, and UpdateNotice, whose return value
		/// decides the dialog result.
		/// </summary>
		private DataLayer m_DataLayer = null;
        /// <summary>
        /// Every change handler compares against this notice as loaded. SaveNotice overwrites its
        /// fields with the edited values before calling UpdateNotice, so the caller's object holds
        /// the edits even when the update does not return 1.
        /// </summary>
        private NoticeWR.Notice theNotice = null;
        /// <summary>
        /// This stays -1 until the combo raises its first selection event.
        /// </summary>
        private int priority = -1;
        /// <summary>
        /// True while InitialiseFrom fills the controls, so the handlers fired by those assignments
        /// record nothing. During that time only the priority handler still updates priority.
        /// </summary>
        private bool bFirstTime = true;
        /// <summary>
        /// There is one flag per editable field, and only its own handler sets it: 1 title, 2 start
        /// date, 3 end date, 4 priority, 5 status, 6 description, 7 body. A flag drops back to
        /// false when its field is reverted to the loaded value.
        /// </summary>
        private bool bChanged1 = false;
        private bool bChanged2 = false;
        private bool bChanged3 = false;
        private bool bChanged4 = false;
        private bool bChanged5 = false;
        private bool bChanged6 = false;
        private bool bChanged7 = false;
        /// <summary>
        /// The validity flags start true because the loaded notice is taken as valid. Only the
        /// change handlers can clear them.
        /// </summary>
        private bool bValidate1 = true;
        /// <summary>
        /// bValidate1 requires a non-blank title, this one requires a non-blank description, and
        /// bValidate3 requires a start not later than the end.
        /// </summary>
        private bool bValidate2 = true;
        private bool bValidate3 = true;
        /// <summary>
        /// Localised priority texts from Helper.GetValueByKey. They are both the combo items and
        /// the keys for mapping between display text and the stored numbers 1, 2 and 3.
        /// </summary>
        private string sHight = string.Empty;
        private string sMedium = string.Empty;
        private string sLow = string.Empty;

		public FrmNoticeProperty(DataLayer dl, NoticeWR.Notice nt)
		{
			InitializeComponent();
            // This must run before InitialiseFrom, because it fills sHight, sMedium and sLow and
            // the combo items that InitialiseFrom uses to find the stored priority.
            InitialiseUILanguage();

			if ( dl == null || nt == null)
			{
				this.Dispose();
			}

			m_DataLayer = dl;
            theNotice = nt;

            InitialiseFrom();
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
        /// Creates and lays out the controls and wires the buttons and each editable control's
        /// change event to the handlers below. KeyPreview is set so the form's KeyDown sees keys
        /// before the focused control. InitialiseUILanguage replaces the English texts and the
        /// three fixed priority items set here. The help file path joins the startup folder with
        /// the configured SupportPath.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(FrmNoticeProperty));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.lblModifiedBy1 = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblCreatedBy1 = new System.Windows.Forms.Label();
            this.lblModifyDate = new System.Windows.Forms.Label();
            this.lblModifyDate1 = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.lblCreateDate1 = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.ckbStatus = new System.Windows.Forms.CheckBox();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabBody = new System.Windows.Forms.TabPage();
            this.txtBody = new System.Windows.Forms.RichTextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(216, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(296, 344);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 3;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabBody);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(378, 336);
            this.tabControl1.TabIndex = 4;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.txtDesc);
            this.tabGeneral.Controls.Add(this.lblDescription);
            this.tabGeneral.Controls.Add(this.lblModifiedBy);
            this.tabGeneral.Controls.Add(this.lblModifiedBy1);
            this.tabGeneral.Controls.Add(this.lblCreatedBy);
            this.tabGeneral.Controls.Add(this.lblCreatedBy1);
            this.tabGeneral.Controls.Add(this.lblModifyDate);
            this.tabGeneral.Controls.Add(this.lblModifyDate1);
            this.tabGeneral.Controls.Add(this.lblCreateDate);
            this.tabGeneral.Controls.Add(this.lblCreateDate1);
            this.tabGeneral.Controls.Add(this.dtpEndDate);
            this.tabGeneral.Controls.Add(this.dtpStartDate);
            this.tabGeneral.Controls.Add(this.ckbStatus);
            this.tabGeneral.Controls.Add(this.cmbPriority);
            this.tabGeneral.Controls.Add(this.lblPriority);
            this.tabGeneral.Controls.Add(this.lblEndDate);
            this.tabGeneral.Controls.Add(this.lblStartDate);
            this.tabGeneral.Controls.Add(this.txtTitle);
            this.tabGeneral.Controls.Add(this.lblTitle);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(370, 310);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(16, 120);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(344, 64);
            this.txtDesc.TabIndex = 30;
            this.txtDesc.Text = "";
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 104);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(136, 16);
            this.lblDescription.TabIndex = 29;
            this.lblDescription.Tag = "Global.Description";
            this.lblDescription.Text = "Brief Description:";
            // 
            // lblModifiedBy
            // 
            this.lblModifiedBy.Location = new System.Drawing.Point(88, 256);
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(272, 23);
            this.lblModifiedBy.TabIndex = 28;
            this.lblModifiedBy.Text = "modified by";
            // 
            // lblModifiedBy1
            // 
            this.lblModifiedBy1.Location = new System.Drawing.Point(16, 256);
            this.lblModifiedBy1.Name = "lblModifiedBy1";
            this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
            this.lblModifiedBy1.TabIndex = 27;
            this.lblModifiedBy1.Tag = "Global.ModifiedBy";
            this.lblModifiedBy1.Text = "Modified By:";
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(88, 208);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(272, 23);
            this.lblCreatedBy.TabIndex = 26;
            this.lblCreatedBy.Text = "created by";
            // 
            // lblCreatedBy1
            // 
            this.lblCreatedBy1.Location = new System.Drawing.Point(16, 208);
            this.lblCreatedBy1.Name = "lblCreatedBy1";
            this.lblCreatedBy1.Size = new System.Drawing.Size(64, 23);
            this.lblCreatedBy1.TabIndex = 25;
            this.lblCreatedBy1.Tag = "Global.CreatedBy";
            this.lblCreatedBy1.Text = "Created By:";
            // 
            // lblModifyDate
            // 
            this.lblModifyDate.Location = new System.Drawing.Point(88, 280);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new System.Drawing.Size(272, 23);
            this.lblModifyDate.TabIndex = 24;
            this.lblModifyDate.Text = "modify date";
            // 
            // lblModifyDate1
            // 
            this.lblModifyDate1.Location = new System.Drawing.Point(16, 280);
            this.lblModifyDate1.Name = "lblModifyDate1";
            this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
            this.lblModifyDate1.TabIndex = 23;
            this.lblModifyDate1.Tag = "Global.ModifyDate";
            this.lblModifyDate1.Text = "Modify Date:";
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Location = new System.Drawing.Point(88, 232);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(272, 23);
            this.lblCreateDate.TabIndex = 22;
            this.lblCreateDate.Text = "Create Date";
            // 
            // lblCreateDate1
            // 
            this.lblCreateDate1.Location = new System.Drawing.Point(16, 232);
            this.lblCreateDate1.Name = "lblCreateDate1";
            this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
            this.lblCreateDate1.TabIndex = 21;
            this.lblCreateDate1.Tag = "Global.CreateDate";
            this.lblCreateDate1.Text = "Create Date:";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(256, 40);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(96, 20);
            this.dtpEndDate.TabIndex = 19;
            this.dtpEndDate.Value = new System.DateTime(2005, 11, 30, 9, 44, 52, 609);
            this.dtpEndDate.ValueChanged += new System.EventHandler(this.dtpEndDate_ValueChanged);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(80, 40);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(96, 20);
            this.dtpStartDate.TabIndex = 18;
            this.dtpStartDate.Value = new System.DateTime(2005, 11, 30, 9, 44, 52, 703);
            this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
            // 
            // ckbStatus
            // 
            this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbStatus.Location = new System.Drawing.Point(248, 64);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.Size = new System.Drawing.Size(96, 24);
            this.ckbStatus.TabIndex = 17;
            this.ckbStatus.Tag = "Global.Active";
            this.ckbStatus.Text = "Activate";
            this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
            // 
            // cmbPriority
            // 
            this.cmbPriority.ItemHeight = 13;
            this.cmbPriority.Items.AddRange(new object[] {
                                                              "Urgent",
                                                              "Medium",
                                                              "Normal"});
            this.cmbPriority.Location = new System.Drawing.Point(80, 64);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(96, 21);
            this.cmbPriority.TabIndex = 16;
            this.cmbPriority.SelectedIndexChanged += new System.EventHandler(this.cmbPriority_SelectedIndexChanged);
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(16, 64);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(64, 23);
            this.lblPriority.TabIndex = 15;
            this.lblPriority.Tag = "FrmTELLERA.ListView.DefectListView.Priority";
            this.lblPriority.Text = "Priority:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(200, 40);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(56, 23);
            this.lblEndDate.TabIndex = 14;
            this.lblEndDate.Tag = "Global.EndDate";
            this.lblEndDate.Text = "End Date:";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(16, 40);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(64, 23);
            this.lblStartDate.TabIndex = 13;
            this.lblStartDate.Tag = "Global.StartDate";
            this.lblStartDate.Text = "Start Date:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(80, 16);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(272, 20);
            this.txtTitle.TabIndex = 12;
            this.txtTitle.Text = "";
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(40, 23);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Tag = "FrmNotice.NoticeTitle";
            this.lblTitle.Text = "Title:";
            // 
            // tabBody
            // 
            this.tabBody.Controls.Add(this.txtBody);
            this.tabBody.Location = new System.Drawing.Point(4, 22);
            this.tabBody.Name = "tabBody";
            this.tabBody.Size = new System.Drawing.Size(370, 310);
            this.tabBody.TabIndex = 1;
            this.tabBody.Tag = "FrmNotice.NoticeBody";
            this.tabBody.Text = "Notice Body";
            // 
            // txtBody
            // 
            this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBody.Location = new System.Drawing.Point(0, 0);
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(370, 310);
            this.txtBody.TabIndex = 1;
            this.txtBody.Text = "";
            this.txtBody.TextChanged += new System.EventHandler(this.txtBody_TextChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(136, 344);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmNoticeProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(378, 376);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNoticeProperty";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notice Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNoticeProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmNoticeProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void InitialiseFrom()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Apply stays disabled until a handler sees a valid change.
                btnApply.Enabled = false;

                if (theNotice == null)
                {
                    return;
                }

                // This caption replaces the localised one set in InitialiseUILanguage.
                this.Text = "No. " + theNotice.NoticeID;
                txtTitle.Text = theNotice.NoticeTitle;
                dtpStartDate.Value = theNotice.NoticeStartDate;
                dtpEndDate.Value = theNotice.NoticeEndDate;
                string strPriority = string.Empty;
                // Maps the stored number to its localised text, the inverse of
                // cmbPriority_SelectedIndexChanged. For example, a stored 2 gives sMedium,
                // FindStringExact finds it at index 1, and the handler turns that item back into
                // 2.
                switch(theNotice.NoticePriority)
                {
                    case 1:
                        strPriority = sHight;
                        break;
                    case 2:
                        strPriority = sMedium;
                        break;
                    case 3:
                        strPriority = sLow;
                        break;
                    default:
                        break;
                }
                // Setting SelectedIndex fires cmbPriority_SelectedIndexChanged while bFirstTime is
                // still true, so the priority field takes the loaded value without marking a
                // change, and SaveNotice writes that value back when the user leaves priority
                // alone.
                cmbPriority.SelectedIndex = cmbPriority.FindStringExact(strPriority);
                // Any nonzero status shows as checked, but saving writes only 1 or 0. For example,
                // a stored status of 2 loads as checked, and the checkbox handler then treats 1 as
                // differing from 2.
                ckbStatus.Checked = System.Convert.ToBoolean(theNotice.NoticeStatus);
                // Both timestamps are display-only, formatted with the configured pattern, and
                // SaveNotice never writes them back.
                lblCreateDate.Text = theNotice.NoticeCreateDate.ToString(
                    Helper.GetValueByKey("Global.DateTimeFormatString"));
                lblModifyDate.Text = theNotice.MoticeModifyDate.ToString(
                    Helper.GetValueByKey("Global.DateTimeFormatString"));
                txtDesc.Text = theNotice.NoticeDescription;
                txtBody.Text = theNotice.NoticeBody;
                lblCreatedBy.Text = theNotice.CreatedBy;
                lblModifiedBy.Text = theNotice.ModifiedBy;

                // This is cleared only after every control has been filled, so the change handlers
                // ignore the assignments above. If an exception is thrown before this point,
                // bFirstTime stays true, no edit is ever tracked and Apply stays disabled.
                bFirstTime = false;

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch(Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            SaveNotice();
        }

        /// <summary>
        /// Copies every control into theNotice, not only the changed ones, so an unchanged field is
        /// written back with its loaded value or its trimmed form.
        /// </summary>
        private void SaveNotice()
        {
            try
            {
                // The caller gets OK only when UpdateNotice returns exactly 1. Any other return or
                // an exception leaves None.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Apply is turned off at once. Whatever UpdateNotice returns, the finally block
                // then disposes the dialog.
                btnApply.Enabled = false;

                // Text fields are stored trimmed, which matches the trimmed comparisons in the
                // text handlers.
                theNotice.NoticeTitle = txtTitle.Text.Trim();
                theNotice.NoticeStartDate = dtpStartDate.Value;
                theNotice.NoticeEndDate = dtpEndDate.Value;
                theNotice.NoticeDescription = txtDesc.Text.Trim();
                theNotice.NoticeBody = txtBody.Text.Trim();
                // The modifier is always the current user, whatever ModifiedBy the notice was
                // loaded with.
                theNotice.NoticeModifiedBy = m_DataLayer.CurrentUser.UserFID;
                theNotice.NoticeStatus = ckbStatus.Checked? 1 : 0;
                // This is whatever the combo handler computed last, including the value it set
                // during loading.
                theNotice.NoticePriority = priority;

                int ret = m_DataLayer.UpdateNotice(theNotice);
                if (ret == 1)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch(Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The dialog is disposed after every save attempt, successful or not.
                this.Dispose();
            }
        }

        /// <summary>
        /// Leaves theNotice untouched, since only SaveNotice copies the controls into it.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Like every field handler, this does nothing while loading or without a notice. Otherwise
        /// it updates its own flags and lets FormDataChange decide Apply.
        /// </summary>
        private void txtTitle_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                // The trimmed text is compared, which is the form SaveNotice stores.
                if (txtTitle.Text.Trim() != theNotice.NoticeTitle)
                {
                    bChanged1 = true;
                }
                else
                {
                    bChanged1 = false;
                }

                // The title is required. An empty or whitespace-only title blocks Apply.
                if (txtTitle.Text.Trim().Length > 0)
                {
                    bValidate1 = true;
                }
                else
                {
                    bValidate1 = false;
                }

                FormDataChange();
            }
        }

        private void dtpStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                // Only the calendar date counts as a change, so a different time of day does not
                // enable Apply.
                if (dtpStartDate.Value.Date != theNotice.NoticeStartDate.Date)
                {
                    bChanged2 = true;
                }
                else
                {
                    bChanged2 = false;
                }

                // bValidate3 is shared by both pickers and recomputed from both values on either
                // change. It compares full DateTime values, while the change checks compare only
                // the Date parts.
                if (dtpStartDate.Value > dtpEndDate.Value)
                {
                    bValidate3 = false;
                }
                else
                {
                    bValidate3 = true;
                }

                FormDataChange();
            }
        }

        /// <summary>
        /// Mirrors the start-date handler: its own flag tracks the end date, and the shared order
        /// check runs again from both pickers.
        /// </summary>
        private void dtpEndDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                if (dtpEndDate.Value.Date != theNotice.NoticeEndDate.Date)
                {
                    bChanged3 = true;
                }
                else
                {
                    bChanged3 = false;
                }

                // For example, a start of 10:00 and an end of 09:00 on the same day fail this
                // check, while 09:00 to 10:00 on that day passes.
                if (dtpStartDate.Value > dtpEndDate.Value)
                {
                    bValidate3 = false;
                }
                else
                {
                    bValidate3 = true;
                }

                FormDataChange();
            }
        }

        private void cmbPriority_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Priority is recovered from the localised display text: high is 1, medium is 2, and
            // any other text is 3.
            if (cmbPriority.SelectedItem.ToString().Equals(sHight))
            {
                priority = 1;
            }
            else if (cmbPriority.SelectedItem.ToString().Equals(sMedium))
            {
                priority = 2;
            }
            else
            {
                priority = 3;
            }

            if (!bFirstTime && (theNotice != null))
            {
                // For example, for a notice stored with 3, moving the combo to sMedium sets
                // bChanged4 true, and moving it back to sLow sets it false again.
                if (priority != theNotice.NoticePriority)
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

        private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                int status = ckbStatus.Checked ? 1 : 0;
                if (status != theNotice.NoticeStatus)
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

        private void txtDesc_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                // A stored description with surrounding spaces never equals the trimmed text, so
                // any edit event on that field flags it as changed.
                if (txtDesc.Text.Trim() != theNotice.NoticeDescription)
                {
                    bChanged6 = true;
                }
                else
                {
                    bChanged6 = false;
                }

                // The description is required in the same way. The body is not validated.
                if (txtDesc.Text.Trim().Length > 0)
                {
                    bValidate2 = true;
                }
                else
                {
                    bValidate2 = false;
                }

                FormDataChange();
            }
        }

        private void txtBody_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && (theNotice != null))
            {
                // Body edits count as changes but set no validity flag, so a blank body can still
                // be applied while the other fields are valid.
                if (txtBody.Text.Trim() != theNotice.NoticeBody)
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

        /// <summary>
        /// Each handler recomputes only its own flags, so this reads the latest state of all seven
        /// fields at once.
        /// </summary>
        private void FormDataChange()
        {
            // Apply is enabled only when at least one field differs from the loaded notice and all
            // three validity flags hold. Reverting every edit disables it again.
            if (bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 || bChanged6 || bChanged7)
            {
                if (bValidate1 && bValidate2 && bValidate3)
                {
                    btnApply.Enabled = true;
                }
                else
                {
                    btnApply.Enabled = false;
                }
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the help file set on helpProvider1 at its keyword index, using the keyword
        /// configured under Help.ModifyNotice.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyNotice"));
        }

        private void FrmNoticeProperty_Load(object sender, System.EventArgs e)
        {
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// Enter is skipped in the description and body boxes because both are multiline and take
        /// it as a line break.
        /// </summary>
        private void FrmNoticeProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter saves under the same rule as the Apply button, so it does nothing while Apply
            // is disabled.
            if (e.KeyCode == Keys.Return && btnApply.Enabled && !txtDesc.Focused && !txtBody.Focused)
            {
                SaveNotice();
            }
        }

        /// <summary>
        /// Replaces each control's designer text with the text Helper.GetTextByControl returns for
        /// that control, then rebuilds the priority list from configured strings.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);

            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);

            tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
            tabBody.Text = Helper.GetTextByControl(tabBody);

            lblTitle.Text = Helper.GetTextByControl(lblTitle);
            lblStartDate.Text = Helper.GetTextByControl(lblStartDate);
            lblEndDate.Text = Helper.GetTextByControl(lblEndDate);
            lblPriority.Text = Helper.GetTextByControl(lblPriority);
            ckbStatus.Text = Helper.GetTextByControl(ckbStatus);
            lblDescription.Text = Helper.GetTextByControl(lblDescription);
            lblCreatedBy1.Text = Helper.GetTextByControl(lblCreatedBy1);
            lblCreateDate1.Text = Helper.GetTextByControl(lblCreateDate1);
            lblModifiedBy1.Text = Helper.GetTextByControl(lblModifiedBy1);
            lblModifyDate1.Text = Helper.GetTextByControl(lblModifyDate1);

            sHight = Helper.GetValueByKey("Global.High");
            sMedium = Helper.GetValueByKey("Global.Medium");
            sLow = Helper.GetValueByKey("Global.Low");
            // The designer's fixed items are replaced so the item text matches sHight, sMedium and
            // sLow exactly.
            cmbPriority.Items.Clear();
            // Items go in as high, medium, low, so indexes 0, 1 and 2 line up with stored
            // priorities 1, 2 and 3.
            cmbPriority.Items.Add(sHight);
            cmbPriority.Items.Add(sMedium);
            cmbPriority.Items.Add(sLow);
        }
    }
}
