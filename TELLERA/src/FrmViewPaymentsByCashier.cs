/*
 * Lists the cashiers with uncollected payments for one semester and, for the cashier the user
 * clicks, that cashier's payments. The constructor localises the texts, stores the data layer and
 * semester, builds the columns of both lists and fills the cashier list. Clicking a cashier stores
 * its id in CashierID and fills the payment list. The payment list ends with a red total row.
 * Double-clicking a payment opens its receipt. The context menu confirms with the user and then
 * opens a modal collection form for the current CashierID. When that form returns OK, both lists
 * are refreshed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;
namespace TELLERA
{
	public class FrmViewPaymentsByCashier : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listViewCashier;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView listViewPayment;
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer=null;
		/// <summary>
		/// Set once by the constructor and used for every query and child form this form opens.
		/// </summary>
		private int SemesterID=-1;
		/// <summary>
		/// The id of the cashier last clicked; the collection form and its refresh both use this
		/// value.
		/// </summary>
		private int CashierID=-1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem mItemCollectingMoney;

		public FrmViewPaymentsByCashier(DataLayer dl,int SEID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			SemesterID=SEID;
			this.InitializeCashierListView();
			this.InitializePaymentByEmployeeListView1();
			this.DisplayCashierListView();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		private void InitializeCashierListView()
		{
			listViewCashier.Clear();
			listViewCashier.View=View.Details;
			listViewCashier.FullRowSelect = true;
			listViewCashier.MultiSelect = false;
			listViewCashier.CheckBoxes=false;
			listViewCashier.HeaderStyle=ColumnHeaderStyle.Clickable;

			ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
			columnHeader1.Text=Helper.GetValueByKey("FrmPayment.CasherID");
			columnHeader1.Width=100;
			columnHeader2.Text=Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Cashier");
			columnHeader2.Width=100;
			columnHeader3.Text=Helper.GetValueByKey("FrmConnectionOverview.TotalTrans");
			columnHeader3.Width=100;
			columnHeader4.Text=Helper.GetValueByKey("FrmConnectionOverview.TotalAmount");
			columnHeader4.Width=100;

			listViewCashier.Columns.Add(columnHeader1);
			listViewCashier.Columns.Add(columnHeader2);
			listViewCashier.Columns.Add(columnHeader3);
			listViewCashier.Columns.Add(columnHeader4);
		}
		private void DisplayCashierListView()
		{
			this.Cursor=Cursors.WaitCursor;
			listViewCashier.Items.Clear();
			// Only cashiers that the data layer reports as uncollected for this semester are
			// listed.
			FeeWR.Cashier[] listCashier = m_DataLayer.GetUncollectedCashierList(SemesterID);
				
			// When the list is null, the cashier list stays empty and the group box caption keeps
			// its previous text.
			if(listCashier!=null)
			{
				groupBox1.Text=String.Format(Helper.GetValueByKey("FrmPayment.msgCashierFound"),listCashier.Length);
				listViewCashier.BeginUpdate();
				for(int i=0;i<listCashier.Length;i++)
				{
					ListViewItem item=new ListViewItem(listCashier[i].CashierNumber);
					item.SubItems.Add(listCashier[i].CasherName);
					item.SubItems.Add(listCashier[i].TotalTrans.ToString());
					item.SubItems.Add(listCashier[i].Total.ToString("0.00"));
					listViewCashier.Items.Add(item);
					// Items[i] is the item just added, because the list was cleared before the
					// loop. The id is stored as a string and parsed again by the click handler.
					listViewCashier.Items[i].Tag = listCashier[i].CashierID.ToString();
				}
				listViewCashier.EndUpdate();
			}
			this.Cursor=Cursors.Default;
		}

		private void listViewCashier_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Throws when no item is focused; the catch logs it. A negative id is kept in the
				// field, but no payments are loaded for it.
				CashierID= Int32.Parse(listViewCashier.FocusedItem.Tag.ToString());
				if(CashierID<0) return;
				this.DisplayPaymentByEmployeeListView(SemesterID,CashierID);
			}
			catch (Exception ex){LogError.Write(ex.Message +"\r\n" + ex.StackTrace); }				
		}

		private void InitializePaymentByEmployeeListView1()
		{
			listViewPayment.Clear();
			listViewPayment.View=View.Details;
			listViewPayment.FullRowSelect = true;
			listViewPayment.MultiSelect = false;
			listViewPayment.CheckBoxes=false;
			listViewPayment.HeaderStyle=ColumnHeaderStyle.Clickable;

			ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
			ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
			columnHeader1.Text=Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.TransactionID");
			columnHeader1.Width=140;
			columnHeader2.Text=Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total");
			columnHeader2.Width=80;
			columnHeader3.Text=Helper.GetValueByKey("Global.Date");
			columnHeader3.Width=120;
			columnHeader4.Text=Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Cashier");
			columnHeader4.Width=90;

			listViewPayment.Columns.Add(columnHeader1);
			listViewPayment.Columns.Add(columnHeader2);
			listViewPayment.Columns.Add(columnHeader3);
			listViewPayment.Columns.Add(columnHeader4);

		}

		/// <summary>
		/// The parameters hide the fields of the same name, so callers choose the semester and
		/// cashier explicitly.
		/// </summary>
		public void DisplayPaymentByEmployeeListView(int SemesterID,int CashierID)
		{
			this.Cursor=Cursors.WaitCursor;
			listViewPayment.Items.Clear();
			StudentWR.Payment[] list=m_DataLayer.GetPaymentListByEmployee(CashierID,SemesterID);
			// Sum of PaymentTotal across the rows, for example 12.50 + 7.25 = 19.75, shown as
			// "19.75" in the total row.
			double total=0;
			if(list!=null)
			{
				listViewPayment.BeginUpdate();
				// The caption uses the text of the focused cashier item, which is the cashier
				// number column, so a cashier must still be focused here.
				groupBox2.Text=String.Format(Helper.GetValueByKey("FrmPayment.msgTransationFound"),listViewCashier.FocusedItem.Text,list.Length);
				for(int i=0;i<list.Length;i++)
				{
					ListViewItem item=new ListViewItem(list[i].PaymentTranID);
					item.SubItems.Add(list[i].PaymentTotal.ToString("0.00"));
					item.SubItems.Add(list[i].PaymentCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString")));
					item.SubItems.Add(list[i].CreatedBy);
					total+=list[i].PaymentTotal;
					listViewPayment.Items.Add(item);
					listViewPayment.Items[i].Tag = list[i].PaymentID;
				}
				// The total row gets no Tag, so double-clicking it fails to parse and only logs.
				ListViewItem item1=new ListViewItem(Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total"));
				item1.SubItems.Add(total.ToString("0.00"));
				item1.ForeColor=Color.Red;
				listViewPayment.Items.Add(item1);
				listViewPayment.EndUpdate();

			}
			// Any non-null list adds at least the total row, so the menu stays attached even with
			// zero payments; only a null list removes it.
			if(listViewPayment.Items.Count>0)
			{
				listViewPayment.ContextMenu=contextMenu1;
			}
			else
			{
				listViewPayment.ContextMenu=null;
			}
			this.Cursor=Cursors.Default;
		}

		private void listViewPayment_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Rows without a Tag, such as the total row, throw here and are logged; ids below
				// 1 are ignored.
				int IDpmt= Int32.Parse(listViewPayment.FocusedItem.Tag.ToString());
				if(IDpmt<1) return;
				// Opens the receipt without a modal wait, passing an empty string for the third
				// argument.
				FrmPrintingPaymentReceipt pmtRec=new FrmPrintingPaymentReceipt(this.m_DataLayer,SemesterID,string.Empty,IDpmt);
				pmtRec.Show();
				this.Refresh();
			}
			catch(Exception ex)
			{LogError.Write(ex.Message +"\r\n" + ex.StackTrace);}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmViewPaymentsByCashier));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listViewCashier = new System.Windows.Forms.ListView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listViewPayment = new System.Windows.Forms.ListView();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mItemCollectingMoney = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listViewCashier);
			this.groupBox1.Dock =System.Windows.Forms. DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "FrmTELLERA.ListView.PaymentListView.Cashier";
			this.groupBox1.Text = "Cashier";
			// 
			// listViewCashier
			// 
			this.listViewCashier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewCashier.Location = new System.Drawing.Point(3, 16);
			this.listViewCashier.Name = "listViewCashier";
			this.listViewCashier.Size = new System.Drawing.Size(434, 125);
			this.listViewCashier.TabIndex = 0;
			this.listViewCashier.Click += new System.EventHandler(this.listViewCashier_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listViewPayment);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 358);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "FrmPayment.PaymentDetails";
			this.groupBox2.Text = "Payments Details";
			// 
			// listViewPayment
			// 
			this.listViewPayment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewPayment.Location = new System.Drawing.Point(3, 16);
			this.listViewPayment.Name = "listViewPayment";
			this.listViewPayment.Size = new System.Drawing.Size(434, 339);
			this.listViewPayment.TabIndex = 0;
			this.listViewPayment.DoubleClick += new System.EventHandler(this.listViewPayment_DoubleClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(
																						 new System.Windows.Forms.MenuItem[]
																						 {
																							 this.mItemCollectingMoney});
			// 
			// mItemCollectingMoney
			// 
			this.mItemCollectingMoney.Index = 0;
			this.mItemCollectingMoney.Text = "Collecting Money";
			this.mItemCollectingMoney.Click += new System.EventHandler(this.mItemCollectingMoney_Click);
			// 
			// FrmViewPaymentsByCashier
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 502);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FrmViewPaymentsByCashier";
			this.StartPosition =System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuAccountingSemester.mItemViewPaymentsByCashier";
			this.Text = "View Payments By Cashier";
			this.Load += new System.EventHandler(this.FrmViewPaymentsByCashier_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void mItemCollectingMoney_Click(object sender, System.EventArgs e)
		{
			string strMsg = Helper.GetValueByKey("FrmPayment.msgCaution");
			string strCap = Helper.GetValueByKey("Global.AppName");
			MessageBoxButtons btn = MessageBoxButtons.YesNo;
			MessageBoxIcon ico = MessageBoxIcon.Information;
			DialogResult dlr=DialogResult.None;
			dlr=MessageBox.Show(strMsg, strCap, btn, ico);
			// Collection starts only when the user confirms with Yes.
			if (dlr == DialogResult.Yes) CollectingMoneyAction();
		}
		private void CollectingMoneyAction()
		{
			// Only OK refreshes; Cancel does nothing, and any other result shows a failure
			// message.
			DialogResult dlr = this.DisplayCollectingMoneyForm();
			if (dlr == DialogResult.OK)
			{
				// The payment list is refreshed first because it reads the focused cashier item,
				// which is gone once DisplayCashierListView clears the cashier list.
				DisplayPaymentByEmployeeListView(SemesterID,CashierID);
				DisplayCashierListView();
			}
			else if (dlr != DialogResult.Cancel) MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"));
		}

		private System.Windows.Forms.DialogResult DisplayCollectingMoneyForm()
		{
			// Uses the CashierID field, so the collection applies to the cashier last clicked.
			FrmPaymentsCollection frmAddReceipt = new FrmPaymentsCollection(this.m_DataLayer,this.SemesterID,this.CashierID);
			// The modal call blocks until the collection form closes, and its result drives the
			// refresh above.
			DialogResult dlr = frmAddReceipt.ShowDialog();
			this.Refresh();
			return dlr;
		}

		private void FrmViewPaymentsByCashier_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		#region Language InitialiseUILanguage
		private void InitialiseUILanguage()
		{
			// Replaces the designer default texts of the form and both group boxes with texts
			// looked up for each control.
			this.Text = Helper.GetTextByControl(this);
			this.groupBox1.Text = Helper.GetTextByControl(this.groupBox1);
			this.groupBox2.Text = Helper.GetTextByControl(this.groupBox2);
		}
		#endregion

	}
}
