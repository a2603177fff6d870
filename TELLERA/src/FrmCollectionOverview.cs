/*
 * Shows one semester's fee collections in a details list view, one row per collection, followed by
 * a red row holding the sum of all collection totals. The constructor stores the data layer and
 * semester ID and then calls InitailiseForm, which sets the title, builds the columns and fills
 * the rows from the data layer. Each collection row keeps its collection ID in its Tag. A
 * double-click on a row opens a receipt form for that ID, and the context menu opens a report for
 * the whole semester.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ALDA_Lib;


namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmCollectionOverview.
	/// </summary>
	public class FrmCollectionOverview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem mItemPrintOverviewReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		/// <summary>
		/// Stays -1 until the constructor assigns the caller's value.
		/// </summary>
		int SemesterID = -1;



		public FrmCollectionOverview( DataLayer dl, int SEID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Sets a localized title, which InitailiseForm replaces with the semester name
			// whenever the semester details are found.
			InitialiseUILanguage();

			
			m_DataLayer = dl;
			SemesterID = SEID;
			// Must run after both fields are assigned, because InitailiseForm reads them to query
			// the data layer.
			InitailiseForm();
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

		void InitailiseForm()
		{
			SemesterWR.Semester theSemesterWR = m_DataLayer.GetSemesterDetails(SemesterID);
			if(theSemesterWR != null)
			{
				this.Text = theSemesterWR.SemesterName;
			}


			// Initializing ListView
			InitializeListView();
			// Getting Collection List
			FeeWR.Collection[] theCollectionList = m_DataLayer.GetCollectionListBySemester(SemesterID);
			if(theCollectionList != null)
			{
				DisplayListView(theCollectionList);

				this.listView1.ContextMenu = this.contextMenu1;

				// Runs only when a collection list came back; otherwise the menu keeps its
				// designer text.
				this.contextMenu1.MenuItems[0].Text = Helper.GetValueByKey("FrmPaymentOverview.PrintOverviewReport");
			}


		}

		private void InitializeListView()
		{
			// Clear removes columns as well as items, so rebuilding the columns below never
			// duplicates them.
			listView1.Clear();
			// Defining CollectionView Style
			listView1.View = System.Windows.Forms.View.Details;
			listView1.FullRowSelect = true;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

			// Initialize occupation of the listView
			ColumnHeader ColumnHeaderPaymentTransactionID = new ColumnHeader();
			ColumnHeaderPaymentTransactionID.Text = Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.TransactionID");
			ColumnHeaderPaymentTransactionID.Width = 100;
			ColumnHeader ColumnHeaderDate = new ColumnHeader();
			ColumnHeaderDate.Text = Helper.GetValueByKey("Global.Date");
			ColumnHeaderDate.Width = 100;
			ColumnHeader ColumnHeaderConnecter = new ColumnHeader();
			ColumnHeaderConnecter.Text = Helper.GetValueByKey("FrmConnectionOverview.Connecter");
			ColumnHeaderConnecter.Width = 100;
			ColumnHeader ColumnHeaderTotalTrans = new ColumnHeader();
			ColumnHeaderTotalTrans.Text = Helper.GetValueByKey("FrmConnectionOverview.TotalTrans");
			ColumnHeaderTotalTrans.Width = 100;
			ColumnHeader ColumnHeaderTotalAmount = new ColumnHeader();
			ColumnHeaderTotalAmount.Text = Helper.GetValueByKey("FrmConnectionOverview.TotalAmount");
			ColumnHeaderTotalAmount.Width = 100;

			listView1.Columns.Add(ColumnHeaderPaymentTransactionID);
			listView1.Columns.Add(ColumnHeaderDate);
			listView1.Columns.Add(ColumnHeaderConnecter);
			listView1.Columns.Add(ColumnHeaderTotalTrans);
			listView1.Columns.Add(ColumnHeaderTotalAmount);
		}

		/// <summary>
		/// A null list leaves the view empty and removes the context menu. An empty array still
		/// produces the total row, with 0.00 as its sum.
		/// </summary>
		private void DisplayListView( FeeWR.Collection[] theCollectionList)
		{
			this.Cursor = Cursors.WaitCursor;

			listView1.Items.Clear();
			decimal totalSum = 0;

			if(theCollectionList != null)
			{
				
				ListViewItem theItem;
				listView1.BeginUpdate();

				for(int i=0; i< theCollectionList.Length; i++)
				{


					// The five cells follow the column order: transaction ID, date, employee name,
					// transaction count and total.
					theItem = new ListViewItem(theCollectionList[i].CollectionTransactionID);
					theItem.SubItems.Add(theCollectionList[i].CollectionDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
					theItem.SubItems.Add(theCollectionList[i].CollectionEmployeeName);
					theItem.SubItems.Add(theCollectionList[i].CollectionTrans.ToString());
					theItem.SubItems.Add(theCollectionList[i].CollectionTotal.ToString("0.00"));

					// Totals of 10.50 and 4.25, for example, give 14.75 in the total row.
					totalSum = totalSum + theCollectionList[i].CollectionTotal;
					
					listView1.Items.Add(theItem);
					// Index i matches the row just added, because the items were cleared first and
					// rows are added in array order. The double-click handler reads this Tag.
					listView1.Items[i].Tag = theCollectionList[i].CollectionID;

				}

				// This row gets no Tag, so a double-click on it fails inside the handler's try
				// block and is only logged.
				ListViewItem theItemTotal = new ListViewItem(Helper.GetValueByKey("FrmTELLERA.ListView.PaymentListView.Total"));
				theItemTotal.SubItems.Add("");
				theItemTotal.SubItems.Add("");
				theItemTotal.SubItems.Add("");
				theItemTotal.SubItems.Add(totalSum.ToString("0.00"));
				theItemTotal.ForeColor = Color.Red;
				listView1.Items.Add(theItemTotal);

				listView1.EndUpdate();
			}

			// When the list was not null, the total row guarantees at least one item, so the menu
			// is attached.
			if(listView1.Items.Count > 0)
			{
				this.listView1.ContextMenu = this.contextMenu1;
			}
			else
			{
				this.listView1.ContextMenu = null;
			}
            
			this.Cursor = Cursors.Default;


		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmCollectionOverview));
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.mItemPrintOverviewReport = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(512, 382);
            this.listView1.TabIndex = 1;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemPrintOverviewReport});
            // 
            // mItemPrintOverviewReport
            // 
            this.mItemPrintOverviewReport.Index = 0;
            this.mItemPrintOverviewReport.Text = "Print Overview Report";
            this.mItemPrintOverviewReport.Click += new System.EventHandler(this.mItemPrintOverviewReport_Click);
            // 
            // FrmCollectionOverview
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(512, 382);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmCollectionOverview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmTELLERA.contextMenuAccountingSemester.mItemCollectionOverview";
            this.Text = "Collection Overview";
            this.Load += new System.EventHandler(this.FrmCollectionOverview_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// The Tag is turned into a string and parsed back to an int. IDs below 1 open
				// nothing.
				int collectionID = int.Parse(listView1.FocusedItem.Tag.ToString());

				// if collection is equal to zero, no connection was found
				if(collectionID < 1)
					return;

				FrmPrintingPaymentsCollectionReceipt theFrmPrintingPaymentsCollectionReceipt = new FrmPrintingPaymentsCollectionReceipt(m_DataLayer, collectionID);
				theFrmPrintingPaymentsCollectionReceipt.Show();
				this.Refresh();
			}
			catch(Exception error)
			{
				// Errors are written to the log only; the user sees no message.
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
			}
		}


		private void mItemPrintOverviewReport_Click(object sender, System.EventArgs e)
		{
			// The report covers the whole semester, whichever row is selected.
			FrmPrintingCollectionsReport theFrmPrintingCollectionsReport = new FrmPrintingCollectionsReport(m_DataLayer, SemesterID);
			theFrmPrintingCollectionsReport.Show();
			this.Refresh();
		}

		private void FrmCollectionOverview_Load(object sender, System.EventArgs e)
		{
			// to have the ability to close all open forms on DB Manipulation
			frmMain.openForms.Add(this);
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);

		}

	}
}
