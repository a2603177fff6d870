/*
 * Asks for a number of weeks and has InsertWeeks create that many. Either button sets a
 * DialogResult and disposes the form.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Sets up the first weeks of the semester (opened while no week exists).
	/// </summary>
	public class FrmAddWeeks : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblWeeks;
		private System.Windows.Forms.NumericUpDown nudWeeks;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;

		public FrmAddWeeks(DataLayer dl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblWeeks = new System.Windows.Forms.Label();
			this.nudWeeks = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudWeeks)).BeginInit();
			this.SuspendLayout();
			// lblWeeks
			this.lblWeeks.Location = new System.Drawing.Point(16, 16);
			this.lblWeeks.Size = new System.Drawing.Size(128, 23);
			this.lblWeeks.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.WeeksPerSemester";
			// nudWeeks
			this.nudWeeks.Location = new System.Drawing.Point(152, 16);
			this.nudWeeks.Maximum = new decimal(52);
			this.nudWeeks.Minimum = new decimal(1);
			this.nudWeeks.Size = new System.Drawing.Size(56, 20);
			this.nudWeeks.Value = new decimal(20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(56, 56);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(136, 56);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddWeeks
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(224, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblWeeks, this.nudWeeks, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddWeeks";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuWeek.mItemAddNewWeek";
			((System.ComponentModel.ISupportInitialize)(this.nudWeeks)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// InsertWeeks answers with the result of its last week insert; OK only when that is 1.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Reset to None so that, when the insert fails or throws, the form is disposed
				// without reporting OK.
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				// The spinner is limited to 1 to 52 and starts at 20. The cast to int truncates
				// any fraction, so 20m becomes 20.
				if (m_DataLayer.InsertWeeks((int)nudWeeks.Value) == 1)
					this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
