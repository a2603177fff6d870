/*
 * Runs a modal dialog that assigns students who have no room to one room, within the room's seat
 * capacity. The constructor builds the layout, translates control texts and calls InitialiseForm,
 * which fills the room labels, loads the grade list and places the room's current occupants in
 * listViewTo. Choosing a grade, class or sex loads unassigned students into listViewFrom, leaving
 * out any already in listViewTo. After each move, TaggleButtons recomputes the move buttons and
 * Test decides whether Apply is allowed. SaveStudentRoom sends the StudentID Tags of every
 * listViewTo item to the data layer, sets OK or No as the result and closes the dialog.
 */
namespace TELLERA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class FrmAssignStudentToRoom : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it before the form's own resources.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Source of every lookup and of the final save; assigned in the constructor before
        /// InitialiseForm runs.
        /// </summary>
        private DataLayer m_DataLayer;
        /// <summary>
        /// -1 until InitialiseForm copies the room's ID.
        /// </summary>
        private int RoomID;
        private GroupBox groupBox1;
        /// <summary>
        /// Room being edited; its number, area, capacity and type ID fill the labels, and its ID
        /// becomes RoomID.
        /// </summary>
        private BuildingWR.Room theRoom;
        /// <summary>
        /// Used only to turn the room's type ID into the text shown in lblType.
        /// </summary>
        private BuildingWR.RoomType[] theRoomTypeList;
        /// <summary>
        /// Latest lookup for listViewFrom. The radio handlers may redisplay it when neither a class
        /// nor a grade is selected.
        /// </summary>
        private StudentWR.Student[] theStudentList;
        /// <summary>
        /// Occupants of the room when the dialog opened; null when the lookup returned nothing.
        /// </summary>
        private StudentWR.Student[] theOldStudentList;
        /// <summary>
        /// Kept so cmbGrade_SelectedIndexChanged can turn the selected grade name back into a
        /// GradeID.
        /// </summary>
        private GradeWR.Grade[] theGradeList;
        /// <summary>
        /// Kept so cmbClass_SelectedIndexChanged can turn the selected class name back into a
        /// ClassID.
        /// </summary>
        private ClassWR.Class[] theClassList;
        private Button btnToOne;
        private Button btnToAll;
        private Button btnBackOne;
        private ComboBox cmbClass;
        private Button btnCancel;
        private Button btnApply;
        private Label lblRoomNo;
        private Label lblType;
        private Label lblArea;
        private Label lblMaxSeats;
        private Button btnBackAll;
        /// <summary>
        /// Minus one means no class is selected. Only a positive value makes the handlers query
        /// students by class.
        /// </summary>
        private int ClassID;
        /// <summary>
        /// Minus one means no grade is selected. Only a positive value triggers a grade-wide
        /// student query.
        /// </summary>
        private int GradeID;
        /// <summary>
        /// Localized text from the resource keys, not a code; it is passed as is to the student
        /// queries.
        /// </summary>
        private string sex;
        private ComboBox cmbGrade;
        private RadioButton rdbMale;
        private RadioButton rdbFemale;
        private ListView listViewFrom;
        private ListView listViewTo;
        private Button btnHelp;
        /// <summary>
        /// Seat capacity, parsed from lblMaxSeats in both TaggleButtons and Test.
        /// </summary>
        private int maxbed;
        private HelpProvider helpProvider1;
        private GroupBox gbFrom;
        private GroupBox gbTo;
        private Label lblGrade;
        private Label lblClass;
        private Label lblRoomNumber1;
        private Label lblRoomType1;
        private Label lblArea1;
        private Label lblMax1;

        /// <summary>
        /// All three arguments are used by InitialiseForm, so they are stored before it is called.
        /// </summary>
        public FrmAssignStudentToRoom(DataLayer dl, BuildingWR.Room rm, BuildingWR.RoomType[] rtl)
        {
            this.components = null;
            this.m_DataLayer = null;
            this.RoomID = -1;
            this.theRoom = null;
            this.theRoomTypeList = null;
            this.theStudentList = null;
            this.theOldStudentList = null;
            this.theGradeList = null;
            this.theClassList = null;
            this.ClassID = -1;
            this.GradeID = -1;
            // Matches rdbMale being checked by default in the layout.
            this.sex = Helper.GetValueByKey("Global.Male");
            // Fallback capacity, also used whenever the capacity label cannot be parsed.
            this.maxbed = 4;
            base.Cursor = Cursors.WaitCursor;
            // Controls must exist before InitialiseUILanguage replaces their texts.
            this.InitializeComponent();
            this.InitialiseUILanguage();
            if (((dl == null) || (rm == null)) || (rtl == null))
            {
                base.Dispose(true);
            }
            // These assignments come after the layout is built, and InitialiseForm reads them at
            // once.
            this.m_DataLayer = dl;
            this.theRoom = rm;
            this.theRoomTypeList = rtl;
            this.InitialiseForm();
            base.Cursor = Cursors.Default;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The same save that Enter triggers from the KeyDown handler.
            this.SaveStudentRoom();
        }

        private void btnBackAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Only checked items move back; a highlighted row that is not checked stays in the
                // room list.
                foreach (ListViewItem item in this.listViewTo.CheckedItems)
                {
                    this.listViewTo.Items.Remove(item);
                    this.listViewFrom.Items.Add(item).Checked = false;
                }
                // Capacity and list counts have changed, so both the move buttons and Apply are
                // re-evaluated.
                this.TaggleButtons();
                this.Test();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void btnBackOne_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of btnToOne_Click: moves the selected room occupant, or the first one,
                // back to the candidate list. The item keeps its Tag and any red text colour it
                // had.
                ListViewItem item = (this.listViewTo.SelectedItems.Count > 0) ? this.listViewTo.SelectedItems[0] : this.listViewTo.Items[0];
                this.listViewTo.Items.Remove(item);
                this.listViewFrom.Items.Add(item);
                this.TaggleButtons();
                this.Test();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set before disposing so the caller reads it instead of None.
            base.DialogResult = DialogResult.Cancel;
            // Disposing closes the dialog, and the caller sees Cancel.
            base.Dispose(true);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file configured in InitializeComponent at the keyword-index entry
            // looked up for this dialog.
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmRoom.AssignStudentToRoom"));
        }

        private void btnToAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in this.listViewFrom.CheckedItems)
                {
                    this.listViewFrom.Items.Remove(item);
                    // Arriving items are unchecked, so a later move needs a fresh check.
                    this.listViewTo.Items.Add(item).Checked = false;
                }
                this.TaggleButtons();
                this.Test();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void btnToOne_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected student, or the first one when none is selected. With an empty
                // list the indexer throws and the exception is only logged. The button is disabled
                // then anyway.
                ListViewItem item = (this.listViewFrom.SelectedItems.Count > 0) ? this.listViewFrom.SelectedItems[0] : this.listViewFrom.Items[0];
                this.listViewFrom.Items.Remove(item);
                this.listViewTo.Items.Add(item);
                this.TaggleButtons();
                this.Test();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset before the lookup, so a name that matches no class leaves the -1 marker
                // and no students are loaded.
                this.ClassID = -1;
                // Cleared even when nothing matches, so students from the previous class or grade
                // never stay on screen.
                this.listViewFrom.Items.Clear();
                for (int i = 0; i < this.theClassList.Length; i++)
                {
                    // Classes are matched by display name; with duplicate names the first one
                    // wins.
                    if (this.cmbClass.SelectedItem.ToString() == this.theClassList[i].ClassName)
                    {
                        this.ClassID = this.theClassList[i].ClassID;
                        break;
                    }
                }
                // IDs of zero or below, including the -1 reset above, mean nothing matched, and
                // the list stays empty.
                if (this.ClassID > 0)
                {
                    // Sex is read again from the radio buttons so the query matches the visible
                    // choice.
                    if (this.rdbMale.Checked)
                    {
                        this.sex = Helper.GetValueByKey("Global.Male");
                    }
                    else
                    {
                        this.sex = Helper.GetValueByKey("Global.Female");
                    }
                    // Only students without a room are offered, filtered by the selected class and
                    // sex.
                    this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByClassSex(this.ClassID, this.sex);
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                // The candidate count has changed, so the > and >> buttons are re-evaluated. Apply
                // does not depend on listViewFrom and is left alone.
                this.TaggleButtons();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void cmbGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new grade invalidates the class, so ClassID and the class text are reset
                // before the grade's students are loaded.
                this.GradeID = -1;
                this.ClassID = -1;
                this.cmbClass.Text = string.Empty;
                this.listViewFrom.Items.Clear();
                // Grades are matched by display name, and the first one with that name wins.
                for (int i = 0; i < this.theGradeList.Length; i++)
                {
                    if (this.cmbGrade.SelectedItem.ToString() == this.theGradeList[i].GradeName)
                    {
                        this.GradeID = this.theGradeList[i].GradeID;
                        break;
                    }
                }
                if (this.GradeID > 0)
                {
                    // The class choices are rebuilt for the new grade. The user can then narrow
                    // the grade-wide list by picking a class.
                    this.theClassList = this.m_DataLayer.GetClassListByGrade(this.GradeID);
                    if (this.theClassList != null)
                    {
                        this.InitialiseComboBoxClass(this.theClassList);
                    }
                    if (this.rdbMale.Checked)
                    {
                        this.sex = Helper.GetValueByKey("Global.Male");
                    }
                    else
                    {
                        this.sex = Helper.GetValueByKey("Global.Female");
                    }
                    // Until a class is chosen, every roomless student of the grade with the
                    // selected sex is offered.
                    this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByGradeSex(this.GradeID, this.sex);
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                // Only the move buttons depend on the candidate list, so Test is not needed here.
                this.TaggleButtons();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Called by the Cancel button and by SaveStudentRoom as well as by the framework, so it
        /// closes the dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, then the form's own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the candidate list in the column order set by InitializeListViewStudent:
        /// number, name, sex, date of birth.
        /// </summary>
        private void DisplayListViewFrom(StudentWR.Student[] theStudentList)
        {
            try
            {
                // Cleared before the null check, so a null argument leaves the list empty.
                this.listViewFrom.Items.Clear();
                if (theStudentList != null)
                {
                    // BeginUpdate and EndUpdate suppress a redraw for each added row.
                    this.listViewFrom.BeginUpdate();
                    for (int i = 0; i < theStudentList.Length; i++)
                    {
                        // Students already waiting in the room list are not offered again.
                        if (this.IsInListViewTo(theStudentList[i].StudentID.ToString()))
                        {
                            continue;
                        }
                        ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber);
                        item.SubItems.Add(theStudentList[i].StudentName);
                        item.SubItems.Add(theStudentList[i].StudentSex);
                        // The date format comes from the resource key, so it follows the UI
                        // language.
                        item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        this.listViewFrom.Items.Add(item);
                        // The Tag is set on the item just added. The Tag carries the StudentID as
                        // text, travels with the item between lists, and SaveStudentRoom parses it
                        // back.
                        item.Tag = theStudentList[i].StudentID.ToString();
                    }
                    this.listViewFrom.EndUpdate();
                }
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Fills the room list with the occupants loaded by InitialiseForm. Each Tag holds the
        /// StudentID text that SaveStudentRoom parses.
        /// </summary>
        private void DisplayListViewTo(StudentWR.Student[] theStudentList)
        {
            try
            {
                this.listViewTo.Items.Clear();
                if (theStudentList != null)
                {
                    this.listViewTo.BeginUpdate();
                    for (int i = 0; i < theStudentList.Length; i++)
                    {
                        ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber);
                        item.SubItems.Add(theStudentList[i].StudentName);
                        item.SubItems.Add(theStudentList[i].StudentSex);
                        item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        // Only students loaded from the room get the red colour. Items moved in
                        // from the other list keep their default colour.
                        if (theStudentList[i].StudentSex.Equals(Helper.GetValueByKey("Global.Female")))
                        {
                            item.ForeColor = Color.Red;
                        }
                        this.listViewTo.Items.Add(item);
                        // Index i addresses the item just added, because the list was cleared at
                        // the start and each pass adds exactly one item.
                        this.listViewTo.Items[i].Tag = theStudentList[i].StudentID.ToString();
                    }
                    this.listViewTo.EndUpdate();
                }
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Linear scan of listViewTo. string.Equals(object) is true only when the Tag is a string
        /// with the same text, so an item with a null Tag never matches.
        /// </summary>
        private bool IsInListViewTo(string studentID)
        {
            foreach (ListViewItem item in this.listViewTo.Items)
            {
                if (studentID.Equals(item.Tag))
                {
                    return true;
                }
            }
            return false;
        }

        private void FrmAssignStudentToRoom_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the layout, so Enter reaches the form from any control.
            // Checking btnApply.Enabled makes Enter obey the same capacity rules as the button.
            if ((e.KeyCode == Keys.Enter) && this.btnApply.Enabled)
            {
                this.SaveStudentRoom();
            }
        }

        private void FrmAssignStudentToRoom_Load(object sender, EventArgs e)
        {
            // Registers the dialog in frmMain.openForms when it loads.
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// Only names go into the combo box; the handler maps a selected name back to an ID through
        /// theClassList.
        /// </summary>
        private void InitialiseComboBoxClass(ClassWR.Class[] theClassList)
        {
            try
            {
                // Cleared first so classes from a previously selected grade do not remain.
                this.cmbClass.Items.Clear();
                if (theClassList != null)
                {
                    for (int i = 0; i < theClassList.Length; i++)
                    {
                        this.cmbClass.Items.Add(theClassList[i].ClassName);
                    }
                }
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Loads the grades of the current semester. Both the names shown and the array kept in
        /// theGradeList come from the same lookup.
        /// </summary>
        private void InitialiseComboBoxGrade()
        {
            try
            {
                this.cmbGrade.Items.Clear();
                // Stored in the field because cmbGrade_SelectedIndexChanged looks up the GradeID
                // in this array later.
                this.theGradeList = this.m_DataLayer.GetGradeListForCurrentSemester();
                if (this.theGradeList != null)
                {
                    for (int i = 0; i < this.theGradeList.Length; i++)
                    {
                        this.cmbGrade.Items.Add(this.theGradeList[i].GradeName);
                    }
                }
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void InitializeListViewStudent()
        {
            try
            {
                // ListView.Clear removes columns as well as items, so running this again does not
                // duplicate headers. CheckBoxes must stay on, because the >> and << buttons work
                // from CheckedItems.
                this.listViewFrom.Clear();
                this.listViewFrom.View = View.Details;
                this.listViewFrom.FullRowSelect = false;
                this.listViewFrom.MultiSelect = true;
                this.listViewFrom.CheckBoxes = true;
                this.listViewFrom.HeaderStyle = ColumnHeaderStyle.Clickable;
                ColumnHeader fromNumber = new ColumnHeader();
                fromNumber.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
                fromNumber.Width = 80;
                ColumnHeader fromName = new ColumnHeader();
                fromName.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
                fromName.Width = 90;
                ColumnHeader fromSex = new ColumnHeader();
                fromSex.Text = Helper.GetValueByKey("Global.Sex");
                fromSex.Width = 40;
                ColumnHeader fromDOB = new ColumnHeader();
                fromDOB.Text = Helper.GetValueByKey("Global.DateOfBrith");
                fromDOB.Width = 80;
                this.listViewFrom.Columns.Add(fromNumber);
                this.listViewFrom.Columns.Add(fromName);
                this.listViewFrom.Columns.Add(fromSex);
                this.listViewFrom.Columns.Add(fromDOB);
                // The room list gets the same four columns and options, so items moved between
                // lists line up under matching headers.
                this.listViewTo.Clear();
                this.listViewTo.View = View.Details;
                this.listViewTo.FullRowSelect = false;
                this.listViewTo.MultiSelect = true;
                this.listViewTo.CheckBoxes = true;
                this.listViewTo.HeaderStyle = ColumnHeaderStyle.Clickable;
                ColumnHeader toNumber = new ColumnHeader();
                toNumber.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
                toNumber.Width = 80;
                ColumnHeader toName = new ColumnHeader();
                toName.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
                toName.Width = 90;
                ColumnHeader toSex = new ColumnHeader();
                toSex.Text = Helper.GetValueByKey("Global.Sex");
                toSex.Width = 40;
                ColumnHeader toDOB = new ColumnHeader();
                toDOB.Text = Helper.GetValueByKey("Global.DateOfBrith");
                toDOB.Width = 80;
                this.listViewTo.Columns.Add(toNumber);
                this.listViewTo.Columns.Add(toName);
                this.listViewTo.Columns.Add(toSex);
                this.listViewTo.Columns.Add(toDOB);
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Move and Apply buttons start disabled. Only the move buttons are recomputed here, from
        /// the room's current occupants; Apply waits until the first move calls Test.
        /// </summary>
        private void InitialiseForm()
        {
            try
            {
                // Starts disabled. Apply first depends on Test, which no code path runs until the
                // first move.
                this.btnApply.Enabled = false;
                this.btnToAll.Enabled = false;
                this.btnToOne.Enabled = false;
                this.btnBackAll.Enabled = false;
                this.btnBackOne.Enabled = false;
                // Columns must exist before DisplayListViewTo adds rows with three subitems each.
                this.InitializeListViewStudent();
                this.InitialiseComboBoxGrade();
                this.lblRoomNo.Text = this.theRoom.RoomNumber;
                this.lblArea.Text = this.theRoom.RoomArea;
                // The capacity is shown as text and later parsed back from this label. A room
                // whose RoomMax is not an integer is treated as having 4 seats.
                this.lblMaxSeats.Text = this.theRoom.RoomMax.ToString();
                // Shown when the room's type ID matches nothing in the supplied type list.
                string str = Helper.GetValueByKey("Global.Unknown");
                if (this.theRoomTypeList != null)
                {
                    for (int i = 0; i < this.theRoomTypeList.Length; i++)
                    {
                        if (this.theRoomTypeList[i].RoomTypeID == this.theRoom.RoomTypeID)
                        {
                            str = this.theRoomTypeList[i].RoomTypeName;
                            break;
                        }
                    }
                }
                this.lblType.Text = str;
                // RoomID is the only room identity sent to the save call.
                this.RoomID = this.theRoom.RoomID;
                // Kept separately from theStudentList: a non-null result switches Test to the rule
                // that allows saving an empty room.
                this.theOldStudentList = this.m_DataLayer.GetStudentListByRoom(this.RoomID);
                if (this.theOldStudentList != null)
                {
                    this.DisplayListViewTo(this.theOldStudentList);
                    // When the occupant lookup returns null, the move buttons stay disabled until
                    // a grade or class loads candidates.
                    this.TaggleButtons();
                }
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Designer layout. The Tag values on controls are the resource keys InitialiseUILanguage
        /// uses to look up translated texts.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(FrmAssignStudentToRoom));
            this.groupBox1 = new GroupBox();
            this.btnBackAll = new Button();
            this.btnBackOne = new Button();
            this.btnToAll = new Button();
            this.btnToOne = new Button();
            this.gbFrom = new GroupBox();
            this.rdbFemale = new RadioButton();
            this.rdbMale = new RadioButton();
            this.cmbGrade = new ComboBox();
            this.lblGrade = new Label();
            this.listViewFrom = new ListView();
            this.lblClass = new Label();
            this.cmbClass = new ComboBox();
            this.gbTo = new GroupBox();
            this.listViewTo = new ListView();
            this.lblMaxSeats = new Label();
            this.lblArea = new Label();
            this.lblArea1 = new Label();
            this.lblMax1 = new Label();
            this.lblType = new Label();
            this.lblRoomType1 = new Label();
            this.lblRoomNo = new Label();
            this.lblRoomNumber1 = new Label();
            this.btnCancel = new Button();
            this.btnApply = new Button();
            this.btnHelp = new Button();
            this.helpProvider1 = new HelpProvider();
            this.groupBox1.SuspendLayout();
            this.gbFrom.SuspendLayout();
            this.gbTo.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.btnBackAll);
            this.groupBox1.Controls.Add(this.btnBackOne);
            this.groupBox1.Controls.Add(this.btnToAll);
            this.groupBox1.Controls.Add(this.btnToOne);
            this.groupBox1.Controls.Add(this.gbFrom);
            this.groupBox1.Controls.Add(this.gbTo);
            this.groupBox1.Location = new Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x288, 0x150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.btnBackAll.FlatStyle = FlatStyle.System;
            this.btnBackAll.Location = new Point(0x130, 0xf8);
            this.btnBackAll.Name = "btnBackAll";
            this.btnBackAll.Size = new Size(40, 0x17);
            this.btnBackAll.TabIndex = 6;
            this.btnBackAll.Text = "<<";
            this.btnBackAll.Click += new EventHandler(this.btnBackAll_Click);
            this.btnBackOne.FlatStyle = FlatStyle.System;
            this.btnBackOne.Location = new Point(0x130, 0xd8);
            this.btnBackOne.Name = "btnBackOne";
            this.btnBackOne.Size = new Size(40, 0x17);
            this.btnBackOne.TabIndex = 5;
            this.btnBackOne.Text = "<";
            this.btnBackOne.Click += new EventHandler(this.btnBackOne_Click);
            this.btnToAll.FlatStyle = FlatStyle.System;
            this.btnToAll.Location = new Point(0x130, 160);
            this.btnToAll.Name = "btnToAll";
            this.btnToAll.Size = new Size(40, 0x17);
            this.btnToAll.TabIndex = 4;
            this.btnToAll.Text = ">>";
            this.btnToAll.Click += new EventHandler(this.btnToAll_Click);
            this.btnToOne.FlatStyle = FlatStyle.System;
            this.btnToOne.Location = new Point(0x130, 0x80);
            this.btnToOne.Name = "btnToOne";
            this.btnToOne.Size = new Size(40, 0x17);
            this.btnToOne.TabIndex = 3;
            this.btnToOne.Text = ">";
            this.btnToOne.Click += new EventHandler(this.btnToOne_Click);
            this.gbFrom.Controls.Add(this.rdbFemale);
            this.gbFrom.Controls.Add(this.rdbMale);
            this.gbFrom.Controls.Add(this.cmbGrade);
            this.gbFrom.Controls.Add(this.lblGrade);
            this.gbFrom.Controls.Add(this.listViewFrom);
            this.gbFrom.Controls.Add(this.lblClass);
            this.gbFrom.Controls.Add(this.cmbClass);
            this.gbFrom.FlatStyle = FlatStyle.Flat;
            this.gbFrom.Location = new Point(8, 0x10);
            this.gbFrom.Name = "gbFrom";
            this.gbFrom.Size = new Size(0x120, 0x138);
            this.gbFrom.TabIndex = 1;
            this.gbFrom.TabStop = false;
            this.gbFrom.Tag = "FrmRoom.From";
            this.gbFrom.Text = "From";
            this.rdbFemale.FlatStyle = FlatStyle.System;
            this.rdbFemale.Location = new Point(0xd8, 0x30);
            this.rdbFemale.Name = "rdbFemale";
            this.rdbFemale.Size = new Size(0x40, 0x18);
            this.rdbFemale.TabIndex = 6;
            this.rdbFemale.Tag = "Global.Female";
            this.rdbFemale.Text = "Female";
            this.rdbFemale.CheckedChanged += new EventHandler(this.rdbFemale_CheckedChanged);
            this.rdbMale.Checked = true;
            this.rdbMale.FlatStyle = FlatStyle.System;
            this.rdbMale.Location = new Point(0xd8, 0x18);
            this.rdbMale.Name = "rdbMale";
            this.rdbMale.Size = new Size(0x30, 0x18);
            this.rdbMale.TabIndex = 5;
            this.rdbMale.TabStop = true;
            this.rdbMale.Tag = "Global.Male";
            this.rdbMale.Text = "Male";
            this.rdbMale.CheckedChanged += new EventHandler(this.rdbMale_CheckedChanged);
            this.cmbGrade.Location = new Point(0x38, 0x18);
            this.cmbGrade.Name = "cmbGrade";
            this.cmbGrade.Size = new Size(0x98, 0x15);
            this.cmbGrade.TabIndex = 4;
            this.cmbGrade.SelectedIndexChanged += new EventHandler(this.cmbGrade_SelectedIndexChanged);
            this.lblGrade.Location = new Point(8, 0x18);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new Size(0x30, 0x17);
            this.lblGrade.TabIndex = 3;
            this.lblGrade.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade.Text = "Grade:";
            this.listViewFrom.Dock = DockStyle.Bottom;
            this.listViewFrom.Location = new Point(3, 0x55);
            this.listViewFrom.Name = "listViewFrom";
            this.listViewFrom.Size = new Size(0x11a, 0xe0);
            this.listViewFrom.TabIndex = 2;
            this.lblClass.Location = new Point(8, 0x30);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new Size(0x30, 0x17);
            this.lblClass.TabIndex = 1;
            this.lblClass.Tag = "Global.Class";
            this.lblClass.Text = "Class:";
            this.cmbClass.Location = new Point(0x38, 0x30);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new Size(0x98, 0x15);
            this.cmbClass.TabIndex = 0;
            this.cmbClass.SelectedIndexChanged += new EventHandler(this.cmbClass_SelectedIndexChanged);
            this.gbTo.Controls.Add(this.listViewTo);
            this.gbTo.Controls.Add(this.lblMaxSeats);
            this.gbTo.Controls.Add(this.lblArea);
            this.gbTo.Controls.Add(this.lblArea1);
            this.gbTo.Controls.Add(this.lblMax1);
            this.gbTo.Controls.Add(this.lblType);
            this.gbTo.Controls.Add(this.lblRoomType1);
            this.gbTo.Controls.Add(this.lblRoomNo);
            this.gbTo.Controls.Add(this.lblRoomNumber1);
            this.gbTo.FlatStyle = FlatStyle.Flat;
            this.gbTo.Location = new Point(0x160, 0x10);
            this.gbTo.Name = "gbTo";
            this.gbTo.Size = new Size(0x120, 0x138);
            this.gbTo.TabIndex = 0;
            this.gbTo.TabStop = false;
            this.gbTo.Tag = "FrmRoom.To";
            this.gbTo.Text = "To";
            this.listViewTo.Dock = DockStyle.Bottom;
            this.listViewTo.Location = new Point(3, 0x55);
            this.listViewTo.Name = "listViewTo";
            this.listViewTo.Size = new Size(0x11a, 0xe0);
            this.listViewTo.TabIndex = 9;
            this.lblMaxSeats.Location = new Point(0xd0, 0x30);
            this.lblMaxSeats.Name = "lblMaxSeats";
            this.lblMaxSeats.Size = new Size(0x48, 0x17);
            this.lblMaxSeats.TabIndex = 7;
            this.lblArea.Location = new Point(0x48, 0x30);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new Size(0x40, 0x17);
            this.lblArea.TabIndex = 6;
            this.lblArea1.Location = new Point(8, 0x30);
            this.lblArea1.Name = "lblArea1";
            this.lblArea1.Size = new Size(0x40, 0x17);
            this.lblArea1.TabIndex = 5;
            this.lblArea1.Tag = "Global.Area";
            this.lblArea1.Text = "Area:";
            this.lblMax1.Location = new Point(0x90, 0x30);
            this.lblMax1.Name = "lblMax1";
            this.lblMax1.Size = new Size(0x40, 0x17);
            this.lblMax1.TabIndex = 4;
            this.lblMax1.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
            this.lblMax1.Text = "Max Seats:";
            this.lblType.Location = new Point(0xd0, 0x18);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(0x48, 0x17);
            this.lblType.TabIndex = 3;
            this.lblRoomType1.Location = new Point(0x90, 0x18);
            this.lblRoomType1.Name = "lblRoomType1";
            this.lblRoomType1.Size = new Size(0x40, 0x17);
            this.lblRoomType1.TabIndex = 2;
            this.lblRoomType1.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
            this.lblRoomType1.Text = "Type:";
            this.lblRoomNo.Location = new Point(0x48, 0x18);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.Size = new Size(0x40, 0x17);
            this.lblRoomNo.TabIndex = 1;
            this.lblRoomNumber1.Location = new Point(8, 0x18);
            this.lblRoomNumber1.Name = "lblRoomNumber1";
            this.lblRoomNumber1.Size = new Size(0x40, 0x17);
            this.lblRoomNumber1.TabIndex = 0;
            this.lblRoomNumber1.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
            this.lblRoomNumber1.Text = "Room No.:";
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0x1f8, 0x158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnApply.FlatStyle = FlatStyle.System;
            this.btnApply.Location = new Point(0x248, 0x158);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnHelp.FlatStyle = FlatStyle.System;
            this.btnHelp.Location = new Point(0x1a8, 0x158);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x298, 0x176);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmAssignStudentToRoom";
            this.helpProvider1.SetShowHelp(this, true);
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Tag = "FrmRoom.AssignStudentToRoom";
            this.Text = "Assign Student To Room";
            base.KeyDown += new KeyEventHandler(this.FrmAssignStudentToRoom_KeyDown);
            base.Load += new EventHandler(this.FrmAssignStudentToRoom_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbFrom.ResumeLayout(false);
            this.gbTo.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each control's text is looked up from its Tag, so a control without a Tag keeps its
        /// layout text.
        /// </summary>
        private void InitialiseUILanguage()
        {
            // Runs after InitializeComponent has set the Tags. Labels filled from room data, such
            // as lblRoomNo, lblArea, lblMaxSeats and lblType, have no Tag and are not translated
            // here.
            this.Text = Helper.GetTextByControl(this);
            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
            this.lblArea1.Text = Helper.GetTextByControl(this.lblArea1);
            this.lblMax1.Text = Helper.GetTextByControl(this.lblMax1);
            this.lblRoomNumber1.Text = Helper.GetTextByControl(this.lblRoomNumber1);
            this.lblRoomType1.Text = Helper.GetTextByControl(this.lblRoomType1);
            this.lblGrade.Text = Helper.GetTextByControl(this.lblGrade);
            this.lblClass.Text = Helper.GetTextByControl(this.lblClass);
            this.rdbFemale.Text = Helper.GetTextByControl(this.rdbFemale);
            this.rdbMale.Text = Helper.GetTextByControl(this.rdbMale);
            this.gbFrom.Text = Helper.GetTextByControl(this.gbFrom);
            this.gbTo.Text = Helper.GetTextByControl(this.gbTo);
        }

        private void rdbFemale_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.listViewFrom.Items.Clear();
                // The sex is taken from rdbMale rather than the sender. A switch fires both radio
                // handlers, and both then load the same list. A selected class takes precedence
                // over the grade.
                if (this.rdbMale.Checked)
                {
                    this.sex = Helper.GetValueByKey("Global.Male");
                }
                else
                {
                    this.sex = Helper.GetValueByKey("Global.Female");
                }
                if (this.ClassID > 0)
                {
                    this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByClassSex(this.ClassID, this.sex);
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                else
                {
                    if (this.GradeID > 0)
                    {
                        this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByGradeSex(this.GradeID, this.sex);
                    }
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                this.TaggleButtons();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Same body as rdbFemale_CheckedChanged. Checking either radio button reloads candidates
        /// for the sex shown by rdbMale.
        /// </summary>
        private void rdbMale_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.listViewFrom.Items.Clear();
                if (this.rdbMale.Checked)
                {
                    this.sex = Helper.GetValueByKey("Global.Male");
                }
                else
                {
                    this.sex = Helper.GetValueByKey("Global.Female");
                }
                // A selected class narrows the query more than the grade, so it is tried first.
                if (this.ClassID > 0)
                {
                    this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByClassSex(this.ClassID, this.sex);
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                else
                {
                    if (this.GradeID > 0)
                    {
                        this.theStudentList = this.m_DataLayer.GetNoRoomStudentListByGradeSex(this.GradeID, this.sex);
                    }
                    if (this.theStudentList != null)
                    {
                        this.DisplayListViewFrom(this.theStudentList);
                    }
                }
                this.TaggleButtons();
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        private void SaveStudentRoom()
        {
            // Cleared first so a failed save never leaves an earlier OK in place.
            base.DialogResult = DialogResult.None;
            base.Cursor = Cursors.WaitCursor;
            // Disabled for the duration of the save, which guards against a second click or Enter
            // while it runs.
            this.btnApply.Enabled = false;
            try
            {
                // Built from listViewTo alone, so it holds every student listed for the room,
                // occupants who stayed included, not only the ones just moved.
                int[] sl = null;
                if (this.listViewTo.Items.Count > 0)
                {
                    sl = new int[this.listViewTo.Items.Count];
                    for (int i = 0; i < this.listViewTo.Items.Count; i++)
                    {
                        // Every item must carry a numeric StudentID Tag; a missing or non-numeric
                        // Tag throws and lands in the failure path.
                        sl[i] = int.Parse(this.listViewTo.Items[i].Tag.ToString());
                    }
                }
                else if (this.listViewTo.Items.Count == 0)
                {
                    // An empty room is sent as a zero-length array rather than null.
                    sl = new int[0];
                }
                // The whole list and the room are handed over in one call. If it throws, OK is not
                // set and the catch block reports No.
                this.m_DataLayer.AssignStudentBedroom(sl, this.RoomID);
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                ALDA_Lib.LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                // Failure is reported as DialogResult.No, success as OK. In both cases the finally
                // block disposes the form, so the dialog closes either way.
                base.DialogResult = DialogResult.No;
            }
            finally
            {
                base.Cursor = Cursors.Default;
                // Re-enabled before the form is disposed on the next line.
                this.btnApply.Enabled = true;
                // Disposing closes the dialog whatever the outcome, so the caller reads OK or No
                // from DialogResult.
                base.Dispose(true);
            }
        }

        /// <summary>
        /// Decides whether Apply is enabled. If the room already had occupants when the dialog
        /// opened, any count from zero up to the capacity can be saved, so a room can be emptied. A
        /// room that started empty needs at least one student. Example: capacity 4, with 5 in the
        /// list, Apply stays disabled until one is moved back.
        /// </summary>
        private void Test()
        {
            // Parsed again here rather than relying on TaggleButtons, so Test stays correct on its
            // own. The fallback of 4 matches the constructor's default.
            try
            {
                this.maxbed = int.Parse(this.lblMaxSeats.Text);
            }
            catch
            {
                this.maxbed = 4;
            }
            if (this.theOldStudentList != null)
            {
                if (this.listViewTo.Items.Count > this.maxbed)
                {
                    this.btnApply.Enabled = false;
                    return;
                }
                this.btnApply.Enabled = true;
            }
            else if ((this.listViewTo.Items.Count > 0) && (this.listViewTo.Items.Count <= this.maxbed))
            {
                this.btnApply.Enabled = true;
            }
            else
            {
                this.btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Called after every list change: moves, grade, class or sex changes, and loading the
        /// room's occupants.
        /// </summary>
        private void TaggleButtons()
        {
            try
            {
                // Capacity is read back from the label that InitialiseForm filled with RoomMax. If
                // that text is not an integer, 4 is used.
                this.maxbed = int.Parse(this.lblMaxSeats.Text);
            }
            catch
            {
                this.maxbed = 4;
            }
            // Adding is offered only while the room is below capacity. The >> button still moves
            // every checked student at once, so the list can go past capacity; Test then keeps
            // Apply disabled. Example: capacity 4, 3 already assigned, 3 checked and moved, 6
            // listed, so Apply is off until two go back.
            if ((this.listViewFrom.Items.Count > 0) && (this.listViewTo.Items.Count < this.maxbed))
            {
                this.btnToAll.Enabled = true;
                this.btnToOne.Enabled = true;
            }
            else
            {
                this.btnToAll.Enabled = false;
                this.btnToOne.Enabled = false;
            }
            // Moving back is possible whenever the room list has anyone, even above capacity, so
            // an overfilled list can be reduced again.
            if (this.listViewTo.Items.Count > 0)
            {
                this.btnBackAll.Enabled = true;
                this.btnBackOne.Enabled = true;
            }
            else
            {
                this.btnBackAll.Enabled = false;
                this.btnBackOne.Enabled = false;
            }
        }
    }
}
