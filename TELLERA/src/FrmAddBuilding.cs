/*
 * Gathers a building's number, name, area, year and note as trimmed text and inserts them as one
 * Building with status 1. Area and year are sent as strings without parsing, so any text is
 * accepted; only the name is required. Apply hands the work to SaveBuilding, which sets
 * DialogResult and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds a building. Apply is enabled only by a non-blank name.
	/// </summary>
	public class FrmAddBuilding : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblBuildingNumber;
		private System.Windows.Forms.Label lblBuildingName;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtBuildingNumber;
		private System.Windows.Forms.TextBox txtBuildingName;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtYear;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;

		public FrmAddBuilding(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			// Off until the name box holds more than spaces, as txtBuildingName_TextChanged
			// decides.
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblBuildingNumber = new System.Windows.Forms.Label();
			this.lblBuildingName = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblYear = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtBuildingNumber = new System.Windows.Forms.TextBox();
			this.txtBuildingName = new System.Windows.Forms.TextBox();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.txtYear = new System.Windows.Forms.TextBox();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblBuildingNumber.Location = new System.Drawing.Point(16, 16);
			this.lblBuildingNumber.Tag = "FrmTELLERA.ListView.BuildingListView.BuildingNumber";
			this.lblBuildingName.Location = new System.Drawing.Point(16, 40);
			this.lblBuildingName.Tag = "FrmTELLERA.ListView.BuildingListView.BuildingName";
			this.lblArea.Location = new System.Drawing.Point(16, 64);
			this.lblArea.Tag = "Global.Area";
			this.lblYear.Location = new System.Drawing.Point(16, 88);
			this.lblYear.Tag = "FrmBuilding.Lable.Year";
			this.lblNote.Location = new System.Drawing.Point(16, 112);
			this.lblNote.Tag = "Global.Note";
			// 
			// text boxes
			// 
			this.txtBuildingNumber.Location = new System.Drawing.Point(128, 16);
			this.txtBuildingName.Location = new System.Drawing.Point(128, 40);
			this.txtBuildingName.Size = new System.Drawing.Size(208, 20);
			this.txtBuildingName.TextChanged += new System.EventHandler(this.txtBuildingName_TextChanged);
			this.txtArea.Location = new System.Drawing.Point(128, 64);
			this.txtYear.Location = new System.Drawing.Point(128, 88);
			this.txtNote.Location = new System.Drawing.Point(128, 112);
			this.txtNote.Multiline = true;
			this.txtNote.Size = new System.Drawing.Size(208, 64);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 192);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 192);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddBuilding
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblBuildingNumber, this.lblBuildingName, this.lblArea, this.lblYear, this.lblNote,
				this.txtBuildingNumber, this.txtBuildingName, this.txtArea, this.txtYear, this.txtNote,
				this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuBuilding.mItemAddNewBuilding";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveBuilding();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertBuilding returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void SaveBuilding()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Turned off before the insert so a second click cannot add the building twice.
			btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.Building b = new TELLERA.BuildingWR.Building();
				b.BuildingNumber = txtBuildingNumber.Text.Trim();
				b.BuildingName = txtBuildingName.Text.Trim();
				b.BuildingArea = txtArea.Text.Trim();
				b.BuildingYear = txtYear.Text.Trim();
				b.BuildingNote = txtNote.Text.Trim();
				b.BuildingStatus = 1;
				if(m_DataLayer.InsertBuilding(b) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				// Abort, rather than the None left on a refused insert, tells the caller that an
				// exception occurred.
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void txtBuildingName_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtBuildingName.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			// Only direct children with a Tag get translated text.
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
