/*
 * A dialog that lists the grade templates still available for one semester and adds all of them to
 * that semester in one call. The constructor stores the data layer and semester ID, then
 * InitialiseForm fetches the semester and template list and fills the list view. SaveGrade reads
 * the template IDs back from each row's Tag and passes them to DataLayer.AddGrade. Both Apply and
 * Enter go through SaveGrade, and SaveGrade and Cancel both dispose the form, leaving DialogResult
 * for the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Summary description for AddGradeForm.
	/// </summary>
	public class FrmAddGrade : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		DataLayer m_DataLayer = null;
		int SemesterID = -1;
		/// <summary>
		/// Filled by InitialiseForm; only its name is used, for the window title.
		/// </summary>
		TELLERA.SemesterWR.Semester theSemester = null;
		TELLERA.GradeWR.GradeTemp[] theGradeTempList = null;
		
		frmMain theParent = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// The cast throws unless f is a frmMain. InitialiseForm must run after the data layer and
		/// semester ID are stored, because it reads both.
		/// </summary>
		public FrmAddGrade(DataLayer dl,int SID,System.Windows.Forms.Form f)
		{
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			SemesterID = SID;
			this.theParent = (frmMain)f;

			this.InitialiseForm();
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
			// A found semester's name replaces the localised title that InitialiseUILanguage has
			// just set.
			this.theSemester = m_DataLayer.GetSemesterDetails(this.SemesterID);
			if (theSemester != null)
			{
				this.Text = theSemester.SemesterName;
			}
			else
			{
				this.Text = "Add Grade";
			}

			theGradeTempList = m_DataLayer.GetAvaliableGradeTempList(m_DataLayer.appInfo.SchoolType,SemesterID);

			// When no template list comes back, the form keeps the designer's list view, with no
			// columns or rows.
			if (theGradeTempList == null)
			{
				return;
			}
			//
			// Initialises the List View
			//
			this.InitializeListView();
			this.DisplayListView1(this.theGradeTempList);

			// Apply is enabled only when at least one template is listed, so SaveGrade never sends
			// an empty array from a normal start.
			if (listView1.Items.Count > 0)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		private void InitializeListView()
		{
			// Clear removes columns as well as items, so repeat calls do not add the two columns
			// twice. CheckBoxes is turned off here, overriding the designer setting.
			listView1.Clear();
			listView1.View = System.Windows.Forms.View.Details;
			listView1.FullRowSelect = false;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			
			System.Windows.Forms.ColumnHeader c1 = new ColumnHeader();
			c1.Text = "Grade";
			c1.Width = 60;

			System.Windows.Forms.ColumnHeader c2 = new ColumnHeader();
			c2.Text = "Grade Name";
			c2.Width = 130;

			listView1.Columns.Add(c1);
			listView1.Columns.Add(c2);

		}

		/// <summary>
		/// Each row shows the template ID and name. Tag holds the ID as a string, which SaveGrade
		/// parses back. Items[x] is the row just added because the list was cleared first.
		/// </summary>
		private void DisplayListView1(TELLERA.GradeWR.GradeTemp[] theGradeTempList)
		{
			listView1.Items.Clear();
			if (theGradeTempList != null)
			{
				listView1.BeginUpdate();
				for (int x = 0;x<theGradeTempList.Length;x++)
				{
					System.Windows.Forms.ListViewItem lvi = new ListViewItem(theGradeTempList[x].GradeTempID.ToString());
					lvi.SubItems.Add(theGradeTempList[x].GradeTempName);
					listView1.Items.Add(lvi);
					listView1.Items[x].Tag = theGradeTempList[x].GradeTempID.ToString();
				}
				listView1.EndUpdate();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddGrade));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(216, 216);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(210, 197);
			this.listView1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(232, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(232, 184);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(232, 120);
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
			// FrmAddGrade
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 238);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddGrade";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuGrade.mItemAddNewGrade";
			this.Text = "Add Grade";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddGrade_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddGrade_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// DialogResult starts as Abort and becomes OK only when AddGrade returns more than zero. A
		/// parse or data-layer exception is logged and leaves Abort. The finally block always
		/// disposes the form.
		/// </summary>
		private void SaveGrade()
		{
			this.Cursor = Cursors.WaitCursor;
			this.DialogResult = DialogResult.Abort;
			btnApply.Enabled = false;
			try
			{
				// Every row is sent, not just the selected one. For example, rows tagged "3" and
				// "7" give { 3, 7 }.
				int[] gradeNo = new int[listView1.Items.Count];
				for (int x = 0;x<listView1.Items.Count;x++)
				{
					gradeNo[x] = int.Parse(listView1.Items[x].Tag.ToString());
				}
				int ret = m_DataLayer.AddGrade(gradeNo,SemesterID);
				if (ret > 0)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				this.DialogResult = DialogResult.Abort;
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose();
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveGrade();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex, Helper.GetTextByControl(this) );
		}

		private void FrmAddGrade_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// KeyPreview lets the form see Enter from any focused control. It saves only under the
		/// same condition as the Apply button.
		/// </summary>
		private void FrmAddGrade_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter )
			{
				if (btnApply.Enabled )
					SaveGrade();
			}
		}

		/// <summary>
		/// Replaces the designer captions with texts that Helper looks up for each control.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);	
		}
	}
}
