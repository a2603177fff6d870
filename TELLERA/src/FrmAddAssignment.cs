/*
 * Collects an assignment's name, due date, weight, type and note and sends them to the server as
 * one Assignment for the offer given to the constructor. The weight box is kept to a whole number
 * no greater than the weight still free, which is computed once at construction. Apply waits for a
 * non-blank name and, once clicked, saves and then disposes the form whatever the outcome, so the
 * caller reads DialogResult.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Adds an assignment to an offer. Its weight is held to what the offer's other assignments
	/// leave of 100, as in FrmAssignmentProperty.
	/// </summary>
	public class FrmAddAssignment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAssignment;
		private System.Windows.Forms.TextBox txtAssignment;
		private System.Windows.Forms.Label lblDueDate;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label lblWeight;
		private System.Windows.Forms.TextBox txtWeight;
		private System.Windows.Forms.RadioButton rdbFinal;
		private System.Windows.Forms.RadioButton rdbSemiFinal;
		private System.Windows.Forms.RadioButton rdbQuiz;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private DataLayer m_DataLayer = null;
		private int OfferID = -1;
		private int avaliableWeight = 100;

		public FrmAddAssignment(DataLayer dl, int OID, string subject)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			OfferID = OID;
			this.Text = subject + " - " + this.Text;
			// Example: if the offer's other assignments weigh 70 in total, 30 is free and becomes
			// the default weight; it is set after the limit so the TextChanged check already uses
			// the new limit.
			avaliableWeight = 100 - m_DataLayer.GetTotalWeightAssignmentByOffer(OfferID);
			txtWeight.Text = avaliableWeight.ToString();
			btnApply.Enabled = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblAssignment = new System.Windows.Forms.Label();
			this.txtAssignment = new System.Windows.Forms.TextBox();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblWeight = new System.Windows.Forms.Label();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.rdbFinal = new System.Windows.Forms.RadioButton();
			this.rdbSemiFinal = new System.Windows.Forms.RadioButton();
			this.rdbQuiz = new System.Windows.Forms.RadioButton();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lblAssignment
			this.lblAssignment.Location = new System.Drawing.Point(16, 16);
			this.lblAssignment.Size = new System.Drawing.Size(80, 23);
			this.lblAssignment.Tag = "Global.Assignment";
			// txtAssignment
			this.txtAssignment.Location = new System.Drawing.Point(104, 16);
			this.txtAssignment.Size = new System.Drawing.Size(216, 20);
			this.txtAssignment.TextChanged += new System.EventHandler(this.txtAssignment_TextChanged);
			// lblDueDate
			this.lblDueDate.Location = new System.Drawing.Point(16, 48);
			this.lblDueDate.Size = new System.Drawing.Size(80, 23);
			this.lblDueDate.Tag = "FrmAssignment.Lable.lblDueDate";
			// dateTimePicker1
			this.dateTimePicker1.Location = new System.Drawing.Point(104, 48);
			this.dateTimePicker1.Size = new System.Drawing.Size(216, 20);
			// lblWeight
			this.lblWeight.Location = new System.Drawing.Point(16, 80);
			this.lblWeight.Size = new System.Drawing.Size(80, 23);
			this.lblWeight.Tag = "FrmAssignment.Lable.lblWeight";
			// txtWeight
			this.txtWeight.Location = new System.Drawing.Point(104, 80);
			this.txtWeight.Size = new System.Drawing.Size(48, 20);
			this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
			// rdbFinal
			this.rdbFinal.Location = new System.Drawing.Point(16, 112);
			this.rdbFinal.Size = new System.Drawing.Size(80, 24);
			this.rdbFinal.Tag = "FrmAssignment.RadioButton.rdbFinal";
			// rdbSemiFinal
			this.rdbSemiFinal.Location = new System.Drawing.Point(104, 112);
			this.rdbSemiFinal.Size = new System.Drawing.Size(96, 24);
			this.rdbSemiFinal.Tag = "FrmAssignment.RadioButton.rdbSemiFinal";
			// rdbQuiz
			this.rdbQuiz.Checked = true;
			this.rdbQuiz.Location = new System.Drawing.Point(208, 112);
			this.rdbQuiz.Size = new System.Drawing.Size(112, 24);
			this.rdbQuiz.Tag = "Global.Assignment_1";
			// lblNote
			this.lblNote.Location = new System.Drawing.Point(16, 144);
			this.lblNote.Size = new System.Drawing.Size(80, 23);
			this.lblNote.Tag = "Global.Note";
			// txtNote
			this.txtNote.Location = new System.Drawing.Point(104, 144);
			this.txtNote.Size = new System.Drawing.Size(216, 20);
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(160, 184);
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnApply
			this.btnApply.Location = new System.Drawing.Point(240, 184);
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// FrmAddAssignment
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblAssignment, this.txtAssignment, this.lblDueDate, this.dateTimePicker1, this.lblWeight, this.txtWeight,
				this.rdbFinal, this.rdbSemiFinal, this.rdbQuiz, this.lblNote, this.txtNote, this.btnCancel, this.btnApply });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddAssignment";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmOffer.AddAssignmemt";
			this.ResumeLayout(false);
		}
		#endregion

		private void txtAssignment_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled = txtAssignment.Text.Trim().Length > 0;
		}

		/// <summary>
		/// Text that is no number becomes 0, and a weight over the available one is cut to it;
		/// setting Text here runs this handler once more, which then changes nothing.
		/// </summary>
		private void txtWeight_TextChanged(object sender, System.EventArgs e)
		{
			int iWeight;
			if (!int.TryParse(txtWeight.Text.Trim(), out iWeight))
				txtWeight.Text = "0";
			else if (iWeight > avaliableWeight)
				txtWeight.Text = avaliableWeight.ToString();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// Type codes: 1 = Final, 2 = Semi-Final, 3 = Quiz. OK only when InsertAssignment returns
		/// 1 (the server refuses assignments for offers that are not compulsory).
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stays None unless the insert succeeds, so a failure or an exception does not
				// look like OK to the caller.
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				// Disabled at once so a second click cannot send the same assignment twice.
				btnApply.Enabled = false;
				TELLERA.SubjectWR.Assignment aAssignment = new TELLERA.SubjectWR.Assignment();
				aAssignment.AssignemtntOfferID = OfferID;
				aAssignment.AssignmentName = txtAssignment.Text.Trim();
				aAssignment.AssignmentDate = dateTimePicker1.Value;
				// int.Parse can rely on the weight handler, which turns any text that is no number
				// into 0.
				aAssignment.AssignmentWeight = int.Parse(txtWeight.Text.Trim());
				aAssignment.AssignmentNote = txtNote.Text.Trim();
				// Quiz is checked by default, so a form left untouched saves type 3.
				aAssignment.AssignmentType = rdbFinal.Checked ? 1 : (rdbSemiFinal.Checked ? 2 : 3);
				if (m_DataLayer.InsertAssignment(aAssignment) == 1)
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
