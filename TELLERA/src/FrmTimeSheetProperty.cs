/*
 * A dialog for editing the start and finish text of one timesheet. The constructor localises the
 * captions, keeps the data layer and timesheet, then fills both text boxes. Each TextChanged
 * handler compares its box with the stored value, sets its own flag, and calls FormDataChange to
 * set the Apply state. Apply, or Enter in the finish box, writes the trimmed text back and calls
 * UpdateTimeSheet. The form is then disposed whether or not the update succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA.TimetableWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmTimeSheetProperty.
	/// </summary>
	public class FrmTimeSheetProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtStartTime;
		private System.Windows.Forms.TextBox txtFinishTime;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		private TELLERA.TimetableWR.TimeSheet theTimeSheet = null;
		/// <summary>
		/// Stays true when the timesheet is null, so both TextChanged handlers keep returning early
		/// and Apply never becomes enabled.
		/// </summary>
		private bool bFirstTime =true;//work out the text changed event
		private bool bChanged1 =false;//work out the changed event
		private bool bChanged2 =false;//work out the changed event
		/// <summary>
		/// Set after the first save triggered by Enter and never cleared, so Enter can save at most
		/// once per form instance.
		/// </summary>
		private bool bKeyDown =false;//if the enter key down
		public FrmTimeSheetProperty(DataLayer dl,TELLERA.TimetableWR.TimeSheet ts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//initial the UI language
			InitialiseUILanguage();
			m_DataLayer = dl;
			theTimeSheet = ts;
			// Runs after InitializeComponent, because it writes to controls that method creates.
			InitailiseForm();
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
		private void InitailiseForm()
		{
			//Initially the Apply button is disabled
			btnApply.Enabled =false;
			if (theTimeSheet == null)
				return;
			// Replaces the localised caption set by InitialiseUILanguage with, for example, "08:00
			// - 17:00".
			this.Text = theTimeSheet.TimeSheetStartTime +" - " + theTimeSheet.TimeSheetEndTime;
			txtStartTime.Text =theTimeSheet.TimeSheetStartTime;
			txtFinishTime.Text =theTimeSheet.TimeSheetEndTime;
			// Cleared only after both boxes are filled, so the TextChanged events raised by the
			// two assignments above do not mark the form as changed.
			bFirstTime=false;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmTimeSheetProperty));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.txtFinishTime = new System.Windows.Forms.TextBox();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEndTime);
            this.groupBox1.Controls.Add(this.txtFinishTime);
            this.groupBox1.Controls.Add(this.txtStartTime);
            this.groupBox1.Controls.Add(this.lblStartTime);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(200, 24);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(72, 23);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Tag = "FrmTELLERA.ListView.TimeSheetListView.EndTime";
            this.lblEndTime.Text = "Finish Time:";
            // 
            // txtFinishTime
            // 
            this.txtFinishTime.Location = new System.Drawing.Point(280, 24);
            this.txtFinishTime.Name = "txtFinishTime";
            this.txtFinishTime.Size = new System.Drawing.Size(72, 20);
            this.txtFinishTime.TabIndex = 2;
            this.txtFinishTime.Text = "";
            this.txtFinishTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFinishTime_KeyDown);
            this.txtFinishTime.TextChanged += new System.EventHandler(this.txtFinishTime_TextChanged);
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(96, 24);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(72, 20);
            this.txtStartTime.TabIndex = 1;
            this.txtStartTime.Text = "";
            this.txtStartTime.TextChanged += new System.EventHandler(this.txtStartTime_TextChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(16, 24);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(72, 23);
            this.lblStartTime.TabIndex = 0;
            this.lblStartTime.Tag = "FrmTELLERA.ListView.TimeSheetListView.StartTime";
            this.lblStartTime.Text = "Start Time:";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(136, 80);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(216, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(296, 80);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 3;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmTimeSheetProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 110);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeSheetProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Timesheet";
            this.Text = "TimeSheet Property";
            this.Load += new System.EventHandler(this.FrmTimeSheetProperty_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

		#region Events handle
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveTimeSheet();
		}
		/// <summary>
		/// Save TimeSheet
		/// </summary>
		private void SaveTimeSheet()
		{
			try
			{
				// Reset first so that a failed update or an exception leaves no OK result.
				DialogResult=System.Windows.Forms.DialogResult.None;
				Cursor = Cursors.WaitCursor;
				this.btnApply.Enabled=false;
				theTimeSheet.TimeSheetStartTime =txtStartTime.Text.Trim();
				theTimeSheet.TimeSheetEndTime =txtFinishTime.Text.Trim();
				//rValue is 1 and update success True
				int rValue =m_DataLayer.UpdateTimeSheet(theTimeSheet);
				// Only a return value of 1 counts as success; any other value leaves DialogResult
				// as None.
				if (rValue ==1 )
					DialogResult=System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
            finally
            {
                Cursor = Cursors.Default;
                // The form is disposed on every path, so a failed save also closes it; the error
                // is only logged.
                this.Dispose(true);
            }

		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=System.Windows.Forms.DialogResult.Cancel;
            this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			 // Opens the form's help file at its keyword index, using a keyword looked up from the
			 // configuration key.
			 Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyTimesheet"));
		}

		private void txtStartTime_TextChanged(object sender, System.EventArgs e)
		{
			if (bFirstTime)//if first Tiem there is text changed event no need to update
				return;
			if (theTimeSheet ==null)//theTimeSheet is null no need to update
				return;
			//if the text changed
			if (txtStartTime.Text !=theTimeSheet.TimeSheetStartTime)
				bChanged1=true;
			else
				bChanged1 =false;
			FormDataChange();//work out update button state
		}

		private void txtFinishTime_TextChanged(object sender, System.EventArgs e)
		{
			if (bFirstTime)//if first Tiem there is text changed event no need to update
				return;
			if (theTimeSheet ==null)//theTimeSheet is null no need to update
				return;
			//if the text changed
			if (txtFinishTime.Text !=theTimeSheet.TimeSheetEndTime)
				bChanged2=true;
			else
				bChanged2 =false;
			FormDataChange();//work out update button state
		}
		/// <summary>
		/// work out update button state
		/// </summary>
		private void FormDataChange()
		{
			//if the text changed
			if ((bChanged1) || (bChanged2))
			{
				// Both boxes must hold non-space text. If start is changed but finish is blank,
				// Apply stays disabled.
				if ((txtStartTime.Text.Trim().Length>0) &&( txtFinishTime.Text.Trim().Length>0))
				{
					btnApply.Enabled =true;
					return;
				}
			}
			btnApply.Enabled =false;
		}
        private void FrmTimeSheetProperty_Load(object sender, System.EventArgs e)
        {
            // Registers this form in frmMain's shared list of open forms.
            frmMain.openForms.Add(this);
        }
        private void txtFinishTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!bKeyDown)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter saves only when Apply is enabled, which means there is a change and
                    // both boxes are non-blank.
                    if (btnApply.Enabled == true)
                    {
                        SaveTimeSheet();
                        bKeyDown = true;
                    }
                }
            }
        }
		#endregion 
        /// <summary>
        /// This function used to set UI language
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            lblStartTime.Text = Helper.GetTextByControl(lblStartTime);
            lblEndTime.Text = Helper.GetTextByControl(lblEndTime);
        }

	}
}
