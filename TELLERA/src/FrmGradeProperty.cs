/*
 * Lets the user change the head teacher of one grade in a dialog. The constructor takes a
 * DataLayer and the grade, loads all employees, lists their names in a combo box and preselects
 * the grade's current head by exact name. Picking a name maps it back to an employee ID through
 * the same list and enables Apply when it differs from the current head. Apply or Enter passes the
 * grade ID and that employee ID to UpdateGrade, sets DialogResult from the outcome and disposes
 * the form.
 */
namespace TELLERA
{
	using System;
	using System.Windows.Forms;
	using TELLERA.GradeWR;
	using TELLERA.EmployeeWR;
	using System.Resources;

	/// <summary>
	/// Summary description for FrmGradeProperty.
	/// </summary>
	public class FrmGradeProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.ComboBox cmbTeacher;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		private TELLERA.GradeWR.MyGrade theMyGrade = null;
		/// <summary>
		/// Employees loaded on open; the combo items are added in the same order, and selected
		/// names are matched back to IDs through this array.
		/// </summary>
		private Employee[] theEmployeeList = null;
		/// <summary>
		/// Employee ID for the selected name; it stays -1 until a selection matches an employee.
		/// </summary>
		private int EmployeeID = -1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblGrade1;
		private System.Windows.Forms.Label lblHeadTeacher;

		public FrmGradeProperty(DataLayer dl, MyGrade gd)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs before InitialiseForm, so the grade name assigned to this.Text there replaces
			// the translated title.
			InitialiseUILanguage();
			// DO NOT make changes to InitializeComponent(). It gets regenerated everytime you save design
			// then it will call default constructor overriding your stuff
			
			// initialize properties
			m_DataLayer = dl;
			theMyGrade = gd;
			InitialiseForm();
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

		#region Initialisation
		private void InitialiseForm()
		{
			this.btnApply.Enabled = false;

			// get MyGrade profile
			if(theMyGrade == null)
			{
				return;
			}

			// get employee list
			theEmployeeList = m_DataLayer.GetEmployeeList();
			// If either the grade or the employee list is missing, the method returns before
			// filling the combo, so the combo stays empty and Apply stays disabled.
			if(theEmployeeList == null)
			{
				return;
			}
			// The combo must be filled before the preselection below, because FindStringExact
			// searches these items. Setting SelectedIndex raises SelectedIndexChanged, which sets
			// EmployeeID to the current head and leaves Apply disabled because the name equals
			// GradeHead.
			InitialiseComboBoxHeadTeacher(theEmployeeList);

			// grade name
			this.lblGrade.Text = theMyGrade.GradeName;
			this.Text	= theMyGrade.GradeName;

			// grade head teacher
			if(theEmployeeList != null)
			{
				// get head teacher from combo box
				this.cmbTeacher.SelectedIndex = this.cmbTeacher.FindStringExact(theMyGrade.GradeHead);	
			}
		}
		/// <summary>
		/// Adds names in array order, so combo item i holds theEmployeeList[i].EmployeeName.
		/// </summary>
		private void InitialiseComboBoxHeadTeacher(Employee[] theEmployeeList)
		{
			if(theEmployeeList != null)
			{
				for(int i=0; i<theEmployeeList.Length; i++)
				{
					this.cmbTeacher.Items.Add(theEmployeeList[i].EmployeeName);
				}
			}
		}
		#endregion Initialisation

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmGradeProperty));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbTeacher = new System.Windows.Forms.ComboBox();
			this.lblHeadTeacher = new System.Windows.Forms.Label();
			this.lblGrade = new System.Windows.Forms.Label();
			this.lblGrade1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbTeacher);
			this.groupBox1.Controls.Add(this.lblHeadTeacher);
			this.groupBox1.Controls.Add(this.lblGrade);
			this.groupBox1.Controls.Add(this.lblGrade1);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmbTeacher
			// 
			this.cmbTeacher.Location = new System.Drawing.Point(160, 48);
			this.cmbTeacher.Name = "cmbTeacher";
			this.cmbTeacher.Size = new System.Drawing.Size(152, 21);
			this.cmbTeacher.TabIndex = 3;
			this.cmbTeacher.SelectedIndexChanged += new System.EventHandler(this.cmbTeacher_SelectedIndexChanged);
			// 
			// lblHeadTeacher
			// 
			this.lblHeadTeacher.Location = new System.Drawing.Point(64, 48);
			this.lblHeadTeacher.Name = "lblHeadTeacher";
			this.lblHeadTeacher.Size = new System.Drawing.Size(80, 23);
			this.lblHeadTeacher.TabIndex = 2;
			this.lblHeadTeacher.Tag = "Global.gHeadTeacher";
			this.lblHeadTeacher.Text = "Head Teacher:";
			// 
			// lblGrade
			// 
			this.lblGrade.Location = new System.Drawing.Point(160, 24);
			this.lblGrade.Name = "lblGrade";
			this.lblGrade.Size = new System.Drawing.Size(152, 23);
			this.lblGrade.TabIndex = 1;
			// 
			// lblGrade1
			// 
			this.lblGrade1.Location = new System.Drawing.Point(64, 24);
			this.lblGrade1.Name = "lblGrade1";
			this.lblGrade1.Size = new System.Drawing.Size(48, 23);
			this.lblGrade1.TabIndex = 0;
			this.lblGrade1.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
			this.lblGrade1.Text = "Grade:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(232, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(312, 96);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(152, 96);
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
			// FrmGradeProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 128);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmGradeProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Grade Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGradeProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmGradeProperty_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// grade modified
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveGrade();
		}

		/// <summary>
		/// cancel grade
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		#region Head Teacher Changed
		/// <summary>
		/// Takes the first employee whose name equals the selected item, so with duplicate names
		/// the first one's ID is used.
		/// </summary>
		private void cmbTeacher_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// get item id for selection
			if(theEmployeeList != null)
			{
				for(int i=0; i<theEmployeeList.Length; i++)
				{
					if(this.cmbTeacher.SelectedItem.ToString() == theEmployeeList[i].EmployeeName)
					{
						EmployeeID = theEmployeeList[i].EmployeeID;
						break;
					}
				}
			}
			// check for changes before enabling Apply
			if(this.cmbTeacher.SelectedItem.ToString() != theMyGrade.GradeHead)
			{
				// Apply is enabled only when the selected name differs from the grade's current
				// head; reselecting the current head disables it again.
				this.btnApply.Enabled = true;
			}
			else 
			{
				this.btnApply.Enabled = false;
			}	
		}
		#endregion Head Teacher Changed

		/// <summary>
		/// DialogResult starts as Abort and becomes OK only when UpdateGrade returns a positive
		/// value. The finally block disposes the form whatever the outcome.
		/// </summary>
		private void SaveGrade( ) // heavy handed approach
		{
			this.DialogResult = DialogResult.Abort;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply first also makes the Enter handler ignore further presses.
			this.btnApply.Enabled = false;

			try
			{
				int upDateStatus = m_DataLayer.UpdateGrade( theMyGrade.GradeID, EmployeeID);		
											
				if(upDateStatus > 0)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exp)
			{
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		///<summary>
		/// Add to saved forms ArrayList
		/// when fLoad happens on a form then onDeactivate must occur when 
		/// we know about it, so add this from to the formList in main form
		///</summary>
		private void FrmGradeProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's shared openForms list each time it loads.
			frmMain.openForms.Add(this);
		}

		#region Key Down
		private void FrmGradeProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form sees Enter even while the
			// combo has focus; it saves only when Apply is enabled.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled == true)
			{
				SaveGrade();
			}
		}
		#endregion Key Down

		#region Check Access Right 
		private void InitialiseUILanguage()
		{
			// Replaces the designer captions with the text Helper.GetTextByControl returns;
			// lblGrade and the combo are filled from data instead.
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblGrade1.Text = Helper.GetTextByControl(this.lblGrade1);
			this.lblHeadTeacher.Text = Helper.GetTextByControl(this.lblHeadTeacher);
		}
		#endregion Check Access Right 

		#region Help
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file whose path was built in InitializeComponent, at the keyword
			// index entry read from the Help.ModifyGrade setting.
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyGrade"));
		
		}
		#endregion Help
	}
}
