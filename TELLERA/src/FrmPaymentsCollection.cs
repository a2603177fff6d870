/*
 * Lets a collector take over the payments a cashier has received in one semester and not yet
 * handed on. The constructor first localises the captions. It then asks the data layer for the
 * count and sum of those payments and enables Apply only when the count is above zero. Apply looks
 * up the collector by user name and password and records the collection for collector, cashier and
 * semester. The form then closes with OK or Abort, while Cancel closes it with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Hands the uncollected payments of one cashier in one semester over to a collector, who
	/// signs with his own user name and password.
	/// </summary>
	public class FrmPaymentsCollection : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTotalTrans1;
		private System.Windows.Forms.Label lblTotalTrans;
		private System.Windows.Forms.Label lblTotalAmount1;
		private System.Windows.Forms.Label lblTotalAmount;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Set once by the constructor; SemesterID and CashierID stay -1 until then.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private int SemesterID = -1;
		private int CashierID = -1;

		public FrmPaymentsCollection(DataLayer dl, int SID, int CID)
		{
			// Controls must exist before their texts are localised and filled, and InitialiseForm
			// needs the data layer and both IDs, so it runs only after they are stored.
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			SemesterID = SID;
			CashierID = CID;
			InitialiseForm();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTotalTrans1 = new System.Windows.Forms.Label();
			this.lblTotalTrans = new System.Windows.Forms.Label();
			this.lblTotalAmount1 = new System.Windows.Forms.Label();
			this.lblTotalAmount = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.lblTotalTrans1.Location = new System.Drawing.Point(16, 16);
			this.lblTotalTrans1.Name = "lblTotalTrans1";
			this.lblTotalTrans1.Size = new System.Drawing.Size(120, 23);
			this.lblTotalTrans1.Tag = "FrmConnectionOverview.TotalTrans";
			this.lblTotalTrans1.Text = "Total Transactions:";
			this.lblTotalTrans.Location = new System.Drawing.Point(144, 16);
			this.lblTotalTrans.Name = "lblTotalTrans";
			this.lblTotalTrans.Size = new System.Drawing.Size(144, 23);
			this.lblTotalAmount1.Location = new System.Drawing.Point(16, 40);
			this.lblTotalAmount1.Name = "lblTotalAmount1";
			this.lblTotalAmount1.Size = new System.Drawing.Size(120, 23);
			this.lblTotalAmount1.Tag = "FrmConnectionOverview.TotalAmount";
			this.lblTotalAmount1.Text = "Total Amount:";
			this.lblTotalAmount.Location = new System.Drawing.Point(144, 40);
			this.lblTotalAmount.Name = "lblTotalAmount";
			this.lblTotalAmount.Size = new System.Drawing.Size(144, 23);
			this.groupBox1.Controls.Add(this.lblUserName);
			this.groupBox1.Controls.Add(this.txtUserName);
			this.groupBox1.Controls.Add(this.lblPassword);
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Location = new System.Drawing.Point(8, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 80);
			this.groupBox1.Tag = "FrmConnectionOverview.Connecter";
			this.groupBox1.Text = "Collector";
			this.lblUserName.Location = new System.Drawing.Point(8, 20);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(96, 23);
			this.lblUserName.Tag = "Global.UserName";
			this.lblUserName.Text = "User Name:";
			this.txtUserName.Location = new System.Drawing.Point(112, 20);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(168, 20);
			this.txtUserName.TabIndex = 0;
			this.lblPassword.Location = new System.Drawing.Point(8, 48);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(96, 23);
			this.lblPassword.Tag = "FrmLogin.Lable.lblPassword";
			this.lblPassword.Text = "Password:";
			this.txtPassword.Location = new System.Drawing.Point(112, 48);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(168, 20);
			this.txtPassword.TabIndex = 1;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(144, 164);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(224, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 198);
			this.Controls.Add(this.lblTotalTrans1);
			this.Controls.Add(this.lblTotalTrans);
			this.Controls.Add(this.lblTotalAmount1);
			this.Controls.Add(this.lblTotalAmount);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPaymentsCollection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuAccountingSemester.mItemCollectingMoney";
			this.Text = "Collecting Money";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows the number and sum of the cashier's uncollected payments; with none, Apply stays
		/// off, so no empty collection is made.
		/// </summary>
		private void InitialiseForm()
		{
			// Apply starts off, so a null data set or any exception below leaves it disabled.
			btnApply.Enabled = false;
			try
			{
				DataSet ds = m_DataLayer.GetPaymentsDetailsByEmployee(CashierID, SemesterID);
				if (ds == null)
					return;
				// Only the first row is read; with no row the indexer throws, the error is logged
				// and Apply stays off.
				DataRow row = ds.Tables[0].Rows[0];
				int trans = Convert.ToInt32(row["trans"]);
				lblTotalTrans.Text = trans.ToString();
				// A null sum shows as 0.00; otherwise two decimals are kept, e.g. 1234.5 shows as
				// 1234.50.
				lblTotalAmount.Text = (row["amount"] == DBNull.Value) ? "0.00" : Convert.ToDouble(row["amount"]).ToString("0.00");
				btnApply.Enabled = trans > 0;
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			ProcessCollection();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The result is set before disposing so the caller still receives Cancel.
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// A wrong collector name or password is told and the form stays open; otherwise OK when the
		/// collection is made, Abort when not, and the form closes.
		/// </summary>
		private void ProcessCollection()
		{
			// Reset to None so that only the outcome chosen below is returned.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// The user name is trimmed but the password is passed as typed; an ID below 1 means no
			// matching collector.
			int CollectorID = m_DataLayer.GetCollectorIDByUnamePass(txtUserName.Text.Trim(), txtPassword.Text);
			this.Cursor = Cursors.Default;
			if (CollectorID < 1)
			{
				MessageBox.Show(Helper.GetValueByKey("FrmPayment.msgCollectorNotFound"), Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Only the password is cleared, so the user name stays for another try.
				txtPassword.Text = string.Empty;
				return;
			}
			// A count above zero from the data layer gives OK, and zero or less gives Abort;
			// either way the form is disposed.
			this.DialogResult = (m_DataLayer.ProcessPaymentCollection(CollectorID, CashierID, SemesterID) > 0) ? DialogResult.OK : DialogResult.Abort;
			Dispose(true);
		}

		/// <summary>
		/// Runs before InitialiseForm; lblTotalTrans and lblTotalAmount are left out because they
		/// receive numbers, not captions.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			lblTotalTrans1.Text = Helper.GetTextByControl(lblTotalTrans1);
			lblTotalAmount1.Text = Helper.GetTextByControl(lblTotalAmount1);
			groupBox1.Text = Helper.GetTextByControl(groupBox1);
			lblUserName.Text = Helper.GetTextByControl(lblUserName);
			lblPassword.Text = Helper.GetTextByControl(lblPassword);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
		}
	}
}
