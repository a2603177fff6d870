/*
 * Loads one room through the data layer and shows it on three tabs: editable general fields, the
 * room's current uses, and the reservations of the picked date. The use tab stays only for types 1
 * to 3 and lists classes, employees or students. Its menu items, buttons and child dialogs change
 * assignments, and each of these actions ends with DisplayUse rebuilding the list from the data
 * layer; the reservation dialogs end with DisplayReservations in the same way. bFirstTime stays
 * true while InitialiseForm loads values, so the change handlers ignore those programmatic edits.
 * Apply sends a new Room built from the fields to UpdateRoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Edits a room and starts the room's uses: the classes of a class room (type 1), the staff of
	/// an office (type 2) or the boarders of a bedroom (type 3), and the reservations of a day.
	/// Apply is enabled by a change that leaves the room number non-blank.
	/// </summary>
	public class FrmRoomProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabUse;
		private System.Windows.Forms.TabPage tabReservation;
		private System.Windows.Forms.Label lblRoomNumber;
		private System.Windows.Forms.Label lblRoomName;
		private System.Windows.Forms.Label lblRoomType;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblMaximum;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.TextBox txtRoomNumber;
		private System.Windows.Forms.TextBox txtRoomName;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.NumericUpDown nudMax;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.ListView lvUse;
		private System.Windows.Forms.Button btnAddPerson;
		private System.Windows.Forms.Button btnKeepSame;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Button btnAddReservation;
		private System.Windows.Forms.ListView lvReservation;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int RoomID = -1;
		/// <summary>
		/// Room as loaded; stays null when GetRoomDetails returns null, and InitialiseForm then
		/// stops before filling anything.
		/// </summary>
		private TELLERA.BuildingWR.Room theRoom = null;
		/// <summary>
		/// Kept in the same order as the cmbType items, so a combo index maps straight to a
		/// RoomTypeID in btnApply_Click.
		/// </summary>
		private TELLERA.BuildingWR.RoomType[] theRoomTypeList = null;
		/// <summary>
		/// Backs lvReservation; each list item's Tag is an index into this array, so both are
		/// replaced together in DisplayReservations.
		/// </summary>
		private TELLERA.BuildingWR.Reservation[] theReservationList = null;
		/// <summary>
		/// True until InitialiseForm finishes; if the room cannot be loaded it stays true, and
		/// Apply and the date refresh never react.
		/// </summary>
		private bool bFirstTime = true;

		public FrmRoomProperty(DataLayer dl, int RID, System.Windows.Forms.Form f)
		{
			InitializeComponent();
			InitialiseUILanguage(this);
			m_DataLayer = dl;
			RoomID = RID;
			InitialiseForm();
		}

		private void InitialiseForm()
		{
			btnApply.Enabled = false;
			theRoom = m_DataLayer.GetRoomDetails(RoomID);
			if(theRoom == null)
				return;
			this.Text = theRoom.RoomNumber + " - " + theRoom.RoomName;
			txtRoomNumber.Text = theRoom.RoomNumber;
			txtRoomName.Text = theRoom.RoomName;
			txtArea.Text = theRoom.RoomArea;
			// NumericUpDown throws if RoomMax falls outside 0 to 10000, the range set in
			// InitializeComponent.
			nudMax.Value = theRoom.RoomMax;
			txtPhone.Text = theRoom.RoomPhone;
			ckbStatus.Checked = theRoom.RoomStatus == 1;
			txtNote.Text = theRoom.RoomNote;
			theRoomTypeList = m_DataLayer.GetRoomTypeList();
			if(theRoomTypeList != null)
				for(int i = 0; i < theRoomTypeList.Length; i++)
				{
					cmbType.Items.Add(theRoomTypeList[i].RoomTypeName);
					// The matching type is selected; if none matches, the combo stays unselected
					// and btnApply_Click falls back to the stored type.
					if(theRoomTypeList[i].RoomTypeID == theRoom.RoomTypeID)
						cmbType.SelectedIndex = i;
				}
			// For type 2 the index is 1, giving "Global.Employee" as the tab caption; any other
			// type removes the use tab entirely.
			if(theRoom.RoomTypeID >= 1 && theRoom.RoomTypeID <= 3)
				tabUse.Text = Helper.GetValueByKey(new string[] { "Global.Class", "Global.Employee", "Global.Student" }[theRoom.RoomTypeID - 1]);
			else
				tabControl1.TabPages.Remove(tabUse);
			// Both buttons sit at the same spot, so at most one shows: the add button for offices
			// and the keep-same button for bedrooms.
			btnAddPerson.Visible = theRoom.RoomTypeID == 2;
			btnKeepSame.Visible = theRoom.RoomTypeID == 3;
			DisplayUse();
			DisplayReservations();
			bFirstTime = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.tabUse = new System.Windows.Forms.TabPage();
			this.tabReservation = new System.Windows.Forms.TabPage();
			this.lblRoomNumber = new System.Windows.Forms.Label();
			this.lblRoomName = new System.Windows.Forms.Label();
			this.lblRoomType = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.txtRoomNumber = new System.Windows.Forms.TextBox();
			this.txtRoomName = new System.Windows.Forms.TextBox();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.nudMax = new System.Windows.Forms.NumericUpDown();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.lvUse = new System.Windows.Forms.ListView();
			this.btnAddPerson = new System.Windows.Forms.Button();
			this.btnKeepSame = new System.Windows.Forms.Button();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.btnAddReservation = new System.Windows.Forms.Button();
			this.lvReservation = new System.Windows.Forms.ListView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudMax)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabGeneral, this.tabUse, this.tabReservation });
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Size = new System.Drawing.Size(392, 280);
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblRoomNumber, this.lblRoomName, this.lblRoomType, this.lblArea, this.lblMaximum, this.lblPhone, this.lblNote,
				this.txtRoomNumber, this.txtRoomName, this.cmbType, this.txtArea, this.nudMax, this.txtPhone, this.ckbStatus, this.txtNote});
			this.tabGeneral.Tag = "Global.General";
			this.lblRoomNumber.Location = new System.Drawing.Point(16, 16);
			this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
			this.lblRoomName.Location = new System.Drawing.Point(16, 40);
			this.lblRoomName.Tag = "FrmTELLERA.ListView.RoomListView.RoomName";
			this.lblRoomType.Location = new System.Drawing.Point(16, 64);
			this.lblRoomType.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.lblArea.Location = new System.Drawing.Point(16, 88);
			this.lblArea.Tag = "Global.Area";
			this.lblMaximum.Location = new System.Drawing.Point(16, 112);
			this.lblMaximum.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
			this.lblPhone.Location = new System.Drawing.Point(16, 136);
			this.lblPhone.Tag = "Global.Phone";
			this.lblNote.Location = new System.Drawing.Point(16, 160);
			this.lblNote.Tag = "Global.Note";
			this.txtRoomNumber.Location = new System.Drawing.Point(128, 16);
			this.txtRoomNumber.TextChanged += new System.EventHandler(this.FormDataChange);
			this.ckbStatus.Location = new System.Drawing.Point(248, 16);
			this.ckbStatus.Tag = "Global.Avaliable";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.FormDataChange);
			this.txtRoomName.Location = new System.Drawing.Point(128, 40);
			this.txtRoomName.Size = new System.Drawing.Size(208, 20);
			this.txtRoomName.TextChanged += new System.EventHandler(this.FormDataChange);
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(128, 64);
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.FormDataChange);
			this.txtArea.Location = new System.Drawing.Point(128, 88);
			this.txtArea.TextChanged += new System.EventHandler(this.FormDataChange);
			this.nudMax.Location = new System.Drawing.Point(128, 112);
			this.nudMax.Maximum = new decimal(10000);
			this.nudMax.ValueChanged += new System.EventHandler(this.FormDataChange);
			this.txtPhone.Location = new System.Drawing.Point(128, 136);
			this.txtPhone.TextChanged += new System.EventHandler(this.FormDataChange);
			this.txtNote.Location = new System.Drawing.Point(128, 160);
			this.txtNote.Multiline = true;
			this.txtNote.Size = new System.Drawing.Size(208, 64);
			this.txtNote.TextChanged += new System.EventHandler(this.FormDataChange);
			// 
			// tabUse
			// 
			this.tabUse.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvUse, this.btnAddPerson, this.btnKeepSame });
			this.lvUse.FullRowSelect = true;
			this.lvUse.Location = new System.Drawing.Point(8, 8);
			this.lvUse.Size = new System.Drawing.Size(368, 200);
			this.lvUse.View = System.Windows.Forms.View.Details;
			this.btnAddPerson.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddPerson.Location = new System.Drawing.Point(8, 216);
			this.btnAddPerson.Size = new System.Drawing.Size(160, 23);
			this.btnAddPerson.Tag = "FrmAssignPersonToRoom.Text";
			this.btnAddPerson.Click += new System.EventHandler(this.btnAddPerson_Click);
			this.btnKeepSame.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnKeepSame.Location = new System.Drawing.Point(8, 216);
			this.btnKeepSame.Size = new System.Drawing.Size(160, 23);
			this.btnKeepSame.Tag = "FrmRoom.KeepSameAsLastSemester";
			this.btnKeepSame.Click += new System.EventHandler(this.btnKeepSame_Click);
			// 
			// tabReservation
			// 
			this.tabReservation.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDate, this.dtpDate, this.btnAddReservation, this.lvReservation });
			this.tabReservation.Tag = "FrmRoom.Reservations";
			this.lblDate.Location = new System.Drawing.Point(8, 8);
			this.lblDate.Tag = "FrmRoom.ReservationDate";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(112, 8);
			this.dtpDate.Size = new System.Drawing.Size(112, 20);
			this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
			this.btnAddReservation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddReservation.Location = new System.Drawing.Point(240, 8);
			this.btnAddReservation.Size = new System.Drawing.Size(136, 23);
			this.btnAddReservation.Tag = "FrmReservation.AddReservation";
			this.btnAddReservation.Click += new System.EventHandler(this.btnAddReservation_Click);
			this.lvReservation.FullRowSelect = true;
			this.lvReservation.Location = new System.Drawing.Point(8, 40);
			this.lvReservation.Size = new System.Drawing.Size(368, 200);
			this.lvReservation.View = System.Windows.Forms.View.Details;
			this.lvReservation.DoubleClick += new System.EventHandler(this.lvReservation_DoubleClick);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(224, 288);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(304, 288);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmRoomProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 320);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabControl1, this.btnCancel, this.btnApply });
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.nudMax)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Joins FrmTELLERA's contextMenuRoomClass (class room) or contextMenuStudentRoom (bedroom) to
		/// the use list: a copy of the menu's two items, Assign and Remove, is wired here.
		/// </summary>
		public void JoinMenus(ContextMenu roomClass, ContextMenu studentRoom)
		{
			// Offices, other types and an unloaded room get no menu.
			if(theRoom == null || (theRoom.RoomTypeID != 1 && theRoom.RoomTypeID != 3))
				return;
			lvUse.ContextMenu = new ContextMenu();
			// MergeMenu adds the chosen menu's items to the new empty menu, and the loop then
			// wires those items to mItemUse_Click.
			lvUse.ContextMenu.MergeMenu(theRoom.RoomTypeID == 1 ? roomClass : studentRoom);
			foreach(MenuItem m in lvUse.ContextMenu.MenuItems)
				m.Click += new System.EventHandler(this.mItemUse_Click);
		}

		/// <summary>
		/// Item 0 opens the assign form; item 1 takes the selected class out of the room (room -1) or
		/// the selected boarder out of the bedroom (the other boarders are kept).
		/// </summary>
		private void mItemUse_Click(object sender, System.EventArgs e)
		{
			// Any index other than 0 is treated as removal, and it acts only when a row is
			// selected.
			if(((MenuItem)sender).Index == 0)
			{
				if(theRoom.RoomTypeID == 1)
					new FrmAssignRoomToClass(m_DataLayer, theRoom, theRoomTypeList).ShowDialog();
				else
					new FrmAssignStudentToRoom(m_DataLayer, theRoom, theRoomTypeList).ShowDialog();
			}
			else if(lvUse.SelectedItems.Count > 0)
			{
				// The Tag holds the class or student id stored by AddUse.
				int ID = (int)lvUse.SelectedItems[0].Tag;
				if(theRoom.RoomTypeID == 1)
					m_DataLayer.UpdateClassRoom(ID, -1);
				else
				{
					// The bedroom assignment is sent as the full set of remaining boarders. For
					// example, with boarders 5, 7 and 9 and 7 selected, others becomes {5, 9} and
					// is sent with this room's id.
					int[] others = new int[lvUse.Items.Count - 1];
					int k = 0;
					foreach(ListViewItem item in lvUse.Items)
						if((int)item.Tag != ID) others[k++] = (int)item.Tag;
					m_DataLayer.AssignStudentBedroom(others, RoomID);
				}
			}
			// Rebuilds the list after either branch, including after the assign dialog closes.
			DisplayUse();
		}

		private void DisplayUse()
		{
			// Clear drops the columns as well as the items, so both columns are added again on
			// every refresh.
			lvUse.Clear();
			lvUse.Columns.Add(Helper.GetValueByKey("Global.ID"), 100, HorizontalAlignment.Left);
			lvUse.Columns.Add(Helper.GetValueByKey("Global.Name"), 240, HorizontalAlignment.Left);
			if(theRoom.RoomTypeID == 1)
			{
				TELLERA.ClassWR.MyClass[] theClassList = m_DataLayer.GetMyClassListByRoom(RoomID);
				if(theClassList != null)
					foreach(TELLERA.ClassWR.MyClass c in theClassList) AddUse(c.ClassID, c.ClassNumber, c.ClassName);
			}
			else if(theRoom.RoomTypeID == 2)
			{
				TELLERA.EmployeeWR.Employee[] theEmployeeList = m_DataLayer.GetEmployeeListByRoom(RoomID);
				if(theEmployeeList != null)
					foreach(TELLERA.EmployeeWR.Employee em in theEmployeeList) AddUse(em.EmployeeID, em.EmployeeNumber, em.EmployeeName);
			}
			else if(theRoom.RoomTypeID == 3)
			{
				TELLERA.StudentWR.Student[] theStudentList = m_DataLayer.GetStudentListByRoom(RoomID);
				if(theStudentList != null)
					foreach(TELLERA.StudentWR.Student s in theStudentList) AddUse(s.StudentID, s.StudentNumber, s.StudentName);
			}
		}

		private void AddUse(int ID, string number, string name)
		{
			ListViewItem item = new ListViewItem(number);
			item.SubItems.Add(name);
			// The id is kept on the item for mItemUse_Click, while the visible text is the number
			// and name.
			item.Tag = ID;
			lvUse.Items.Add(item);
		}

		private void DisplayReservations()
		{
			lvReservation.Clear();
			lvReservation.Columns.Add(Helper.GetValueByKey("FrmReservation.StartAt"), 70, HorizontalAlignment.Left);
			lvReservation.Columns.Add(Helper.GetValueByKey("FrmReservation.EndAt"), 70, HorizontalAlignment.Left);
			lvReservation.Columns.Add(Helper.GetValueByKey("Global.Type"), 80, HorizontalAlignment.Left);
			lvReservation.Columns.Add(Helper.GetValueByKey("FrmReservation.Customer"), 130, HorizontalAlignment.Left);
			// Only the date part of the picker is used, so the whole day's reservations are
			// fetched whatever time the picker holds.
			theReservationList = m_DataLayer.GetReservationByRoomDate(RoomID, dtpDate.Value.Date);
			if(theReservationList == null)
				return;
			for(int i = 0; i < theReservationList.Length; i++)
			{
				ListViewItem item = new ListViewItem(theReservationList[i].ReservationStartDateTime.ToString("HH:mm"));
				item.SubItems.Add(theReservationList[i].ReservationEndDateTime.ToString("HH:mm"));
				item.SubItems.Add(theReservationList[i].ReservationType);
				item.SubItems.Add(theReservationList[i].ReservationCustomer);
				// The array index i is stored, not an id; lvReservation_DoubleClick uses it to
				// find the reservation in theReservationList.
				item.Tag = i;
				lvReservation.Items.Add(item);
			}
		}

		private void btnAddPerson_Click(object sender, System.EventArgs e)
		{
			new FrmAddPersonRoom(m_DataLayer, theRoom, theRoomTypeList).ShowDialog();
			DisplayUse();
		}

		private void btnKeepSame_Click(object sender, System.EventArgs e)
		{
			m_DataLayer.KeepSameAsLastSemester(RoomID);
			DisplayUse();
		}

		private void btnAddReservation_Click(object sender, System.EventArgs e)
		{
			new FrmAddReservation(m_DataLayer, dtpDate.Value.Date, theRoom).ShowDialog();
			DisplayReservations();
		}

		private void lvReservation_DoubleClick(object sender, System.EventArgs e)
		{
			if(lvReservation.SelectedItems.Count < 1)
				return;
			// The Tag index matches the array because the list and the array were filled by the
			// same DisplayReservations call.
			new FrmReservationProperty(m_DataLayer, theReservationList[(int)lvReservation.SelectedItems[0].Tag]).ShowDialog();
			DisplayReservations();
		}

		private void dtpDate_ValueChanged(object sender, System.EventArgs e)
		{
			// Skipped until InitialiseForm has loaded the first reservation list.
			if(!bFirstTime)
				DisplayReservations();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when UpdateRoom returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Starts at None, so an UpdateRoom result other than 1 leaves the result at None
			// rather than OK.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.Room r = new TELLERA.BuildingWR.Room();
				r.RoomID = RoomID;
				r.RoomNumber = txtRoomNumber.Text.Trim();
				r.RoomName = txtRoomName.Text.Trim();
				r.RoomArea = txtArea.Text.Trim();
				// When nothing is selected, the stored type is kept.
				r.RoomTypeID = cmbType.SelectedIndex >= 0 ? theRoomTypeList[cmbType.SelectedIndex].RoomTypeID : theRoom.RoomTypeID;
				r.RoomMax = (int)nudMax.Value;
				r.RoomPhone = txtPhone.Text.Trim();
				r.RoomNote = txtNote.Text.Trim();
				r.RoomStatus = ckbStatus.Checked ? 1 : 0;
				// Floor and building are not on the form, so they are copied from the loaded room;
				// this step needs theRoom to be non-null.
				r.RoomFloorID = theRoom.RoomFloorID;
				r.RoomBuildingID = theRoom.RoomBuildingID;
				if(m_DataLayer.UpdateRoom(r) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void FormDataChange(object sender, System.EventArgs e)
		{
			// After loading, any edit enables Apply as long as the trimmed room number is
			// non-empty. Values are not compared with the stored room, so changing a field and
			// changing it back still leaves Apply enabled.
			if(!bFirstTime)
				btnApply.Enabled = txtRoomNumber.Text.Trim().Length > 0;
		}

		/// <summary>
		/// Recurses into child controls so that the tab pages and their fields inside tabControl1
		/// are translated too.
		/// </summary>
		private void InitialiseUILanguage(Control parent)
		{
			foreach(Control c in parent.Controls)
			{
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
				InitialiseUILanguage(c);
			}
		}
	}
}
