/*
 * Shows a dialog that collects the details of one new room on a given floor and inserts it through
 * DataLayer. The constructor loads the room types into the combo and looks up the floor and its
 * building. Room-number edits and type selection each set one flag, and FormDataChange enables
 * Apply only when both are set. Apply or Enter runs SaveRoom, which builds a Room from the fields,
 * calls InsertRoom, sets DialogResult from the result and disposes the form. On load the form adds
 * itself to frmMain.openForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddRoom.
	/// </summary>
	public class FrmAddRoom : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbRoom;
		private System.Windows.Forms.TextBox txtRoomNumber;
		private System.Windows.Forms.TextBox txtRoomName;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtMax;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblRoomNumber;
		private System.Windows.Forms.Label lblRoomName;
		private System.Windows.Forms.Label lblRoomType;
		private System.Windows.Forms.GroupBox gbNote;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblMaximum;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the room types, floor and building details, and receives the new room through
		/// InsertRoom.
		/// </summary>
		private DataLayer m_DataLayer;
		/// <summary>
		/// Kept in the same order as the cmbType items, so a selected name can be mapped back to
		/// its RoomTypeID.
		/// </summary>
		private TELLERA.BuildingWR.RoomType[] theRoomTypeList = null;
		private TELLERA.BuildingWR.Building theBuilding = null;
		/// <summary>
		/// Stays -1 if the floor lookup returns null, and whatever value it holds is written to
		/// RoomBuildingID on save.
		/// </summary>
		private int BuildingID = -1;
		private TELLERA.BuildingWR.Floor theFloor = null;
		private int FloorID = -1;
		/// <summary>
		/// Remains -1 until a combo selection matches a type name in theRoomTypeList.
		/// </summary>
		private int TypeID = -1;
		/// <summary>
		/// bValidate1 tracks a non-blank room number and bValidate2 tracks a positive TypeID; Apply
		/// needs both.
		/// </summary>
		private bool bValidate1 = false;
		private bool bValidate2 = false;
		/// <summary>
		/// While this is true, txtRoomNumber_TextChanged does nothing. If the floor is not found it
		/// is never cleared, so bValidate1 stays false and Apply cannot be enabled.
		/// </summary>
		private bool bFirstTime = true;

		/// <summary>
		/// InitialiseUILanguage needs the controls that InitializeComponent creates. InitialiseForm
		/// must come after m_DataLayer and FloorID are set, because it reads both.
		/// </summary>
		public FrmAddRoom(DataLayer dl,int FID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer=dl;
			FloorID=FID;
			InitialiseForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; the base class then frees
			// the form's own handles.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region form logic
		private void InitialiseForm()
		{
			this.Cursor = Cursors.WaitCursor;
			// Apply stays disabled until FormDataChange sees both a room number and a room type.
			btnApply.Enabled = false;
			// The type list is loaded before the floor lookup, so the combo is filled even when
			// the floor is not found.
			InitialiseComboBoxType();
			// FloorID comes from the constructor, and the building lookup depends on this result.
			this.theFloor = m_DataLayer.GetFloorDetails(FloorID);
			if (theFloor == null)
			{
				return;
			}
			// The building is taken from the floor, and its ID is stored on the new room.
			this.BuildingID = theFloor.FloorBuildingID;
			this.theBuilding = m_DataLayer.GetBuildingDetails(BuildingID);
			if(theBuilding != null)
			{	
				// This replaces the localized title set by InitialiseUILanguage.
				this.Text = theBuilding.BuildingName + " - " + theFloor.FloorName;
			}
			else
			{
				this.Text = theFloor.FloorName;
			}
			// Room-number edits only update Apply once this flag is cleared.
			bFirstTime = false;
			this.Cursor = Cursors.Default;
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddRoom));
			this.gbRoom = new System.Windows.Forms.GroupBox();
			this.gbNote = new System.Windows.Forms.GroupBox();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.txtRoomName = new System.Windows.Forms.TextBox();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.lblRoomType = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.txtRoomNumber = new System.Windows.Forms.TextBox();
			this.lblRoomName = new System.Windows.Forms.Label();
			this.lblRoomNumber = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.txtMax = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.gbRoom.SuspendLayout();
			this.gbNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbRoom
			// 
			this.gbRoom.Controls.Add(this.gbNote);
			this.gbRoom.Controls.Add(this.txtRoomName);
			this.gbRoom.Controls.Add(this.txtPhone);
			this.gbRoom.Controls.Add(this.lblRoomType);
			this.gbRoom.Controls.Add(this.lblArea);
			this.gbRoom.Controls.Add(this.lblMaximum);
			this.gbRoom.Controls.Add(this.txtArea);
			this.gbRoom.Controls.Add(this.txtRoomNumber);
			this.gbRoom.Controls.Add(this.lblRoomName);
			this.gbRoom.Controls.Add(this.lblRoomNumber);
			this.gbRoom.Controls.Add(this.cmbType);
			this.gbRoom.Controls.Add(this.txtMax);
			this.gbRoom.Controls.Add(this.lblPhone);
			this.gbRoom.Location = new System.Drawing.Point(8, 0);
			this.gbRoom.Name = "gbRoom";
			this.gbRoom.Size = new System.Drawing.Size(376, 288);
			this.gbRoom.TabIndex = 0;
			this.gbRoom.TabStop = false;
			// 
			// gbNote
			// 
			this.gbNote.Controls.Add(this.txtNote);
			this.gbNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbNote.Location = new System.Drawing.Point(8, 104);
			this.gbNote.Name = "gbNote";
			this.gbNote.Size = new System.Drawing.Size(360, 176);
			this.gbNote.TabIndex = 2;
			this.gbNote.TabStop = false;
			this.gbNote.Tag = "Global.Note";
			this.gbNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(3, 16);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(354, 157);
			this.txtNote.TabIndex = 6;
			this.txtNote.Text = "";
			// 
			// txtRoomName
			// 
			this.txtRoomName.Location = new System.Drawing.Point(264, 24);
			this.txtRoomName.Name = "txtRoomName";
			this.txtRoomName.Size = new System.Drawing.Size(104, 20);
			this.txtRoomName.TabIndex = 1;
			this.txtRoomName.Text = "";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(256, 72);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(112, 20);
			this.txtPhone.TabIndex = 5;
			this.txtPhone.Text = "";
			// 
			// lblRoomType
			// 
			this.lblRoomType.Location = new System.Drawing.Point(8, 48);
			this.lblRoomType.Name = "lblRoomType";
			this.lblRoomType.Size = new System.Drawing.Size(72, 23);
			this.lblRoomType.TabIndex = 5;
			this.lblRoomType.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.lblRoomType.Text = "Room Type:";
			// 
			// lblArea
			// 
			this.lblArea.Location = new System.Drawing.Point(240, 48);
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(40, 23);
			this.lblArea.TabIndex = 7;
			this.lblArea.Tag = "Global.Area";
			this.lblArea.Text = "Area:";
			// 
			// lblMaximum
			// 
			this.lblMaximum.Location = new System.Drawing.Point(8, 72);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Size = new System.Drawing.Size(72, 23);
			this.lblMaximum.TabIndex = 9;
			this.lblMaximum.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
			this.lblMaximum.Text = "Maximum:";
			// 
			// txtArea
			// 
			this.txtArea.Location = new System.Drawing.Point(288, 48);
			this.txtArea.Name = "txtArea";
			this.txtArea.Size = new System.Drawing.Size(80, 20);
			this.txtArea.TabIndex = 3;
			this.txtArea.Text = "";
			// 
			// txtRoomNumber
			// 
			this.txtRoomNumber.Location = new System.Drawing.Point(104, 24);
			this.txtRoomNumber.Name = "txtRoomNumber";
			this.txtRoomNumber.Size = new System.Drawing.Size(80, 20);
			this.txtRoomNumber.TabIndex = 0;
			this.txtRoomNumber.Text = "";
			this.txtRoomNumber.TextChanged += new System.EventHandler(this.txtRoomNumber_TextChanged);
			// 
			// lblRoomName
			// 
			this.lblRoomName.Location = new System.Drawing.Point(192, 24);
			this.lblRoomName.Name = "lblRoomName";
			this.lblRoomName.Size = new System.Drawing.Size(72, 23);
			this.lblRoomName.TabIndex = 1;
			this.lblRoomName.Tag = "FrmTELLERA.ListView.RoomListView.RoomName";
			this.lblRoomName.Text = "Room Name:";
			// 
			// lblRoomNumber
			// 
			this.lblRoomNumber.Location = new System.Drawing.Point(8, 24);
			this.lblRoomNumber.Name = "lblRoomNumber";
			this.lblRoomNumber.Size = new System.Drawing.Size(88, 23);
			this.lblRoomNumber.TabIndex = 0;
			this.lblRoomNumber.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
			this.lblRoomNumber.Text = "Room Number:";
			// 
			// cmbType
			// 
			this.cmbType.Location = new System.Drawing.Point(104, 48);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(121, 21);
			this.cmbType.TabIndex = 2;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(104, 72);
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(72, 20);
			this.txtMax.TabIndex = 4;
			this.txtMax.Text = "";
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(200, 72);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(48, 23);
			this.lblPhone.TabIndex = 11;
			this.lblPhone.Tag = "Global.Phone";
			this.lblPhone.Text = "Phone:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(232, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(312, 296);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 7;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(152, 296);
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
			// FrmAddRoom
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 326);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbRoom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddRoom";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuRoom.mItemAddNewRoom";
			this.Text = "Add New Room";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddRoom_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddRoom_Load);
			this.gbRoom.ResumeLayout(false);
			this.gbNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region form functions
		/// <summary>
		/// Combo items are type names in the same order as theRoomTypeList. A null list leaves the
		/// combo empty.
		/// </summary>
		private void InitialiseComboBoxType()
		{
			cmbType.Items.Clear();
			theRoomTypeList = m_DataLayer.GetRoomTypeList();
			if(theRoomTypeList != null)
			{
				for(int i=0;i<theRoomTypeList.Length;i++)
				{
					cmbType.Items.Add(theRoomTypeList[i].RoomTypeName);
				}
			}
			
		}
		#endregion
		#region control event
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveRoom();
		}

		private void SaveRoom()
		{
			// DialogResult ends as OK only when InsertRoom returns exactly 1, Abort on an
			// exception, and None for any other result.
			this.DialogResult=DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply also blocks a second save from the Enter key, since the Enter
			// handler checks Enabled.
			btnApply.Enabled = false;
			try
			{
				// An empty, non-numeric or out-of-range capacity falls back to 10. For example, "
				// 25 " gives 25, while "" or "abc" gives 10.
				int maxNumber=10;
				try
				{
					maxNumber = int.Parse(txtMax.Text.Trim());
				}
				catch
				{
					maxNumber = 10;
				}
				TELLERA.BuildingWR.Room theRoom = new TELLERA.BuildingWR.Room();
				theRoom.RoomName = txtRoomName.Text.Trim();
				theRoom.RoomNumber = txtRoomNumber.Text.Trim();
				theRoom.RoomArea = txtArea.Text.Trim();
				theRoom.RoomMax = maxNumber;
				theRoom.RoomPhone = txtPhone.Text.Trim();
				theRoom.RoomNote = txtNote.Text.Trim();
				// TypeID holds the ID of the last matched selection, so a type chosen earlier is
				// saved unless a later match replaces it.
				theRoom.RoomTypeID = this.TypeID;
				theRoom.RoomBuildingID = this.BuildingID;
				theRoom.RoomFloorID = this.FloorID;
				// Only a result of 1 counts as success; 0, other counts or negative values leave
				// DialogResult as None.
				int iResult = m_DataLayer.InsertRoom(theRoom);
				if(iResult == 1)
				{
					this.DialogResult=DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				this.DialogResult=DialogResult.Abort;
				// Failures are logged with message and stack trace rather than shown to the user.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n"+ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed whatever the insert outcome.
				Dispose(true);
			}	
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The caller sees Cancel, and nothing is inserted.
			this.DialogResult=DialogResult.Cancel;
			Dispose(true);		
		}

		/// <summary>
		/// The type is found by name. If names repeat, the first match wins. If nothing matches,
		/// the previous TypeID is kept.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(theRoomTypeList != null)
			{
				for(int j=0;j<theRoomTypeList.Length;j++)
				{
					// Matching is by exact display text against the names loaded in
					// InitialiseComboBoxType.
					if(cmbType.SelectedItem.ToString() == theRoomTypeList[j].RoomTypeName)
					{
						this.TypeID=theRoomTypeList[j].RoomTypeID;
						break;
					}
				}
			}
			// An ID of 0 or less, including the initial -1, counts as no type selected.
			if(TypeID > 0)
			{
				bValidate2 = true;
			}
			else
			{
				bValidate2 = false;
			}
			FormDataChange();			
		}

		private void FrmAddRoom_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's shared list of open forms.
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// Room number is the only required text field. Name, area, capacity, phone and note may be
		/// blank.
		/// </summary>
		private void txtRoomNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				// Whitespace-only input counts as empty, so "  " leaves Apply disabled.
				if(txtRoomNumber.Text.Trim().Length > 0)
				{
					bValidate1 = true;
				}
				else
				{
					bValidate1 = false;
				}
				FormDataChange();
			}
		}

		/// <summary>
		/// Recomputes Apply from the two flags. It is called after each flag change, so the button
		/// always reflects the latest pair.
		/// </summary>
		private void FormDataChange()
		{
			if(bValidate1 && bValidate2)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}
		#endregion

		#region help
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the compiled help file at the topic ID looked up under this form's menu key.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.TopicId,Helper.GetValueByKey("FrmTELLERA.contextMenuRoom.mItemAddNewRoom"));		
		}
		#endregion
		#region Keydown Event
		/// <summary>
		/// KeyPreview lets the form see Enter first. Enter saves only under the same conditions as
		/// clicking Apply.
		/// </summary>
		private void FrmAddRoom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// With the note focused, Enter does not save, so line breaks can be typed into the
				// RichTextBox.
				if(btnApply.Enabled && !txtNote.Focused)
				{
					SaveRoom();
				}
			}
		}
		#endregion
		#region Initialise UI Language

		private void InitialiseUILanguage()
		{
			// The title, buttons, note group and labels are relabelled; the text boxes, combo and
			// gbRoom keep their designer values.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			gbNote.Text = Helper.GetTextByControl(gbNote);
			lblArea.Text = Helper.GetTextByControl(lblArea);
			lblMaximum.Text = Helper.GetTextByControl(lblMaximum);
			lblPhone.Text = Helper.GetTextByControl(lblPhone);
			lblRoomName.Text = Helper.GetTextByControl(lblRoomName);
			lblRoomNumber.Text = Helper.GetTextByControl(lblRoomNumber);
			lblRoomType.Text = Helper.GetTextByControl(lblRoomType);
		}
		#endregion
	}
}
