/*
 * Shows one stored inventory item in a modal dialog, lets the user edit it, and writes it back
 * through the data layer. The constructor builds the controls, translates their captions, fills
 * the status, building and category lists, and copies the item into the controls. It then walks
 * the building, floor and room lists down to the item's room. After that, each change handler
 * compares its control with the stored item and sets a per-field flag, and FormDataChange enables
 * Apply only while some flag is set and the number and name are non-blank. Apply, or Enter while
 * Apply is enabled, copies the controls and the tracked RoomID, Status and CategoryID into the
 * item, calls UpdateItem, and closes the form, with DialogResult reporting the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TELLERA.NoticeWR;
using TELLERA.BuildingWR;

using ALDA_Lib;
using System.Resources;

namespace TELLERA {
	/// <summary>
	/// Needs a data layer and the item to edit; on Load it adds itself to frmMain.openForms.
	/// </summary>
	public class FrmItemProperty: System.Windows.Forms.Form {
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.TextBox txtPurchasePrice;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.ComboBox cmbStatus;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbRoom;
		private System.Windows.Forms.ComboBox cmbFloor;
		private System.Windows.Forms.ComboBox cmbBuilding;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.Label lblItemNumber;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblPurchaseDate;
		private System.Windows.Forms.Label lblPurchasePrice;
		private System.Windows.Forms.Label lblCurrentValue;
		private System.Windows.Forms.Label lblBuilding;
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblRoomNumber;
        private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cmbCategory;
		/// <summary>
		/// Disposed in Dispose when set, but InitializeComponent never assigns it, so it stays null
		/// here.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Supplies every list shown in the combos and receives the edited item in SaveItem; it
		/// must be set before InitialiseForm runs.
		/// </summary>
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Kept so the status name chosen in cmbStatus can be mapped back to its ID, since the
		/// combo holds only names.
		/// </summary>
		private ItemStatus[] theItemStatusList = null;
		private Category[] theCategoryList = null;
		/// <summary>
		/// -1 until a category is picked; saved as is when none matches.
		/// </summary>
		private int CategoryID = -1;
		/// <summary>
		/// SaveItem writes the control values into this object and passes it to UpdateItem.
		/// </summary>
		private Item theItem = null;
		/// <summary>
		/// These three arrays mirror the building, floor and room combos by name, and each is
		/// replaced whenever its combo is refilled.
		/// </summary>
		private Building[] theBuildingList = null;
		private Floor[] theFloorList = null;
		private Room[] theRoomList = null;
		/// <summary>
		/// -1 until a room is picked or loaded from the item.
		/// </summary>
		private int RoomID = -1;
		/// <summary>
		/// Details of the item's stored room, used only to preselect its building, floor and room;
		/// it stays null when RoomID is not positive or the lookup returns nothing.
		/// </summary>
		private Room theRoom = null;
		/// <summary>
		/// Status saved on Apply: the item's own until a status entry is picked.
		/// </summary>
		private int Status = 1;
		
		/// <summary>
		/// While true, every change handler skips tracking, so filling the controls from the item
		/// marks nothing as changed. It stays true if the item is null, which
		/// keeps Apply disabled for good.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// Flags 1 to 11 track room, status, number, name, barcode, description, date, price,
		/// current value, note and category.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;
		private bool bChanged7 = false;
		private bool bChanged8 = false;
		private bool bChanged9 = false;
		private bool bChanged10 = false;
		private bool bChanged11 = false;
		/// <summary>
		/// Validate1 requires a non-blank number and Validate2 a non-blank name; both start true
		/// because the stored item is taken as filled.
		/// </summary>
		private bool bValidate1 = true;
		private bool bValidate2 = true;
		
		public FrmItemProperty(DataLayer dl, Item itm) {
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();
			// Runs after InitializeComponent because it rewrites the text of controls created
			// there.
			InitialiseUILanguage();

			// Both fields are read by InitialiseForm, so they must be assigned before it is
			// called.
			m_DataLayer = dl;
			theItem = itm;
			
			InitialiseForm();

			this.Cursor = Cursors.Default;
		}

		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitialiseForm() {
			// Apply starts disabled, and after this only FormDataChange turns it on.
			this.btnApply.Enabled = false;
			
			// The status list is fetched here and passed in, while the building and category
			// methods fetch their own lists.
			theItemStatusList = m_DataLayer.GetItemStatusList();

			InitialiseComboBoxItemStatus(theItemStatusList);

			InitialiseComboBoxBuilding();

			InitialiseComboBoxCategory();

			if (theItem == null) {
				return;
			}

			this.Text = theItem.ItemNumber + " - " + theItem.ItemName;

			this.txtNumber.Text = theItem.ItemNumber;
			this.txtName.Text = theItem.ItemName;
			this.txtBarcode.Text = theItem.ItemBarcode;
			this.txtDesc.Text = theItem.ItemDesc;
			this.txtPurchasePrice.Text = theItem.ItemPurchasePrice.ToString("0.00");
			this.txtCurrentValue.Text = theItem.ItemCurrentValue.ToString("0.00");
			this.dateTimePicker1.Value = theItem.ItemPurchaseDate;
			this.txtNote.Text = theItem.ItemNote;
			// Saved unchanged on Apply when no status entry matches the item's status ID.
			this.Status = theItem.ItemStatusID;

			// These selections run while tracking is off, so their handlers only set Status and
			// CategoryID.
			for (int i=0;theItemStatusList != null && i<theItemStatusList.Length;i++) {
				if (theItemStatusList[i].ItemStatusID == theItem.ItemStatusID) {
					// Setting SelectedItem raises cmbStatus_SelectedIndexChanged, which maps the
					// name back to Status; with no break, the last entry with a matching ID is the
					// one selected.
					this.cmbStatus.SelectedItem = theItemStatusList[i].ItemStatusName;
				}
			}

			for (int i=0; theCategoryList != null && i<theCategoryList.Length; i++) {
				if (theCategoryList[i].CategoryID == theItem.ItemCategoryID) {
					this.cmbCategory.SelectedItem = theCategoryList[i].CategoryName;
				}
			}

			// Without a new room pick, Apply saves the item's own room ID.
			RoomID = theItem.ItemRoomID;

			// Zero or a negative ID means no room, and the location combos stay empty.
			if (RoomID > 0) {
				theRoom = m_DataLayer.GetRoomDetails(RoomID);
			}

			// Cleared before the building, floor and room selections below so their handlers run
			// in tracking mode; since they reselect the stored room, the room flag ends false and
			// Apply stays disabled.
			bFirstTime = false;

			if (theRoom == null) {
				return;
			}

			if (theBuildingList != null) {
				for (int i=0; i<theBuildingList.Length; i++) {
					if (theBuildingList[i].BuildingID == theRoom.RoomBuildingID) {
						// FindStringExact turns the name into an index, and setting SelectedIndex
						// fires cmbBuilding_SelectedIndexChanged, which loads floors and resets
						// RoomID to the item's room with the room flag cleared.
						this.cmbBuilding.SelectedIndex = cmbBuilding.FindStringExact(theBuildingList[i].BuildingName);
						break;
					}
				}
			}

			// Called again after the building selection so the floor list matches the room's
			// building even when that building is not in the list.
			InitialiseComboBoxFloor(theRoom.RoomBuildingID);

			if (theFloorList != null) {
				for (int i=0; i<theFloorList.Length; i++) {
					if (theFloorList[i].FloorID == theRoom.RoomFloorID) {
						// This selection fires cmbFloor_SelectedIndexChanged, which already fills
						// the rooms; the next call refills them for the room's own floor even when
						// that floor was not found.
						this.cmbFloor.SelectedIndex = cmbFloor.FindStringExact(theFloorList[i].FloorName);
						break;
					}
				}
			}

			InitialiseComboBoxRoom(theRoom.RoomFloorID);

			if (theRoomList != null) {
				for (int i=0; i<theRoomList.Length; i++) {
					if (theRoomList[i].RoomID == theRoom.RoomID) {
						// Fires cmbRoom_SelectedIndexChanged with tracking on; RoomID then equals
						// the item's room, so the room flag stays false.
						this.cmbRoom.SelectedItem = theRoomList[i].RoomNumber;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The parameter has the same name as the field; names are added in array order, and
		/// nothing is added for a null list.
		/// </summary>
		private void  InitialiseComboBoxItemStatus(ItemStatus[] theItemStatusList) {
			if (theItemStatusList != null) {
				for (int i=0; i<theItemStatusList.Length; i++) {
					this.cmbStatus.Items.Add(theItemStatusList[i].ItemStatusName);
				}
			}
		}

		private void  InitialiseComboBoxCategory() {
			theCategoryList = m_DataLayer.GetCategoryList();
			
			if (theCategoryList != null) {
				for (int i=0; i<theCategoryList.Length; i++) {
					this.cmbCategory.Items.Add(theCategoryList[i].CategoryName);
				}
			}
		}

		/// <summary>
		/// Reloading the buildings empties the floor and room lists, since they depend on the
		/// chosen building.
		/// </summary>
		private void InitialiseComboBoxBuilding() {
			this.cmbBuilding.Items.Clear();
			this.cmbFloor.Items.Clear();
			// Clearing Items leaves any typed text in an editable combo box, so the text is
			// cleared too.
			this.cmbFloor.Text = String.Empty;
			this.cmbRoom.Items.Clear();
			this.cmbRoom.Text = String.Empty;

			// Fetched again on every call, so the building list reflects the data layer at that
			// moment.
			theBuildingList = m_DataLayer.GetBuildingList();
			
			if (theBuildingList != null) {
				for (int i=0; i<theBuildingList.Length; i++) {
					this.cmbBuilding.Items.Add(theBuildingList[i].BuildingName);
				}
			}
		}

		/// <summary>
		/// A new building invalidates the chosen room, so the room list and its text are cleared and
		/// the room goes back to the item's own.
		/// </summary>
		private void InitialiseComboBoxFloor(int BuildingID) {
			this.cmbFloor.Items.Clear();
			this.cmbRoom.Items.Clear();
			this.cmbRoom.Text = String.Empty;
			// For example, if the user picks a room (room flag true) and then changes building,
			// RoomID returns to the item's room and the flag is cleared. Apply is then disabled
			// unless another field differs.
			if (!bFirstTime && theItem != null) {
				RoomID = theItem.ItemRoomID;
				bChanged1 = false;
				FormDataChange();
			}

			theFloorList = m_DataLayer.GetFloorListByBuilding(BuildingID);
			
			if (theFloorList != null) {
				for (int i=0; i<theFloorList.Length; i++) {
					this.cmbFloor.Items.Add(theFloorList[i].FloorName);
				}
			}
		}

		private void InitialiseComboBoxRoom(int FloorID) {
			this.cmbRoom.Items.Clear();

			theRoomList = m_DataLayer.GetRoomListByFloor(FloorID, 0);
			
			if (theRoomList != null) {
				for (int i=0; i<theRoomList.Length; i++) {
					this.cmbRoom.Items.Add(theRoomList[i].RoomNumber);
				}
			}
		}

		/// <summary>
		/// Creates and places every control and wires each change handler; InitialiseUILanguage
		/// later replaces the captions it sets for the buttons, tabs and most labels.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmItemProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.lblCategory = new System.Windows.Forms.Label();
			this.cmbRoom = new System.Windows.Forms.ComboBox();
			this.cmbFloor = new System.Windows.Forms.ComboBox();
			this.cmbBuilding = new System.Windows.Forms.ComboBox();
			this.lblRoomNumber = new System.Windows.Forms.Label();
			this.lblFloor = new System.Windows.Forms.Label();
			this.lblBuilding = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbStatus = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtCurrentValue = new System.Windows.Forms.TextBox();
			this.lblCurrentValue = new System.Windows.Forms.Label();
			this.txtPurchasePrice = new System.Windows.Forms.TextBox();
			this.lblPurchasePrice = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblPurchaseDate = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.lblBarcode = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblItemName = new System.Windows.Forms.Label();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.lblItemNumber = new System.Windows.Forms.Label();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(384, 304);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.cmbCategory);
			this.tabGeneral.Controls.Add(this.lblCategory);
			this.tabGeneral.Controls.Add(this.cmbRoom);
			this.tabGeneral.Controls.Add(this.cmbFloor);
			this.tabGeneral.Controls.Add(this.cmbBuilding);
			this.tabGeneral.Controls.Add(this.lblRoomNumber);
			this.tabGeneral.Controls.Add(this.lblFloor);
			this.tabGeneral.Controls.Add(this.lblBuilding);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.cmbStatus);
			this.tabGeneral.Controls.Add(this.lblStatus);
			this.tabGeneral.Controls.Add(this.txtCurrentValue);
			this.tabGeneral.Controls.Add(this.lblCurrentValue);
			this.tabGeneral.Controls.Add(this.txtPurchasePrice);
			this.tabGeneral.Controls.Add(this.lblPurchasePrice);
			this.tabGeneral.Controls.Add(this.dateTimePicker1);
			this.tabGeneral.Controls.Add(this.lblPurchaseDate);
			this.tabGeneral.Controls.Add(this.txtDesc);
			this.tabGeneral.Controls.Add(this.lblDescription);
			this.tabGeneral.Controls.Add(this.txtBarcode);
			this.tabGeneral.Controls.Add(this.lblBarcode);
			this.tabGeneral.Controls.Add(this.txtName);
			this.tabGeneral.Controls.Add(this.lblItemName);
			this.tabGeneral.Controls.Add(this.txtNumber);
			this.tabGeneral.Controls.Add(this.lblItemNumber);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(376, 278);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// cmbCategory
			// 
			this.cmbCategory.Location = new System.Drawing.Point(112, 64);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(168, 21);
			this.cmbCategory.TabIndex = 24;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
			// 
			// lblCategory
			// 
			this.lblCategory.Location = new System.Drawing.Point(16, 64);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(88, 23);
			this.lblCategory.TabIndex = 23;
			this.lblCategory.Tag = "FrmTELLERA.ListView.CatagoryListView.Category";
			this.lblCategory.Text = "Category";
			// 
			// cmbRoom
			// 
			this.cmbRoom.Location = new System.Drawing.Point(88, 248);
			this.cmbRoom.Name = "cmbRoom";
			this.cmbRoom.Size = new System.Drawing.Size(160, 21);
			this.cmbRoom.TabIndex = 22;
			this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
			// 
			// cmbFloor
			// 
			this.cmbFloor.Location = new System.Drawing.Point(88, 224);
			this.cmbFloor.Name = "cmbFloor";
			this.cmbFloor.Size = new System.Drawing.Size(160, 21);
			this.cmbFloor.TabIndex = 21;
			this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
			// 
			// cmbBuilding
			// 
			this.cmbBuilding.Location = new System.Drawing.Point(88, 200);
			this.cmbBuilding.Name = "cmbBuilding";
			this.cmbBuilding.Size = new System.Drawing.Size(160, 21);
			this.cmbBuilding.TabIndex = 20;
			this.cmbBuilding.SelectedIndexChanged += new System.EventHandler(this.cmbBuilding_SelectedIndexChanged);
			// 
			// lblRoomNumber
			// 
			this.lblRoomNumber.Location = new System.Drawing.Point(16, 248);
			this.lblRoomNumber.Name = "lblRoomNumber";
			this.lblRoomNumber.Size = new System.Drawing.Size(64, 23);
			this.lblRoomNumber.TabIndex = 19;
			this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
			this.lblRoomNumber.Text = "Room:";
			// 
			// lblFloor
			// 
			this.lblFloor.Location = new System.Drawing.Point(16, 224);
			this.lblFloor.Name = "lblFloor";
			this.lblFloor.Size = new System.Drawing.Size(64, 23);
			this.lblFloor.TabIndex = 18;
			this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
			this.lblFloor.Text = "Floor:";
			// 
			// lblBuilding
			// 
			this.lblBuilding.Location = new System.Drawing.Point(16, 200);
			this.lblBuilding.Name = "lblBuilding";
			this.lblBuilding.Size = new System.Drawing.Size(64, 23);
			this.lblBuilding.TabIndex = 17;
			this.lblBuilding.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
			this.lblBuilding.Text = "Building:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 4);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// cmbStatus
			// 
			this.cmbStatus.Location = new System.Drawing.Point(272, 16);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(96, 21);
			this.cmbStatus.TabIndex = 15;
			this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(224, 16);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(48, 23);
			this.lblStatus.TabIndex = 14;
			this.lblStatus.Tag = "Global.Status";
			this.lblStatus.Text = "Status:";
			// 
			// txtCurrentValue
			// 
			this.txtCurrentValue.Location = new System.Drawing.Point(288, 160);
			this.txtCurrentValue.Name = "txtCurrentValue";
			this.txtCurrentValue.Size = new System.Drawing.Size(80, 20);
			this.txtCurrentValue.TabIndex = 13;
			this.txtCurrentValue.Text = "0";
			this.txtCurrentValue.TextChanged += new System.EventHandler(this.txtCurrentValue_TextChanged);
			// 
			// lblCurrentValue
			// 
			this.lblCurrentValue.Location = new System.Drawing.Point(208, 160);
			this.lblCurrentValue.Name = "lblCurrentValue";
			this.lblCurrentValue.Size = new System.Drawing.Size(80, 23);
			this.lblCurrentValue.TabIndex = 12;
			this.lblCurrentValue.Tag = "FrmTELLERA.ListView.ItemListView.CurrentValue";
			this.lblCurrentValue.Text = "Current Value:";
			// 
			// txtPurchasePrice
			// 
			this.txtPurchasePrice.Location = new System.Drawing.Point(112, 160);
			this.txtPurchasePrice.Name = "txtPurchasePrice";
			this.txtPurchasePrice.Size = new System.Drawing.Size(80, 20);
			this.txtPurchasePrice.TabIndex = 11;
			this.txtPurchasePrice.Text = "0";
			this.txtPurchasePrice.TextChanged += new System.EventHandler(this.txtPurchasePrice_TextChanged);
			// 
			// lblPurchasePrice
			// 
			this.lblPurchasePrice.Location = new System.Drawing.Point(16, 160);
			this.lblPurchasePrice.Name = "lblPurchasePrice";
			this.lblPurchasePrice.Size = new System.Drawing.Size(88, 23);
			this.lblPurchasePrice.TabIndex = 10;
			this.lblPurchasePrice.Tag = "FrmTELLERA.ListView.ItemListView.PurchasePrice";
			this.lblPurchasePrice.Text = "Purchase Price:";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(112, 136);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(112, 20);
			this.dateTimePicker1.TabIndex = 9;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// lblPurchaseDate
			// 
			this.lblPurchaseDate.Location = new System.Drawing.Point(16, 136);
			this.lblPurchaseDate.Name = "lblPurchaseDate";
			this.lblPurchaseDate.Size = new System.Drawing.Size(88, 23);
			this.lblPurchaseDate.TabIndex = 8;
			this.lblPurchaseDate.Tag = "FrmTELLERA.ListView.ItemListView.PurchaseDate";
			this.lblPurchaseDate.Text = "Purchase Date:";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(112, 112);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(256, 20);
			this.txtDesc.TabIndex = 7;
			this.txtDesc.Text = "";
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 112);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 23);
			this.lblDescription.TabIndex = 6;
			this.lblDescription.Tag = "Global.Description";
			this.lblDescription.Text = "Description:";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(112, 88);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(168, 20);
			this.txtBarcode.TabIndex = 5;
			this.txtBarcode.Text = "";
			this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
			// 
			// lblBarcode
			// 
			this.lblBarcode.Location = new System.Drawing.Point(16, 88);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Size = new System.Drawing.Size(88, 23);
			this.lblBarcode.TabIndex = 4;
			this.lblBarcode.Tag = "FrmEmployee.Barcode";
			this.lblBarcode.Text = "Barcode:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 40);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(168, 20);
			this.txtName.TabIndex = 3;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblItemName
			// 
			this.lblItemName.Location = new System.Drawing.Point(16, 40);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Size = new System.Drawing.Size(88, 23);
			this.lblItemName.TabIndex = 2;
			this.lblItemName.Tag = "FrmTELLERA.ListView.ItemListView.ItemName";
			this.lblItemName.Text = "Item Name:";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(112, 16);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.TabIndex = 1;
			this.txtNumber.Text = "";
			this.txtNumber.TextChanged += new System.EventHandler(this.txtNumber_TextChanged);
			// 
			// lblItemNumber
			// 
			this.lblItemNumber.Location = new System.Drawing.Point(16, 16);
			this.lblItemNumber.Name = "lblItemNumber";
			this.lblItemNumber.Size = new System.Drawing.Size(88, 23);
			this.lblItemNumber.TabIndex = 0;
			this.lblItemNumber.Tag = "FrmTELLERA.ListView.ItemListView.ItemNumber";
			this.lblItemNumber.Text = "Item Number:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(376, 278);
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
			this.txtNote.Size = new System.Drawing.Size(376, 278);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(224, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(304, 312);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(144, 312);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            this.helpProvider1.SetShowHelp(this, true);
			// 
			// FrmItemProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 342);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmItemProperty";
            this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Item Property";
			this.Load += new System.EventHandler(this.FrmItemProperty_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemProperty_KeyDown);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private void btnApply_Click(object sender, System.EventArgs e) {
			SaveItem();
		}

		/// <summary>
		/// Closes without saving; theItem is left untouched, because only SaveItem writes to it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}
		
		/// <summary>
		/// The form is always disposed in the finally block, so it closes on success, on a failed
		/// update and on an exception alike. DialogResult is OK only when UpdateItem returns 1.
		/// </summary>
		private void SaveItem() {
			try {
				// None keeps the modal dialog open until the outcome of the update is known.
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				// With Apply disabled, a second Enter during the update is ignored, because the
				// KeyDown handler checks Apply's state.
				this.btnApply.Enabled = false;

				// Fields are copied into theItem one at a time, so if a later line throws, the
				// earlier fields on that object are already changed.
				theItem.ItemNumber = this.txtNumber.Text.Trim();
				theItem.ItemName = this.txtName.Text.Trim();
				theItem.ItemDesc = this.txtDesc.Text.Trim();
				theItem.ItemPurchaseDate = this.dateTimePicker1.Value;
				// Convert.ToDecimal parses with the current culture and throws on text that is not
				// a number; the catch below logs it and the caller reports the save as unsuccessful.
				theItem.ItemPurchasePrice = Convert.ToDecimal(this.txtPurchasePrice.Text.Trim());
				theItem.ItemCurrentValue = Convert.ToDecimal(this.txtCurrentValue.Text.Trim());
				// Room, status and category come from the tracked ID fields, not from the combo
				// text, so the IDs picked in the handlers are what get saved.
				theItem.ItemRoomID = RoomID;
				theItem.ItemStatusID = Status;
				theItem.ItemNote = this.txtNote.Text.Trim();
				theItem.ItemBarcode = this.txtBarcode.Text.Trim();
				// Saved as -1 when no category was ever matched.
				theItem.ItemCategoryID = CategoryID;

				// Only a return value of 1 counts as success; any other value leaves DialogResult
				// as None.
				int returnValue = m_DataLayer.UpdateItem(theItem);

				if (returnValue == 1) {
					this.DialogResult = DialogResult.OK;
				}
			}catch (Exception ex) {
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// No marks a save that threw, which the caller can tell apart from None, a failed
				// update.
				this.DialogResult = DialogResult.No;
			}finally {
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		/// <summary>
		/// Maps the chosen name to its ID, taking the first match; with no match, CategoryID keeps
		/// its previous value.
		/// </summary>
		private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e) {
			for(int i=0; i<theCategoryList.Length; i++) {
				if (cmbCategory.SelectedItem.ToString() == theCategoryList[i].CategoryName) {
					CategoryID = theCategoryList[i].CategoryID;
					break;
				}
			}

			// Each handler compares against the stored item rather than the previous value, so
			// undoing an edit clears its flag again.
			if (!bFirstTime && theItem != null) {
				if (CategoryID != theItem.ItemCategoryID) {
					bChanged11 = true;
				}
				else {
					bChanged11 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// With no room list loaded, RoomID is left unchanged, and only the comparison below runs.
		/// </summary>
		private void cmbRoom_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (theRoomList != null) {
				for(int i=0; i<theRoomList.Length; i++) {
					// Rooms are matched by their number text; the first match wins.
					if (cmbRoom.SelectedItem.ToString() == theRoomList[i].RoomNumber) {
						RoomID = theRoomList[i].RoomID;
						break;
					}
				}
			}

			if (!bFirstTime && theItem != null) {
				if (RoomID != theItem.ItemRoomID) {
					bChanged1 = true;
				}
				else {
					bChanged1 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// Maps the chosen name to its ID, taking the first match; Status keeps its value when no
		/// name matches.
		/// </summary>
		private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (theItemStatusList != null) {
				for(int i=0; i<theItemStatusList.Length; i++) {
					if (cmbStatus.SelectedItem.ToString() == theItemStatusList[i].ItemStatusName) {
						Status = theItemStatusList[i].ItemStatusID;
						break;
					}
				}
			}
			
			if (!bFirstTime && theItem != null) {
				if (Status != theItem.ItemStatusID) {
					bChanged2 = true;
				}
				else {
					bChanged2 = false;
				}
				FormDataChange();
			}
		}

		private void txtNumber_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				// The number is trimmed before comparing, but the name, barcode, description and
				// note handlers compare the raw text, so added spaces count as a change there.
				if (this.txtNumber.Text.Trim() != theItem.ItemNumber) {
					bChanged3 = true;
				}
				else {
					bChanged3 = false;
				}

				if (this.txtNumber.Text.Trim().Length > 0) {
					bValidate1 = true;
				}
				else {
					bValidate1 = false;
				}

				FormDataChange();
			}

		}

		/// <summary>
		/// The change test uses the raw text, but the validity test trims it, so a name of only
		/// spaces counts as a change and still disables Apply.
		/// </summary>
		private void txtName_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.txtName.Text != theItem.ItemName) {
					bChanged4 = true;
				}
				else {
					bChanged4 = false;
				}

				if (this.txtName.Text.Trim().Length > 0) {
					bValidate2 = true;
				}
				else {
					bValidate2 = false;
				}

				FormDataChange();
			}
		}

		private void txtBarcode_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.txtBarcode.Text != theItem.ItemBarcode) {
					bChanged5 = true;
				}
				else {
					bChanged5 = false;
				}
				FormDataChange();
			}
		}

		private void txtDesc_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.txtDesc.Text != theItem.ItemDesc) {
					bChanged6 = true;
				}
				else {
					bChanged6 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// Compares the full DateTime value, time of day included, with the stored purchase date.
		/// </summary>
		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.dateTimePicker1.Value != theItem.ItemPurchaseDate) {
					bChanged7 = true;
				}
				else {
					bChanged7 = false;
				}
				FormDataChange();
			}
		}

		private void txtPurchasePrice_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				// The stored price is formatted with the same "0.00" pattern used when loading, so
				// 12.5 loads as "12.50" and typing "12.5" still counts as a change.
				if (this.txtPurchasePrice.Text != theItem.ItemPurchasePrice.ToString("0.00")) {
					bChanged8 = true;
				}
				else {
					bChanged8 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// Uses the same "0.00" comparison as the purchase price, so "3" against a stored 3 still
		/// counts as a change.
		/// </summary>
		private void txtCurrentValue_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.txtCurrentValue.Text != theItem.ItemCurrentValue.ToString("0.00")) {
					bChanged9 = true;
				}
				else {
					bChanged9 = false;
				}
				FormDataChange();
			}
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e) {
			if (!bFirstTime && theItem != null) {
				if (this.txtNote.Text != theItem.ItemNote) {
					bChanged10 = true;
				}
				else {
					bChanged10 = false;
				}
				FormDataChange();
			}
		}

		private void FormDataChange() {
			// Apply is enabled only when at least one field differs from the stored item and both
			// the number and the name are non-blank.
			if (bChanged1 == true || bChanged2 == true || bChanged3 == true || bChanged4 == true || bChanged5 == true || bChanged6 == true || bChanged7 == true || bChanged8 == true || bChanged9 == true || bChanged10 == true || bChanged11 == true) {
				if (bValidate1 == true && bValidate2 == true) {
					btnApply.Enabled = true;
					return;
				}
			}
				
			btnApply.Enabled = false;
		}

		/// <summary>
		/// Picks the first building with that name; if none matches, the floor and room lists are
		/// left as they were.
		/// </summary>
		private void cmbBuilding_SelectedIndexChanged(object sender, System.EventArgs e) {
			for(int i=0; i<theBuildingList.Length; i++) {
				if (cmbBuilding.SelectedItem.ToString() == theBuildingList[i].BuildingName) {
					InitialiseComboBoxFloor(theBuildingList[i].BuildingID);
					break;
				}
			}
		}

		/// <summary>
		/// Refills only the room list; unlike a building change, this leaves RoomID and the room
		/// flag as they were.
		/// </summary>
		private void cmbFloor_SelectedIndexChanged(object sender, System.EventArgs e) {
			for(int i=0; i<theFloorList.Length; i++) {
				if (cmbFloor.SelectedItem.ToString() == theFloorList[i].FloorName) {
					InitialiseComboBoxRoom(theFloorList[i].FloorID);
					break;
				}
			}
		}

		/// <summary>
		/// Opens the help file set on helpProvider1 at the keyword index, using a keyword read
		/// through Helper.GetValueByKey.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e) {
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyItem"));
		}

		private void FrmItemProperty_Load(object sender, System.EventArgs e) {
			frmMain.openForms.Add(this);
		}

		private void FrmItemProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// KeyPreview lets the form see Enter first; it saves only when Apply is enabled, so
			// nothing is saved before a valid change.
			if (e.KeyCode == Keys.Enter && btnApply.Enabled && !txtNote.Focused) {
				SaveItem();
			}
		}

		/// <summary>
		/// Only the buttons, tabs and listed labels are translated; lblCategory is not among them
		/// and keeps its designer text, and status and category names come from the data layer as
		/// stored.
		/// </summary>
		private void InitialiseUILanguage() {
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
			tabNote.Text = Helper.GetTextByControl(tabNote);

			lblItemName.Text = Helper.GetTextByControl(lblItemName);
			lblItemNumber.Text = Helper.GetTextByControl(lblItemNumber);
			lblBarcode.Text = Helper.GetTextByControl(lblBarcode);
			lblBuilding.Text = Helper.GetTextByControl(lblBuilding);
			lblCurrentValue.Text = Helper.GetTextByControl(lblCurrentValue);
			lblDescription.Text = Helper.GetTextByControl(lblDescription);
			lblFloor.Text = Helper.GetTextByControl(lblFloor);
			lblPurchaseDate.Text = Helper.GetTextByControl(lblPurchaseDate);
			lblPurchasePrice.Text = Helper.GetTextByControl(lblPurchasePrice);
			lblRoomNumber.Text = Helper.GetTextByControl(lblRoomNumber);
			lblStatus.Text = Helper.GetTextByControl(lblStatus);
		}
	}
}
