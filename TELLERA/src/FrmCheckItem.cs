/*
 * Runs a stock check against the server. The constructor builds four columns and loads the list.
 * Each accepted barcode calls CheckItem and then rebuilds the whole list, so the item just checked
 * drops out. Changing the start date rebuilds the list for the new day. Check is the accept
 * button, so a scanner that ends with Enter submits each barcode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Stock check: each barcode entered or scanned is marked as checked now; the list shows the
	/// items not checked since the chosen date, so it shrinks as the check goes on.
	/// </summary>
	public class FrmCheckItem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCheckStarted;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.DateTimePicker dtpCheckStarted;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.ListView lvItems;
		private System.Windows.Forms.Button btnClose;
		private DataLayer m_DataLayer = null;

		public FrmCheckItem(DataLayer dl, System.Windows.Forms.Form f)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			lvItems.Columns.Add(Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.ItemNumber"), 80, HorizontalAlignment.Left);
			lvItems.Columns.Add(Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.ItemName"), 140, HorizontalAlignment.Left);
			lvItems.Columns.Add(Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.Location"), 80, HorizontalAlignment.Left);
			lvItems.Columns.Add(Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.LastCheckedDate"), 100, HorizontalAlignment.Left);
			DisplayItems();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblCheckStarted = new System.Windows.Forms.Label();
			this.lblBarcode = new System.Windows.Forms.Label();
			this.dtpCheckStarted = new System.Windows.Forms.DateTimePicker();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.lvItems = new System.Windows.Forms.ListView();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblCheckStarted.Location = new System.Drawing.Point(16, 16);
			this.lblCheckStarted.Tag = "FrmCheckItem.CheckStarted";
			this.lblBarcode.Location = new System.Drawing.Point(16, 40);
			this.lblBarcode.Tag = "FrmEmployee.Barcode";
			// 
			// dtpCheckStarted
			// 
			this.dtpCheckStarted.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpCheckStarted.Location = new System.Drawing.Point(128, 16);
			this.dtpCheckStarted.Size = new System.Drawing.Size(112, 20);
			this.dtpCheckStarted.ValueChanged += new System.EventHandler(this.dtpCheckStarted_ValueChanged);
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(128, 40);
			this.txtBarcode.Size = new System.Drawing.Size(176, 20);
			// 
			// btnCheck
			// 
			this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCheck.Location = new System.Drawing.Point(312, 40);
			this.btnCheck.Size = new System.Drawing.Size(96, 23);
			this.btnCheck.Tag = "FrmTELLERA.contextMenuCategory.mItemCheckItem";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// lvItems
			// 
			this.lvItems.FullRowSelect = true;
			this.lvItems.Location = new System.Drawing.Point(16, 72);
			this.lvItems.Size = new System.Drawing.Size(408, 224);
			this.lvItems.View = System.Windows.Forms.View.Details;
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(344, 304);
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmCheckItem
			// 
			this.AcceptButton = this.btnCheck;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 336);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCheckStarted, this.lblBarcode, this.dtpCheckStarted, this.txtBarcode, this.btnCheck, this.lvItems, this.btnClose});
			this.MaximizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuCategory.mItemCheckItem";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the items whose last check is before the chosen day (or that were never checked).
		/// </summary>
		private void DisplayItems()
		{
			lvItems.Items.Clear();
			// .Date drops the time of day, so the cut-off is midnight at the start of the chosen
			// day. A picker showing 14:30 passes that day at 00:00.
			TELLERA.NoticeWR.Item[] theItemList = m_DataLayer.GetItemListByCheckDate(dtpCheckStarted.Value.Date);
			// The view was cleared first, so a null list leaves it empty rather than showing stale
			// rows.
			if(theItemList == null)
				return;
			for(int i = 0; i < theItemList.Length; i++)
			{
				ListViewItem item = new ListViewItem(theItemList[i].ItemNumber);
				item.SubItems.Add(theItemList[i].ItemName);
				item.SubItems.Add(theItemList[i].ItemRoom);
				// DateTime.MinValue is shown as a blank cell. Every other date uses the format
				// string from the language resources.
				item.SubItems.Add(theItemList[i].ItemLastCheckDate == DateTime.MinValue ? string.Empty
					: theItemList[i].ItemLastCheckDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
				lvItems.Items.Add(item);
			}
		}

		/// <summary>
		/// A barcode that marks no item shows "Not Found"; the box is emptied for the next scan.
		/// </summary>
		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Any result below 1 counts as not found, and the list is not reloaded. An
				// exception is only logged, with no message shown.
				if(m_DataLayer.CheckItem(txtBarcode.Text.Trim()) < 1)
					MessageBox.Show(Helper.GetValueByKey("Global.NotFound"), Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
					DisplayItems();
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// This runs on success, on not found and after an exception, so the next scan
				// always starts in an empty, focused box.
				txtBarcode.Text = string.Empty;
				txtBarcode.Focus();
			}
		}

		private void dtpCheckStarted_ValueChanged(object sender, System.EventArgs e)
		{
			DisplayItems();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			foreach(Control c in this.Controls)
				if(c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
