/*
 * Edits one class record in a tabbed dialog. The constructor fills the head teacher and building
 * lists, then loads the class and selects its room by going through building, floor and room. Each
 * combo's change handler loads the next level's list from the DataLayer. While bFirstTime is true,
 * the handlers only resolve IDs. After that, each edit handler compares its field with the loaded
 * class, sets a per-field flag and calls FormDataChange to switch Apply on or off. SaveClass
 * copies the fields and resolved IDs into the loaded class, passes it to UpdateClass, sets
 * DialogResult from the return code and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA {
	/// <summary>
	/// Property dialog for one class. It loads the class, the employees and the building/floor/room
	/// hierarchy from the DataLayer, tracks per-field changes against the loaded values, and saves
	/// or marks the class deleted through UpdateClass.
	/// </summary>
	public class FrmClassProperty : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.RichTextBox txtNote;
        private System.Windows.Forms.ComboBox cbHeadTeacher;
        private System.Windows.Forms.TextBox txtClassName;
        /// <summary>
        /// Checking ckbActivate makes SaveClass write the Deleted status and locks every edit field
        /// until it is unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbActivate;
        private System.Windows.Forms.TextBox txtClassNumber;
        private System.Windows.Forms.ComboBox cmbRoom;
        private System.Windows.Forms.ComboBox cmbFloor;
        private System.Windows.Forms.ComboBox cmbBuilding;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Toggling this box swaps both the head teacher combo items and theEmployeeList between
        /// the full list and the list returned for this class by GetNoHeadTeacherEmployeeList.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbShowNoHeadTeacherEmployee;
        private System.Windows.Forms.Label lblClassNumber;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.Label lblHeadTeacher;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabLocation;
        private System.Windows.Forms.TabPage tabNote;
        private System.Windows.Forms.Label lblBuilding;
        private System.Windows.Forms.Label lblFloor;
        private System.Windows.Forms.Label lblRoomNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Every load and the final UpdateClass call go through this instance, which the
        /// constructor sets before InitialiseFrom runs.
        /// </summary>
        private DataLayer m_DataLayer = null;
        private int ClassID = -1;
        /// <summary>
        /// Loaded once in InitialiseFrom. It stays null if GetClassDetails finds nothing, and the
        /// edit handlers check it for null before comparing. SaveClass overwrites its fields in
        /// place before sending it back.
        /// </summary>
        private TELLERA.ClassWR.Class theClass = null;
        /// <summary>
        /// The building, floor and room arrays match their combo items by display name. Each array
        /// is replaced whenever its combo is refilled.
        /// </summary>
        private TELLERA.BuildingWR.Building[] theBuildingList = null;
        private TELLERA.BuildingWR.Floor[] theFloorList = null;
        private TELLERA.BuildingWR.Room[] theRoomList = null;
        private TELLERA.BuildingWR.Room theClassRoom = null;
        /// <summary>
        /// Stays -1 until a room is loaded from the class or picked in cmbRoom.
        /// </summary>
        private int classRoomID = -1;
        /// <summary>
        /// Starts as the full employee list. It is the list that cbHeadTeacher_SelectedIndexChanged
        /// searches, so it must match the items currently in cbHeadTeacher.
        /// </summary>
        private TELLERA.EmployeeWR.Employee[] theEmployeeList = null;
        /// <summary>
        /// Set only when a head teacher is picked in cbHeadTeacher, by name lookup.
        /// </summary>
        private int EmployeeID = -1;
        /// <summary>
        /// The value SaveClass writes to ClassStatus.
        /// </summary>
        private int status = 1;

        /// <summary>
        /// True only during InitialiseFrom. It keeps the handlers fired by programmatic filling
        /// from counting as user edits.
        /// </summary>
        private bool bFirstTime = true;
        /// <summary>
        /// Flags per field: 1 room, 2 head teacher, 3 class number, 5 class name, 6 note.
        /// </summary>
        private bool bChanged1 = false;
        private bool bChanged2 = false;
        private bool bChanged3 = false;
        private bool bChanged4 = false;
        private bool bChanged5 = false;
        private bool bChanged6 = false;

        private frmMain theParent = null;

		public FrmClassProperty(DataLayer dl, int CID, Form f)
		{
            // Loading runs synchronously inside the constructor, so the wait cursor covers all
            // DataLayer calls in InitialiseFrom.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Localised texts are applied before data loading. The caption is then replaced by the
            // class name if the class is found.
            this.InitialiseUILanguage();

            this.m_DataLayer = dl;
            this.ClassID = CID;
            // The cast requires the owner form to be a frmMain. Any other form throws
            // InvalidCastException.
            this.theParent = (frmMain)f;

            // Must run after m_DataLayer and ClassID are set, because every lookup in it uses
            // them.
            InitialiseFrom();

            this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The data arrays and loaded class are
			// not touched.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmClassProperty));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.ckbShowNoHeadTeacherEmployee = new System.Windows.Forms.CheckBox();
            this.cbHeadTeacher = new System.Windows.Forms.ComboBox();
            this.lblHeadTeacher = new System.Windows.Forms.Label();
            this.txtClassName = new System.Windows.Forms.TextBox();
            this.lblClassName = new System.Windows.Forms.Label();
            this.ckbActivate = new System.Windows.Forms.CheckBox();
            this.txtClassNumber = new System.Windows.Forms.TextBox();
            this.lblClassNumber = new System.Windows.Forms.Label();
            this.tabLocation = new System.Windows.Forms.TabPage();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.lblRoomNumber = new System.Windows.Forms.Label();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.cmbBuilding = new System.Windows.Forms.ComboBox();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.tabNote = new System.Windows.Forms.TabPage();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabLocation.SuspendLayout();
            this.tabNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(160, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Location = new System.Drawing.Point(240, 264);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 6;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabLocation);
            this.tabControl1.Controls.Add(this.tabNote);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(322, 256);
            this.tabControl1.TabIndex = 5;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.ckbShowNoHeadTeacherEmployee);
            this.tabGeneral.Controls.Add(this.cbHeadTeacher);
            this.tabGeneral.Controls.Add(this.lblHeadTeacher);
            this.tabGeneral.Controls.Add(this.txtClassName);
            this.tabGeneral.Controls.Add(this.lblClassName);
            this.tabGeneral.Controls.Add(this.ckbActivate);
            this.tabGeneral.Controls.Add(this.txtClassNumber);
            this.tabGeneral.Controls.Add(this.lblClassNumber);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(314, 230);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            // 
            // ckbShowNoHeadTeacherEmployee
            // 
            this.ckbShowNoHeadTeacherEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbShowNoHeadTeacherEmployee.Location = new System.Drawing.Point(88, 96);
            this.ckbShowNoHeadTeacherEmployee.Name = "ckbShowNoHeadTeacherEmployee";
            this.ckbShowNoHeadTeacherEmployee.Size = new System.Drawing.Size(200, 24);
            this.ckbShowNoHeadTeacherEmployee.TabIndex = 3;
            this.ckbShowNoHeadTeacherEmployee.Tag = "FrmClass.NoHeadTeachers";
            this.ckbShowNoHeadTeacherEmployee.Text = "Show No-Head Teacher Employees";
            this.ckbShowNoHeadTeacherEmployee.CheckedChanged += new System.EventHandler(this.ckbShowNoHeadTeacherEmployee_CheckedChanged);
            // 
            // cbHeadTeacher
            // 
            this.cbHeadTeacher.Location = new System.Drawing.Point(104, 72);
            this.cbHeadTeacher.Name = "cbHeadTeacher";
            this.cbHeadTeacher.Size = new System.Drawing.Size(184, 21);
            this.cbHeadTeacher.TabIndex = 15;
            this.cbHeadTeacher.SelectedIndexChanged += new System.EventHandler(this.cbHeadTeacher_SelectedIndexChanged);
            // 
            // lblHeadTeacher
            // 
            this.lblHeadTeacher.Location = new System.Drawing.Point(16, 72);
            this.lblHeadTeacher.Name = "lblHeadTeacher";
            this.lblHeadTeacher.Size = new System.Drawing.Size(80, 16);
            this.lblHeadTeacher.TabIndex = 14;
            this.lblHeadTeacher.Tag = "Global.HeadTeacher";
            this.lblHeadTeacher.Text = "Head Teacher:";
            // 
            // txtClassName
            // 
            this.txtClassName.Location = new System.Drawing.Point(104, 48);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(184, 20);
            this.txtClassName.TabIndex = 2;
            this.txtClassName.Text = "";
            this.txtClassName.TextChanged += new System.EventHandler(this.txtClassName_TextChanged);
            // 
            // lblClassName
            // 
            this.lblClassName.Location = new System.Drawing.Point(16, 48);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(72, 16);
            this.lblClassName.TabIndex = 12;
            this.lblClassName.Tag = "FrmTELLERA.ListView.ClassListView.ClassName";
            this.lblClassName.Text = "Class Name:";
            // 
            // ckbActivate
            // 
            this.ckbActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbActivate.Location = new System.Drawing.Point(24, 192);
            this.ckbActivate.Name = "ckbActivate";
            this.ckbActivate.Size = new System.Drawing.Size(120, 24);
            this.ckbActivate.TabIndex = 11;
            this.ckbActivate.Tag = "FrmClass.DeleteClass";
            this.ckbActivate.Text = "Delete this Class";
            this.ckbActivate.CheckedChanged += new System.EventHandler(this.ckbActivate_CheckedChanged);
            // 
            // txtClassNumber
            // 
            this.txtClassNumber.Location = new System.Drawing.Point(104, 24);
            this.txtClassNumber.Name = "txtClassNumber";
            this.txtClassNumber.Size = new System.Drawing.Size(112, 20);
            this.txtClassNumber.TabIndex = 0;
            this.txtClassNumber.Text = "";
            this.txtClassNumber.TextChanged += new System.EventHandler(this.txtClassNumber_TextChanged);
            // 
            // lblClassNumber
            // 
            this.lblClassNumber.Location = new System.Drawing.Point(16, 24);
            this.lblClassNumber.Name = "lblClassNumber";
            this.lblClassNumber.Size = new System.Drawing.Size(80, 16);
            this.lblClassNumber.TabIndex = 9;
            this.lblClassNumber.Tag = "FrmTELLERA.ListView.ClassListView.ClassNumber";
            this.lblClassNumber.Text = "Class Number:";
            // 
            // tabLocation
            // 
            this.tabLocation.Controls.Add(this.cmbRoom);
            this.tabLocation.Controls.Add(this.lblRoomNumber);
            this.tabLocation.Controls.Add(this.cmbFloor);
            this.tabLocation.Controls.Add(this.lblFloor);
            this.tabLocation.Controls.Add(this.cmbBuilding);
            this.tabLocation.Controls.Add(this.lblBuilding);
            this.tabLocation.Location = new System.Drawing.Point(4, 22);
            this.tabLocation.Name = "tabLocation";
            this.tabLocation.Size = new System.Drawing.Size(314, 230);
            this.tabLocation.TabIndex = 1;
            this.tabLocation.Tag = "FrmTELLERA.ListView.ItemListView.Location";
            this.tabLocation.Text = "Location";
            // 
            // cmbRoom
            // 
            this.cmbRoom.Location = new System.Drawing.Point(104, 72);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(184, 21);
            this.cmbRoom.TabIndex = 11;
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // lblRoomNumber
            // 
            this.lblRoomNumber.Location = new System.Drawing.Point(16, 72);
            this.lblRoomNumber.Name = "lblRoomNumber";
            this.lblRoomNumber.Size = new System.Drawing.Size(72, 16);
            this.lblRoomNumber.TabIndex = 10;
            this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
            this.lblRoomNumber.Text = "Room:";
            // 
            // cmbFloor
            // 
            this.cmbFloor.Location = new System.Drawing.Point(104, 48);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(184, 21);
            this.cmbFloor.TabIndex = 9;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // lblFloor
            // 
            this.lblFloor.Location = new System.Drawing.Point(16, 48);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(72, 16);
            this.lblFloor.TabIndex = 8;
            this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
            this.lblFloor.Text = "Floor:";
            // 
            // cmbBuilding
            // 
            this.cmbBuilding.Location = new System.Drawing.Point(104, 24);
            this.cmbBuilding.Name = "cmbBuilding";
            this.cmbBuilding.Size = new System.Drawing.Size(184, 21);
            this.cmbBuilding.TabIndex = 7;
            this.cmbBuilding.SelectedIndexChanged += new System.EventHandler(this.cmbBuilding_SelectedIndexChanged);
            // 
            // lblBuilding
            // 
            this.lblBuilding.Location = new System.Drawing.Point(16, 24);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(56, 16);
            this.lblBuilding.TabIndex = 6;
            this.lblBuilding.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
            this.lblBuilding.Text = "Building:";
            // 
            // tabNote
            // 
            this.tabNote.Controls.Add(this.txtNote);
            this.tabNote.Location = new System.Drawing.Point(4, 22);
            this.tabNote.Name = "tabNote";
            this.tabNote.Size = new System.Drawing.Size(314, 230);
            this.tabNote.TabIndex = 2;
            this.tabNote.Tag = "Global.Note";
            this.tabNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(0, 0);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(314, 230);
            this.txtNote.TabIndex = 1;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(80, 264);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmClassProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(322, 294);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClassProperty";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Class Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmClassProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmClassProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabLocation.ResumeLayout(false);
            this.tabNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Init Form
        /// <summary>
        /// Runs with bFirstTime still true, so the change handlers fired by filling fields and
        /// setting selections here never set a change flag. Apply stays off after loading. If the
        /// class is not found, the early return leaves bFirstTime true, and edits then never enable
        /// Apply.
        /// </summary>
        private void InitialiseFrom()
        {
            // Apply starts disabled. Only a later edit flag or the delete box can enable it.
            btnApply.Enabled = false;

            // Employees are loaded before the class, so the head teacher combo already holds names
            // when the loaded head teacher is selected below.
            theEmployeeList = m_DataLayer.GetEmployeeList();
            if (this.theEmployeeList != null)
            {
                InitialiseComboBoxHeadTeacher(theEmployeeList);
            }
            // Buildings must be listed before the class room is resolved, because the building
            // search below reads theBuildingList.
            InitialiseComboBoxBuilding();

            theClass = m_DataLayer.GetClassDetails(this.ClassID);
            if (this.theClass == null)
            {
                return;
            }

            this.Text = this.theClass.ClassName;

            txtClassNumber.Text = this.theClass.ClassNumber;
            txtClassName.Text = this.theClass.ClassName;

            if (theEmployeeList != null)
            {
                for (int i = 0; i < this.theEmployeeList.Length; i++)
                {
                    // Selecting the matching name fires cbHeadTeacher_SelectedIndexChanged, which
                    // fills EmployeeID even though bFirstTime is still true. If no employee has
                    // the loaded ID, EmployeeID stays -1, and SaveClass writes -1 unless a head
                    // teacher is picked.
                    if (this.theEmployeeList[i].EmployeeID == theClass.ClassHearTeacherID)
                    {
                        cbHeadTeacher.SelectedIndex = cbHeadTeacher.FindStringExact(theEmployeeList[i].EmployeeName);
                    }
                }
            }
            txtNote.Text = theClass.ClassNote;

            // classRoomID starts as the stored room, so a save without a room edit writes the same
            // room back.
            classRoomID = theClass.ClassRoomID;
            
            // A room ID of zero or less skips the room lookup and leaves the building, floor and
            // room combos unselected.
            if (classRoomID > 0)
            {
                theClassRoom = m_DataLayer.GetRoomDetails(classRoomID);
            }            

            if (theClassRoom != null)
            {
                if (theBuildingList != null)
                {
                    for (int j = 0; j < theBuildingList.Length; j++)
                    {
                        if (theBuildingList[j].BuildingID == this.theClassRoom.RoomBuildingID)
                        {
                            // Setting SelectedIndex fires cmbBuilding_SelectedIndexChanged, which
                            // already loads the floors. The explicit call below loads them again
                            // for the room's own building ID. FindString returns the first item
                            // that starts with the name, or -1, which clears the selection.
                            cmbBuilding.SelectedIndex = cmbBuilding.FindStringExact(theBuildingList[j].BuildingName);
                        }
                    }
                }

                // Example: room 12 on floor 7 of building 3. Building 3 is selected and floors are
                // loaded for 3. Floor 7 is selected, which loads its rooms, and they are loaded
                // again below. Room 12 is then selected by number, and its handler sets
                // classRoomID to 12.
                this.InitialiseComboBoxFloor(theClassRoom.RoomBuildingID);

                if (theFloorList != null)
                {
                    for (int k = 0; k < theFloorList.Length; k++)
                    {
                        if (theFloorList[k].FloorID == this.theClassRoom.RoomFloorID)
                        {
                            cmbFloor.SelectedIndex = cmbFloor.FindStringExact(theFloorList[k].FloorName);
                        }
                    }
                }

                // Rooms are loaded for the room's own floor ID, independent of whether a floor
                // name was matched above.
                this.InitialiseComboBoxRoom(theClassRoom.RoomFloorID);

                if (theRoomList != null)
                {
                    for (int l = 0; l < theRoomList.Length; l++)
                    {
                        if (theRoomList[l].RoomID == this.theClassRoom.RoomID)
                        {
                            // SelectedItem matches by equality with the RoomNumber string. Its
                            // change event stores the room's ID in classRoomID.
                            cmbRoom.SelectedItem = theRoomList[l].RoomNumber;
                        }
                    }
                }
            }
            // Only from here on do the change handlers set flags and update Apply.
            bFirstTime = false;
        }

        private void InitialiseComboBoxBuilding()
        {
            // Floors and rooms are cleared too, so no floor or room from an earlier building stays
            // selectable.
            this.cmbBuilding.Items.Clear();

            cmbFloor.Items.Clear();
            cmbFloor.Text = string.Empty;

            cmbRoom.Items.Clear();
            cmbRoom.Text = string.Empty;

            this.theBuildingList = m_DataLayer.GetBuildingList();
            if (theBuildingList != null)
            {
                for (int i = 0; i < this.theBuildingList.Length; i++)
                {
                    this.cmbBuilding.Items.Add(theBuildingList[i].BuildingName);
                }
            }
        }

        /// <summary>
        /// The combo holds only names, so all later matching back to an employee is done by name
        /// against the list passed in here.
        /// </summary>
        private void InitialiseComboBoxHeadTeacher(TELLERA.EmployeeWR.Employee[] theEmployeeList)
        {
            this.cbHeadTeacher.Items.Clear();

            if (theEmployeeList != null)
            {
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    this.cbHeadTeacher.Items.Add(theEmployeeList[i].EmployeeName);
                }
            }
        }

        private void InitialiseComboBoxFloor(int BuildingID)
        {
            this.cmbFloor.Items.Clear();

            // Rooms belong to the previous floor list and are cleared with it.
            this.cmbRoom.Items.Clear();
            this.cmbRoom.Text = string.Empty;
            // After loading, picking another building resets classRoomID to the stored room and
            // clears the room flag. A save made after changing only the building therefore keeps
            // the original room. theClass is never null here, because bFirstTime stays true when
            // the class was not found.
            if (!this.bFirstTime)
            {
                this.classRoomID = this.theClass.ClassRoomID;
                this.bChanged1 = false;
                FormDataChange();
            }

            // The floor list returned for the building replaces theFloorList. A null result leaves
            // the floor combo empty.
            this.theFloorList = m_DataLayer.GetFloorListByBuilding(BuildingID);
            if (this.theFloorList != null)
            {
                for (int i = 0; i < this.theFloorList.Length; i++)
                {
                    cmbFloor.Items.Add(theFloorList[i].FloorName);
                }
            }
        }

        private void InitialiseComboBoxRoom(int FloorID)
        {
            // classRoomID is not reset here, so picking a floor without picking a room keeps the
            // previous room ID.
            this.cmbRoom.Items.Clear();

            // Only rooms returned for class use on this floor are listed.
            this.theRoomList = m_DataLayer.GetClassRoomListByFloor(FloorID);
            if (this.theRoomList != null)
            {
                for (int i = 0; i < this.theRoomList.Length; i++)
                {
                    cmbRoom.Items.Add(theRoomList[i].RoomNumber);
                }
            }
        }
        #endregion


        #region Form Controler
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel returns Cancel to the caller and disposes the form without saving.
            DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file set on helpProvider1 at a keyword-index entry whose keyword
            // comes from Helper.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyClass"));
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            SaveClass();
        }

        private void SaveClass()
        {
            // Set first so the caller sees No unless a successful update sets OK, or a successful
            // deletion Yes. Blocked deletions, failures and exceptions leave it at No.
            DialogResult = DialogResult.No;
            // Disabling Apply first also blocks FrmClassProperty_KeyDown, which checks
            // btnApply.Enabled, from starting a second save while this one runs.
            this.Cursor = Cursors.WaitCursor;
            this.btnApply.Enabled = false;

            try
            {
                // Values are trimmed on save, but the change handlers compare untrimmed text.
                // Adding only surrounding spaces enables Apply yet saves the original value.
                theClass.ClassNumber = txtClassNumber.Text.Trim();
                theClass.ClassName = txtClassName.Text.Trim();
                // status starts at 1 and is only ever set to Deleted here. Unchecking the box
                // later in the same dialog does not reset it.
                if (ckbActivate.Checked)
                {
                    this.status = (int)StatusType.Deleted;
                }
                theClass.ClassStatus = status;
                // classRoomID and EmployeeID are the IDs resolved by the combo handlers. Either
                // can be -1 when nothing was resolved.
                theClass.ClassRoomID = classRoomID;
                theClass.ClassHearTeacherID = EmployeeID;
                theClass.ClassNote = txtNote.Text.Trim();

                // Any return code not matched below shows no message and leaves DialogResult at
                // No.
                int n = m_DataLayer.UpdateClass(theClass);
                string strMessage;
                // Each Exist... code means linked records of that kind block the deletion. The
                // user is told which kind, and the class is left unchanged.
                switch (n)
                {
                    // Yes tells the caller that the class was deleted, and OK that it was updated.
                    case (int)Return.Success:
                        if (ckbActivate.Checked)
                        {
                            this.DialogResult = DialogResult.Yes;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                        break;

                    case (int)Return.ExistStudents:
                        strMessage = Helper.GetValueByKey("FrmClass.msgDeletStudents");
                        // Each blocked-deletion case shows a localised message under the same
                        // fixed caption and leaves DialogResult at No.
                        MessageBox.Show(strMessage, "School Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case (int)Return.ExistSubjects:
                        strMessage = Helper.GetValueByKey("FrmClass.msgDeletSubjects");
                        MessageBox.Show(strMessage, "School Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case (int)Return.ExistTimetables:
                        strMessage = Helper.GetValueByKey("FrmClass.msgDeletTimetables");
                        MessageBox.Show(strMessage, "School Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case (int)Return.ExistAttendances:
                        strMessage = Helper.GetValueByKey("FrmClass.msgDeletAttendances");
                        MessageBox.Show(strMessage, "School Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case (int)Return.ExistDocuments:
                        strMessage = Helper.GetValueByKey("FrmClass.msgDeletDocuments");
                        MessageBox.Show(strMessage, "School Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged, and the dialog still closes in the finally block.
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs after every outcome, including a blocked deletion or a logged exception, so
                // the dialog always closes after a save attempt.
                this.Dispose();
            }
        }

        /// <summary>
        /// Choosing a floor reloads the room list for the first floor in theFloorList whose name
        /// equals the selected text.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The floor list is searched by name, and the first match supplies the floor ID for
            // the room list.
            for (int i = 0; i < this.theFloorList.Length; i++)
            {
                if (cmbFloor.SelectedItem.ToString() == this.theFloorList[i].FloorName)
                {
                    this.InitialiseComboBoxRoom(this.theFloorList[i].FloorID);
                    return;
                }
            }
        }

        /// <summary>
        /// Choosing a building reloads the floors through InitialiseComboBoxFloor, which also
        /// clears the rooms and, after loading, resets the room state.
        /// </summary>
        private void cmbBuilding_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.theBuildingList.Length; i++)
            {
                if (cmbBuilding.SelectedItem.ToString() == theBuildingList[i].BuildingName)
                {
                    this.InitialiseComboBoxFloor(theBuildingList[i].BuildingID);
                    return;
                }
            }
        }

        /// <summary>
        /// Resolves the picked room number to its ID. During loading this is how classRoomID gets
        /// the stored room's ID.
        /// </summary>
        private void cmbRoom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.theRoomList != null)
            {
                for (int i = 0; i < this.theRoomList.Length; i++)
                {
                    // Matches by room number. If nothing matches, classRoomID keeps its previous
                    // value.
                    if (this.theRoomList[i].RoomNumber == this.cmbRoom.SelectedItem.ToString())
                    {
                        this.classRoomID = this.theRoomList[i].RoomID;
                        break;
                    }
                }
            }

            // Compares against the loaded ClassRoomID, so choosing the original room again clears
            // the flag.
            if (!this.bFirstTime && this.theClass != null)
            {
                // Example: loaded room 12. Picking room 15 sets the flag. Picking room 12 again
                // clears it, and Apply goes off if no other flag is set.
                if (this.classRoomID != this.theClass.ClassRoomID)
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

        /// <summary>
        /// Runs for both programmatic and user selection, so EmployeeID always follows the last
        /// selected name.
        /// </summary>
        private void cbHeadTeacher_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.theEmployeeList != null)
            {
                for (int i = 0; i < this.theEmployeeList.Length; i++)
                {
                    // Head teachers are identified by display name. The first employee with that
                    // name supplies EmployeeID.
                    if (cbHeadTeacher.SelectedItem.ToString() == this.theEmployeeList[i].EmployeeName)
                    {
                        EmployeeID = theEmployeeList[i].EmployeeID;
                        break;
                    }
                }
            }
            if (!this.bFirstTime && this.theClass != null)
            {
                // The resolved ID is compared with the loaded head teacher ID. Choosing the
                // original head teacher again clears the flag.
                if (EmployeeID != this.theClass.ClassHearTeacherID)
                {
                    this.bChanged2 = true;
                }
                else
                {
                    this.bChanged2 = false;
                }
                FormDataChange();
            }
        }

        /// <summary>
        /// The comparison is with the untrimmed loaded class number, so restoring the exact
        /// original text clears the flag.
        /// </summary>
        private void txtClassNumber_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.bFirstTime && this.theClass != null)
            {
                if (txtClassNumber.Text != this.theClass.ClassNumber)
                {
                    this.bChanged3 = true;
                }
                else
                {
                    this.bChanged3 = false;
                }
                FormDataChange();
            }
        }

        /// <summary>
        /// Ignored during loading, so the delete box never changes control state before
        /// InitialiseFrom finishes.
        /// </summary>
        private void ckbActivate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bFirstTime)
            {
                return;
            }

            // While deletion is checked, all edit fields are locked and Apply depends on this box
            // alone. FormDataChange is not consulted in either branch.
            if (ckbActivate.Checked)
            {
                txtClassNumber.Enabled = false;
                txtClassName.Enabled = false;
                cbHeadTeacher.Enabled = false;
                txtNote.Enabled = false;
                cmbBuilding.Enabled = false;
                cmbFloor.Enabled = false;
                cmbRoom.Enabled = false;
                btnApply.Enabled = true;
            }
            else
            {
                txtClassNumber.Enabled = true;
                txtClassName.Enabled = true;
                cbHeadTeacher.Enabled = true;
                txtNote.Enabled = true;
                cmbBuilding.Enabled = true;
                cmbFloor.Enabled = true;
                cmbRoom.Enabled = true;
                // Unchecking disables Apply even if field flags are still set. It enables again
                // only on the next edit that calls FormDataChange.
                btnApply.Enabled = false;
            }
        }

        private void txtClassName_TextChanged(object sender, System.EventArgs e)
        {
            // Follows the same pattern as the class number: flag bChanged5 against the loaded
            // ClassName, then recompute Apply.
            if (!this.bFirstTime && this.theClass != null)
            {
                if (txtClassName.Text != this.theClass.ClassName)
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
            // The note is compared with the loaded ClassNote, so an edit that restores the exact
            // original text clears the flag.
            if (!this.bFirstTime && this.theClass != null)
            {
                if (txtNote.Text != this.theClass.ClassNote)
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

        /// <summary>
        /// Apply is enabled while any per-field flag is set. Reverting a field to its loaded value
        /// clears that field's flag.
        /// </summary>
        private void FormDataChange()
        {
            // bChanged4 is included in the check but is never set by any handler shown.
            if (bChanged1==true || bChanged2==true || bChanged3==true || bChanged4==true || bChanged5==true || bChanged6==true)
            {
                this.btnApply.Enabled = true;
            }
            else
            {
                this.btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// The form adds itself to the static frmMain.openForms list when it is first shown.
        /// </summary>
        private void FrmClassProperty_Load(object sender, System.EventArgs e)
        {
            // Registers this dialog in frmMain's list of open forms once it is shown.
            frmMain.openForms.Add(this);
        }

        private void FrmClassProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any control except the multi-line note
            // box saves while Apply is enabled.
            if (e.KeyCode == Keys.Enter && btnApply.Enabled==true && !txtNote.Focused)
            {
                this.SaveClass();
            }
        }

        /// <summary>
        /// Either branch clears the combo and refills it, so the visible selection is lost.
        /// EmployeeID keeps its last resolved value until a new name is picked.
        /// </summary>
        private void ckbShowNoHeadTeacherEmployee_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ckbShowNoHeadTeacherEmployee.Checked == true)
            {
                // Replaces theEmployeeList as well as the combo items. Later lookups by name in
                // cbHeadTeacher_SelectedIndexChanged use whichever list was loaded last.
                this.theEmployeeList = this.m_DataLayer.GetNoHeadTeacherEmployeeList(this.ClassID);
                this.InitialiseComboBoxHeadTeacher(this.theEmployeeList);
            }
            else
            {
                // Unchecking restores the full employee list, the same call InitialiseFrom uses.
                this.theEmployeeList = this.m_DataLayer.GetEmployeeList();
                this.InitialiseComboBoxHeadTeacher(this.theEmployeeList);
            }
        }
        #endregion


        #region Init UI Language
        /// <summary>
        /// Each control's visible text is replaced by the text Helper.GetTextByControl returns for
        /// that control. The designer texts remain only until this runs in the constructor.
        /// </summary>
        private void InitialiseUILanguage()
        {
            //Initialise text for Controls

            this.Text = Helper.GetTextByControl(this);
            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);

            this.tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
            this.tabNote.Text = Helper.GetTextByControl(this.tabNote);
            this.tabLocation.Text = Helper.GetTextByControl(this.tabLocation);

            this.lblClassNumber.Text = Helper.GetTextByControl(this.lblClassNumber);
            this.lblClassName.Text = Helper.GetTextByControl(this.lblClassName);
            this.lblHeadTeacher.Text = Helper.GetTextByControl(this.lblHeadTeacher);
            this.lblBuilding.Text = Helper.GetTextByControl(this.lblBuilding);
            this.lblFloor.Text = Helper.GetTextByControl(this.lblFloor);
            this.lblRoomNumber.Text = Helper.GetTextByControl(this.lblRoomNumber);
            this.ckbActivate.Text = Helper.GetTextByControl(this.ckbActivate);
            this.ckbShowNoHeadTeacherEmployee.Text = Helper.GetTextByControl(this.ckbShowNoHeadTeacherEmployee);

        }
        #endregion
	}
}
