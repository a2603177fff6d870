/*
 * Edits a staff position's name, description and minimum and maximum amounts, either creating a
 * new position or updating the one passed to the protected constructor. thePosition decides which:
 * null means InsertPosition, and otherwise UpdatePosition runs with the original PositionID. The
 * controls are protected so that a subclass can reach them. Every field change runs
 * FormDataChange, and Apply disposes the form, leaving a DialogResult for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Adds a staff position; FrmPositionProperty edits one with the same form. Apply is enabled by a
	/// change that leaves the name non-blank.
	/// </summary>
	public class FrmAddPosition : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label lblName;
		protected System.Windows.Forms.Label lblDescription;
		protected System.Windows.Forms.Label lblMinimum;
		protected System.Windows.Forms.Label lblMaximum;
		protected System.Windows.Forms.TextBox txtName;
		protected System.Windows.Forms.TextBox txtDescription;
		protected System.Windows.Forms.NumericUpDown nudMinimum;
		protected System.Windows.Forms.NumericUpDown nudMaximum;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// Null for a new position; otherwise it is the record being edited, and on save only its
		/// ID is read.
		/// </summary>
		private TELLERA.EmployeeWR.Position thePosition = null;

		public FrmAddPosition(DataLayer dl) : this(dl, null)
		{
		}

		/// <summary>
		/// With a position the form edits it.
		/// </summary>
		protected FrmAddPosition(DataLayer dl, TELLERA.EmployeeWR.Position p)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			thePosition = p;
			if(p != null)
			{
				// Replaces the translated title set by InitialiseUILanguage with the position
				// label, " - " and the name, for example "Position - Clerk".
				this.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvHR.Position") + " - " + p.PositionName;
				txtName.Text = p.PositionName;
				txtDescription.Text = p.PositionDescription;
				// Each double is converted to decimal; a value outside 0 to 100000000 would make
				// NumericUpDown throw.
				nudMinimum.Value = (decimal)p.PositionMinimum;
				nudMaximum.Value = (decimal)p.PositionMiaxmum;
			}
			// Filling the fields above fires FormDataChange and enables Apply, so Apply is
			// switched off again and only a later user change turns it on.
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblMinimum = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.nudMinimum = new System.Windows.Forms.NumericUpDown();
			this.nudMaximum = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudMinimum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaximum)).BeginInit();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblName.Location = new System.Drawing.Point(16, 16);
			this.lblName.Tag = "Global.Name";
			this.lblDescription.Location = new System.Drawing.Point(16, 40);
			this.lblDescription.Tag = "Global.Description";
			this.lblMinimum.Location = new System.Drawing.Point(16, 112);
			this.lblMinimum.Tag = "FrmTELLERA.ListView.PositionListView.Minimun";
			this.lblMaximum.Location = new System.Drawing.Point(16, 136);
			this.lblMaximum.Tag = "FrmTELLERA.ListView.PositionListView.Maximum";
			// 
			// inputs
			// 
			this.txtName.Location = new System.Drawing.Point(128, 16);
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TextChanged += new System.EventHandler(this.FormDataChange);
			this.txtDescription.Location = new System.Drawing.Point(128, 40);
			this.txtDescription.Multiline = true;
			this.txtDescription.Size = new System.Drawing.Size(208, 64);
			this.txtDescription.TextChanged += new System.EventHandler(this.FormDataChange);
			this.nudMinimum.DecimalPlaces = 2;
			this.nudMinimum.Location = new System.Drawing.Point(128, 112);
			this.nudMinimum.Maximum = new decimal(100000000);
			this.nudMinimum.ValueChanged += new System.EventHandler(this.FormDataChange);
			this.nudMaximum.DecimalPlaces = 2;
			this.nudMaximum.Location = new System.Drawing.Point(128, 136);
			this.nudMaximum.Maximum = new decimal(100000000);
			this.nudMaximum.ValueChanged += new System.EventHandler(this.FormDataChange);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(176, 168);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(256, 168);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmAddPosition
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 200);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblName, this.lblDescription, this.lblMinimum, this.lblMaximum,
				this.txtName, this.txtDescription, this.nudMinimum, this.nudMaximum, this.btnCancel, this.btnApply});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuPosition.mItemAddPosition";
			((System.ComponentModel.ISupportInitialize)(this.nudMinimum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaximum)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// OK only when InsertPosition / UpdatePosition returns 1, Abort on an exception; the form is
		/// disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				TELLERA.EmployeeWR.Position p = new TELLERA.EmployeeWR.Position();
				p.PositionName = txtName.Text.Trim();
				p.PositionDescription = txtDescription.Text.Trim();
				p.PositionMinimum = (double)nudMinimum.Value;
				p.PositionMiaxmum = (double)nudMaximum.Value;
				int result;
				if(thePosition == null)
					result = m_DataLayer.InsertPosition(p);
				else
				{
					// The update targets the original row by its ID; every other field comes from
					// the form.
					p.PositionID = thePosition.PositionID;
					result = m_DataLayer.UpdatePosition(p);
				}
				// Only exactly 1 counts as success; any other count leaves DialogResult at None.
				if(result == 1)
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
			// Every field change lands here, but only the name decides: clearing it disables Apply
			// even if the amounts changed.
			btnApply.Enabled = txtName.Text.Trim().Length > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
