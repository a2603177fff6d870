/*
 * Lists every student's attendance for one attendance day of a class, loaded through the
 * DataLayer, and lets the user open each student's record. The constructor localizes the captions,
 * then, only when both arguments are non-null, stores them and builds the list: columns first,
 * then the date and class name in the title, then one row per student. Double-clicking a row finds
 * that student's entry in the cached array and opens FrmAddAttendanceRecord modally, reloading the
 * rows after OK. Exceptions while loading or handling a double-click are written to the error log
 * rather than shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Shows the attendance of the students of a class for one attendance day.
	/// </summary>
	public class FrmClassAttendance : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button btnClose;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnHelp;
		private DataLayer m_DataLayer = null;
		private TELLERA.ClassWR.Attendance theAttendance = null;
		/// <summary>
		/// Rows from the last load. The double-click handler searches this array by StudentID, so
		/// it is replaced each time the list view is rebuilt.
		/// </summary>
		private TELLERA.ClassWR.MyClassAttendance[] theAttendanceList = null;
		/// <summary>
		/// Entry picked by the last double-click and handed to the record form.
		/// </summary>
		private TELLERA.ClassWR.MyClassAttendance theMyClassAttendance = null;
		private System.Windows.Forms.HelpProvider helpProvider1;

		public FrmClassAttendance(DataLayer dl , TELLERA.ClassWR.Attendance ad)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			InitializeComponent();
			// Runs after InitializeComponent so the buttons it relabels already exist.
			InitialiseUILanguage();
			
			// With a null argument the form keeps its localized caption and gets no columns or
			// rows.
			if ( dl == null || ad == null ) return;
			m_DataLayer = dl;
			theAttendance = ad;
			InitialiseForm();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitialiseForm()
		{
			try
			{
				InitializeStudentListView1();
				TELLERA.ClassWR.Class theClass = m_DataLayer.GetClassDetails(theAttendance.AttendanceClassID);
				// If no class is found, the title stays as set and no rows are loaded.
				if ( theClass == null ) return;
				this.Text = theAttendance.AttendanceDate.ToString(Helper.GetValueByKey("Global.DateFormatString")) + " - " + theClass.ClassName ;
				DisplayStudentListView(theAttendance.AttendanceID);
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write (ex.Message + "\r\n" +ex.StackTrace);
			}
		}

		private void InitializeStudentListView1()
		{
			// Clear also removes columns, so all five headers are added again below.
			listView1.Clear();
			listView1.View = View.Details;
			listView1.FullRowSelect = true;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			listView1.HeaderStyle = ColumnHeaderStyle.Clickable;
			
			System.Windows.Forms.ColumnHeader clHdStudentNo = new System.Windows.Forms.ColumnHeader();
			clHdStudentNo.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			clHdStudentNo.Width = 80;
			System.Windows.Forms.ColumnHeader clHdName = new System.Windows.Forms.ColumnHeader();
			clHdName.Text = Helper.GetValueByKey("Global.Name");
			clHdName.Width = 100;
			System.Windows.Forms.ColumnHeader clHdDOB = new System.Windows.Forms.ColumnHeader();
			clHdDOB.Text = Helper.GetValueByKey("Global.DateOfBrith");
			clHdDOB.Width = 100;
			System.Windows.Forms.ColumnHeader clHdSex = new System.Windows.Forms.ColumnHeader();
			clHdSex.Text = Helper.GetValueByKey("Global.Sex");
			System.Windows.Forms.ColumnHeader clHdClassAttendance = new System.Windows.Forms.ColumnHeader();
			clHdClassAttendance.Text = Helper.GetValueByKey("FrmAttendance.AttendanceRecords");
			clHdClassAttendance.Width = 150;
			
			listView1.Columns.Add(clHdStudentNo);
			listView1.Columns.Add(clHdName);
			listView1.Columns.Add(clHdDOB);
			listView1.Columns.Add(clHdSex);
			listView1.Columns.Add(clHdClassAttendance);
		}

		private void DisplayStudentListView(int AttendanceID)
		{
			try
			{
				// Clearing first keeps Items[i] in step with theAttendanceList[i] for the Tag
				// assignment below.
				listView1.Items.Clear();
				theAttendanceList = m_DataLayer.GetMyClassAttendanceListByAttendance(AttendanceID);
				if ( theAttendanceList != null )
				{
					listView1.BeginUpdate();
					for ( int i=0 ; i < theAttendanceList.Length ; i++ )
					{
						System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem(theAttendanceList[i].StudentNumber);
						li.SubItems.Add(theAttendanceList[i].StudentName);
						li.SubItems.Add(theAttendanceList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
						li.SubItems.Add(theAttendanceList[i].StudentSex);
						string st= theAttendanceList[i].StudentAttendance;
						// Dates after today show "-" in the column whatever is stored, while the
						// colour below still follows the stored value.
						if ( theAttendance.AttendanceDate > DateTime.Today ) st = "-";
						li.SubItems.Add(st);
						// Rows whose stored value is not "-" are drawn in red.
						if ( theAttendanceList[i].StudentAttendance != "-") li.ForeColor = System.Drawing.Color.Red;

						listView1.Items.Add(li);
						// StudentID is kept as a string; the double-click handler parses it back
						// to find the entry.
						listView1.Items[i].Tag = theAttendanceList[i].StudentID.ToString();
					}
					listView1.EndUpdate();
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write (ex.Message + "\r\n" +ex.StackTrace);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmClassAttendance));
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(480, 456);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(400, 464);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(320, 464);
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
			// FrmClassAttendance
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 494);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmClassAttendance";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvStudent.Attendance";
			this.Text = "Class Attendance";
			this.Load += new System.EventHandler(this.FrmClassAttendance_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closes the form by disposing it.
			this.Dispose(true);
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// FocusedItem is the double-clicked row; a missing row or Tag throws and is logged
				// by the catch below.
				int StudentID = int.Parse(listView1.FocusedItem.Tag.ToString());
				if ( StudentID > 0 && theAttendanceList != null )
				{
					for ( int i=0 ; i < theAttendanceList.Length ; i++ )
					{
						if ( theAttendanceList[i].StudentID != StudentID ) continue;
						theMyClassAttendance = theAttendanceList[i];
						break;
					}
				}
				if ( theMyClassAttendance != null )
				{
					// A stored "-" opens the record form with false, anything else with true.
					if ( theMyClassAttendance.StudentAttendance == "-" )
					{
						UpdateAttendanceRecordAction(false);
					}
					else
					{
						UpdateAttendanceRecordAction(true);
					}
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write (ex.Message + "\r\n" +ex.StackTrace);
			}
		}

		private void UpdateAttendanceRecordAction(bool bUpdate)
		{
			DialogResult dr = DisplayAttendanceRecordForm(bUpdate);
			// OK reloads the rows from the data layer, Cancel leaves them, and any other result
			// shows the failure message.
			if ( dr == DialogResult.OK )
			{
				DisplayStudentListView(theAttendance.AttendanceID);
			}
			else if ( dr != DialogResult.Cancel )
			{
				MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
			}
		}

		private DialogResult DisplayAttendanceRecordForm(bool bUpdate)
		{
			// The form receives the day and the selected student's entry.
			FrmAddAttendanceRecord AAR = new FrmAddAttendanceRecord(m_DataLayer,theAttendance,theMyClassAttendance,bUpdate);
			DialogResult dr = AAR.ShowDialog();
			this.Refresh();
			return dr;
		}

		private void FrmClassAttendance_Load(object sender, System.EventArgs e)
		{
			// Registers this form in frmMain.openForms once it loads.
			frmMain.openForms.Add(this);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at the "attendance" keyword index entry.
			Help.ShowHelp(this,this.helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,"attendance");
		}

		private void InitialiseUILanguage()
		{
			// Each caption comes from Helper.GetTextByControl for that control.
			this.Text = Helper.GetTextByControl(this);
			this.btnClose.Text = Helper.GetTextByControl(this.btnClose);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
		}

	}
}
