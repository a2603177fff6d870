/*
 * Shows one room's number, type name, area and seat limit, and lets the user pick an employee to
 * place in that room through the data layer. The constructor builds the controls, localises their
 * texts and then fills them from the room and the room-type list. Only room type 2 loads employee
 * names into the combo box. The selection handler maps the chosen name back to an entry in
 * theEmployeeList and keeps its ID in EmployeeID. Apply or the Enter key sends that ID with the
 * room's ID to UpdateEmployeeOffice, sets the dialog result and disposes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TELLERA.BuildingWR;
using TELLERA.EmployeeWR;

#endregion

namespace TELLERA
{
    /// <summary>
    /// Dialog that assigns one employee to an office room and saves the result through the data
    /// layer.
    /// </summary>
    public class FrmAddPersonRoom : Form
    {
        private GroupBox groupBox1;
        private Label lblArea;
        private Label lblMax;
        private GroupBox groupBox2;
        private ComboBox cmbPerson;
        private Label lblRoom;
        private Label lblPerson;
        private Label lblType;
        private Label lblPosition;
        private Label lblSex;
        private Button btnCancel;
        private Button btnApply;
        private CheckBox ckbShowAll;
        private Button btnHelp;
        private HelpProvider helpProvider1;
        private Label lblRoomNumber;
        private Label lblArea1;
        private Label lblType1;
        private Label lblMaxSeats1;
        private Label lblSex1;
        private Label lblPosition1;
        /// <summary>
        /// The array behind the combo box. It is replaced on every refill, and the selection
        /// handler searches it to turn a picked name into an employee.
        /// </summary>
        private TELLERA.EmployeeWR.Employee[] theEmployeeList;

        public FrmAddPersonRoom(DataLayer dl, Room rm, RoomType[] rtl)
        {
            //
            // Required for Windows Form Designer support
            //
            Cursor = Cursors.WaitCursor;
            // Controls must exist before their texts can be localised or filled from the room.
            InitializeComponent();
            InitialiseUILanguage();
            if (dl == null || rm == null || rtl == null)
            {
                Dispose(true);
            }
            m_DataLayer = dl;
            theRoom = rm;
            theRoomTypeList = rtl;
            InitialiseFrom();
            Cursor = Cursors.Default;
        }

        private Container components = null;
        private DataLayer m_DataLayer;
        private Room theRoom;
        private RoomType[] theRoomTypeList;
        /// <summary>
        /// A value of -1 means no employee has been resolved. SaveEmployee sends whatever value is
        /// held here, including -1 when nothing was picked.
        /// </summary>
        private int EmployeeID = -1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control given a Tag here also has a line in InitialiseUILanguage, which replaces
        /// the English Text set here. The Apply button's Click event is wired to btnAdd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager rm = new ResourceManager(typeof (FrmAddPersonRoom));
            this.groupBox1 = new GroupBox();
            this.ckbShowAll = new CheckBox();
            this.lblSex = new Label();
            this.lblSex1 = new Label();
            this.lblPosition = new Label();
            this.lblPosition1 = new Label();
            this.lblType = new Label();
            this.lblType1 = new Label();
            this.cmbPerson = new ComboBox();
            this.lblPerson = new Label();
            this.groupBox2 = new GroupBox();
            this.lblMax = new Label();
            this.lblMaxSeats1 = new Label();
            this.lblArea = new Label();
            this.lblArea1 = new Label();
            this.lblRoom = new Label();
            this.lblRoomNumber = new Label();
            this.btnCancel = new Button();
            this.btnApply = new Button();
            this.btnHelp = new Button();
            this.helpProvider1 = new HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbShowAll);
            this.groupBox1.Controls.Add(this.lblSex);
            this.groupBox1.Controls.Add(this.lblSex1);
            this.groupBox1.Controls.Add(this.lblPosition);
            this.groupBox1.Controls.Add(this.lblPosition1);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.lblType1);
            this.groupBox1.Controls.Add(this.cmbPerson);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lblMax);
            this.groupBox1.Controls.Add(this.lblMaxSeats1);
            this.groupBox1.Controls.Add(this.lblArea);
            this.groupBox1.Controls.Add(this.lblArea1);
            this.groupBox1.Controls.Add(this.lblRoom);
            this.groupBox1.Controls.Add(this.lblRoomNumber);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 152);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ckbShowAll
            // 
            this.ckbShowAll.FlatStyle = FlatStyle.System;
            this.ckbShowAll.Location = new System.Drawing.Point(8, 72);
            this.ckbShowAll.Name = "ckbShowAll";
            this.ckbShowAll.Size = new System.Drawing.Size(144, 24);
            this.ckbShowAll.TabIndex = 17;
            this.ckbShowAll.Tag = "FrmEmployee.ShowAllEmployee";
            this.ckbShowAll.Text = "Show All Employees";
            this.ckbShowAll.CheckedChanged += new EventHandler(this.ckbShowAll_CheckedChanged);
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(232, 120);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(56, 23);
            this.lblSex.TabIndex = 16;
            // 
            // lblSex1
            // 
            this.lblSex1.Location = new System.Drawing.Point(184, 120);
            this.lblSex1.Name = "lblSex1";
            this.lblSex1.Size = new System.Drawing.Size(40, 23);
            this.lblSex1.TabIndex = 15;
            this.lblSex1.Tag = "Global.Sex";
            this.lblSex1.Text = "Sex:";
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(88, 120);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(88, 23);
            this.lblPosition.TabIndex = 14;
            // 
            // lblPosition1
            // 
            this.lblPosition1.Location = new System.Drawing.Point(8, 120);
            this.lblPosition1.Name = "lblPosition1";
            this.lblPosition1.Size = new System.Drawing.Size(72, 23);
            this.lblPosition1.TabIndex = 13;
            this.lblPosition1.Tag = "FrmTELLERA.TreeView.trvHR.Position";
            this.lblPosition1.Text = "Position:";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(240, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(48, 23);
            this.lblType.TabIndex = 12;
            this.lblType.Text = "type";
            // 
            // lblType1
            // 
            this.lblType1.Location = new System.Drawing.Point(168, 16);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(64, 23);
            this.lblType1.TabIndex = 11;
            this.lblType1.Tag = "Global.Type";
            this.lblType1.Text = "Type:";
            // 
            // cmbPerson
            // 
            this.cmbPerson.Location = new System.Drawing.Point(88, 96);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(184, 21);
            this.cmbPerson.TabIndex = 10;
            this.cmbPerson.SelectedIndexChanged += new EventHandler(this.cmbPerson_SelectedIndexChanged);
            // 
            // lblPerson
            // 
            this.lblPerson.Location = new System.Drawing.Point(8, 96);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(72, 23);
            this.lblPerson.TabIndex = 9;
            this.lblPerson.Tag = "Global.Employee";
            this.lblPerson.Text = "Employee:";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(8, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 4);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(240, 40);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(48, 23);
            this.lblMax.TabIndex = 7;
            this.lblMax.Text = "max";
            // 
            // lblMaxSeats1
            // 
            this.lblMaxSeats1.Location = new System.Drawing.Point(168, 40);
            this.lblMaxSeats1.Name = "lblMaxSeats1";
            this.lblMaxSeats1.Size = new System.Drawing.Size(64, 23);
            this.lblMaxSeats1.TabIndex = 6;
            this.lblMaxSeats1.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
            this.lblMaxSeats1.Text = "Max Seats:";
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(88, 40);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(72, 23);
            this.lblArea.TabIndex = 5;
            this.lblArea.Text = "area";
            // 
            // lblArea1
            // 
            this.lblArea1.Location = new System.Drawing.Point(8, 40);
            this.lblArea1.Name = "lblArea1";
            this.lblArea1.Size = new System.Drawing.Size(72, 23);
            this.lblArea1.TabIndex = 4;
            this.lblArea1.Tag = "Global.Area";
            this.lblArea1.Text = "Area:";
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(88, 16);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(72, 23);
            this.lblRoom.TabIndex = 1;
            this.lblRoom.Text = "room";
            // 
            // lblRoomNumber
            // 
            this.lblRoomNumber.Location = new System.Drawing.Point(8, 16);
            this.lblRoomNumber.Name = "lblRoomNumber";
            this.lblRoomNumber.Size = new System.Drawing.Size(72, 23);
            this.lblRoomNumber.TabIndex = 0;
            this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
            this.lblRoomNumber.Text = "Room:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(152, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(232, 160);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(72, 160);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddPersonRoom
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(312, 192);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon) (rm.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddPersonRoom";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "FrmAssignPersonToRoom.Text";
            this.Text = "Assign Person to Room";
            this.KeyDown += new KeyEventHandler(this.FrmAddPersonRoom_KeyDown);
            this.Load += new EventHandler(this.FrmAddPersonRoom_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Needs theRoom to be non-null, because its fields are read without a check. The labels
        /// are filled before the employee list, so they are set even when the room type is
        /// rejected.
        /// </summary>
        private void InitialiseFrom()
        {
            Cursor = Cursors.WaitCursor;
            lblRoom.Text = theRoom.RoomNumber;
            // Shown when the list is null or no entry matches the room's type ID.
            string roomTypeName = Helper.GetValueByKey("Global.Unknown");
            if (theRoomTypeList != null)
            {
                // This is a linear search in which the first entry with an equal RoomTypeID
                // supplies the name.
                for (int i = 0; i < theRoomTypeList.Length; i++)
                {
                    if (theRoomTypeList[i].RoomTypeID == theRoom.RoomTypeID)
                    {
                        roomTypeName = theRoomTypeList[i].RoomTypeName;
                        break;
                    }
                }
            }
            lblType.Text = roomTypeName;
            lblArea.Text = theRoom.RoomArea;
            lblMax.Text = theRoom.RoomMax.ToString();
            int roomTypeID = theRoom.RoomTypeID;
            // Only room type 2 loads the employee list. Any other type shows a message and leaves
            // the combo box empty.
            if (roomTypeID == 2)
            {
                // Office
                lblPerson.Text = Helper.GetValueByKey("Global.Employee");
                InitialiseComboBox(false);
            }
            else
            {
                MessageBox.Show(Helper.GetValueByKey("FrmAssignPersonToRoom.msgInvalidRoomType"));
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// When ShowAll is false the list comes from GetNoOfficeEmployeeList, and when it is true
        /// it comes from GetEmployeeList. Only the display names go into the combo box.
        /// </summary>
        private void InitialiseComboBox(bool ShowAll)
        {
            theEmployeeList = null;
            if (ShowAll)
            {
                theEmployeeList = m_DataLayer.GetEmployeeList();
            }
            else
            {
                theEmployeeList = m_DataLayer.GetNoOfficeEmployeeList();
            }
            // If the service returns null, the combo box keeps its old items while theEmployeeList
            // is null, so no selection can resolve an ID.
            if (theEmployeeList != null)
            {
                cmbPerson.Items.Clear();
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    // Items are added in array order, so item i shows theEmployeeList[i]. Lookups
                    // still go by name, not by index.
                    cmbPerson.Items.Add(theEmployeeList[i].EmployeeName);
                }
            }
        }

        private void cmbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first so that a selection with no matching entry leaves no ID from an earlier
            // pick.
            EmployeeID = -1;
            if (theEmployeeList != null && cmbPerson.SelectedItem != null)
            {
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    // Matching is by display name, so when two employees share a name the first
                    // one in the list wins.
                    if (theEmployeeList[i].EmployeeName == cmbPerson.SelectedItem.ToString())
                    {
                        EmployeeID = theEmployeeList[i].EmployeeID;
                        break;
                    }
                }
                // This second pass finds the entry whose ID was just resolved. For example,
                // picking the third name sets EmployeeID from theEmployeeList[2], and this loop
                // returns that same entry for the labels.
                EmployeeWR.Employee emp = null;
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    if (theEmployeeList[i].EmployeeID == EmployeeID)
                    {
                        emp = theEmployeeList[i];
                        break;
                    }
                }
                // With no match the position and sex labels keep whatever they showed before.
                if (emp != null)
                {
                    lblPosition.Text = emp.EmployeePosition;
                    lblSex.Text = emp.EmployeeSex;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SaveEmployee();
        }

        /// <summary>
        /// Both btnAdd_Click and the Enter-key handler call this method, so both paths behave the
        /// same.
        /// </summary>
        private void SaveEmployee()
        {
            // Stays None unless the service reports success, so the caller sees OK only when the
            // update returned 1.
            DialogResult = DialogResult.None;
            Cursor = Cursors.WaitCursor;
            // Disabling Apply also blocks the Enter-key path in the KeyDown handler, which checks
            // btnApply.Enabled.
            btnApply.Enabled = false;
            try
            {
                // update Employee
                Employee updatedEmployee = new Employee();
                // The record carries only the employee ID, the target room ID and the modifying
                // user, and the data layer's update receives this record.
                updatedEmployee.EmployeeID = EmployeeID;
                updatedEmployee.EmployeeRoomID = theRoom.RoomID;
                // Records the current user's UserFID as the modifier, so CurrentUser must be set
                // on the data layer.
                updatedEmployee.EmployeeModifiedBy = m_DataLayer.CurrentUser.UserFID;
                int retVal = m_DataLayer.UpdateEmployeeOffice(updatedEmployee);
                // Any other return value, such as 0, leaves DialogResult as None.
                if (retVal == 1)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace joined by a CRLF, and the user is shown
                // nothing.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The form is disposed in every outcome, including a failed or thrown update. A
                // failure is only logged.
                Dispose(true);
            }
        }

        /// <summary>
        /// Sets Cancel before disposing, so the caller can tell this close apart from a save.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose(true);
        }

        /// <summary>
        /// Each toggle refetches from the service and rebuilds the combo box from scratch, so
        /// checking loads the full list and unchecking loads the reduced one.
        /// </summary>
        private void ckbShowAll_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbShowAll.Checked)
            {
                InitialiseComboBox(true);
            }
            else
            {
                InitialiseComboBox(false);
            }
        }

        /// <summary>
        /// Opens the compiled help file whose path was set in InitializeComponent, at its keyword
        /// index.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help keyword is the localised form title.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex,
                Helper.GetValueByKey("FrmAssignPersonToRoom.Text"));
        }

        /// <summary>
        /// Adds this instance to the shared openForms collection when the form first loads.
        /// </summary>
        private void FrmAddPersonRoom_Load(object sender, EventArgs e)
        {
            frmMain.openForms.Add(this);
        }

        private void FrmAddPersonRoom_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Enter reaches the form before the focused control handles it.
            if ((e.KeyCode == Keys.Return) && (btnApply.Enabled))
            {
                SaveEmployee();
            }
        }

        /// <summary>
        /// Runs right after InitializeComponent so that each text is localised before
        /// InitialiseFrom runs. For a type 2 room, InitialiseFrom then sets lblPerson again.
        /// </summary>
        private void InitialiseUILanguage()
        {
            Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            lblRoomNumber.Text = Helper.GetTextByControl(lblRoomNumber);
            lblArea1.Text = Helper.GetTextByControl(lblArea1);
            lblType1.Text = Helper.GetTextByControl(lblType1);
            lblSex1.Text = Helper.GetTextByControl(lblSex1);
            lblMaxSeats1.Text = Helper.GetTextByControl(lblMaxSeats1);
            lblPerson.Text = Helper.GetTextByControl(lblPerson);
            lblPosition1.Text = Helper.GetTextByControl(lblPosition1);
            ckbShowAll.Text = Helper.GetTextByControl(ckbShowAll);
        }
    }
}
