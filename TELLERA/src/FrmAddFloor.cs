/*
 * Collects a floor's name, area and note and inserts them through the DataLayer as an active floor
 * of the building passed to the constructor. Apply delegates to SaveFloor, which sets DialogResult
 * and disposes the form so the caller reads the outcome once the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds a floor to a building. Apply is enabled only by a non-blank floor name.
	/// </summary>
	public class FrmAddFloor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtFloor;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Set once by the constructor; every floor saved by this form goes to this building.
		/// </summary>
		private int BuildingID = -1;

		public FrmAddFloor(DataLayer dl, int BID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			BuildingID = BID;
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFloor = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtFloor = new System.Windows.Forms.TextBox();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblFloor.Location = new System.Drawing.Point(16, 16);
			this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
			this.lblArea.Location = new System.Drawing.Point(16, 40);
			this.lblArea.Tag = "Global.Area";
			this.lblNote.Location = new System.Drawing.Point(16, 64);
			this.lblNote.Tag = "Global.Note";
			// 
			// text boxes
			// 
			this.txtFloor.Location = new System.Drawing.Point(128, 16);
			this.txtFloor.Size = new System.Drawing.Size(208, 20);
			this.txtFloor.TextChanged += new System.EventHandler(this.txtFloor_TextChanged);
			this.txtArea.Location = new System.Drawing.Point(128, 40);
			this.txtNote.Location = new System.Drawing.Point(128, 64);
			this.txtNote.Multiline = true;
			this.txtNote.Size = new System.Drawing.Size(208, 64);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 144);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 144);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddFloor
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 176);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblFloor, this.lblArea, this.lblNote, this.txtFloor, this.txtArea, this.txtNote, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuFloor.mItemAddNewFloor";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveFloor();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertFloor returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void SaveFloor()
		{
			// Reset to None before the insert, so only a return of 1 turns it into OK.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.Floor f = new TELLERA.BuildingWR.Floor();
				f.FloorName = txtFloor.Text.Trim();
				// Area is passed on as trimmed text, not parsed, so any text, blank included, is
				// accepted.
				f.FloorArea = txtArea.Text.Trim();
				f.FloorNote = txtNote.Text.Trim();
				f.FloorStatus = 1;
				f.FloorBuildingID = BuildingID;
				if(m_DataLayer.InsertFloor(f) == 1)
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

		/// <summary>
		/// Only the floor name gates Apply; area and note have no change handler.
		/// </summary>
		private void txtFloor_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtFloor.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
