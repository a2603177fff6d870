/*
 * Collects a room, a priority and a description for a new defect and passes it to InsertDefect.
 * The constructor fills the priority list and fills the room combo from GetAllRoomList in the
 * array's order. Because of that order, the combo's selected index picks the room back out of
 * theRoomList on Apply. Apply builds the Defect from the controls and the current user, sets
 * DialogResult and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Reports a new defect. Apply is enabled only by a non-blank description; the room picked, if
	/// any, is written in front of it, since a defect has no room of its own.
	/// </summary>
	public class FrmAddNewDefect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRoom;
		private System.Windows.Forms.Label lblPriority;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ComboBox cmbRoom;
		private System.Windows.Forms.ComboBox cmbPriority;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private TELLERA.BuildingWR.Room[] theRoomList = null;

		public FrmAddNewDefect(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
			// Priority codes are 1 = High, 2 = Medium and 3 = Low, the order of the items.
			cmbPriority.Items.AddRange(new object[] { Helper.GetValueByKey("Global.High"), Helper.GetValueByKey("Global.Medium"), Helper.GetValueByKey("Global.Low") });
			// Index 1 is Medium, so a new defect defaults to priority code 2.
			cmbPriority.SelectedIndex = 1;
			// A null list leaves the room combo empty, and Apply then adds no room prefix.
			theRoomList = m_DataLayer.GetAllRoomList();
			if(theRoomList != null)
				for(int i = 0; i < theRoomList.Length; i++)
					cmbRoom.Items.Add(theRoomList[i].RoomNumber + " " + theRoomList[i].RoomName);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblRoom = new System.Windows.Forms.Label();
			this.lblPriority = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.cmbRoom = new System.Windows.Forms.ComboBox();
			this.cmbPriority = new System.Windows.Forms.ComboBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblRoom.Location = new System.Drawing.Point(16, 16);
			this.lblRoom.Tag = "FrmTELLERA.ListView.ItemListView.Location";
			this.lblPriority.Location = new System.Drawing.Point(16, 40);
			this.lblPriority.Tag = "FrmTELLERA.ListView.DefectListView.Priority";
			this.lblDesc.Location = new System.Drawing.Point(16, 64);
			this.lblDesc.Tag = "Global.Description";
			// 
			// combo boxes
			// 
			this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRoom.Location = new System.Drawing.Point(128, 16);
			this.cmbRoom.Size = new System.Drawing.Size(208, 21);
			this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPriority.Location = new System.Drawing.Point(128, 40);
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(128, 64);
			this.txtDesc.Multiline = true;
			this.txtDesc.Size = new System.Drawing.Size(208, 96);
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 176);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 176);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddNewDefect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 208);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblRoom, this.lblPriority, this.lblDesc, this.cmbRoom, this.cmbPriority, this.txtDesc, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "frmMain.MenuItem.mItemAddNewDefect";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertDefect returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.Defect d = new TELLERA.BuildingWR.Defect();
				d.DefectDescription = txtDesc.Text.Trim();
				// For example, room number 101 and description "Leaking tap" give "101 - Leaking
				// tap". With no room chosen (index -1), the description is sent unchanged.
				if(cmbRoom.SelectedIndex >= 0)
					d.DefectDescription = theRoomList[cmbRoom.SelectedIndex].RoomNumber + " - " + d.DefectDescription;
				// Combo index 0, 1 or 2 becomes priority code 1, 2 or 3.
				d.DefectPriority = cmbPriority.SelectedIndex + 1;
				// The current user is recorded as both the creator and the modifier.
				d.DefectCreatedBy = m_DataLayer.CurrentUser.UserFID;
				d.DefectModifiedBy = m_DataLayer.CurrentUser.UserFID;
				// Any return other than 1 leaves DialogResult at None.
				if(m_DataLayer.InsertDefect(d) == 1)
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

		private void txtDesc_TextChanged(object sender, System.EventArgs e)
		{
			// Text that is only whitespace keeps Apply disabled.
			btnApply.Enabled = txtDesc.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
