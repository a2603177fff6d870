/*
 * Dialog for editing or cancelling one existing reservation. The constructor applies localized
 * captions, then InitialiseForm fills both time lists from the data layer and loads the
 * reservation's values while bFirstTime keeps the change handlers quiet. Each edit handler
 * compares its control with the original reservation, records a per-field changed flag and calls
 * FormDataChange, which enables Apply only when the times are in order and at least one field
 * differs. Apply either cancels the reservation by ID or sends a rebuilt Reservation to
 * UpdateReservation; either path sets DialogResult and then disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Resources;
using TELLERA.BuildingWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmReservationProperty.
	/// </summary>
	public class FrmReservationProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbStartTime;
		private System.Windows.Forms.ComboBox cmbEndTime;
		private System.Windows.Forms.TextBox txtCustomer;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.TextBox txtRent;
		private System.Windows.Forms.RadioButton rdbExternal;
		private System.Windows.Forms.RadioButton rdbInternal;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox ckbCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblStartAt;
		private System.Windows.Forms.Label lblEndAt;
		private System.Windows.Forms.Label lblDuration1;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.RichTextBox txtNote;
        private Label lblRent;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Data source for the time list and for the cancel and update calls; set only when the
		/// constructor gets non-null arguments.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// The reservation as loaded, kept unchanged so every change flag can compare against its
		/// original values.
		/// </summary>
		private TELLERA.BuildingWR.Reservation theReservation = null;
		private TELLERA.BuildingWR.Time[] theTimeList = null; 

		/// <summary>
		/// Current reservation type as written on save; the radio button handlers keep it in step
		/// with the selected button.
		/// </summary>
		private string type = Helper.GetValueByKey("FrmReservation.Internal");
		/// <summary>
		/// Hours between the selected start and end, computed from combo indexes and sent unchanged
		/// as ReservationDuration.
		/// </summary>
		private double duration = 0.00;

		/// <summary>
		/// True until InitialiseForm finishes, so handlers fired while controls are being filled
		/// neither set change flags nor enable Apply.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// Set only by the time handlers: true while the start index is below the end index.
		/// </summary>
		private bool bValidate1 = true;
		private bool bValidate2 = true;
		/// <summary>
		/// One flag per editable field: 1 type, 2 start time, 3 end time, 4 customer, 5 rent, 6
		/// note.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;

		public FrmReservationProperty(DataLayer dl, TELLERA.BuildingWR.Reservation rv)
		{
			this.Cursor = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitialiseUILanguage();

			// On a null argument the method returns before InitialiseForm and before the cursor is
			// reset, so the form shows designer defaults with the wait cursor still set.
			if(dl == null || rv == null)
				return;
			else
			{
				m_DataLayer = dl;
				this.theReservation = rv;

				InitialiseForm();
			}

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
		private void InitialiseForm()
		{
			this.btnApply.Enabled = false;

			// The title uses the date part of the end stamp, formatted by the configured date
			// pattern, followed by the reservation code.
			this.Text = this.theReservation.ReservationEndDateTime.ToString(Helper.GetValueByKey("Global.DateFormatString")) 
				+ " - " + this.theReservation.ReservationCode;

			this.theTimeList = m_DataLayer.GetTimeList();
			// A null time list returns here with bFirstTime still true, so every later change
			// handler stays inactive and Apply stays disabled.
			if(theTimeList == null)
				return;

			InitialiseComboBox(theTimeList);
			
			string strStartTime = this.theReservation.ReservationStartDateTime.ToString("HH:mm");
			// Selection is by exact "HH:mm" text; if the stored start time is not in the list, the
			// combo is left with no selection.
			for(int i=0; i<theTimeList.Length; i ++)
			{
				if(theTimeList[i].TimeTime == strStartTime)
				{
					this.cmbStartTime.SelectedItem = theTimeList[i].TimeTime;
					break;
				}
			}

			string strEndTime = this.theReservation.ReservationEndDateTime.ToString("HH:mm");
			for(int j=0; j<theTimeList.Length; j ++)
			{
				if(theTimeList[j].TimeTime == strEndTime)
				{
					this.cmbEndTime.SelectedItem = theTimeList[j].TimeTime;
					break;
				}
			}

			// Duration is taken from the stored reservation, not recomputed from the combo
			// indexes, until the user changes a time.
			this.duration = this.theReservation.ReservationDuration;
			this.lblDuration.Text = this.theReservation.ReservationDuration.ToString("0.00") + " H";
			// Checking rdbExternal here also raises rdbInternal's CheckedChanged, and that
			// handler, which has no early return, sets type to External and enables the rent box;
			// rdbExternal's own handler exits because bFirstTime is still true.
			if(this.theReservation.ReservationType == Helper.GetValueByKey("FrmReservation.Internal"))
			{
				this.rdbInternal.Checked = true;
			}
			else
			{
				this.rdbExternal.Checked = true;
			}
			this.txtCustomer.Text = this.theReservation.ReservationCustomer;
			// Rent is shown with two decimals so that txtRent_TextChanged can compare it as text
			// against the same "0.00" format.
			this.txtRent.Text = this.theReservation.ReservationRent.ToString("0.00");
			this.txtNote.Text = this.theReservation.ReservationNote;

			this.bFirstTime = false;
		}
		/// <summary>
		/// 初始化时间列表下拉框
		/// </summary>
		/// <param name="theTimeList"></param>
		private void InitialiseComboBox(Time[] theTimeList)
		{
			// Both lists receive the same entries in the same order, so an index means the same
			// time in either combo; the duration arithmetic relies on this.
			this.cmbStartTime.Items.Clear();
			this.cmbEndTime.Items.Clear();

			if(theTimeList != null)
			{
				for(int i=0; i<theTimeList.Length; i ++)
				{
					this.cmbStartTime.Items.Add(theTimeList[i].TimeTime);
					this.cmbEndTime.Items.Add(theTimeList[i].TimeTime);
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmReservationProperty));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.ckbCancel = new System.Windows.Forms.CheckBox();
            this.txtRent = new System.Windows.Forms.TextBox();
            this.lblRent = new System.Windows.Forms.Label();
            this.rdbExternal = new System.Windows.Forms.RadioButton();
            this.rdbInternal = new System.Windows.Forms.RadioButton();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblDuration1 = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cmbEndTime = new System.Windows.Forms.ComboBox();
            this.lblEndAt = new System.Windows.Forms.Label();
            this.cmbStartTime = new System.Windows.Forms.ComboBox();
            this.lblStartAt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbNote);
            this.groupBox1.Controls.Add(this.ckbCancel);
            this.groupBox1.Controls.Add(this.txtRent);
            this.groupBox1.Controls.Add(this.lblRent);
            this.groupBox1.Controls.Add(this.rdbExternal);
            this.groupBox1.Controls.Add(this.rdbInternal);
            this.groupBox1.Controls.Add(this.lblDuration);
            this.groupBox1.Controls.Add(this.lblDuration1);
            this.groupBox1.Controls.Add(this.txtCustomer);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.cmbEndTime);
            this.groupBox1.Controls.Add(this.lblEndAt);
            this.groupBox1.Controls.Add(this.cmbStartTime);
            this.groupBox1.Controls.Add(this.lblStartAt);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 296);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // gbNote
            // 
            this.gbNote.Controls.Add(this.txtNote);
            this.gbNote.Location = new System.Drawing.Point(8, 128);
            this.gbNote.Name = "gbNote";
            this.gbNote.Size = new System.Drawing.Size(344, 160);
            this.gbNote.TabIndex = 21;
            this.gbNote.TabStop = false;
            this.gbNote.Tag = "Global.Note";
            this.gbNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 16);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(338, 141);
            this.txtNote.TabIndex = 0;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // ckbCancel
            // 
            this.ckbCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbCancel.Location = new System.Drawing.Point(224, 48);
            this.ckbCancel.Name = "ckbCancel";
            this.ckbCancel.Size = new System.Drawing.Size(128, 24);
            this.ckbCancel.TabIndex = 20;
            this.ckbCancel.Tag = "FrmReservation.CancelReservation";
            this.ckbCancel.Text = "Cancel Reservation";
            this.ckbCancel.CheckedChanged += new System.EventHandler(this.ckbCancel_CheckedChanged);
            // 
            // txtRent
            // 
            this.txtRent.Enabled = false;
            this.txtRent.Location = new System.Drawing.Point(280, 104);
            this.txtRent.Name = "txtRent";
            this.txtRent.Size = new System.Drawing.Size(72, 20);
            this.txtRent.TabIndex = 18;
            this.txtRent.Text = "0.00";
            this.txtRent.TextChanged += new System.EventHandler(this.txtRent_TextChanged);
            // 
            // lblRent
            // 
            this.lblRent.Location = new System.Drawing.Point(216, 104);
            this.lblRent.Name = "lblRent";
            this.lblRent.Size = new System.Drawing.Size(56, 23);
            this.lblRent.TabIndex = 17;
            this.lblRent.Tag = "FrmReservation.Rent";
            this.lblRent.Text = "Rent:";
            // 
            // rdbExternal
            // 
            this.rdbExternal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdbExternal.Location = new System.Drawing.Point(104, 96);
            this.rdbExternal.Name = "rdbExternal";
            this.rdbExternal.Size = new System.Drawing.Size(72, 24);
            this.rdbExternal.TabIndex = 16;
            this.rdbExternal.Tag = "FrmReservation.External";
            this.rdbExternal.Text = "External";
            this.rdbExternal.CheckedChanged += new System.EventHandler(this.rdbExternal_CheckedChanged);
            // 
            // rdbInternal
            // 
            this.rdbInternal.Checked = true;
            this.rdbInternal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdbInternal.Location = new System.Drawing.Point(16, 96);
            this.rdbInternal.Name = "rdbInternal";
            this.rdbInternal.Size = new System.Drawing.Size(72, 24);
            this.rdbInternal.TabIndex = 15;
            this.rdbInternal.TabStop = true;
            this.rdbInternal.Tag = "FrmReservation.Internal";
            this.rdbInternal.Text = "Internal";
            this.rdbInternal.CheckedChanged += new System.EventHandler(this.rdbInternal_CheckedChanged);
            // 
            // lblDuration
            // 
            this.lblDuration.Location = new System.Drawing.Point(288, 24);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(64, 23);
            this.lblDuration.TabIndex = 7;
            // 
            // lblDuration1
            // 
            this.lblDuration1.Location = new System.Drawing.Point(224, 24);
            this.lblDuration1.Name = "lblDuration1";
            this.lblDuration1.Size = new System.Drawing.Size(56, 23);
            this.lblDuration1.TabIndex = 6;
            this.lblDuration1.Tag = "FrmReservation.Duration";
            this.lblDuration1.Text = "Duration:";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(80, 72);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(272, 20);
            this.txtCustomer.TabIndex = 5;
            this.txtCustomer.Text = "";
            this.txtCustomer.TextChanged += new System.EventHandler(this.txtCustomer_TextChanged);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(16, 72);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(56, 23);
            this.lblCustomer.TabIndex = 4;
            this.lblCustomer.Tag = "FrmReservation.Customer";
            this.lblCustomer.Text = "Customer:";
            // 
            // cmbEndTime
            // 
            this.cmbEndTime.Location = new System.Drawing.Point(80, 48);
            this.cmbEndTime.Name = "cmbEndTime";
            this.cmbEndTime.Size = new System.Drawing.Size(112, 21);
            this.cmbEndTime.TabIndex = 3;
            this.cmbEndTime.SelectedIndexChanged += new System.EventHandler(this.cmbEndTime_SelectedIndexChanged);
            // 
            // lblEndAt
            // 
            this.lblEndAt.Location = new System.Drawing.Point(16, 48);
            this.lblEndAt.Name = "lblEndAt";
            this.lblEndAt.Size = new System.Drawing.Size(56, 23);
            this.lblEndAt.TabIndex = 2;
            this.lblEndAt.Tag = "FrmReservation.EndAt";
            this.lblEndAt.Text = "End at:";
            // 
            // cmbStartTime
            // 
            this.cmbStartTime.Location = new System.Drawing.Point(80, 24);
            this.cmbStartTime.Name = "cmbStartTime";
            this.cmbStartTime.Size = new System.Drawing.Size(112, 21);
            this.cmbStartTime.TabIndex = 1;
            this.cmbStartTime.SelectedIndexChanged += new System.EventHandler(this.cmbStartTime_SelectedIndexChanged);
            // 
            // lblStartAt
            // 
            this.lblStartAt.Location = new System.Drawing.Point(16, 24);
            this.lblStartAt.Name = "lblStartAt";
            this.lblStartAt.Size = new System.Drawing.Size(56, 23);
            this.lblStartAt.TabIndex = 0;
            this.lblStartAt.Tag = "FrmReservation.StartAt";
            this.lblStartAt.Text = "Start at:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(208, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(288, 304);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(128, 304);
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
            // FrmReservationProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 334);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReservationProperty";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reservation Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmReservationProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmReservationProperty_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			//若点击的是取消预约的按钮...
			if(this.ckbCancel.Checked)
			{
				// A positive return counts as success (OK); zero or less gives No. The form is
				// disposed either way.
				int iReturnValue = m_DataLayer.CancelReservation(this.theReservation.ReservationID);
				if(iReturnValue > 0)
					this.DialogResult = DialogResult.OK;
				else
					this.DialogResult = DialogResult.No;

				this.Dispose(true);
			}
			else
			{
				SaveReservation();
			}
		}
		private void SaveReservation()
		{
			// DialogResult stays None unless the update reports exactly one row, so a zero return
			// closes the form without OK.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			this.btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.Reservation rv = new TELLERA.BuildingWR.Reservation();

				rv.ReservationID = this.theReservation.ReservationID;
				// Both stamps take the date part from the original start, so the edited
				// reservation begins and ends on that day; for example start date 2024-03-05 with
				// end item "17:30" parses as that day at 17:30.
				rv.ReservationStartDateTime = 
					DateTime.Parse(this.theReservation.ReservationStartDateTime.ToString("yyyy-MM-dd") + " "
					+ this.cmbStartTime.SelectedItem.ToString());
				rv.ReservationEndDateTime = 
					DateTime.Parse(this.theReservation.ReservationStartDateTime.ToString("yyyy-MM-dd") + " "
					+ this.cmbEndTime.SelectedItem.ToString());
				rv.ReservationDuration = this.duration;
				rv.ReservationCustomer = this.txtCustomer.Text.Trim();
				// A rent that does not parse as decimal throws here, which lands in the catch,
				// sets No and logs the error.
				rv.ReservationRent = decimal.Parse(this.txtRent.Text.Trim());
				rv.ReservationType = type;
				rv.ReservationNote = this.txtNote.Text.Trim();

				int iReturnValue = this.m_DataLayer.UpdateReservation(rv);
				if (iReturnValue == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				this.DialogResult = DialogResult.No;
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				// Runs on success and failure, so the dialog always closes after one save attempt.
				this.Dispose(true);
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		/// <summary>
		/// Radio buttons sharing a group box act as one group, so a switch raises this handler and
		/// rdbExternal's; both derive type from rdbInternal.Checked and reach the same result.
		/// </summary>
		private void rdbInternal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.rdbInternal.Checked == true)
			{
				this.type = Helper.GetValueByKey("FrmReservation.Internal");
				this.txtRent.Enabled = false;
				// Choosing Internal resets rent to zero, which also fires txtRent_TextChanged and
				// may set bChanged5.
				this.txtRent.Text = "0.00";
			}
			else
			{
				this.type = Helper.GetValueByKey("FrmReservation.External");
				this.txtRent.Enabled = true;
			}
			if(!bFirstTime && this.theReservation != null)
			{
				// Type changes are compared against the stored type, so switching back to the
				// original clears bChanged1.
				if(this.type != this.theReservation.ReservationType)
				{
					this.bChanged1 = true;
				}
				else
				{
					this.bChanged1 = false;
				}

				FormDataChange();
			}
		}
		private void rdbExternal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.bFirstTime)
				return;

			if(this.rdbInternal.Checked == true)
			{
				this.type = Helper.GetValueByKey("FrmReservation.Internal");
				this.txtRent.Enabled = false;
				this.txtRent.Text = "0.00";
			}
			else
			{
				this.type = Helper.GetValueByKey("FrmReservation.External");
				this.txtRent.Enabled = true;
			}
			if(!bFirstTime && this.theReservation != null)
			{
				if(this.type != this.theReservation.ReservationType)
				{
					this.bChanged1 = true;
				}
				else
				{
					this.bChanged1 = false;
				}

				FormDataChange();
			}
		}
		private void cmbStartTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.bFirstTime)
				return;

			// For example start index 4 with end index 10 is valid; equal indexes, or an end
			// before the start, clear bValidate1 and keep Apply disabled.
			if(this.cmbStartTime.SelectedIndex < this.cmbEndTime.SelectedIndex)
				this.bValidate1 = true;
			else
				this.bValidate1 = false;			

			if(this.cmbStartTime.Text != string.Empty && this.cmbEndTime.Text != string.Empty)
			{	
				// Each step between list entries counts as a quarter hour: indexes 4 and 10 give
				// (10 - 4) / 4 = 1.50 H.
				this.duration = (double)(this.cmbEndTime.SelectedIndex - this.cmbStartTime.SelectedIndex) / 4;
				this.lblDuration.Text = this.duration.ToString("0.00") + " H";
			}

			if(this.theReservation != null)
			{
				if(this.cmbStartTime.SelectedItem.ToString() != this.theReservation.ReservationStartDateTime.ToString("HH:mm"))
				{
					this.bChanged2 = true;
				}
				else
				{
					this.bChanged2 = false;
				}
			}

			FormDataChange();
		}
		private void cmbEndTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.bFirstTime)
				return;

			// Unlike the start handler, this also requires a start selection, since SelectedIndex
			// is -1 when nothing is chosen.
			if(this.cmbStartTime.SelectedIndex >= 0 && this.cmbStartTime.SelectedIndex < this.cmbEndTime.SelectedIndex)
				this.bValidate1 = true;
			else
				this.bValidate1 = false;

			if(this.cmbStartTime.Text != string.Empty && this.cmbEndTime.Text != string.Empty)
			{	
				this.duration = (double)(this.cmbEndTime.SelectedIndex - this.cmbStartTime.SelectedIndex) / 4;
				this.lblDuration.Text = this.duration.ToString("0.00") + " H";
			}

			if(this.theReservation != null)
			{
				if(this.cmbEndTime.SelectedItem.ToString() != this.theReservation.ReservationEndDateTime.ToString("HH:mm"))
				{
					this.bChanged3 = true;
				}
				else
				{
					this.bChanged3 = false;
				}
			}

			FormDataChange();
		}
		private void FormDataChange()
		{
			// Apply needs both validity flags and at least one change flag; non-short-circuit | is
			// used, though all operands are plain booleans.
			if(this.bValidate1 && this.bValidate2 
				&& (this.bChanged1 | this.bChanged2 | this.bChanged3
				| this.bChanged4 | this.bChanged5 | this.bChanged6))
				this.btnApply.Enabled = true;
			else
				this.btnApply.Enabled = false;
		}
		/// <summary>
		/// 选择取消预约
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbCancel_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking cancel locks every field and enables Apply, so Apply then cancels the
			// reservation without saving edits.
			if(this.ckbCancel.Checked)
			{
				this.cmbStartTime.Enabled = false;
				this.cmbEndTime.Enabled = false;
				this.txtCustomer.Enabled = false;
				this.rdbExternal.Enabled = false;
				this.rdbInternal.Enabled = false;
				this.txtRent.Enabled = false;
				this.txtNote.Enabled = false;
				this.btnApply.Enabled = true;
			}
			else
			{
				// Unchecking re-enables all fields and turns Apply off; it becomes enabled again
				// only when a later edit calls FormDataChange.
				this.cmbStartTime.Enabled = true;
				this.cmbEndTime.Enabled = true;
				this.txtCustomer.Enabled = true;
				this.rdbExternal.Enabled = true;
				this.rdbInternal.Enabled = true;
				this.txtRent.Enabled = true;
				this.txtNote.Enabled = true;
				this.btnApply.Enabled = false;
			}
		}
		private void txtCustomer_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && this.theReservation != null)
			{
				// Compared untrimmed against the stored customer, while SaveReservation trims it,
				// so added spaces alone count as a change.
				if(this.txtCustomer.Text != this.theReservation.ReservationCustomer)
				{
					this.bChanged4 = true;
				}
				else
				{
					this.bChanged4 = false;
				}

				FormDataChange();
			}
		}
		private void txtRent_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && this.theReservation != null)
			{
				if(this.txtRent.Text != this.theReservation.ReservationRent.ToString("0.00"))
				{
					this.bChanged5 = true;
				}
				else
				{
					this.bChanged5 = false;
				}

				FormDataChange();
			}
		}
		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && this.theReservation != null)
			{
				if(this.txtNote.Text != this.theReservation.ReservationNote)
				{
					this.bChanged6 = true;
				}
				else
				{
					this.bChanged6 = false;
				}

				FormDataChange();
			}
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyReservation")); 
		}
		/// <summary>
		/// Registers the dialog in frmMain.openForms when it is first shown.
		/// </summary>
		private void FrmReservationProperty_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}
		private void FrmReservationProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so Enter reaches the form from any control. It saves only while
			// Apply is enabled and not in the note box.
			if(e.KeyCode == Keys.Enter && this.btnApply.Enabled && !this.txtNote.Focused)
				SaveReservation();
		}
		/// <summary>
		/// 初始化界面语言
		/// </summary>
		private void InitialiseUILanguage()
		{
			// Each caption is replaced by text that Helper looks up for that control; lblDuration
			// is left alone because it shows computed hours.
			this.Text = Helper.GetTextByControl(this);
			
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);

			this.gbNote.Text = Helper.GetTextByControl(this.gbNote);
			this.lblEndAt.Text = Helper.GetTextByControl(this.lblEndAt);
			this.lblStartAt.Text = Helper.GetTextByControl(this.lblStartAt);
			this.lblDuration1.Text = Helper.GetTextByControl(this.lblDuration1);
			this.lblCustomer.Text = Helper.GetTextByControl(this.lblCustomer);
			this.rdbExternal.Text = Helper.GetTextByControl(this.rdbExternal);
			this.rdbInternal.Text = Helper.GetTextByControl(this.rdbInternal);
			this.lblRent.Text = Helper.GetTextByControl(this.lblRent);
			this.ckbCancel.Text = Helper.GetTextByControl(this.ckbCancel);
		}
	}
}
