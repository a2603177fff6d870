/*
 * Shows one semester's fields in a tabbed dialog and writes the edits back through the data layer.
 * The constructor fills the controls while bFirstTime is still true, so the change handlers ignore
 * that load. After that, each handler compares its control with the stored semester, sets its own
 * flag, and FormDataChange enables Apply while any flag is set. Apply, or Enter outside the
 * multiline boxes, copies every field into the semester object, reads rent only in accounting
 * mode, calls UpdateSemester and disposes the form, leaving the outcome in DialogResult.
 */
namespace TELLERA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ALDA_Lib;

	/// <summary>
	/// Dialog used to view and modify the properties of a semester.
	/// </summary>
	public class FrmSemesterProperty : System.Windows.Forms.Form
	{
		#region Variable Declaration.
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.DateTimePicker dtpRegEndDate;
		private System.Windows.Forms.DateTimePicker dtpRegStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.TextBox txtSemester;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TextBox txtRent;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.TabPage tabMessage;
		private System.Windows.Forms.Label lblSemester;
		private System.Windows.Forms.Label lblRegStartDate;
		private System.Windows.Forms.Label lblRegEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblRent;
		private System.Windows.Forms.TabPage tabWarnning;
		private System.Windows.Forms.RichTextBox txtWarnning;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Used only by SaveSemester to store the edited semester.
		/// </summary>
		private DataLayer					m_DataLayer = null;
		/// <summary>
		/// The same object the caller passed in; SaveSemester writes the control values into it
		/// before calling UpdateSemester, so the caller's object holds the edits even when the
		/// update does not succeed.
		/// </summary>
		private TELLERA.SemesterWR.Semester		theSemester = null;
		// These bool types varriables are used to indiciate that those properities are changed or first time.
		private bool bFirstTime =true,bChanged1=false,bChanged2=false,bChanged3=false,bChanged4=false,bChanged5=false,bChanged6=false,bChanged7=false,bChanged8=false,bChanged9=false;
		/// <summary>
		/// When false, the rent box is disabled and SaveSemester leaves SemesterRent untouched.
		/// </summary>
		private bool bIsAccounting = false;
		#endregion
		#region Constructors
		/// <summary>
		/// This is the constructor of class FrmSemesterProperty
		/// </summary>
		public FrmSemesterProperty(DataLayer dl, TELLERA.SemesterWR.Semester st, bool IsAccounting)
		{
			// Wait cursor covers resource lookup and loading; it is reset once InitialiseForm
			// returns.
			this.Cursor =Cursors.WaitCursor;
			// Required for designer support.
			InitializeComponent();
			// Initialise Language string from resource files
			InitialiseUILanguage();
			// These must be set before InitialiseForm, which reads theSemester and bIsAccounting.
			this.m_DataLayer	= dl;
			theSemester			= st;
			bIsAccounting	= IsAccounting;
			//
			this.InitialiseForm();
			this.Cursor = Cursors.Default;
		}
		#endregion
		#region Dispose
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
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSemesterProperty));
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.txtRent = new System.Windows.Forms.TextBox();
			this.lblRent = new System.Windows.Forms.Label();
			this.dtpRegEndDate = new System.Windows.Forms.DateTimePicker();
			this.dtpRegStartDate = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblRegEndDate = new System.Windows.Forms.Label();
			this.lblRegStartDate = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblSemester = new System.Windows.Forms.Label();
			this.txtSemester = new System.Windows.Forms.TextBox();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.tabMessage = new System.Windows.Forms.TabPage();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.tabWarnning = new System.Windows.Forms.TabPage();
			this.txtWarnning = new System.Windows.Forms.RichTextBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabMessage.SuspendLayout();
			this.tabWarnning.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(320, 264);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 1;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(240, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Controls.Add(this.tabMessage);
			this.tabControl1.Controls.Add(this.tabWarnning);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.helpProvider1.SetShowHelp(this.tabControl1, false);
			this.tabControl1.Size = new System.Drawing.Size(402, 256);
			this.tabControl1.TabIndex = 3;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.txtRent);
			this.tabGeneral.Controls.Add(this.lblRent);
			this.tabGeneral.Controls.Add(this.dtpRegEndDate);
			this.tabGeneral.Controls.Add(this.dtpRegStartDate);
			this.tabGeneral.Controls.Add(this.dtpEndDate);
			this.tabGeneral.Controls.Add(this.dtpStartDate);
			this.tabGeneral.Controls.Add(this.lblRegEndDate);
			this.tabGeneral.Controls.Add(this.lblRegStartDate);
			this.tabGeneral.Controls.Add(this.lblEndDate);
			this.tabGeneral.Controls.Add(this.lblStartDate);
			this.tabGeneral.Controls.Add(this.lblSemester);
			this.tabGeneral.Controls.Add(this.txtSemester);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(394, 230);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// txtRent
			// 
			this.txtRent.Location = new System.Drawing.Point(104, 112);
			this.txtRent.Name = "txtRent";
			this.txtRent.Size = new System.Drawing.Size(88, 20);
			this.txtRent.TabIndex = 22;
			this.txtRent.Text = "";
			this.txtRent.TextChanged += new System.EventHandler(this.txtRent_TextChanged);
			// 
			// lblRent
			// 
			this.lblRent.Location = new System.Drawing.Point(16, 112);
			this.lblRent.Name = "lblRent";
			this.lblRent.Size = new System.Drawing.Size(80, 23);
			this.lblRent.TabIndex = 21;
			this.lblRent.Tag = "FrmReservation.Rent";
			this.lblRent.Text = "Rent:";
			// 
			// dtpRegEndDate
			// 
			this.dtpRegEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpRegEndDate.Location = new System.Drawing.Point(288, 72);
			this.dtpRegEndDate.Name = "dtpRegEndDate";
			this.dtpRegEndDate.Size = new System.Drawing.Size(88, 20);
			this.dtpRegEndDate.TabIndex = 20;
			this.dtpRegEndDate.ValueChanged += new System.EventHandler(this.dtpRegEndDate_ValueChanged);
			// 
			// dtpRegStartDate
			// 
			this.dtpRegStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpRegStartDate.Location = new System.Drawing.Point(104, 72);
			this.dtpRegStartDate.Name = "dtpRegStartDate";
			this.dtpRegStartDate.Size = new System.Drawing.Size(88, 20);
			this.dtpRegStartDate.TabIndex = 19;
			this.dtpRegStartDate.ValueChanged += new System.EventHandler(this.dtpRegStartDate_ValueChanged);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(288, 48);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(88, 20);
			this.dtpEndDate.TabIndex = 18;
			this.dtpEndDate.ValueChanged += new System.EventHandler(this.dtpEndDate_ValueChanged);
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(104, 48);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(88, 20);
			this.dtpStartDate.TabIndex = 17;
			this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
			// 
			// lblRegEndDate
			// 
			this.lblRegEndDate.Location = new System.Drawing.Point(208, 72);
			this.lblRegEndDate.Name = "lblRegEndDate";
			this.lblRegEndDate.Size = new System.Drawing.Size(80, 16);
			this.lblRegEndDate.TabIndex = 16;
			this.lblRegEndDate.Tag = "FrmTELLERA.ListView.SemesterListView.RegEndDate";
			this.lblRegEndDate.Text = "RegEndDate:";
			// 
			// lblRegStartDate
			// 
			this.lblRegStartDate.Location = new System.Drawing.Point(16, 72);
			this.lblRegStartDate.Name = "lblRegStartDate";
			this.lblRegStartDate.Size = new System.Drawing.Size(88, 16);
			this.lblRegStartDate.TabIndex = 14;
			this.lblRegStartDate.Tag = "FrmTELLERA.ListView.SemesterListView.RegStartDate";
			this.lblRegStartDate.Text = "Reg Start Date:";
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(208, 56);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(80, 16);
			this.lblEndDate.TabIndex = 12;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(16, 48);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(64, 16);
			this.lblStartDate.TabIndex = 11;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			// 
			// lblSemester
			// 
			this.lblSemester.Location = new System.Drawing.Point(16, 24);
			this.lblSemester.Name = "lblSemester";
			this.lblSemester.Size = new System.Drawing.Size(56, 16);
			this.lblSemester.TabIndex = 13;
			this.lblSemester.Tag = "FrmTELLERA.TreeView.trvStudent.Semester";
			this.lblSemester.Text = "Semester:";
			// 
			// txtSemester
			// 
			this.txtSemester.Location = new System.Drawing.Point(104, 24);
			this.txtSemester.Name = "txtSemester";
			this.txtSemester.Size = new System.Drawing.Size(272, 20);
			this.txtSemester.TabIndex = 15;
			this.txtSemester.Text = "";
			this.txtSemester.TextChanged += new System.EventHandler(this.txtSemester_TextChanged);
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(394, 230);
			this.tabNote.TabIndex = 1;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(394, 230);
			this.txtNote.TabIndex = 1;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// tabMessage
			// 
			this.tabMessage.Controls.Add(this.txtMessage);
			this.tabMessage.Location = new System.Drawing.Point(4, 22);
			this.tabMessage.Name = "tabMessage";
			this.tabMessage.Size = new System.Drawing.Size(394, 230);
			this.tabMessage.TabIndex = 2;
			this.tabMessage.Tag = "FrmSemester.Message";
			this.tabMessage.Text = "Message";
			// 
			// txtMessage
			// 
			this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMessage.Location = new System.Drawing.Point(0, 0);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMessage.Size = new System.Drawing.Size(394, 230);
			this.txtMessage.TabIndex = 1;
			this.txtMessage.Text = "";
			this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
			// 
			// tabWarnning
			// 
			this.tabWarnning.Controls.Add(this.txtWarnning);
			this.tabWarnning.Location = new System.Drawing.Point(4, 22);
			this.tabWarnning.Name = "tabWarnning";
			this.tabWarnning.Size = new System.Drawing.Size(394, 230);
			this.tabWarnning.TabIndex = 3;
			this.tabWarnning.Tag = "FrmSemester.OverdueWarnning";
			this.tabWarnning.Text = "Overdue Warnning";
			// 
			// txtWarnning
			// 
			this.txtWarnning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtWarnning.Location = new System.Drawing.Point(0, 0);
			this.txtWarnning.Name = "txtWarnning";
			this.txtWarnning.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtWarnning.Size = new System.Drawing.Size(394, 230);
			this.txtWarnning.TabIndex = 0;
			this.txtWarnning.Text = "";
			this.txtWarnning.TextChanged += new System.EventHandler(this.txtWarnning_TextChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(160, 264);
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
			// FrmSemesterProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 296);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSemesterProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Semester Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSemesterProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmSemesterProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabMessage.ResumeLayout(false);
			this.tabWarnning.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Initialise Form
		/// <summary>
		/// Apply starts disabled. With a null semester the method returns before bFirstTime is
		/// cleared, so every change handler stays inactive and Apply can never be enabled.
		/// </summary>
		private void InitialiseForm()
		{
			// Initialise Button to false;
			this.btnApply.Enabled = false;
			// Set the theSemester to the data instance selected by user.
			if(this.theSemester == null)
				return;
			// Loading semester data.
			this.DisplaySemesterDetails(this.theSemester);
			// Cleared only after loading, so the ValueChanged and TextChanged events raised while
			// filling the controls set no flags.
			bFirstTime	= false;
		}
		#endregion
		#region CancelButton
		/// <summary>
		/// This is Click handler for Cancel Button, used to dipose Semester dialog.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Cancel closes the dialog by disposing it directly, and nothing is written to the
			// semester.
			this.Dispose(true);
		}
		#endregion
		#region Apply Button
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.SaveSemester();
		}
		/// <summary>
		/// This is the handler used to apply user customisation or changes.
		/// </summary>
		private void SaveSemester()
		{
			// DialogResult stays None if UpdateSemester returns anything other than 1 or throws.
			// It becomes No when the rent text fails to parse and OK only on a result of 1.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			this.btnApply.Enabled = false;
			int iReturnResult = 0;
			try
			{
				#region For Update Semester
				// Update Semester name
				this.theSemester.SemesterName = txtSemester.Text.Trim();
				// Update Semester Start Date.
				this.theSemester.SemesterStartDate = this.dtpStartDate.Value;
				// Update Semester End Date.
				this.theSemester.SemesterEndDate = this.dtpEndDate.Value;
				// Update Semester Reg Start Date.
				this.theSemester.SemesterRegStartDate = this.dtpRegStartDate.Value;
				// Update Semester Reg End Date.
				this.theSemester.SemesterRegEndDate = this.dtpRegEndDate.Value;
				// Update Semester Note
				this.theSemester.SemesterNote = txtNote.Text.Trim();
				// Update Semester Message
				this.theSemester.SemesterMessage = txtMessage.Text.Trim();
				// Update Semester Warnning
				this.theSemester.SemesterWarnning = txtWarnning.Text.Trim();
				// Update Semester Rent
				double dRent = 0;
				if(this.bIsAccounting)
				{
					try
					{
						dRent = Convert.ToDouble(txtRent.Text.Trim());
					}
					catch
					{
						// Text that does not parse, including an empty box, saves nothing: the
						// caller reports the save as unsuccessful and the stored rent stays.
						this.DialogResult = DialogResult.No;
						return;
					}
					this.theSemester.SemesterRent = dRent;
				}
				// Update Semester.
				iReturnResult  = this.m_DataLayer.UpdateSemester(this.theSemester);
				// Only a return value of exactly 1 counts as success; any other value leaves
				// DialogResult as None.
				if(iReturnResult == 1)
				{
					this.DialogResult = DialogResult.OK ;
				}
				#endregion
			}
			catch(Exception ex)
			{
				// Exceptions from the property setters or UpdateSemester are logged rather than
				// shown, and DialogResult stays None.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Runs on every path, including the early return for bad rent text, so the dialog
				// always closes after a save attempt.
				this.Dispose(true);
			}
		}
		#endregion
		#region Help Button
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set on helpProvider1 at the keyword stored under
			// Help.ModifySemester.
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifySemester"));
		}
		#endregion
		#region Loading Semester Data.
		private void DisplaySemesterDetails(TELLERA.SemesterWR.Semester s)
		{
			if(s != null)
			{
				// The window title becomes the semester name, replacing the localised title set by
				// InitialiseUILanguage.
				this.Text					= s.SemesterName;
				this.txtSemester.Text		= s.SemesterName;
				this.dtpStartDate.Value	= s.SemesterStartDate ;
				this.dtpEndDate.Value		= s.SemesterEndDate   ;
				this.dtpRegStartDate.Value = s.SemesterRegStartDate ;
				this.dtpRegEndDate.Value	= s.SemesterRegEndDate   ;
				this.txtNote.Text			= s.SemesterNote;
				this.txtMessage.Text		= s.SemesterMessage;
				this.txtWarnning.Text		= s.SemesterWarnning;
				// Shown with two decimals, for example 1200 becomes "1200.00". txtRent_TextChanged
				// compares numerically, so this formatting alone does not count as a change.
				this.txtRent.Text			= s.SemesterRent.ToString("0.00");
			}
			// Rent is editable only in accounting mode, which matches SaveSemester writing rent
			// only in that mode.
			if(!this.bIsAccounting)
			{
				this.txtRent.Enabled = false;
			}
			else
				this.txtRent.Enabled = true;
		}
        #endregion
		#region validation.
		private void txtSemester_TextChanged(object sender, System.EventArgs e)
		{
			//	Semester Name
			if(!this.bFirstTime && this.theSemester != null)
			{
				// Compares trimmed text, so added leading or trailing spaces are not a change. An
				// empty or blank name also counts as unchanged, so clearing the name cannot enable
				// Apply by itself.
				if((txtSemester.Text.Trim() != this.theSemester.SemesterName)&&(txtSemester.Text.Trim().Length > 0))
				{
					this.bChanged1 = true;
				}				
				else
				{
					this.bChanged1 = false;
				}
				this.FormDataChange();
			}
		}

		private void dtpStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			//	Semester start date
			if(!this.bFirstTime && this.theSemester != null)
			{
				// Exact DateTime comparison, so picking the original value again clears the flag.
				// The other date handlers follow the same rule.
				if(this.dtpStartDate.Value != this.theSemester.SemesterStartDate)
				{
					this.bChanged2 = true;
				}				
				else
				{
					this.bChanged2 = false;
				}
				this.FormDataChange();
			}
		}

		private void dtpEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			//	Semester End Date
			if(!this.bFirstTime && this.theSemester != null)
			{
				if(this.dtpEndDate.Value != this.theSemester.SemesterEndDate)
				{
					this.bChanged3 = true;
				}				
				else
				{
					this.bChanged3 = false;
				}
				this.FormDataChange();
			}		
		}

		private void dtpRegStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			//	Semester Reg Start Date
			if(!this.bFirstTime && this.theSemester != null)
			{
				if(this.dtpRegStartDate.Value != this.theSemester.SemesterRegStartDate)
				{
					this.bChanged4 = true;
				}				
				else
				{
					this.bChanged4 = false;
				}
				this.FormDataChange();
			}				
		}

		private void dtpRegEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			//	Semester Reg End Date
			if(!this.bFirstTime && this.theSemester != null)
			{
				if(this.dtpRegEndDate.Value != this.theSemester.SemesterRegEndDate)
				{
					this.bChanged5 = true;
				}				
				else
				{
					this.bChanged5 = false;
				}
				this.FormDataChange();
			}		
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			//	Semester Note
			if(!this.bFirstTime && this.theSemester != null)
			{
				// Trimmed text is compared with the stored note, so whitespace-only edits at
				// either end do not count. The message and warning handlers work the same way.
				if(txtNote.Text.Trim() != this.theSemester.SemesterNote)
				{
					this.bChanged6 = true;
				}				
				else
				{
					this.bChanged6 = false;
				}
				this.FormDataChange();
			}		
		}

		private void txtMessage_TextChanged(object sender, System.EventArgs e)
		{
			//	Semester Message
			if(!this.bFirstTime && this.theSemester != null)
			{
				if(txtMessage.Text.Trim() != this.theSemester.SemesterMessage)
				{
					this.bChanged7 = true;
				}				
				else
				{
					this.bChanged7 = false;
				}
				this.FormDataChange();
			}		
		}

		private void txtWarnning_TextChanged(object sender, System.EventArgs e)
		{
			//	Semester Warnning
			if(!this.bFirstTime && this.theSemester != null)
			{
				if(this.txtWarnning.Text.Trim() != this.theSemester.SemesterWarnning)
				{
					this.bChanged8 = true;
				}				
				else
				{
					this.bChanged8 = false;
				}
				this.FormDataChange();
			}			
		}
        private void txtRent_TextChanged(object sender, EventArgs e)
        {
			// Semester rent
			if(!this.bFirstTime && this.theSemester != null)
			{
				double rent;
				// Text that does not parse, including an empty box, counts as 0. Clearing a rent
				// of 0 therefore shows no change, while clearing a rent of 150 enables Apply, and
				// SaveSemester then rejects the empty text.
				if(!double.TryParse(this.txtRent.Text.Trim(), out rent))
					rent = 0;
				if(rent != this.theSemester.SemesterRent)
				{
					this.bChanged9 = true;
				}				
				else
				{
					this.bChanged9 = false;
				}
				this.FormDataChange();
			}			
        }
		private void FormDataChange()
		{
			// Each handler updates only its own flag, so reverting one field keeps Apply enabled
			// while any other field still differs.
			if(this.bChanged1||this.bChanged2||this.bChanged3||this.bChanged4||this.bChanged5||this.bChanged6||this.bChanged7||this.bChanged8||this.bChanged9)
			{
				this.btnApply.Enabled = true;
			}
			else
			{
				this.btnApply.Enabled = false;
			}
		}
        #endregion

		private void FrmSemesterProperty_Load(object sender, EventArgs e)
		{
			// Adds this dialog to frmMain's openForms collection when it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmSemesterProperty_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so this also fires while typing in the multiline boxes, where
			// Enter must add a line instead of saving.
			if(e.KeyCode == Keys.Return && !txtNote.Focused && !txtMessage.Focused && !txtWarnning.Focused)
              {
                // Enter saves only when Apply is enabled, so it follows the same change rules as
                // the button.
                if(this.btnApply.Enabled)
                {
                    this.SaveSemester();
                }
               }
		}

		#region Initialise Language String
		/// <summary>
		/// Load UI strings from resource file based on chosen language.
		/// </summary>
		private void InitialiseUILanguage()
		{
			// Runs before any semester is loaded, so the title set here stays only when no
			// semester is given.
			this.Text							= Helper.GetTextByControl(this);
			this.btnApply.Text					= Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text					= Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text				    = Helper.GetTextByControl(this.btnHelp);
			this.tabGeneral.Text				= Helper.GetTextByControl(this.tabGeneral);
			this.tabNote.Text					= Helper.GetTextByControl(this.tabNote);
			this.tabMessage.Text				= Helper.GetTextByControl(this.tabMessage);
			this.tabWarnning.Text				= Helper.GetTextByControl(this.tabWarnning);
			this.lblEndDate.Text				= Helper.GetTextByControl(this.lblEndDate);
			this.lblRegEndDate.Text				= Helper.GetTextByControl(this.lblRegEndDate);
			this.lblRegStartDate.Text			= Helper.GetTextByControl(this.lblRegStartDate);
			this.lblRent.Text					= Helper.GetTextByControl(this.lblRent);
			this.lblSemester.Text				= Helper.GetTextByControl(this.lblSemester);
			this.lblStartDate.Text				= Helper.GetTextByControl(this.lblStartDate);
		}
		#endregion
	}
}
