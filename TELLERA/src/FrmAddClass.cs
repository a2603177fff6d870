/*
 * Collects a new class's number, name, note, head teacher and classroom for one grade, and inserts
 * it through the data layer. The constructor loads the grade and then that grade's semester,
 * titles the window and fills the teacher and building lists. Picking a building loads its floors,
 * and picking a floor loads the rooms available in the semester. Teacher and room picks are
 * matched back to records by display text, and their IDs are stored in fields that SaveClass
 * reads. Saving or cancelling sets DialogResult and then disposes the form.
 */
using System;
using ALDA_Lib;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TELLERA.SemesterWR;
using TELLERA.GradeWR;
using TELLERA.ClassWR;
using TELLERA.EmployeeWR;
using TELLERA.BuildingWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddClass.
	/// </summary>
	public class FrmAddClass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cbTeadTeacher;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox gbSemester;
		private System.Windows.Forms.TextBox txtClassName;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.ComboBox cmbBuilding;
		private System.Windows.Forms.ComboBox cmbFloor;
		private System.Windows.Forms.ComboBox cmbRoom;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox gbGeneral;
		private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.GroupBox gbClassroom;
		private System.Windows.Forms.Label lblClassNumber;
		private System.Windows.Forms.Label lblClassName;
		private System.Windows.Forms.Label lblHeadTeacher;
		private System.Windows.Forms.Label lblBuilding;
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblRoomNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Passed in by the constructor; every list load and the final insert go through it.
		/// </summary>
		private DataLayer m_DataLayer	=	null;
		/// <summary>
		/// -1 marks an ID that has not been loaded or selected yet.
		/// </summary>
		int SemesterID	=	-1;
		Semester theSemester	=	null;
		Grade theGrade	=	null;
		int GradeID		=	-1;
		

		//Employee
		Employee[]	theEmployeeList	=	null;
		/// <summary>
		/// Set only by the head-teacher handler. If no name matches, it keeps its earlier value.
		/// </summary>
		int EmployeeID	=	-1;
		
		//Building setups
		Building[]	theBuildingList	=	null;
		/// <summary>
		/// Floor and room records behind the two lower combo boxes. They are replaced each time a
		/// building or floor is picked, so the selection handlers always match against the current
		/// list.
		/// </summary>
		Floor[]		theFloorList	=	null;
		Room[]		theRoomList		=	null;
		/// <summary>
		/// Set by the room handler. It is reset to -1 whenever the floor list is reloaded.
		/// </summary>
		int RoomID	=	-1;
		
		/// <summary>
		/// GID is the grade the new class joins. The class's semester is not passed in but taken
		/// from that grade.
		/// </summary>
		public FrmAddClass(DataLayer dl, int GID)
		{
			// The wait cursor covers the grade, semester, employee and building loads done in the
			// constructor.
			this.Cursor = Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This runs before InitialistForm, so the localized title is later replaced by
			// "semester - grade". The localized title stays only when the grade or semester can't
			// be loaded.
			InitialiseUILanguage();
			m_DataLayer		=	dl;
			GradeID			=	GID;
			InitialistForm();
			
			//
			this.Cursor = Cursors.Default;
		}
		private void InitialistForm()
		{
			// Apply stays off until the class name has at least one non-blank character.
			btnApply.Enabled = false;
			theGrade = m_DataLayer.GetGradeDetails(GradeID);
			// With no grade, SemesterID stays -1 and neither combo box is filled. The dialog still
			// opens, with Apply governed only by the class name.
			if(theGrade == null)return;
			SemesterID	=	theGrade.GradeSemesterID;			

			// The semester comes from the grade record, so the class is saved under the grade's
			// own semester.
			theSemester = m_DataLayer.GetSemesterDetails(SemesterID);
			if(theSemester == null)return;
			
			this.Text = theSemester.SemesterName + " - " + theGrade.GradeName;
			
			//Employee list
			InitialiseComboBoxHeadTeacher();

			//Building list
			InitialiseComboBoxBuilding();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddClass));
			this.gbSemester = new System.Windows.Forms.GroupBox();
			this.gbNote = new System.Windows.Forms.GroupBox();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.gbClassroom = new System.Windows.Forms.GroupBox();
			this.cmbFloor = new System.Windows.Forms.ComboBox();
			this.lblFloor = new System.Windows.Forms.Label();
			this.cmbBuilding = new System.Windows.Forms.ComboBox();
			this.lblBuilding = new System.Windows.Forms.Label();
			this.cmbRoom = new System.Windows.Forms.ComboBox();
			this.lblRoomNumber = new System.Windows.Forms.Label();
			this.gbGeneral = new System.Windows.Forms.GroupBox();
			this.txtClassName = new System.Windows.Forms.TextBox();
			this.lblClassName = new System.Windows.Forms.Label();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.lblClassNumber = new System.Windows.Forms.Label();
			this.lblHeadTeacher = new System.Windows.Forms.Label();
			this.cbTeadTeacher = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.gbSemester.SuspendLayout();
			this.gbNote.SuspendLayout();
			this.gbClassroom.SuspendLayout();
			this.gbGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSemester
			// 
			this.gbSemester.Controls.Add(this.gbNote);
			this.gbSemester.Controls.Add(this.gbClassroom);
			this.gbSemester.Controls.Add(this.gbGeneral);
			this.gbSemester.Location = new System.Drawing.Point(8, 0);
			this.gbSemester.Name = "gbSemester";
			this.gbSemester.Size = new System.Drawing.Size(314, 376);
			this.gbSemester.TabIndex = 0;
			this.gbSemester.TabStop = false;
			// 
			// gbNote
			// 
			this.gbNote.Controls.Add(this.txtNote);
			this.gbNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbNote.Location = new System.Drawing.Point(8, 216);
			this.gbNote.Name = "gbNote";
			this.gbNote.Size = new System.Drawing.Size(296, 152);
			this.gbNote.TabIndex = 5;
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
			this.txtNote.Size = new System.Drawing.Size(290, 133);
			this.txtNote.TabIndex = 6;
			this.txtNote.Text = "";
			// 
			// gbClassroom
			// 
			this.gbClassroom.Controls.Add(this.cmbFloor);
			this.gbClassroom.Controls.Add(this.lblFloor);
			this.gbClassroom.Controls.Add(this.cmbBuilding);
			this.gbClassroom.Controls.Add(this.lblBuilding);
			this.gbClassroom.Controls.Add(this.cmbRoom);
			this.gbClassroom.Controls.Add(this.lblRoomNumber);
			this.gbClassroom.Location = new System.Drawing.Point(8, 112);
			this.gbClassroom.Name = "gbClassroom";
			this.gbClassroom.Size = new System.Drawing.Size(296, 96);
			this.gbClassroom.TabIndex = 4;
			this.gbClassroom.TabStop = false;
			this.gbClassroom.Tag = "FrmTELLERA.ListView.ClassListView.ClassRoom";
			this.gbClassroom.Text = "Classroom";
			// 
			// cmbFloor
			// 
			this.cmbFloor.Location = new System.Drawing.Point(112, 40);
			this.cmbFloor.Name = "cmbFloor";
			this.cmbFloor.Size = new System.Drawing.Size(176, 21);
			this.cmbFloor.TabIndex = 4;
			this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
			// 
			// lblFloor
			// 
			this.lblFloor.Location = new System.Drawing.Point(16, 48);
			this.lblFloor.Name = "lblFloor";
			this.lblFloor.Size = new System.Drawing.Size(72, 16);
			this.lblFloor.TabIndex = 4;
			this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
			this.lblFloor.Text = "Floor:";
			// 
			// cmbBuilding
			// 
			this.cmbBuilding.Location = new System.Drawing.Point(112, 16);
			this.cmbBuilding.Name = "cmbBuilding";
			this.cmbBuilding.Size = new System.Drawing.Size(176, 21);
			this.cmbBuilding.TabIndex = 3;
			this.cmbBuilding.SelectedIndexChanged += new System.EventHandler(this.cmbBuilding_SelectedIndexChanged);
			// 
			// lblBuilding
			// 
			this.lblBuilding.Location = new System.Drawing.Point(16, 24);
			this.lblBuilding.Name = "lblBuilding";
			this.lblBuilding.Size = new System.Drawing.Size(72, 16);
			this.lblBuilding.TabIndex = 2;
			this.lblBuilding.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
			this.lblBuilding.Text = "Building:";
			// 
			// cmbRoom
			// 
			this.cmbRoom.Location = new System.Drawing.Point(112, 64);
			this.cmbRoom.Name = "cmbRoom";
			this.cmbRoom.Size = new System.Drawing.Size(176, 21);
			this.cmbRoom.TabIndex = 5;
			this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
			// 
			// lblRoomNumber
			// 
			this.lblRoomNumber.Location = new System.Drawing.Point(16, 72);
			this.lblRoomNumber.Name = "lblRoomNumber";
			this.lblRoomNumber.Size = new System.Drawing.Size(88, 16);
			this.lblRoomNumber.TabIndex = 0;
			this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
			this.lblRoomNumber.Text = "Room Number:";
			// 
			// gbGeneral
			// 
			this.gbGeneral.Controls.Add(this.txtClassName);
			this.gbGeneral.Controls.Add(this.lblClassName);
			this.gbGeneral.Controls.Add(this.txtNumber);
			this.gbGeneral.Controls.Add(this.lblClassNumber);
			this.gbGeneral.Controls.Add(this.lblHeadTeacher);
			this.gbGeneral.Controls.Add(this.cbTeadTeacher);
			this.gbGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbGeneral.Location = new System.Drawing.Point(8, 8);
			this.gbGeneral.Name = "gbGeneral";
			this.gbGeneral.Size = new System.Drawing.Size(296, 96);
			this.gbGeneral.TabIndex = 0;
			this.gbGeneral.TabStop = false;
			this.gbGeneral.Tag = "Global.General";
			this.gbGeneral.Text = "General";
			// 
			// txtClassName
			// 
			this.txtClassName.Location = new System.Drawing.Point(112, 40);
			this.txtClassName.Name = "txtClassName";
			this.txtClassName.Size = new System.Drawing.Size(176, 20);
			this.txtClassName.TabIndex = 1;
			this.txtClassName.Text = "";
			this.txtClassName.TextChanged += new System.EventHandler(this.txtClassName_TextChanged);
			// 
			// lblClassName
			// 
			this.lblClassName.Location = new System.Drawing.Point(16, 48);
			this.lblClassName.Name = "lblClassName";
			this.lblClassName.Size = new System.Drawing.Size(72, 16);
			this.lblClassName.TabIndex = 3;
			this.lblClassName.Tag = "FrmTELLERA.ListView.ClassListView.ClassName";
			this.lblClassName.Text = "Class Name:";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(112, 16);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(176, 20);
			this.txtNumber.TabIndex = 0;
			this.txtNumber.Text = "";
			// 
			// lblClassNumber
			// 
			this.lblClassNumber.Location = new System.Drawing.Point(16, 24);
			this.lblClassNumber.Name = "lblClassNumber";
			this.lblClassNumber.Size = new System.Drawing.Size(80, 24);
			this.lblClassNumber.TabIndex = 0;
			this.lblClassNumber.Tag = "FrmTELLERA.ListView.ClassListView.ClassNumber";
			this.lblClassNumber.Text = "Class Number:";
			// 
			// lblHeadTeacher
			// 
			this.lblHeadTeacher.Location = new System.Drawing.Point(16, 72);
			this.lblHeadTeacher.Name = "lblHeadTeacher";
			this.lblHeadTeacher.Size = new System.Drawing.Size(80, 16);
			this.lblHeadTeacher.TabIndex = 2;
			this.lblHeadTeacher.Tag = "Global.HeadTeacher";
			this.lblHeadTeacher.Text = "Head Teacher:";
			// 
			// cbTeadTeacher
			// 
			this.cbTeadTeacher.Location = new System.Drawing.Point(112, 64);
			this.cbTeadTeacher.Name = "cbTeadTeacher";
			this.cbTeadTeacher.Size = new System.Drawing.Size(176, 21);
			this.cbTeadTeacher.TabIndex = 2;
			this.cbTeadTeacher.SelectedIndexChanged += new System.EventHandler(this.cbTeadTeacher_SelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(168, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(248, 384);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 7;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(88, 384);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmAddClass
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 414);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbSemester);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddClass";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmClass.AddClass";
			this.Text = "Add New Class";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddClass_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddClass_Load);
			this.gbSemester.ResumeLayout(false);
			this.gbNote.ResumeLayout(false);
			this.gbClassroom.ResumeLayout(false);
			this.gbGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void InitialiseComboBoxBuilding()
		{
			cmbBuilding.Items.Clear();
			theBuildingList		=	m_DataLayer.GetBuildingList();
			if(theBuildingList	!=	null)
			{
				for(int i = 0; i < theBuildingList.Length; i++)
				{
					cmbBuilding.Items.Add(theBuildingList[i].BuildingName);
				}
			}
			// Picking a building invalidates the floor and room below it, so their shown text is
			// cleared.
			cmbFloor.Text	=	string.Empty;
			cmbRoom.Items.Clear();
			cmbRoom.Text	=	string.Empty;
		}
		/// <summary>
		/// Reloads floors for one building. The room list and RoomID are reset so that a room
		/// picked under the previous building is not saved. For example, after building A, floor 1,
		/// room 101, picking building B leaves RoomID at -1 until a new room is picked.
		/// </summary>
		private void InitialiseComboBoxFloor(int BuildingID)
		{
			cmbFloor.Items.Clear();
			theFloorList		=	m_DataLayer.GetFloorListByBuilding(BuildingID);
			if(theFloorList	!=	null)
			{
				for(int i = 0; i < theFloorList.Length; i++)
				{
					cmbFloor.Items.Add(theFloorList[i].FloorName);
				}
			}
			cmbRoom.Items.Clear();
			RoomID	=	-1;
			cmbRoom.Text	=	string.Empty;
		}
		/// <summary>
		/// Only rooms returned as available for this floor and SemesterID are offered, so the list
		/// can be shorter than the floor's full room set.
		/// </summary>
		private void InitialiseComboBoxRoom(int FloorID)
		{
			cmbRoom.Items.Clear();
			// The room query is scoped to SemesterID, so the list depends on InitialistForm having
			// set it first.
			theRoomList		=	m_DataLayer.GetAvaliableClassRoomListByFloor(FloorID, SemesterID);
			if(theRoomList	!=	null)
			{
				for(int i = 0; i < theRoomList.Length; i++)
				{
					cmbRoom.Items.Add(theRoomList[i].RoomNumber);
				}
			}
		}
		/// <summary>
		/// Appends to the combo box without clearing it. It is called once, from InitialistForm.
		/// </summary>
		private void InitialiseComboBoxHeadTeacher()
		{
			theEmployeeList		=	m_DataLayer.GetEmployeeList();
			if(theEmployeeList	!=	null)
			{
				for(int i = 0; i < theEmployeeList.Length; i++)
				{
					cbTeadTeacher.Items.Add(theEmployeeList[i].EmployeeName);
				}
			}

		}
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveClass();
		}
		private void SaveClass()
		{
			// Reset first so that a failed insert or an exception leaves the result as None. Only
			// a positive return from InsertClass sets OK.
			DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Apply stays disabled after this point, because the finally block disposes the form
			// whatever the outcome.
			btnApply.Enabled = false;
			try
			{
				Class theClass = new Class();
				// Every text value is trimmed. The name is non-blank because both save paths
				// require Apply to be enabled, but the number and the note may be empty strings.
				theClass.ClassName			=	txtClassName.Text.Trim();
				theClass.ClassNumber		=	txtNumber.Text.Trim();
				theClass.ClassNote			=	txtNote.Text.Trim();
				theClass.ClassSemesterID	=	SemesterID;
				theClass.ClassGradeID		=	GradeID;
				// EmployeeID and RoomID stay -1 when no head teacher or room was picked, and -1 is
				// then sent with the class.
				theClass.ClassHearTeacherID	=	EmployeeID;
				theClass.ClassRoomID		=	RoomID;

				int i = m_DataLayer.InsertClass(theClass);
				if(i > 0)DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				// Errors are only logged, not shown. The dialog closes with DialogResult still
				// None.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed after every save attempt, whether it worked or not. The
				// caller tells the outcome apart only by DialogResult.
				this.Dispose(true);
			}

		}

		/// <summary>
		/// Finds the building whose name equals the selected text and loads its floors. If no name
		/// matches, the floor list is left as it was.
		/// </summary>
		private void cmbBuilding_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			for(int i = 0; i < theBuildingList.Length; i++)
			{
				// Items are matched back to their records by display text. If two buildings share
				// a name, the first one in the list wins.
				if(cmbBuilding.SelectedItem.ToString() == theBuildingList[i].BuildingName)
				{
					InitialiseComboBoxFloor(theBuildingList[i].BuildingID);
					break;
				}
			}
		}

		/// <summary>
		/// Same name-matching as for buildings, but it loads the rooms for the matched floor. It
		/// does not reset RoomID itself.
		/// </summary>
		private void cmbFloor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			for(int i = 0; i < theFloorList.Length; i++)
			{
				if(cmbFloor.SelectedItem.ToString() == theFloorList[i].FloorName)
				{
					InitialiseComboBoxRoom(theFloorList[i].FloorID);
					break;
				}
			}
		}

		/// <summary>
		/// The first employee whose name equals the selected text supplies EmployeeID. A null list
		/// leaves EmployeeID unchanged.
		/// </summary>
		private void cbTeadTeacher_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(theEmployeeList != null)
			{
				for(int i = 0; i < theEmployeeList.Length; i++)
				{
					if(cbTeadTeacher.SelectedItem.ToString() == theEmployeeList[i].EmployeeName)
					{
						EmployeeID	=	theEmployeeList[i].EmployeeID;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Runs on every keystroke. For example, "  " trims to length 0 and keeps Apply off, while
		/// " 7A " trims to "7A" and turns it on.
		/// </summary>
		private void txtClassName_TextChanged(object sender, System.EventArgs e)
		{
			if(txtClassName.Text.Trim().Length > 0)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		/// <summary>
		/// Matches the chosen room number against the current room list and stores that room's ID
		/// for SaveClass.
		/// </summary>
		private void cmbRoom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(theRoomList != null)
			{
				for(int i = 0; i < theRoomList.Length; i++)
				{
					if(cmbRoom.SelectedItem.ToString() == theRoomList[i].RoomNumber)
					{
						RoomID	=	theRoomList[i].RoomID;
						break;
					}
				}
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The form's localized title is used as the keyword to look up in the help index.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetTextByControl(this));
		}

		/// <summary>
		/// DialogResult is set before Dispose so the caller still reads Cancel after the form
		/// closes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		/// <summary>
		/// Adds the form to frmMain.openForms once it loads.
		/// </summary>
		private void FrmAddClass_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		private void FrmAddClass_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the focused control, so Enter in any
			// field but the note saves once Apply is enabled.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled && !txtNote.Focused)
			{
				SaveClass();
			}
		}
		/// <summary>
		/// Overwrites the designer captions of the form, buttons, group boxes and labels with the
		/// text Helper.GetTextByControl returns for each one. Text boxes and combo boxes are left
		/// as they are.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text	=	Helper.GetTextByControl(this);
			btnApply.Text	=	Helper.GetTextByControl(btnApply);
			btnCancel.Text	=	Helper.GetTextByControl(btnCancel);
			btnHelp.Text		=	Helper.GetTextByControl(btnHelp);
			gbGeneral.Text	=	Helper.GetTextByControl(gbGeneral);
			gbNote.Text		=	Helper.GetTextByControl(gbNote);
			gbClassroom.Text	=	Helper.GetTextByControl(gbClassroom);
			
			lblClassNumber.Text	=	Helper.GetTextByControl(lblClassNumber);
			lblClassName.Text	=	Helper.GetTextByControl(lblClassName);
			lblHeadTeacher.Text	=	Helper.GetTextByControl(lblHeadTeacher);
			lblBuilding.Text	=	Helper.GetTextByControl(lblBuilding);
			lblFloor.Text		=	Helper.GetTextByControl(lblFloor);
			lblRoomNumber.Text	=	Helper.GetTextByControl(lblRoomNumber);
		}
	}
}
