/*
 * Lets a user pick students from a class and assign them to a grade school's future-study list,
 * then saves the changes. The constructor loads the school and fills the class combo box for its
 * grade. It also fills the right list view with the students already saved for the school.
 * Choosing a class fills the left list view with that class's students, minus those already on the
 * right. Arrow buttons move items between the two lists, and each item's Tag holds the student ID
 * as a string. On Apply or Enter, the right list is compared with a freshly loaded saved list: IDs
 * only on the right are inserted, and saved IDs no longer on the right are deleted.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELLERA.ClassWR;
using TELLERA.StudentWR;
#endregion

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddStudentsToSchool.
	/// </summary>
	public class FrmAddStudentsToSchool : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnToOne;
		private System.Windows.Forms.Button btnToAll;
		private System.Windows.Forms.Button btnBackOne;
		private System.Windows.Forms.Button btnBackAll;
		private System.Windows.Forms.ListView listViewFrom;
		private System.Windows.Forms.Label lblSchool;
		private System.Windows.Forms.ListView listViewTo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox ckbAll;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Data access object supplied by the caller; every load, insert and delete in this form
		/// goes through it.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// The grade school being edited; it is set from the constructor argument before
		/// InitialiseForm reads it.
		/// </summary>
		private int GradeSchoolID = -1;
		private TELLERA.NoticeWR.GradeSchool theGradeSchool = null;
		/// <summary>
		/// Holds whichever student array was loaded last: the saved list at startup, the selected
		/// class's students after a class change, or the saved list again inside SaveFutureStudy,
		/// which reloads it before comparing.
		/// </summary>
		private TELLERA.StudentWR.Student[] theStudentList = null;

		/// <summary>
		/// Stays -1 until a combo box name matches a loaded class; students are loaded for a class
		/// only while this is above zero.
		/// </summary>
		private int ClassID = -1;
		/// <summary>
		/// Parallel to the combo box items: the combo box holds only class names, and a class's ID
		/// is found by matching its name back against this array.
		/// </summary>
		private TELLERA.ClassWR.Class[] theClassList = null;

		/// <summary>
		/// Taken from the loaded grade school; it decides which active classes fill the combo box.
		/// </summary>
		private int GradeID = -1;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// InitializeComponent must run first because the language setup and form setup both write
		/// to its controls. The data layer and school ID are stored before InitialiseForm because
		/// it queries with them.
		/// </summary>
		public FrmAddStudentsToSchool(DataLayer dl, int GSID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            InitialiseUILanguage();

			m_DataLayer = dl;
			GradeSchoolID = GSID;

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

		#endregion

		#region Methods
		/// 
		/// <summary>
		/// Initialise Form
		/// 
		/// </summary>

		private void InitialiseForm()
		{
			// Apply starts disabled even when saved students are shown on the right; only a move
			// between the lists calls TaggleApplyButton to enable it.
			btnApply.Enabled = false;
			
			theGradeSchool = m_DataLayer.GetGradeSchoolDetails(GradeSchoolID);
			// With no school found, the method stops before the combo box, columns and lists are
			// set up, so the form opens with empty controls.
			if(theGradeSchool == null)
				return;
			lblSchool.Text = theGradeSchool.GSRelativeSchoolName;

			GradeID = theGradeSchool.GSGradeID;

			InitialiseComboxClass();
			InitializeListView();

			theStudentList = null;
			// The right list starts with the students already saved for this school, so the save
			// step can tell additions from removals.
			theStudentList = m_DataLayer.GetStudentListForFutureStudy(GradeSchoolID);
			if(theStudentList != null)
			{
				DisplayListViewTo(theStudentList);
			}

		}
		/// 
		/// <summary>
		/// Initialise ComboxClass
		/// 
		/// </summary>

		private void InitialiseComboxClass()
		{
			theClassList = m_DataLayer.GetActiveClassListByGrade(GradeID);

			// The combo box is cleared and refilled only when a class array comes back; on null
			// its items are left as they were.
			if(theClassList != null)
			{
				cmbClass.Items.Clear();
				for(int i=0; i<theClassList.Length; i++)
				{
					cmbClass.Items.Add(theClassList[i].ClassName);
				}
			}
		}
		/// 
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		/// </summary>

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddStudentsToSchool));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnBackAll = new System.Windows.Forms.Button();
			this.btnBackOne = new System.Windows.Forms.Button();
			this.btnToAll = new System.Windows.Forms.Button();
			this.btnToOne = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.listViewTo = new System.Windows.Forms.ListView();
			this.lblSchool = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbClass = new System.Windows.Forms.ComboBox();
			this.listViewFrom = new System.Windows.Forms.ListView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.ckbAll = new System.Windows.Forms.CheckBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnBackAll);
			this.groupBox1.Controls.Add(this.btnBackOne);
			this.groupBox1.Controls.Add(this.btnToAll);
			this.groupBox1.Controls.Add(this.btnToOne);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(664, 376);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnBackAll
			// 
			this.btnBackAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBackAll.Location = new System.Drawing.Point(304, 208);
			this.btnBackAll.Name = "btnBackAll";
			this.btnBackAll.Size = new System.Drawing.Size(48, 23);
			this.btnBackAll.TabIndex = 5;
			this.btnBackAll.Text = "<<";
			this.btnBackAll.Click += new System.EventHandler(this.btnBackAll_Click);
			// 
			// btnBackOne
			// 
			this.btnBackOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBackOne.Location = new System.Drawing.Point(304, 176);
			this.btnBackOne.Name = "btnBackOne";
			this.btnBackOne.Size = new System.Drawing.Size(48, 23);
			this.btnBackOne.TabIndex = 4;
			this.btnBackOne.Text = "<";
			this.btnBackOne.Click += new System.EventHandler(this.btnBackOne_Click);
			// 
			// btnToAll
			// 
			this.btnToAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnToAll.Location = new System.Drawing.Point(304, 128);
			this.btnToAll.Name = "btnToAll";
			this.btnToAll.Size = new System.Drawing.Size(48, 23);
			this.btnToAll.TabIndex = 3;
			this.btnToAll.Text = ">>";
			this.btnToAll.Click += new System.EventHandler(this.btnToAll_Click);
			// 
			// btnToOne
			// 
			this.btnToOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnToOne.Location = new System.Drawing.Point(304, 96);
			this.btnToOne.Name = "btnToOne";
			this.btnToOne.Size = new System.Drawing.Size(48, 23);
			this.btnToOne.TabIndex = 2;
			this.btnToOne.Text = ">";
			this.btnToOne.Click += new System.EventHandler(this.btnToOne_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.listViewTo);
			this.groupBox3.Controls.Add(this.lblSchool);
			this.groupBox3.Location = new System.Drawing.Point(360, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(296, 360);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			// 
			// listViewTo
			// 
			this.listViewTo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewTo.Location = new System.Drawing.Point(3, 45);
			this.listViewTo.Name = "listViewTo";
			this.listViewTo.Size = new System.Drawing.Size(290, 312);
			this.listViewTo.TabIndex = 1;
			// 
			// lblSchool
			// 
			this.lblSchool.Location = new System.Drawing.Point(16, 16);
			this.lblSchool.Name = "lblSchool";
			this.lblSchool.Size = new System.Drawing.Size(232, 23);
			this.lblSchool.TabIndex = 0;
			this.lblSchool.Text = "School";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbClass);
			this.groupBox2.Controls.Add(this.listViewFrom);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(288, 360);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// cmbClass
			// 
			this.cmbClass.Location = new System.Drawing.Point(8, 16);
			this.cmbClass.Name = "cmbClass";
			this.cmbClass.Size = new System.Drawing.Size(256, 21);
			this.cmbClass.TabIndex = 1;
			this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
			// 
			// listViewFrom
			// 
			this.listViewFrom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewFrom.Location = new System.Drawing.Point(3, 45);
			this.listViewFrom.Name = "listViewFrom";
			this.listViewFrom.Size = new System.Drawing.Size(282, 312);
			this.listViewFrom.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(520, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Close";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(600, 384);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// ckbAll
			// 
			this.ckbAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAll.Location = new System.Drawing.Point(16, 376);
			this.ckbAll.Name = "ckbAll";
			this.ckbAll.TabIndex = 3;
			this.ckbAll.Tag = "Global.CheckAll";
			this.ckbAll.Text = "Check All";
			this.ckbAll.CheckedChanged += new System.EventHandler(this.ckbAll_CheckedChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(440, 384);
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
			// FrmAddStudentsToSchool
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(680, 416);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.ckbAll);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddStudentsToSchool";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmStudent.AddStudent";
			this.Text = "Add Students To School";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddStudentsToSchool_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddStudentsToSchool_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// 
		/// <summary>
		/// Initialize ListView
		/// 
		/// </summary>

		private void InitializeListView()
		{
			// Clear removes columns as well as items, so the columns added below are not doubled
			// if this runs again.
			listViewFrom.Clear();
			listViewTo.Clear();

			listViewFrom.View = View.Details;
			listViewTo.View = View.Details;

			listViewFrom.FullRowSelect = false;
			listViewTo.FullRowSelect = false;
			listViewFrom.MultiSelect = true;
			listViewTo.MultiSelect = true;
			// Check boxes drive the >> and << buttons, which move checked items; the single-step
			// buttons use selection instead.
			listViewFrom.CheckBoxes = true;
			listViewTo.CheckBoxes = true;

			listViewFrom.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewTo.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			// Both lists get the same four columns in the same order, matching the number, name,
			// sex and birth-date sub-items added by the display methods.
			ColumnHeader columnHeader1 = new ColumnHeader();
			columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");;
			columnHeader1.Width = 80;
			ColumnHeader columnHeader2 = new ColumnHeader();
			columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");;
			columnHeader2.Width = 80;
			ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Sex");
			columnHeader3.Width = 50;
			ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = Helper.GetValueByKey("Global.DateOfBrith");
			columnHeader4.Width = 80;
			listViewFrom.Columns.Add(columnHeader1);						
			listViewFrom.Columns.Add(columnHeader2);					
			listViewFrom.Columns.Add(columnHeader3);			
			listViewFrom.Columns.Add(columnHeader4);		

			ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			columnHeader5.Width = 80;
			ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			columnHeader6.Width = 80;
			ColumnHeader columnHeader7 = new ColumnHeader();
            columnHeader7.Text = Helper.GetValueByKey("Global.Sex");
			columnHeader7.Width = 50;
			ColumnHeader columnHeader8 = new ColumnHeader();
            columnHeader8.Text = Helper.GetValueByKey("Global.DateOfBrith");
			columnHeader8.Width = 80;
			listViewTo.Columns.Add(columnHeader5);						
			listViewTo.Columns.Add(columnHeader6);					
			listViewTo.Columns.Add(columnHeader7);			
			listViewTo.Columns.Add(columnHeader8);	
		}
		/// 
		/// <summary>
		/// Display From List
		/// 
		/// </summary>
		/// <param name="theStudentList"></param>

		private void DisplayListViewFrom(TELLERA.StudentWR.Student[] theStudentList)
		{
			listViewFrom.Items.Clear();

			if(theStudentList == null)
				return;


			listViewFrom.BeginUpdate();


				// Each student is compared with every right-hand item's Tag. For example, a class
				// of 30 with 10 moved items from that class makes 300 comparisons and shows 20
				// rows.
				for(int i=0; i < theStudentList.Length; i++)
				{
					// Students already moved to the right list are not offered again.
					bool moved = false;
					foreach(ListViewItem toItem in listViewTo.Items)
						if(theStudentList[i].StudentID.ToString().Equals(toItem.Tag)) moved = true;
					if(moved)
						continue;

					ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber.ToString());
					item.SubItems.Add(theStudentList[i].StudentName);
					item.SubItems.Add(theStudentList[i].StudentSex);
                    item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
					listViewFrom.Items.Add(item);
					// The Tag stores the student ID as a string; the filter, the moves and the
					// save all read IDs back from it.
					item.Tag = theStudentList[i].StudentID.ToString();
				}


			listViewFrom.EndUpdate();
		}
		/// 
		/// <summary>
		/// Display To List
		/// 
		/// </summary>
		/// <param name="theStudentList"></param>

		private void DisplayListViewTo(TELLERA.StudentWR.Student[] theStudentList)
		{
			listViewTo.Items.Clear();

			if(theStudentList == null)
				return;


			listViewTo.BeginUpdate();

			if(theStudentList != null)
			{
				for(int i=0; i < theStudentList.Length; i++)
				{
					ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber.ToString());
					item.SubItems.Add(theStudentList[i].StudentName);
					item.SubItems.Add(theStudentList[i].StudentSex);
                    item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
					listViewTo.Items.Add(item);
					// Indexing by i works because the list was cleared above, so the i-th added
					// item sits at position i.
					listViewTo.Items[i].Tag = theStudentList[i].StudentID.ToString();
				}
			}

			listViewTo.EndUpdate();
		}

		#endregion

		#region Events
		/// 
		/// <summary>
		/// Show Class List
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(theClassList != null)
			{
				for(int i=0; i < theClassList.Length; i++)
				{
					// Matching is by name, so when two classes share a name, the first one's ID is
					// used.
					if(theClassList[i].ClassName == cmbClass.SelectedItem.ToString())
					{
						ClassID = theClassList[i].ClassID;
						break;
					}
				}
			}
			if(ClassID > 0)
			{
				theStudentList = null;
				// This replaces the left list and its check marks. Items already moved to the
				// right list stay where they are and are left out of the new list.
				theStudentList = m_DataLayer.GetStudentNoInFutureStudyListByClass(ClassID, GradeSchoolID);
				DisplayListViewFrom(theStudentList);
			}
		}

		private void ckbAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if(listViewFrom.Items.Count > 0)
			{
				// Sets every left item's check mark to match the box; the right list is not
				// affected.
				foreach(ListViewItem iLvItem in listViewFrom.Items)
				{
					if(ckbAll.Checked)
					{
						iLvItem.Checked = true;
					}
					else
					{
						iLvItem.Checked = false;
					}
				}
			}
		}
		/// 
		/// <summary>
		/// Move One Item To The Right
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnToOne_Click(object sender, System.EventArgs e)
		{
			if(listViewFrom.Items.Count > 0)
			{
				// This moves the selected item, or the first item when none is selected.
				ListViewItem tempItem = listViewFrom.SelectedItems.Count > 0 ? listViewFrom.SelectedItems[0] : listViewFrom.Items[0];
				// Removing before adding moves the same ListViewItem object, so its Tag and
				// sub-items go with it.
				listViewFrom.Items.Remove(tempItem);
				listViewTo.Items.Add(tempItem);

				TaggleApplyButton();
			}
		}
		/// 
		/// <summary>
		/// Move All Items To The Right
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnToAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection itemColl = listViewFrom.CheckedItems;
			if(listViewFrom.CheckedItems.Count > 0)
			{
				foreach(ListViewItem iLvItem in itemColl)
				{
					listViewFrom.Items.Remove(iLvItem);
					// Items arrive on the right unchecked, so a later << does not send them
					// straight back. Check All is then cleared to match the left list.
					listViewTo.Items.Add(iLvItem).Checked = false;
				}
				ckbAll.Checked = false;
				TaggleApplyButton();
			}
		}
		/// 
		/// <summary>
		/// Move One Item To The Left
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnBackOne_Click(object sender, System.EventArgs e)
		{
			if(listViewTo.Items.Count > 0)
			{
				// As with the > button, the selected item moves, or the first one when nothing is
				// selected.
				ListViewItem tempItem = listViewTo.SelectedItems.Count > 0 ? listViewTo.SelectedItems[0] : listViewTo.Items[0];
				listViewTo.Items.Remove(tempItem);
				listViewFrom.Items.Add(tempItem);

				TaggleApplyButton();
			}
		}
		/// 
		/// <summary>
		/// Move All Items To The Left
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnBackAll_Click(object sender, System.EventArgs e)
		{
			ListView.CheckedListViewItemCollection itemColl = listViewTo.CheckedItems;
			if(listViewTo.CheckedItems.Count > 0)
			{
				foreach(ListViewItem iLvItem in itemColl)
				{
					listViewTo.Items.Remove(iLvItem);
					// Items return to the left unchecked, mirroring btnToAll_Click.
					listViewFrom.Items.Add(iLvItem).Checked = false;
				}
				ckbAll.Checked = false;
				TaggleApplyButton();
			}

		}
		/// 
		/// <summary>
		/// Taggle Button Apply
		/// 
		/// </summary>

		private void TaggleApplyButton()
		{
			// Apply depends only on whether the right list has items, not on whether it differs
			// from what is saved.
			if(listViewTo.Items.Count > 0)
				btnApply.Enabled = true;
			else
				btnApply.Enabled = false;
			
		}
		/// 
		/// <summary>
		/// Save Future Study
		/// 
		/// </summary>

		private void SaveFutureStudy()
		{
			// DialogResult is set to OK before the save runs, whatever the outcome.
			DialogResult = DialogResult.OK;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			theStudentList = null;
			// The saved list is reloaded here rather than reused, since theStudentList may hold a
			// class's students at this point.
			theStudentList = m_DataLayer.GetStudentListForFutureStudy(GradeSchoolID);
			
			int[] StudentIDs = null;
			if(theStudentList != null && listViewTo.Items.Count > 0)
			{
				// num is the number of listed IDs not among the saved ones. Those are inserted, and
				// saved IDs missing from the list are then deleted.
				int num = CountNotSaved();
				if(num > 0)
				{
					StudentIDs = new int[num];
					int n = 0;
					for(int i=0; i < listViewTo.Items.Count; i++)
					{
						bool flag = false;
						for(int j=0; j < theStudentList.Length; j++)
						{
							if(int.Parse(listViewTo.Items[i].Tag.ToString()) == theStudentList[j].StudentID)
							{
								flag = true;
								break;
							}
						}
						if(flag == false)
						{
							StudentIDs[n] = int.Parse(listViewTo.Items[i].Tag.ToString());
							n++;
						}
					}
					int rowsaffected = m_DataLayer.InsertFutureStudy(StudentIDs, GradeSchoolID);
					if(rowsaffected > 0)
					{
						MessageBox.Show("Seccessful!");
					}
					else
					{
						MessageBox.Show("Error occured!");
					}
				}
				// The right list holds Count minus num saved IDs, so the rest of the saved list
				// has been removed. For example, 5 saved and 4 listed, 1 of them new, gives num 1
				// and removed 5 - (4 - 1) = 2.
				int removed = theStudentList.Length-(listViewTo.Items.Count-num);
				if(removed > 0)
				{
					// The saved IDs missing from the list are deleted.
					StudentIDs = new int[removed];
					int n = 0;
					for(int i=0; i < theStudentList.Length; i++)
					{
						bool flag = false;
						for(int j=0; j < listViewTo.Items.Count; j++)
						{
							if(int.Parse(listViewTo.Items[j].Tag.ToString()) == theStudentList[i].StudentID)
							{
								flag = true;
								break;
							}
						}
						if(flag == false)
						{
							StudentIDs[n] = theStudentList[i].StudentID;
							n++;
						}
					}
					int rowsaffected = m_DataLayer.DeleteFutureStudy(StudentIDs, GradeSchoolID);
					if(rowsaffected > 0)
					{
						MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
					}
					else
					{
						MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
					}
				}
			}
			else if(theStudentList != null && listViewTo.Items.Count == 0)
			{
				StudentIDs = new int[theStudentList.Length];
				for(int i=0; i < theStudentList.Length; i++)
				{
					StudentIDs[i] = theStudentList[i].StudentID;
				}
				int rowsaffected = m_DataLayer.DeleteFutureStudy(StudentIDs, GradeSchoolID);
				if(rowsaffected > 0)
				{
					MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
				}
				else
				{
					MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
				}
			}
			else if(theStudentList == null && listViewTo.Items.Count >0)
			{
				StudentIDs = new int[listViewTo.Items.Count];
				for(int i=0; i < listViewTo.Items.Count; i++)
				{
					StudentIDs[i] = int.Parse(listViewTo.Items[i].Tag.ToString());
				}
				int rowsaffected = m_DataLayer.InsertFutureStudy(StudentIDs, GradeSchoolID);
				if(rowsaffected > 0)
				{
					MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"));
				}
				else
				{
					MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
				}

			}
			// When nothing is saved and the right list is empty, no branch above runs and only the
			// cursor is reset.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Counts the listed IDs that are not among the saved ones.
		/// </summary>
		private int CountNotSaved()
		{
			// Reads theStudentList, which SaveFutureStudy has just reloaded with the saved list.
			// Each right-hand item is compared with every saved ID; for example, 4 listed and 5
			// saved take up to 20 comparisons.
			int num = 0;
			for(int i=0; i < listViewTo.Items.Count; i++)
			{
				bool flag = false;
				for(int j=0; j < theStudentList.Length; j++)
				{
					if(int.Parse(listViewTo.Items[i].Tag.ToString()) == theStudentList[j].StudentID)
					{
						flag = true;
						break;
					}
				}
				if(flag == false)
				{
					num++;
				}
			}
			return num;
		}
		/// 
		/// <summary>
		/// Apply
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveFutureStudy();
		}
		/// 
		/// <summary>
		/// Cancel
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			// The Cancel result is set before disposing, so a caller checking DialogResult sees
			// Cancel.
			this.Dispose(true);
		}
		/// <summary>
		/// Show help
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set in InitializeComponent, built from the startup path, a
			// configured support folder and the file name, at a topic ID looked up by key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId,  Helper.GetValueByKey("FrmTELLERA.contextMenuFutureStudy.mItemAddStudentToSchool"));
		}

		/// <summary>
		/// Add the from to the form collections
		/// </summary>
		private void FrmAddStudentsToSchool_Load(object sender, System.EventArgs e)
		{
			// Registers this instance in frmMain.openForms when the form loads.
			frmMain.openForms.Add(this);
		}
		/// <summary>
		/// Keyboard listener
		/// </summary>
		private void FrmAddStudentsToSchool_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter reaches this handler before the focused control. It saves
			// only while Apply is enabled, matching the button.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled)
			{
				SaveFutureStudy();
			}
		}
		#endregion

        #region Initialise UI LANGUAGE
        /// <summary>
        /// Initialise UI LANGUAGE
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Each caption is replaced by the text Helper returns for that control, overriding the
            // texts set in InitializeComponent.
            this.Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            ckbAll.Text = Helper.GetTextByControl(ckbAll);
        }
        #endregion

    }
}
