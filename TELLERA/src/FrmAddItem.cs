/*
 * A Windows Forms dialog that gathers one item's details and location, then inserts it through the
 * data layer. The constructor translates the labels, stores the data layer and category, and fills
 * the building list. Picking a building loads its floors, picking a floor loads its rooms, and
 * picking a room sets RoomID. The handlers for the item number and item name fields enable Apply
 * only when both hold text. SaveItem builds the item from the fields, calls InsertItem, sets
 * DialogResult from the outcome and disposes the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA 
{
	/// <summary>
	/// Summary description for FrmAddItem.
	/// </summary>
	public class FrmAddItem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtItemNumber;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.CheckBox ckbAutoBarcode;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.TextBox txtPurchasePrice;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox cmbBuilding;
		private System.Windows.Forms.ComboBox cmbFloor;
		private System.Windows.Forms.ComboBox cmbRoom;
		private System.Windows.Forms.TextBox txtItemName;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.Label lblItemNumber;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.Label lblPurchaseDate;
		private System.Windows.Forms.Label lblPurchasePrice;
		private System.Windows.Forms.Label lblCurrentValue;
		private System.Windows.Forms.Label lblBuilding;
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblRoom;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the building, floor and room lists and performs the insert. The constructor
		/// sets it before any lookup runs.
		/// </summary>
		DataLayer m_DataLayer = null;
		/// <summary>
		/// Category given to the constructor. SaveItem copies it into the new item unchanged.
		/// </summary>
		int CategoryID = -1;
		/// <summary>
		/// These arrays hold the lists last fetched for each level. The selection handlers find IDs
		/// in them by matching display text.
		/// </summary>
		BuildingWR.Building[] theBuildingList = null;
		BuildingWR.Floor[] theFloorList = null;
		BuildingWR.Room[] theRoomList = null;
		/// <summary>
		/// Stays -1 until a room is picked, and SaveItem sends it unchanged.
		/// </summary>
		int RoomID = -1;
		/// <summary>
		/// Stays true until the location lists are loaded, so the text-changed handlers skip
		/// validation while the form is being set up.
		/// </summary>
		bool bFirstTime = true;

		/// <summary>
		/// Item number is non-blank after trimming.
		/// </summary>
		bool bValidate1 = false;
		/// <summary>
		/// Item name is non-blank after trimming.
		/// </summary>
		bool bValidate2 = false;

		/// <summary>
		/// InitializeComponent must run first so the controls exist for translation, and
		/// m_DataLayer must be set before InitialistForm uses it to load buildings.
		/// </summary>
		public FrmAddItem(DataLayer dl, int CID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitialiseUILanguage();

			// Assigned before InitialistForm, which fetches buildings through this object.
			m_DataLayer = dl;
			CategoryID = CID;

			InitialistForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Cancel and SaveItem call this directly to close the dialog. It also disposes the
			// designer's component container.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitialistForm()
		{
			this.Cursor = Cursors.WaitCursor;

			// Apply starts disabled and is enabled only once both item number and item name hold
			// non-blank text.
			btnApply.Enabled = false;

			this.InitialiseComboBoxBuilding();

			// Cleared only after the building list is loaded, so later edits to number and name
			// are validated.
			bFirstTime = false;

			this.Cursor = Cursors.Default;
		}

		private void InitialiseComboBoxBuilding()
		{
			cmbBuilding.Items.Clear();

			// A null list leaves the building box empty. The floor text and the room box are then
			// cleared.
			theBuildingList = m_DataLayer.GetBuildingList();
			if (theBuildingList != null)
			{
				for (int i = 0; i < theBuildingList.Length; i++)
				{
					cmbBuilding.Items.Add(theBuildingList[i].BuildingName);
				}
			}
			cmbFloor.Text = string.Empty;
			cmbRoom.Items.Clear();
			cmbRoom.Text = string.Empty;
		}

		private void InitialiseComboBoxFloor(int BuildingID)
		{
			cmbFloor.Items.Clear();

			theFloorList = m_DataLayer.GetFloorListByBuilding(BuildingID);
			if (theFloorList != null)
			{
				for (int i = 0; i < theFloorList.Length; i++)
				{
					cmbFloor.Items.Add(theFloorList[i].FloorName);
				}
			}
			// Loading a new floor list makes any earlier room choice invalid, so the room box and
			// RoomID are reset.
			cmbRoom.Items.Clear();
			cmbRoom.Text = string.Empty;
			RoomID = -1;
		}

		private void InitialiseComboBoxRoom(int FloorID)
		{
			// Cleared before the fetch, so a null result leaves the room box empty and RoomID at
			// -1.
			cmbRoom.Items.Clear();
			cmbRoom.Text = string.Empty;
			RoomID = -1;

			// The second argument is passed through as given.
			theRoomList = m_DataLayer.GetRoomListByFloor(FloorID, 4);
			if (theRoomList != null)
			{
				for (int i = 0; i < theRoomList.Length; i++)
				{
					cmbRoom.Items.Add(theRoomList[i].RoomNumber);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddItem));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.lblRoom = new System.Windows.Forms.Label();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.cmbBuilding = new System.Windows.Forms.ComboBox();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.lblCurrentValue = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblPurchaseDate = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ckbAutoBarcode = new System.Windows.Forms.CheckBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtItemNumber = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblItemNumber = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 424);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbRoom);
            this.groupBox4.Controls.Add(this.lblRoom);
            this.groupBox4.Controls.Add(this.cmbFloor);
            this.groupBox4.Controls.Add(this.lblFloor);
            this.groupBox4.Controls.Add(this.cmbBuilding);
            this.groupBox4.Controls.Add(this.lblBuilding);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Location = new System.Drawing.Point(8, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(448, 96);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "FrmTELLERA.ListView.ItemListView.Location";
            this.groupBox4.Text = "Location";
            // 
            // cmbRoom
            // 
            this.cmbRoom.Location = new System.Drawing.Point(104, 64);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(152, 21);
            this.cmbRoom.TabIndex = 9;
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(16, 64);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(80, 23);
            this.lblRoom.TabIndex = 4;
            this.lblRoom.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
            this.lblRoom.Text = "Room:";
            // 
            // cmbFloor
            // 
            this.cmbFloor.Location = new System.Drawing.Point(104, 40);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(152, 21);
            this.cmbFloor.TabIndex = 8;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // lblFloor
            // 
            this.lblFloor.Location = new System.Drawing.Point(16, 40);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(80, 23);
            this.lblFloor.TabIndex = 2;
            this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
            this.lblFloor.Text = "Floor:";
            // 
            // cmbBuilding
            // 
            this.cmbBuilding.Location = new System.Drawing.Point(104, 16);
            this.cmbBuilding.Name = "cmbBuilding";
            this.cmbBuilding.Size = new System.Drawing.Size(152, 21);
            this.cmbBuilding.TabIndex = 7;
            this.cmbBuilding.SelectedIndexChanged += new System.EventHandler(this.cmbBuilding_SelectedIndexChanged);
            // 
            // lblBuilding
            // 
            this.lblBuilding.Location = new System.Drawing.Point(16, 16);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(80, 23);
            this.lblBuilding.TabIndex = 0;
            this.lblBuilding.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
            this.lblBuilding.Text = "Building:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtNote);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(8, 261);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(448, 152);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "Global.Note";
            this.groupBox3.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 16);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(442, 133);
            this.txtNote.TabIndex = 10;
            this.txtNote.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCurrentValue);
            this.groupBox2.Controls.Add(this.lblCurrentValue);
            this.groupBox2.Controls.Add(this.txtPurchasePrice);
            this.groupBox2.Controls.Add(this.lblPurchasePrice);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.lblPurchaseDate);
            this.groupBox2.Controls.Add(this.txtDesc);
            this.groupBox2.Controls.Add(this.lblDescription);
            this.groupBox2.Controls.Add(this.ckbAutoBarcode);
            this.groupBox2.Controls.Add(this.txtBarcode);
            this.groupBox2.Controls.Add(this.lblBarcode);
            this.groupBox2.Controls.Add(this.txtItemName);
            this.groupBox2.Controls.Add(this.txtItemNumber);
            this.groupBox2.Controls.Add(this.lblItemName);
            this.groupBox2.Controls.Add(this.lblItemNumber);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(448, 144);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(104, 112);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.TabIndex = 6;
            this.txtCurrentValue.Text = "0";
            // 
            // lblCurrentValue
            // 
            this.lblCurrentValue.Location = new System.Drawing.Point(16, 112);
            this.lblCurrentValue.Name = "lblCurrentValue";
            this.lblCurrentValue.Size = new System.Drawing.Size(88, 23);
            this.lblCurrentValue.TabIndex = 13;
            this.lblCurrentValue.Tag = "FrmTELLERA.ListView.ItemListView.CurrentValue";
            this.lblCurrentValue.Text = "Current Value:";
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Location = new System.Drawing.Point(336, 88);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.TabIndex = 5;
            this.txtPurchasePrice.Text = "0";
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.Location = new System.Drawing.Point(232, 88);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(88, 23);
            this.lblPurchasePrice.TabIndex = 11;
            this.lblPurchasePrice.Tag = "FrmTELLERA.ListView.ItemListView.PurchasePrice";
            this.lblPurchasePrice.Text = "Purchase Price:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 88);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(96, 20);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // lblPurchaseDate
            // 
            this.lblPurchaseDate.Location = new System.Drawing.Point(16, 88);
            this.lblPurchaseDate.Name = "lblPurchaseDate";
            this.lblPurchaseDate.Size = new System.Drawing.Size(88, 23);
            this.lblPurchaseDate.TabIndex = 9;
            this.lblPurchaseDate.Tag = "FrmTELLERA.ListView.ItemListView.PurchaseDate";
            this.lblPurchaseDate.Text = "Purchase Date:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(104, 64);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(336, 20);
            this.txtDesc.TabIndex = 3;
            this.txtDesc.Text = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 64);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(80, 23);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Tag = "Global.Description";
            this.lblDescription.Text = "Description:";
            // 
            // ckbAutoBarcode
            // 
            this.ckbAutoBarcode.Checked = true;
            this.ckbAutoBarcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoBarcode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbAutoBarcode.Location = new System.Drawing.Point(304, 40);
            this.ckbAutoBarcode.Name = "ckbAutoBarcode";
            this.ckbAutoBarcode.Size = new System.Drawing.Size(128, 24);
            this.ckbAutoBarcode.TabIndex = 14;
            this.ckbAutoBarcode.Tag = "FrmEmployee.AutoBarcode";
            this.ckbAutoBarcode.Text = "Auto Genrate Barcode";
            this.ckbAutoBarcode.CheckedChanged += new System.EventHandler(this.ckbAutoBarcode_CheckedChanged);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Enabled = false;
            this.txtBarcode.Location = new System.Drawing.Point(104, 40);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(192, 20);
            this.txtBarcode.TabIndex = 5;
            this.txtBarcode.Text = "";
            // 
            // lblBarcode
            // 
            this.lblBarcode.Location = new System.Drawing.Point(16, 40);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(80, 23);
            this.lblBarcode.TabIndex = 4;
            this.lblBarcode.Tag = "FrmEmployee.Barcode";
            this.lblBarcode.Text = "Barcode:";
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(304, 16);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(136, 20);
            this.txtItemName.TabIndex = 1;
            this.txtItemName.Text = "";
            this.txtItemName.TextChanged += new System.EventHandler(this.ItemName_TextChanged);
            // 
            // txtItemNumber
            // 
            this.txtItemNumber.Location = new System.Drawing.Point(104, 16);
            this.txtItemNumber.Name = "txtItemNumber";
            this.txtItemNumber.TabIndex = 0;
            this.txtItemNumber.Text = "";
            this.txtItemNumber.TextChanged += new System.EventHandler(this.txtItemNumber_TextChanged);
            // 
            // lblItemName
            // 
            this.lblItemName.Location = new System.Drawing.Point(232, 16);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(80, 23);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Tag = "FrmTELLERA.ListView.ItemListView.ItemName";
            this.lblItemName.Text = "Item Name:";
            // 
            // lblItemNumber
            // 
            this.lblItemNumber.Location = new System.Drawing.Point(16, 16);
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Size = new System.Drawing.Size(80, 23);
            this.lblItemNumber.TabIndex = 0;
            this.lblItemNumber.Tag = "FrmTELLERA.ListView.ItemListView.ItemNumber";
            this.lblItemNumber.Text = "Item Number:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(320, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(400, 432);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 11;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(240, 432);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddItem
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 462);
            this.Controls.Add(this.btnHelp );
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddItem";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuItem.mItemAddItem";
            this.Text = "FrmAddItem";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddItem_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddItem_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveItem();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Set before disposing, so the caller reads Cancel as the result.
			base.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void SaveItem()
		{
			// Reset first, so a result other than 1 from InsertItem leaves the dialog at None
			// rather than OK.
			this.DialogResult = DialogResult.None;

			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;

			try
			{
				// Each text field is trimmed, so an entry of "  Desk " is stored as "Desk".
				NoticeWR.Item item = new NoticeWR.Item();
				item.ItemNumber = txtItemNumber.Text.Trim();
				item.ItemName = txtItemName.Text.Trim();
				item.ItemBarcode = txtBarcode.Text.Trim();
				item.ItemDesc = txtDesc.Text.Trim();
				item.ItemNote = txtNote.Text.Trim();

				// The picker's full DateTime value is stored, and the Short format does not strip
				// the time.
				item.ItemPurchaseDate = dateTimePicker1.Value;
				// Convert.ToDecimal throws on non-numeric text such as "12,x". The catch below
				// logs it and returns No.
				item.ItemPurchasePrice = Convert.ToDecimal(txtPurchasePrice.Text.Trim());
				item.ItemCurrentValue = Convert.ToDecimal(txtCurrentValue.Text.Trim());

				item.ItemCategoryID = this.CategoryID;
				item.ItemRoomID = this.RoomID;

				// The data layer takes the auto-barcode choice as 1 or 0, not as a bool.
				int autogenrateBarCode = ckbAutoBarcode.Checked ? 1 : 0;

				// Only a return of 1 counts as success. Any other value leaves DialogResult at
				// None.
				int rsl = m_DataLayer.InsertItem(item,autogenrateBarCode);

				if (rsl == 1)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				// The log entry is the exception message and its stack trace, joined by CRLF.
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);

				this.DialogResult = DialogResult.No;
			}
			finally 
			{
				this.Cursor = Cursors.Default;
				// Runs on every path, so the form closes after any save attempt, whether it
				// succeeded, failed or threw.
				this.Dispose(true);
			}
		}

		private void cmbBuilding_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Matches on display name, so among duplicate building names the first one wins.
			for (int i = 0; i < theBuildingList.Length; i++)
			{
				// The combo items are the building names themselves, so ToString gives back the
				// name text for the comparison.
				if (cmbBuilding.SelectedItem.ToString() == theBuildingList[i].BuildingName)
				{
					this.InitialiseComboBoxFloor(theBuildingList[i].BuildingID);
					return;
				}
			}
		}

		private void cmbFloor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			for (int i = 0; i < theFloorList.Length; i++)
			{
				// Matches on display name, so among duplicate floor names the first one wins.
				if (cmbFloor.SelectedItem.ToString() == theFloorList[i].FloorName)
				{
					this.InitialiseComboBoxRoom(theFloorList[i].FloorID);
					return;
				}
			}
		}

		private void cmbRoom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (theRoomList != null)
			{
				for (int i = 0; i < theRoomList.Length; i++)
				{
					// The first room with a matching number sets RoomID. With no match, the
					// earlier RoomID is kept.
					if (cmbRoom.SelectedItem.ToString() == theRoomList[i].RoomNumber)
					{
						// This ID is what SaveItem writes as the item's room.
						RoomID = theRoomList[i].RoomID;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Recomputes bValidate1 from the trimmed text, so an entry of only spaces counts as blank.
		/// FormDataChange then updates Apply.
		/// </summary>
		private void txtItemNumber_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime)
			{
				if (txtItemNumber.Text.Trim().Length > 0)
				{
					bValidate1 = true;
				}
				else
				{
					bValidate1 = false;
				}

				this.FormDataChange();
			}
		}

		/// <summary>
		/// Works the same way as the item number handler, but sets bValidate2 from the item name
		/// field.
		/// </summary>
		private void ItemName_TextChanged(object sender, System.EventArgs e)
		{
			if (!bFirstTime)
			{
				if (txtItemName.Text.Trim().Length > 0)
				{
					bValidate2 = true;
				}
				else
				{
					bValidate2 = false;
				}

				this.FormDataChange();
			}
		}

		private void FormDataChange()
		{
			// Both fields are needed. Clearing either one disables Apply again.
			if (bValidate1 && bValidate2 )
			{
				btnApply.Enabled = true;

			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		private void ckbAutoBarcode_CheckedChanged(object sender, System.EventArgs e)
		{
			// The barcode can be typed in only when auto generation is off. The box starts
			// disabled because the checkbox starts checked.
			if (ckbAutoBarcode.Checked)
			{
				txtBarcode.Enabled = false;
			}
			else
			{
				txtBarcode.Enabled = true;
			}
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at the keyword index entry that Helper returns for this dialog's
			// key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuItem.mItemAddItem"));
		}

		private void FrmAddItem_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's open-form list when it is shown.
			frmMain.openForms.Add(this);
		}

		private void FrmAddItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so Enter pressed in any control but the note box saves once
			// Apply is enabled.
			if (e.KeyCode == Keys.Enter)
			{
				if(btnApply.Enabled && !txtNote.Focused)
				{
					SaveItem();
				}
			}
		}

		#region Language

		private void InitialiseUILanguage()
		{
			// Replaces the designer's default text on each listed control with the string
			// Helper.GetTextByControl returns for that control. The constructor calls this before
			// any list is loaded.
			this.Text = Helper.GetTextByControl(this);

			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);

			groupBox3.Text = Helper.GetTextByControl(groupBox3);
			groupBox4.Text = Helper.GetTextByControl(groupBox4);

			lblItemName.Text = Helper.GetTextByControl(lblItemName);
			lblItemNumber.Text = Helper.GetTextByControl(lblItemNumber);
			lblBarcode.Text = Helper.GetTextByControl(lblBarcode);

			lblBuilding.Text = Helper.GetTextByControl(lblBuilding);
			lblCurrentValue.Text = Helper.GetTextByControl(lblCurrentValue);
			lblDescription.Text = Helper.GetTextByControl(lblDescription);
			lblFloor.Text = Helper.GetTextByControl(lblFloor);
			lblPurchaseDate.Text = Helper.GetTextByControl(lblPurchaseDate);
			lblPurchasePrice.Text = Helper.GetTextByControl(lblPurchasePrice);
			lblRoom.Text = Helper.GetTextByControl(lblRoom);
			ckbAutoBarcode.Text = Helper.GetTextByControl(ckbAutoBarcode);
		}

		#endregion
	}
}
