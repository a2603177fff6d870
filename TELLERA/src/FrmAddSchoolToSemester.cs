/*
 * Lists the active relative schools of one grade as a checklist and saves the checked ones against
 * that grade. The constructor loads the grade, then its semester for the captions, then fills the
 * list and tags each item with its school ID. Item checks, the check-all box and Test turn Apply
 * on or off from what is checked. Apply, or Enter while Apply is on, sends the checked IDs to
 * InsertGradeSchool, sets OK only on a positive result and then disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;


namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddSchoolToSemester.
	/// </summary>
	public class FrmAddSchoolToSemester : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox ckbAll;
        private System.Windows.Forms.Button btnHelp;
        private HelpProvider helpProvider1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		private DataLayer m_DataLayer = null;

		private int GradeID = -1;
		private  TELLERA.GradeWR.Grade theGrade = null;

		private int SemesterID = -1;
		private TELLERA.SemesterWR.Semester theSemester = null;

		private TELLERA.NoticeWR.RelativeSchool[] theRelativeSchoolList = null;
        
		private int totalItems = 0;
		private int checkedItems = 0;
		private bool bUp = true;

		public FrmAddSchoolToSemester(DataLayer dl, int GID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs before InitialiseForm, so a found semester's name replaces the localized group
			// box and window captions.
			InitialiseUILanguage();

			m_DataLayer = dl;
			GradeID = GID;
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

		private void InitialiseForm()
		{
			btnApply.Enabled = false;

			theGrade = m_DataLayer.GetGradeDetails(GradeID);
			// With no grade the list is never built, so it stays empty and Apply stays disabled.
			if(theGrade == null)
				return;

			SemesterID = theGrade.GradeSemesterID;
			theSemester = m_DataLayer.GetSemesterDetails(SemesterID);
			if(theSemester != null)
			{
				groupBox1.Text = theSemester.SemesterName;
				this.Text = theSemester.SemesterName;
			}

			InitializeListView();
			DisplayListView();

		}

		private void InitializeListView()
		{
			// Clear removes columns as well as items, so the list always ends up with this single
			// column.
			listView1.Clear();
			listView1.View = View.Details;
			listView1.FullRowSelect = false;
			listView1.MultiSelect = true;
			listView1.CheckBoxes =true;
			listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			ColumnHeader ch1 = new ColumnHeader();
            ch1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.GradeSchoolListView.SchoolName");
			ch1.Width = 220; 
			listView1.Columns.Add(ch1);	
		}

		private void DisplayListView()
		{
			listView1.Items.Clear();
			theRelativeSchoolList = m_DataLayer.GetActiveRelativeSchoolListByGrade(GradeID);
			if (theRelativeSchoolList != null)
			{
				listView1.BeginUpdate();
				for(int i=0; i < theRelativeSchoolList.Length; i++)
				{
					ListViewItem lvi = new ListViewItem(theRelativeSchoolList[i].RelativeSchoolName);
					listView1.Items.Add(lvi);
					// The school ID rides in the item's Tag; SaveGradeSchools parses it back, and
					// index i matches because the items were cleared at the start of this method.
					listView1.Items[i].Tag = theRelativeSchoolList[i].RelativeSchoolID;
				}
				listView1.EndUpdate();
			}
		}


	
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddSchoolToSemester));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.ckbAll = new System.Windows.Forms.CheckBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 208);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "FrmTELLERA.TreeView.trvStudent.Semester";
			this.groupBox1.Text = "Semester";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(266, 189);
			this.listView1.TabIndex = 0;
			this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(288, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(288, 184);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// ckbAll
			// 
			this.ckbAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbAll.Location = new System.Drawing.Point(8, 216);
			this.ckbAll.Name = "ckbAll";
			this.ckbAll.Size = new System.Drawing.Size(72, 24);
			this.ckbAll.TabIndex = 3;
			this.ckbAll.Tag = "Global.CheckAll";
			this.ckbAll.Text = "Check All";
			this.ckbAll.CheckedChanged += new System.EventHandler(this.ckbAll_CheckedChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(288, 120);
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
			// FrmAddSchoolToSemester
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 246);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.ckbAll);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddSchoolToSemester";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmAddSchoolToSemester.Text";
			this.Text = "Add Schools To Semester";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddSchoolToSemester_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddSchoolToSemester_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveGradeSchools();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Cancel sets the result and then disposes the form.
			this.Dispose(true);
		}

		private void ckbAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if(listView1.Items.Count > 0)
			{
				foreach(ListViewItem lv in listView1.Items)
				{
					if(ckbAll.Checked)
					{
						lv.Checked = true;
					}
					else
					{
						lv.Checked = false;
					}
				}
			}

			// Setting each item's Checked raises ItemCheck per item, so Test then recomputes Apply
			// from the final states.
			Test();
		}

		/// <summary>
		/// Apply is enabled when at least one item is checked; an empty list leaves it disabled.
		/// </summary>
		private void Test()
		{
			btnApply.Enabled = false;
			foreach(ListViewItem lv in listView1.Items)
			{
				if(lv.Checked)
				{
					btnApply.Enabled = true;
					break;
				}
			}
		}

		private void SaveGradeSchools()
		{
			this.DialogResult = DialogResult.None;			
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;

			try
			{
				if(listView1.Items.Count > 0)
				{
					// Two passes size the array exactly: with five items and the second and fourth
					// checked, iCount is 2 and the array holds those two IDs in list order.
					int[] RelativeSchoolListID = null;
					int ret = -1;

					int iCount = 0;
					foreach(ListViewItem lv in listView1.Items)
					{
						if(lv.Checked)
							iCount ++;
					}
					
					if(iCount > 0)
					{
						RelativeSchoolListID = new int[iCount];
						int j = 0;
						foreach(ListViewItem lv in listView1.Items)
						{
							if(lv.Checked)
							{
								RelativeSchoolListID[j] = int.Parse( lv.Tag.ToString());
								j++;
							}
						}
					}
					// With nothing checked, ret stays -1 and DialogResult stays None.
					if(RelativeSchoolListID != null)
					{
						ret = m_DataLayer.InsertGradeSchool(GradeID, RelativeSchoolListID);
					}
					if(ret > 0)
					{
						this.DialogResult = DialogResult.OK;
					}
				}

			}
			catch (Exception ex)
			{
				// Errors are logged, not rethrown, so the result stays None.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;	
				// Runs on success, failure or nothing to save, so the form closes after every save
				// attempt.
				this.Dispose(true);
			}
		}

		/// <summary>
		/// ItemCheck fires before the item's new state applies, so CheckedItems.Count is the count
		/// before the click and bUp stands in for the direction. In a one-item list, checking gives
		/// 0 then 1, Apply on, and reaching the total sets bUp false; unchecking gives 1 then 0,
		/// Apply off, and bUp is true again.
		/// </summary>
		private void listView1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			totalItems = listView1.Items.Count;
			checkedItems = listView1.CheckedItems.Count;

			if ((checkedItems == 0) && bUp)
				checkedItems++;
			else if ((checkedItems == 1) && (!bUp))
			{
				checkedItems--;
				bUp = true;
			}

			if (checkedItems >= totalItems)
			{
				bUp = false;
			}


			if (checkedItems > 0)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuSemesterSchool.mItemAddRelativeSchoolToSemester"));
        }

		private void FrmAddSchoolToSemester_Load(object sender, System.EventArgs e)
		{
			// Registers the form in frmMain.openForms once it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmAddSchoolToSemester_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// KeyPreview lets the form see Enter first; it saves by the same path as Apply,
				// only while Apply is enabled.
				if(btnApply.Enabled)
					SaveGradeSchools();
			}
		}

		#region Initialialize UILanguage

		///<summary>
		/// Initialize the UI Language
		///</summary>
		private void InitialiseUILanguage()
		{
			this.Text			= Helper.GetTextByControl(this);
			btnApply.Text		= Helper.GetTextByControl(btnApply);
			btnCancel.Text		= Helper.GetTextByControl(btnCancel);
			btnHelp.Text		= Helper.GetTextByControl(btnHelp);
			ckbAll.Text			= Helper.GetTextByControl(ckbAll);
			groupBox1.Text		= Helper.GetTextByControl(groupBox1);
		}

		#endregion
	}
}
