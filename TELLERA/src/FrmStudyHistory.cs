/*
 * Shows a student's number and name with a list of study records giving semester, class, head
 * teacher and status. The constructor casts the passed form to frmMain and forwards it to the
 * dialogs this window opens. InitailiseForm loads the student and study list through DataLayer,
 * and each row's Tag stores a study ID that the double-click handler uses to open a semester
 * dialog. More Details opens the student property dialog, Help opens the help file's keyword
 * index, and on load the form adds itself to frmMain.openForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmStudyHistory.
	/// </summary>
	public class FrmStudyHistory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnDetails;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblStudentNumber1;
		private System.Windows.Forms.Label lblStudentName1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// theParent is only handed on to the property dialogs; theStudyList holds the rows last
		/// displayed.
		/// </summary>
		private DataLayer m_DataLayer					= null;
		private int StudentID							  = -1;
		private StudentWR.Student theStudent			= null;
		private StudentWR.MyStudy[] theStudyList		= null;
		private frmMain theParent						  = null;

		public FrmStudyHistory( DataLayer dl ,int SID, Form f)
		{
			InitializeComponent();
			InitialiseUILanguage();

			this.m_DataLayer = dl;
			this.StudentID = SID;
			// The explicit cast throws InvalidCastException if f is not a frmMain; null passes
			// through unchanged.
			this.theParent = (frmMain)f;

			// Must run after the fields above are set, since it reads StudentID and m_DataLayer.
			this.InitailiseForm();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer captions are defaults that InitialiseUILanguage replaces.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudyHistory));
			this.btnClose = new System.Windows.Forms.Button();
			this.btnDetails = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblName = new System.Windows.Forms.Label();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblStudentName1 = new System.Windows.Forms.Label();
			this.lblStudentNumber1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(336, 296);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnDetails
			// 
			this.btnDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDetails.Location = new System.Drawing.Point(248, 40);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new System.Drawing.Size(144, 23);
			this.btnDetails.TabIndex = 5;
			this.btnDetails.Tag = "FrmStudent.btnMoreDetails";
			this.btnDetails.Text = "More &Details";
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listView1);
			this.groupBox2.Location = new System.Drawing.Point(8, 72);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(384, 200);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "FrmStudent.StudyHistory";
			this.groupBox2.Text = "Study History";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(378, 181);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(128, 40);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(112, 23);
			this.lblName.TabIndex = 3;
			// 
			// lblNumber
			// 
			this.lblNumber.Location = new System.Drawing.Point(128, 16);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(112, 23);
			this.lblNumber.TabIndex = 2;
			// 
			// lblStudentName1
			// 
			this.lblStudentName1.Location = new System.Drawing.Point(16, 40);
			this.lblStudentName1.Name = "lblStudentName1";
			this.lblStudentName1.TabIndex = 1;
			this.lblStudentName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName1.Text = "Student Name:";
			// 
			// lblStudentNumber1
			// 
			this.lblStudentNumber1.Location = new System.Drawing.Point(16, 16);
			this.lblStudentNumber1.Name = "lblStudentNumber1";
			this.lblStudentNumber1.TabIndex = 0;
			this.lblStudentNumber1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber1.Text = "Student Number:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnDetails);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.lblName);
			this.groupBox1.Controls.Add(this.lblNumber);
			this.groupBox1.Controls.Add(this.lblStudentName1);
			this.groupBox1.Controls.Add(this.lblStudentNumber1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 280);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(256, 296);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmStudyHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 328);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStudyHistory";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmStudent.StudyHistory";
			this.Text = "Student Study History";
			this.Load += new System.EventHandler(this.FrmStudyHistory_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 初始化主Form
		/// </summary>
		private void InitailiseForm()
		{
			// If no student is returned, the method stops before the list columns are created,
			// leaving the list blank.
			this.theStudent = this.m_DataLayer.GetStudentDetails( this.StudentID );
			if( this.theStudent == null )
			{
				return;
			}
			else
			{
				this.lblNumber.Text = this.theStudent.StudentNumber;
				this.lblName.Text = this.theStudent.StudentName;
			}

			this.InitializeStudyListView1();
			this.theStudyList = this.m_DataLayer.GetStudyListByStudent( this.StudentID );
			// A null study list leaves the headers without rows.
			if( this.theStudyList != null )
			{
				this.DisplayStudyListView( this.theStudyList );
			}
		}

		/// <summary>
		/// 初始化ListView1
		/// </summary>
		private void InitializeStudyListView1()
		{      
			// Clear removes both columns and items, so a repeat call starts from an empty list.
			this.listView1.Clear();
			
			this.listView1.View = View.Details;

			this.listView1.FullRowSelect = true;
			this.listView1.MultiSelect = false;
			this.listView1.CheckBoxes = false;

			this.listView1.HeaderStyle = ColumnHeaderStyle.Clickable;
         
			ColumnHeader ch1 = new ColumnHeader();
			ch1.Text = Helper.GetValueByKey( "FrmTELLERA.TreeView.trvStudent.Semester" );
			ch1.Width = 100;

			ColumnHeader ch2 = new ColumnHeader();
			ch2.Text = Helper.GetValueByKey( "FrmTELLERA.ListView.ClassListView.ClassName" );
			ch2.Width = 100;

			ColumnHeader ch3 = new ColumnHeader();
			ch3.Text = Helper.GetValueByKey( "Global.HeadTeacher" );
			ch3.Width = 100;

			ColumnHeader ch4 = new ColumnHeader();
			// No width is set, so the status column uses the default width.
			ch4.Text = Helper.GetValueByKey( "Global.Status" );

			this.listView1.Columns.Add(ch1);
			this.listView1.Columns.Add(ch2);
			this.listView1.Columns.Add(ch3);
			this.listView1.Columns.Add(ch4);
		}

		/// <summary>
		/// 把学生的信息添加到listView1中
		/// </summary>
		/// <param name="theStudyList"></param>
		private void DisplayStudyListView( StudentWR.MyStudy[] theStudyList )
		{
			this.listView1.Items.Clear();
			// Painting is suspended before the null check, and EndUpdate always follows.
			this.listView1.BeginUpdate();
			if( theStudyList != null )
			{
				for(int i=0; i<theStudyList.Length; i++)
				{
					ListViewItem lvi = new ListViewItem( theStudyList[i].StudySemesterName );
					lvi.SubItems.Add( theStudyList[i].StudyClassName );
					lvi.SubItems.Add( theStudyList[i].StudyClassHeaderTeacher );
					lvi.SubItems.Add( theStudyList[i].StudyStatus );
					
					this.listView1.Items.Add( lvi );
					// Items are added in array order into a cleared list, so Items[i] is the item
					// just added; its Tag holds the study ID as a string.
					this.listView1.Items[i].Tag = theStudyList[i].StudyID.ToString();
				}
			}
			this.listView1.EndUpdate();
		}

		/// <summary>
		/// 更多细节的按钮的实现
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			FrmStudentProperty theFrmStudentProperty = new FrmStudentProperty( this.m_DataLayer, this.StudentID, this.theParent );
			// ShowDialog blocks until the dialog closes; Refresh then repaints this window without
			// reloading theStudyList.
			theFrmStudentProperty.ShowDialog( );
            this.Refresh();
		}

		/// <summary>
		/// 当鼠标双击一个学期时，显示本学期的学生情况
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			int StudyID = int.Parse( this.listView1.FocusedItem.Tag.ToString() );
			// IDs below 1, such as 0 or -1, are ignored.
			if(  StudyID < 1 )
			{
				return;
			}
			FrmStudentSemesterProperty theFrmStudentSemesterProperty = new FrmStudentSemesterProperty( this.m_DataLayer, StudyID, this.theParent );
			// The dialog is modal and receives the same frmMain reference this form was given.
			theFrmStudentSemesterProperty.ShowDialog();
			this.Refresh();		
		}

		/// <summary>
		/// 帮助按钮的实现
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the CHM file named in helpProvider1.HelpNamespace at its keyword index, using
			// the localized search-student menu text as the keyword.
			Help.ShowHelp( this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("frmMain.MenuItem.mItemSearchStudent") );
		}

		/// <summary>
		/// 关闭按钮的实现
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Disposing closes the window and releases its controls.
			this.Dispose();
		}
		
		private void FrmStudyHistory_Load(object sender, System.EventArgs e)
		{
			// Registers the form in the shared frmMain.openForms collection.
			frmMain.openForms.Add(this);					
		}

		#region 多语言支持
		private void InitialiseUILanguage()
		{
			// The name and number value labels are not localized here because InitailiseForm fills
			// them from the student record.
			this.Text = Helper.GetTextByControl(this);			
			this.btnClose.Text = Helper.GetTextByControl(this.btnClose);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblStudentName1.Text = Helper.GetTextByControl(this.lblStudentName1);
			this.lblStudentNumber1.Text = Helper.GetTextByControl(this.lblStudentNumber1);
			this.groupBox2.Text = Helper.GetTextByControl(this.groupBox2);
			this.btnDetails.Text = Helper.GetTextByControl(this.btnDetails);
		}
		#endregion
	}
}
