/*
 * Edits one room type passed in by the caller and saves a new RoomType built from the fields
 * through UpdateRoomType. The constructor fills the fields from the given object, and
 * FormDataChange compares the fields against that object on every edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Renames a room type and sets its rent. Apply is enabled only while the name is non-blank and
	/// the name or the rent differs from the stored one.
	/// </summary>
	public class FrmRoomTypeProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRoomType;
		private System.Windows.Forms.Label lblRent;
		private System.Windows.Forms.TextBox txtRoomType;
		private System.Windows.Forms.NumericUpDown nudRent;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private TELLERA.BuildingWR.RoomType theRoomType = null;

		public FrmRoomTypeProperty(DataLayer dl, TELLERA.BuildingWR.RoomType rt)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			theRoomType = rt;
			// Appended after InitialiseUILanguage has set the translated title from the form's
			// Tag.
			this.Text += " - " + rt.RoomTypeName;
			txtRoomType.Text = rt.RoomTypeName;
			// Throws if the rent lies outside 0 to 1,000,000, the picker's range.
			nudRent.Value = rt.RoomTypeRent;
			// Filling the fields fires FormDataChange, which can briefly enable Apply because the
			// name is set while the rent is still 0. Apply is therefore switched off again once
			// both fields hold the stored values.
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblRoomType = new System.Windows.Forms.Label();
			this.lblRent = new System.Windows.Forms.Label();
			this.txtRoomType = new System.Windows.Forms.TextBox();
			this.nudRent = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudRent)).BeginInit();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblRoomType.Location = new System.Drawing.Point(16, 16);
			this.lblRoomType.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.lblRent.Location = new System.Drawing.Point(16, 40);
			this.lblRent.Tag = "FrmReservation.Rent";
			// 
			// txtRoomType
			// 
			this.txtRoomType.Location = new System.Drawing.Point(128, 16);
			this.txtRoomType.Size = new System.Drawing.Size(176, 20);
			this.txtRoomType.TextChanged += new System.EventHandler(this.FormDataChange);
			// 
			// nudRent
			// 
			this.nudRent.DecimalPlaces = 2;
			this.nudRent.Location = new System.Drawing.Point(128, 40);
			this.nudRent.Maximum = new decimal(1000000);
			this.nudRent.ValueChanged += new System.EventHandler(this.FormDataChange);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(144, 72);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(224, 72);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmRoomTypeProperty
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblRoomType, this.lblRent, this.txtRoomType, this.nudRent, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			((System.ComponentModel.ISupportInitialize)(this.nudRent)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when UpdateRoomType returns 1, Abort on an exception; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.BuildingWR.RoomType rt = new TELLERA.BuildingWR.RoomType();
				// Only the id is taken from the original; the name and rent come from the form.
				rt.RoomTypeID = theRoomType.RoomTypeID;
				rt.RoomTypeName = txtRoomType.Text.Trim();
				rt.RoomTypeRent = nudRent.Value;
				if(m_DataLayer.UpdateRoomType(rt) == 1)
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
			if(theRoomType == null)
				return;
			// Example: with "Single" stored at 100.00, typing "Single " trims to an equal name and
			// keeps Apply off. A rent of 120 turns it on, and a blank name turns it off again.
			btnApply.Enabled = txtRoomType.Text.Trim().Length > 0
				&& (txtRoomType.Text.Trim() != theRoomType.RoomTypeName || nudRent.Value != theRoomType.RoomTypeRent);
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
