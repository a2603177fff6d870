/*
 * Shows one student's details and payments, either for the semester of a given class or, with the
 * checkbox ticked, for every semester. The constructor stores the data layer and the class and
 * student IDs, then InitailiseForm loads the student, the class's semester and that semester's
 * payments, and fills the list. The checkbox handler reloads thePaymentList through the same
 * display routine. Each row's Tag holds its payment ID, which the double-click handler reads to
 * open a receipt window. On load the form adds itself to frmMain.openForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmStudentPaymentViewer.
	/// </summary>
	public class FrmStudentPaymentViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblStudentName;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox ckbAllPayments;
		private System.Windows.Forms.Label lblStudentNumber1;
		private System.Windows.Forms.Label lblStudentName1;
		private System.Windows.Forms.Label lblSex1;
		private System.Windows.Forms.Label lblDOB1;

		/// <summary>
		/// Lookup state set by InitailiseForm; SemesterID and SemesterName keep -1 and empty if the
		/// semester lookup returns null, and the checkbox and double-click handlers then use those
		/// values.
		/// </summary>
		private DataLayer m_DataLayer				= null;
		private int ClassID							= -1;
		private StudentWR.Student theStudent	= null;
		private int StudentID							= -1;
		private SemesterWR.Semester theSemester = null;
		private int SemesterID						= -1;
		private string SemesterName					= string.Empty;
		private StudentWR.Payment[] thePaymentList = null;

		public FrmStudentPaymentViewer( DataLayer dl, int CID, int SID)
		{
			// A wait cursor is shown while InitailiseForm makes its data-layer calls synchronously
			// inside the constructor.
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();
			// Runs after InitializeComponent because it writes to controls that must already
			// exist.
			InitialiseUILanguage();
			
			this.m_DataLayer = dl;
			this.ClassID = CID;
			this.StudentID = SID;

			// The IDs must be stored before this call, since it reads them to query the data
			// layer.
			this.InitailiseForm();
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer text values are only defaults; InitialiseUILanguage replaces them, and
		/// InitailiseForm later overwrites the title and payment group caption.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmStudentPaymentViewer));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblSex = new System.Windows.Forms.Label();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblSex1 = new System.Windows.Forms.Label();
			this.lblDOB1 = new System.Windows.Forms.Label();
			this.lblStudentName = new System.Windows.Forms.Label();
			this.lblStudentNumber = new System.Windows.Forms.Label();
			this.lblStudentName1 = new System.Windows.Forms.Label();
			this.lblStudentNumber1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.ckbAllPayments = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.lblSex);
			this.groupBox1.Controls.Add(this.lblDOB);
			this.groupBox1.Controls.Add(this.lblSex1);
			this.groupBox1.Controls.Add(this.lblDOB1);
			this.groupBox1.Controls.Add(this.lblStudentName);
			this.groupBox1.Controls.Add(this.lblStudentNumber);
			this.groupBox1.Controls.Add(this.lblStudentName1);
			this.groupBox1.Controls.Add(this.lblStudentNumber1);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 280);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listView1);
			this.groupBox2.Location = new System.Drawing.Point(16, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(416, 192);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "FrmPayment.PaymentsDetails";
			this.groupBox2.Text = "Payment Details";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(410, 173);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// lblSex
			// 
			this.lblSex.Location = new System.Drawing.Point(328, 48);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(96, 23);
			this.lblSex.TabIndex = 7;
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(328, 24);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(96, 23);
			this.lblDOB.TabIndex = 6;
			// 
			// lblSex1
			// 
			this.lblSex1.Location = new System.Drawing.Point(272, 48);
			this.lblSex1.Name = "lblSex1";
			this.lblSex1.Size = new System.Drawing.Size(48, 23);
			this.lblSex1.TabIndex = 5;
			this.lblSex1.Tag = "Global.Sex";
			this.lblSex1.Text = "Sex:";
			// 
			// lblDOB1
			// 
			this.lblDOB1.Location = new System.Drawing.Point(272, 24);
			this.lblDOB1.Name = "lblDOB1";
			this.lblDOB1.Size = new System.Drawing.Size(48, 23);
			this.lblDOB1.TabIndex = 4;
			this.lblDOB1.Tag = "Global.DateOfBrith";
			this.lblDOB1.Text = "DOB:";
			// 
			// lblStudentName
			// 
			this.lblStudentName.Location = new System.Drawing.Point(112, 48);
			this.lblStudentName.Name = "lblStudentName";
			this.lblStudentName.TabIndex = 3;
			// 
			// lblStudentNumber
			// 
			this.lblStudentNumber.Location = new System.Drawing.Point(112, 24);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.TabIndex = 2;
			// 
			// lblStudentName1
			// 
			this.lblStudentName1.Location = new System.Drawing.Point(16, 48);
			this.lblStudentName1.Name = "lblStudentName1";
			this.lblStudentName1.Size = new System.Drawing.Size(88, 23);
			this.lblStudentName1.TabIndex = 1;
			this.lblStudentName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName1.Text = "Student Name:";
			// 
			// lblStudentNumber1
			// 
			this.lblStudentNumber1.Location = new System.Drawing.Point(16, 24);
			this.lblStudentNumber1.Name = "lblStudentNumber1";
			this.lblStudentNumber1.Size = new System.Drawing.Size(88, 23);
			this.lblStudentNumber1.TabIndex = 0;
			this.lblStudentNumber1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber1.Text = "Student No.:";
			// 
			// button1
			// 
			this.button1.Cursor = System.Windows.Forms.Cursors.Default;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(376, 288);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Tag = "Global.Close";
			this.button1.Text = "&Close";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ckbAllPayments
			// 
			this.ckbAllPayments.Location = new System.Drawing.Point(16, 280);
			this.ckbAllPayments.Name = "ckbAllPayments";
			this.ckbAllPayments.Size = new System.Drawing.Size(128, 24);
			this.ckbAllPayments.TabIndex = 2;
			this.ckbAllPayments.Tag = "FrmPayment.ShowAllPayments";
			this.ckbAllPayments.Text = "Show All Payments";
			this.ckbAllPayments.CheckedChanged += new System.EventHandler(this.ckbAllPayments_CheckedChanged);
			// 
			// FrmStudentPaymentViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 320);
			this.Controls.Add(this.ckbAllPayments);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStudentPaymentViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Student Payment Viewer";
			this.Load += new System.EventHandler(this.FrmStudentPaymentViewer_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 初始化主Form
		/// </summary>
		private void InitailiseForm()
		{
			// Columns are built first, so the list still has headers if a lookup below returns
			// null and the method stops early.
			this.InitializePaymentListView1();

			this.theStudent = this.m_DataLayer.GetStudentDetails( this.StudentID );
			if( this.theStudent == null )
			{
				return;
			}
			else
			{
				this.lblStudentNumber.Text	= this.theStudent.StudentNumber;
				this.lblStudentName.Text		= this.theStudent.StudentName;
				// The birth date uses the localized format string stored under
				// "Global.DateFormatString".
				this.lblDOB.Text					= this.theStudent.StudentDOB.ToString( Helper.GetValueByKey( "Global.DateFormatString" ) );
				this.lblSex.Text					= this.theStudent.StudentSex;
			}
			this.theSemester = this.m_DataLayer.GetSemesterDetailsByClass( this.ClassID );
			if( this.theSemester == null )
			{
				return;
			}
			this.SemesterName = this.theSemester.SemesterName;
			this.SemesterID	= this.theSemester.SemesterID;
			// The window title becomes the semester name, replacing the localized title.
			this.Text = this.SemesterName;
			this.thePaymentList = this.m_DataLayer.GetPaymentListByStudentSemester( this.StudentID, this.SemesterID );
			if( this.thePaymentList == null )
			{
				return;
			}
			else
			{
				// The localized format string gets the array length as its argument, so a
				// 3-payment array passes 3.
				this.groupBox2.Text = string.Format( Helper.GetValueByKey( "FrmPaymnet.PaymentFound" ), this.thePaymentList.Length );
			}

			this.DisplayPaymentListView( this.thePaymentList );
		}

		/// <summary>
		/// 初始化ListView1
		/// </summary>
		private void InitializePaymentListView1()
		{         
			// Clear removes columns as well as items, so columns are not duplicated if this runs
			// again.
			this.listView1.Clear();
		
			this.listView1.View = View.Details;

			this.listView1.FullRowSelect = true;
			this.listView1.MultiSelect = false;
			this.listView1.CheckBoxes = false;

			this.listView1.HeaderStyle = ColumnHeaderStyle.Clickable;
         
			ColumnHeader ch1 = new ColumnHeader();
			ch1.Text = Helper.GetValueByKey( "FrmTELLERA.ListView.PaymentListView.TransactionID" );
			ch1.Width = 140;

			ColumnHeader ch2 = new ColumnHeader();
			// No width is set, so this column keeps the ListView default width.
			ch2.Text = Helper.GetValueByKey( "FrmTELLERA.ListView.PaymentListView.Total" );

			ColumnHeader ch3 = new ColumnHeader();
			ch3.Text = Helper.GetValueByKey( "Global.Date" );
			ch3.Width = 80;

			ColumnHeader ch4 = new ColumnHeader();
			ch4.Text = Helper.GetValueByKey( "FrmTELLERA.ListView.PaymentListView.Cashier" );
			ch4.Width = 80;

			this.listView1.Columns.Add(ch1);
			this.listView1.Columns.Add(ch2);
			this.listView1.Columns.Add(ch3);
			this.listView1.Columns.Add(ch4);
		}

		/// <summary>
		/// 把学生的信息添加到该学生该班的所有支付情况
		/// </summary>
		/// <param name="thePaymentList"></param>
		private void DisplayPaymentListView( StudentWR.Payment[] thePaymentList )
		{
			// Items are cleared before the null check, so a null array leaves an empty list.
			this.listView1.Items.Clear();
			if( thePaymentList != null )
			{
				this.listView1.BeginUpdate();

				for(int i=0; i<thePaymentList.Length; i++)
				{					
					ListViewItem lvi = new ListViewItem( thePaymentList[i].PaymentTranID );
					// Totals show two decimals, so 12.5 becomes "12.50".
					lvi.SubItems.Add( thePaymentList[i].PaymentTotal.ToString("0.00") );
					lvi.SubItems.Add( thePaymentList[i].PaymentCreateDate.ToString( Helper.GetValueByKey( "Global.DateFormatString" ) ) );
					lvi.SubItems.Add( thePaymentList[i].CreatedBy );
					this.listView1.Items.Add( lvi );
					// Index i matches the item just added because the list was cleared and items
					// are appended in array order.
					this.listView1.Items[i].Tag = thePaymentList[i].PaymentID.ToString();
				}
				this.listView1.EndUpdate();
			}
		}

		/// <summary>
		/// 当所有的支付情况Check发生改变时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbAllPayments_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ticked fetches every payment for the student; unticked goes back to the semester
			// stored by InitailiseForm.
			if( this.ckbAllPayments.Checked == true )
			{
				this.Text = Helper.GetValueByKey( "FrmPayment.AllSemesters" );
				this.thePaymentList = this.m_DataLayer.GetPaymentListByStudent( this.StudentID );
				if( this.thePaymentList == null )
				{
					return;
				}
				else
				{
					this.groupBox2.Text = string.Format( Helper.GetValueByKey( "FrmPaymnet.PaymentFound" ), thePaymentList.Length );
				}
			}
			else
			{
				this.Text = this.SemesterName;
				this.thePaymentList = this.m_DataLayer.GetPaymentListByStudentSemester( this.StudentID, this.SemesterID );
				if( this.thePaymentList == null )
				{
					return;
				}
				else
				{
					this.groupBox2.Text = string.Format( Helper.GetValueByKey( "FrmPaymnet.PaymentFound" ), thePaymentList.Length );
				}
			}
			this.DisplayPaymentListView( this.thePaymentList );
		}

		/// <summary>
		/// 当鼠标双击选中支付情况时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if( this.listView1.Items.Count > 0 )
			{
				// The Tag holds the payment ID string written by DisplayPaymentListView.
				int PaymentID = int.Parse( this.listView1.FocusedItem.Tag.ToString() );

				// The form's SemesterID is passed even when all semesters are shown; Show opens
				// the receipt non-modally, so this window stays usable.
				FrmPrintingPaymentReceipt theFrmPrintingPaymentReceipt = new FrmPrintingPaymentReceipt( this.m_DataLayer, this.SemesterID, string.Empty, PaymentID );
				theFrmPrintingPaymentReceipt.Show();
				this.Refresh();
			}
		}

		/// <summary>
		/// 关闭按钮的实现
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Disposing closes the window and releases its controls.
			this.Dispose();
		}

		private void FrmStudentPaymentViewer_Load(object sender, System.EventArgs e)
		{
			// Registers the form in the shared frmMain.openForms collection.
			frmMain.openForms.Add(this);					
		}

		#region 多语言支持
		private void InitialiseUILanguage()
		{
			// Only captions come from Helper; the value labels are filled from the student record.
			this.Text = Helper.GetTextByControl( this );
			this.button1.Text = Helper.GetTextByControl( this.button1 );
			this.groupBox2.Text = Helper.GetTextByControl( this.groupBox2 );
			this.lblSex1.Text = Helper.GetTextByControl( this.lblSex1 );
			this.lblStudentName1.Text = Helper.GetTextByControl( this.lblStudentName1 );
			this.lblStudentNumber1.Text = Helper.GetTextByControl( this.lblStudentNumber1 );
			this.lblDOB1.Text = Helper.GetTextByControl( this.lblDOB1 );
			this.ckbAllPayments.Text = Helper.GetTextByControl( this.ckbAllPayments );
		}
		#endregion
	}
}
