/*
 * Lets a user look up students, either by number, name, gender and date of birth on the standard
 * tab or by a typed or scanned barcode, and lists the matches. The constructor builds the
 * controls, localizes their captions, keeps the data layer and the main form, then sets the
 * date-of-birth option and the result columns. Both search paths call the data layer and treat a
 * null result as no match: the list is reset to empty columns and a not-found caption is shown.
 * Any other result puts a count in the results caption and fills one row per student, each tagged
 * with its ID. Double-clicking a row parses that tag and opens a study history dialog that gets
 * the same data layer and main form. On load the form adds itself to the main form's shared
 * openForms list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using TELLERA.StudentWR;

namespace TELLERA
{
	public class FrmSearchStudent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.RadioButton rdbMale;
		private System.Windows.Forms.RadioButton rdbFamale;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnNewSearch;
		private System.Windows.Forms.GroupBox gbResults;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		private System.Windows.Forms.DateTimePicker dtpDOBStart;
		private System.Windows.Forms.DateTimePicker dtpDOBEnd;
		private System.Windows.Forms.RadioButton rdbDOB;
		private System.Windows.Forms.RadioButton rdbDOBB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblStudentName;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblDOB1;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.TabPage tabBarcode;
		private System.Windows.Forms.TabPage tabStandard;
		private System.Windows.Forms.Label lblBarcodeHere;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Source for both searches; it is also handed on to each study history dialog opened from
		/// the list.
		/// </summary>
		DataLayer m_DataLayer = null;
		/// <summary>
		/// Starts at -1 and then holds the ID of the last double-clicked row.
		/// </summary>
		int StudentID = -1;
		/// <summary>
		/// Set by an explicit cast in the constructor, so passing a form that is not a frmMain
		/// throws InvalidCastException there.
		/// </summary>
		frmMain theParent = null;

		public FrmSearchStudent(DataLayer dl, System.Windows.Forms.Form f)
		{
			InitializeComponent();

			InitialiseUILanguage();

			m_DataLayer = dl;
			theParent = (frmMain)f;

			// Must run after InitialiseUILanguage, because ToggleDOB overwrites the radio captions
			// that InitialiseUILanguage just set.
			InitialiseForm();
		}

		/// <summary>
		/// With disposing true the component container is disposed before the base form; with false
		/// only the base runs.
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

		/// <summary>
		/// The designer leaves rdbDOB checked, so this first ToggleDOB takes the exact-date branch:
		/// the single picker is enabled and both range pickers are disabled.
		/// </summary>
		private void InitialiseForm()
		{
			ToggleDOB();

			InitializeStudentListView1();
		}

		/// <summary>
		/// Only the checked date option shows the "Yes" caption; the other is left blank. Enables
		/// the single picker for an exact date, or both range pickers.
		/// </summary>
		private void ToggleDOB()
		{
			// If neither radio is checked, no branch runs and captions and pickers keep their
			// current state.
			if(rdbDOB.Checked)
			{
				rdbDOB.Text = TELLERA.Helper.GetValueByKey("Global.Yes");
				rdbDOBB.Text = string.Empty;

				dtpDOB.Enabled      = true; 
				dtpDOBStart.Enabled = false; 
				dtpDOBEnd.Enabled   = false;
			}
			else if(rdbDOBB.Checked)
			{
				rdbDOB.Text  = string.Empty;
				rdbDOBB.Text = TELLERA.Helper.GetValueByKey("Global.Yes");
			
				dtpDOB.Enabled      = false; 
				dtpDOBStart.Enabled = true; 
				dtpDOBEnd.Enabled   = true;			
			}
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Builds and places every control and wires the events handled below. The help file path
		/// is built here from the startup path, the "SupportPath" lookup and a fixed file name, so
		/// Helper lookups must already work when the form is constructed.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSearchStudent));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gbResults = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabStandard = new System.Windows.Forms.TabPage();
			this.lblFrom = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdbDOB = new System.Windows.Forms.RadioButton();
			this.rdbDOBB = new System.Windows.Forms.RadioButton();
			this.dtpDOBEnd = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpDOBStart = new System.Windows.Forms.DateTimePicker();
			this.dtpDOB = new System.Windows.Forms.DateTimePicker();
			this.lblDOB1 = new System.Windows.Forms.Label();
			this.btnNewSearch = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.rdbFamale = new System.Windows.Forms.RadioButton();
			this.rdbMale = new System.Windows.Forms.RadioButton();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblSex = new System.Windows.Forms.Label();
			this.lblStudentName = new System.Windows.Forms.Label();
			this.lblStudentNumber = new System.Windows.Forms.Label();
			this.tabBarcode = new System.Windows.Forms.TabPage();
			this.lblBarcodeHere = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.gbResults.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabStandard.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabBarcode.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gbResults);
			this.groupBox1.Controls.Add(this.tabControl1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 464);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// gbResults
			// 
			this.gbResults.Controls.Add(this.listView1);
			this.gbResults.Location = new System.Drawing.Point(8, 192);
			this.gbResults.Name = "gbResults";
			this.gbResults.Size = new System.Drawing.Size(440, 264);
			this.gbResults.TabIndex = 1;
			this.gbResults.TabStop = false;
			this.gbResults.Tag = "FrmStudent.SearchResults";
			this.gbResults.Text = "Search Results";
			// 
			// listView1
			// 
			this.listView1.Location = new System.Drawing.Point(8, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(424, 240);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabStandard);
			this.tabControl1.Controls.Add(this.tabBarcode);
			this.tabControl1.Location = new System.Drawing.Point(8, 16);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(440, 168);
			this.tabControl1.TabIndex = 0;
			// 
			// tabStandard
			// 
			this.tabStandard.Controls.Add(this.lblFrom);
			this.tabStandard.Controls.Add(this.panel1);
			this.tabStandard.Controls.Add(this.dtpDOBEnd);
			this.tabStandard.Controls.Add(this.lblTo);
			this.tabStandard.Controls.Add(this.dtpDOBStart);
			this.tabStandard.Controls.Add(this.dtpDOB);
			this.tabStandard.Controls.Add(this.lblDOB1);
			this.tabStandard.Controls.Add(this.btnNewSearch);
			this.tabStandard.Controls.Add(this.btnSearch);
			this.tabStandard.Controls.Add(this.rdbFamale);
			this.tabStandard.Controls.Add(this.rdbMale);
			this.tabStandard.Controls.Add(this.txtName);
			this.tabStandard.Controls.Add(this.txtNumber);
			this.tabStandard.Controls.Add(this.lblDOB);
			this.tabStandard.Controls.Add(this.lblSex);
			this.tabStandard.Controls.Add(this.lblStudentName);
			this.tabStandard.Controls.Add(this.lblStudentNumber);
			this.tabStandard.Location = new System.Drawing.Point(4, 22);
			this.tabStandard.Name = "tabStandard";
			this.tabStandard.Size = new System.Drawing.Size(432, 142);
			this.tabStandard.TabIndex = 0;
			this.tabStandard.Tag = "FrmStudent.Standard";
			this.tabStandard.Text = "Standard";
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(104, 112);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(32, 23);
			this.lblFrom.TabIndex = 17;
			this.lblFrom.Tag = "FrmRoom.From";
			this.lblFrom.Text = "From";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdbDOB);
			this.panel1.Controls.Add(this.rdbDOBB);
			this.panel1.Location = new System.Drawing.Point(360, 88);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(64, 48);
			this.panel1.TabIndex = 16;
			// 
			// rdbDOB
			// 
			this.rdbDOB.Checked = true;
			this.rdbDOB.Location = new System.Drawing.Point(8, 8);
			this.rdbDOB.Name = "rdbDOB";
			this.rdbDOB.Size = new System.Drawing.Size(48, 16);
			this.rdbDOB.TabIndex = 0;
			this.rdbDOB.TabStop = true;
			this.rdbDOB.Tag = "Global.Yes";
			this.rdbDOB.Text = "Yes";
			this.rdbDOB.CheckedChanged += new System.EventHandler(this.rdbDOB_CheckedChanged);
			// 
			// rdbDOBB
			// 
			this.rdbDOBB.Location = new System.Drawing.Point(8, 24);
			this.rdbDOBB.Name = "rdbDOBB";
			this.rdbDOBB.Size = new System.Drawing.Size(48, 16);
			this.rdbDOBB.TabIndex = 1;
			this.rdbDOBB.CheckedChanged += new System.EventHandler(this.rdbDOBB_CheckedChanged);
			// 
			// dtpDOBEnd
			// 
			this.dtpDOBEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOBEnd.Location = new System.Drawing.Point(264, 112);
			this.dtpDOBEnd.Name = "dtpDOBEnd";
			this.dtpDOBEnd.Size = new System.Drawing.Size(96, 20);
			this.dtpDOBEnd.TabIndex = 15;
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(232, 112);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(32, 23);
			this.lblTo.TabIndex = 14;
			this.lblTo.Tag = "FrmRoom.To";
			this.lblTo.Text = "AND";
			// 
			// dtpDOBStart
			// 
			this.dtpDOBStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOBStart.Location = new System.Drawing.Point(144, 112);
			this.dtpDOBStart.Name = "dtpDOBStart";
			this.dtpDOBStart.Size = new System.Drawing.Size(88, 20);
			this.dtpDOBStart.TabIndex = 13;
			// 
			// dtpDOB
			// 
			this.dtpDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(144, 88);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(216, 20);
			this.dtpDOB.TabIndex = 12;
			// 
			// lblDOB1
			// 
			this.lblDOB1.Location = new System.Drawing.Point(16, 112);
			this.lblDOB1.Name = "lblDOB1";
			this.lblDOB1.Size = new System.Drawing.Size(80, 23);
			this.lblDOB1.TabIndex = 11;
			this.lblDOB1.Tag = "Global.DateOfBrith";
			this.lblDOB1.Text = "Date of Brith";
			// 
			// btnNewSearch
			// 
			this.btnNewSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNewSearch.Location = new System.Drawing.Point(336, 48);
			this.btnNewSearch.Name = "btnNewSearch";
			this.btnNewSearch.TabIndex = 10;
			this.btnNewSearch.Tag = "Global.NewSearch";
			this.btnNewSearch.Text = "&New Search";
			this.btnNewSearch.Click += new System.EventHandler(this.btnNewSearch_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSearch.Location = new System.Drawing.Point(336, 16);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.TabIndex = 9;
			this.btnSearch.Tag = "Global.Search";
			this.btnSearch.Text = "&Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// rdbFamale
			// 
			this.rdbFamale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbFamale.Location = new System.Drawing.Point(232, 64);
			this.rdbFamale.Name = "rdbFamale";
			this.rdbFamale.Size = new System.Drawing.Size(80, 24);
			this.rdbFamale.TabIndex = 7;
			this.rdbFamale.Tag = "Global.Female";
			this.rdbFamale.Text = "Famale";
			// 
			// rdbMale
			// 
			this.rdbMale.Checked = true;
			this.rdbMale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbMale.Location = new System.Drawing.Point(152, 64);
			this.rdbMale.Name = "rdbMale";
			this.rdbMale.Size = new System.Drawing.Size(64, 24);
			this.rdbMale.TabIndex = 6;
			this.rdbMale.TabStop = true;
			this.rdbMale.Tag = "Global.Male";
			this.rdbMale.Text = "Male";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(144, 40);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(168, 20);
			this.txtName.TabIndex = 5;
			this.txtName.Text = "";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(144, 16);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(168, 20);
			this.txtNumber.TabIndex = 4;
			this.txtNumber.Text = "";
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(16, 88);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(120, 23);
			this.lblDOB.TabIndex = 3;
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblDOB.Text = "Date of Brith:";
			// 
			// lblSex
			// 
			this.lblSex.Location = new System.Drawing.Point(16, 64);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(120, 23);
			this.lblSex.TabIndex = 2;
			this.lblSex.Tag = "Global.Sex";
			this.lblSex.Text = "Gender:";
			// 
			// lblStudentName
			// 
			this.lblStudentName.Location = new System.Drawing.Point(16, 40);
			this.lblStudentName.Name = "lblStudentName";
			this.lblStudentName.Size = new System.Drawing.Size(120, 23);
			this.lblStudentName.TabIndex = 1;
			this.lblStudentName.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName.Text = "Student Name:";
			// 
			// lblStudentNumber
			// 
			this.lblStudentNumber.Location = new System.Drawing.Point(16, 16);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.Size = new System.Drawing.Size(120, 23);
			this.lblStudentNumber.TabIndex = 0;
			this.lblStudentNumber.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber.Text = "Student Number:";
			// 
			// tabBarcode
			// 
			this.tabBarcode.Controls.Add(this.lblBarcodeHere);
			this.tabBarcode.Controls.Add(this.txtBarcode);
			this.tabBarcode.Location = new System.Drawing.Point(4, 22);
			this.tabBarcode.Name = "tabBarcode";
			this.tabBarcode.Size = new System.Drawing.Size(432, 142);
			this.tabBarcode.TabIndex = 1;
			this.tabBarcode.Tag = "FrmEmployee.Barcode";
			this.tabBarcode.Text = "By Barcode";
			// 
			// lblBarcodeHere
			// 
			this.lblBarcodeHere.Location = new System.Drawing.Point(16, 16);
			this.lblBarcodeHere.Name = "lblBarcodeHere";
			this.lblBarcodeHere.Size = new System.Drawing.Size(176, 23);
			this.lblBarcodeHere.TabIndex = 1;
			this.lblBarcodeHere.Tag = "FrmStudent.EnterOrScanBarcodeHere";
			this.lblBarcodeHere.Text = "Enter or Scan Barcode Here:";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(16, 40);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(328, 20);
			this.txtBarcode.TabIndex = 0;
			this.txtBarcode.Text = "";
			this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(392, 480);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "Global.Close";
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(312, 480);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmSearchStudent
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(474, 512);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSearchStudent";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "frmMain.MenuItem.mItemSearchStudent";
			this.Text = "Search Student";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSearchStudent_KeyDown);
			this.Load += new System.EventHandler(this.FrmSearchStudent_Load);
			this.groupBox1.ResumeLayout(false);
			this.gbResults.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabStandard.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabBarcode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Switching the option fires CheckedChanged on both radios, one losing and one gaining the
		/// check, so ToggleDOB runs twice; the second run gives the same result.
		/// </summary>
		private void rdbDOB_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleDOB();
		}

		private void rdbDOBB_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleDOB();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			SearchStudent();
		}

		/// <summary>
		/// Collects every criterion from the standard tab, asks the data layer for matches and
		/// either shows them or resets the list.
		/// </summary>
		private void SearchStudent()
		{
			this.Cursor = Cursors.WaitCursor;

			// Trim turns a box holding only spaces into an empty string, which is passed on as it
			// is.
			string theStudentNumber = txtNumber.Text.Trim();
			string theStudentName   = txtName.Text.Trim();
			// Gender is always part of the search: one radio is always checked, so there is no
			// "any gender" choice. The localized text is what gets passed on.
			string theGender        = rdbMale.Checked ? TELLERA.Helper.GetValueByKey("Global.Male") : TELLERA.Helper.GetValueByKey("Global.Female");
			// 1 means the exact date in dtpDOB; 2 means the dtpDOBStart to dtpDOBEnd range. All
			// three dates are passed either way.
			int    bDOB             = rdbDOB.Checked  ? 1 : 2;
			DateTime thedtDOB       = dtpDOB.Value;
			DateTime thedtDOBStart  = dtpDOBStart.Value;
			DateTime thedtDOBEnd    = dtpDOBEnd.Value;

			Student[] theStudentList = null;

			// Only null counts as not found; an empty array goes on to the count caption with zero
			// and an empty list.
			theStudentList = m_DataLayer.SearchStudent(theStudentNumber,theStudentName,theGender,bDOB,thedtDOB,thedtDOBStart,thedtDOBEnd);

			if(theStudentList == null)
			{
				gbResults.Text = TELLERA.Helper.GetValueByKey("Global.NotFound");
				// Clear also drops the columns, so they are rebuilt straight after.
				listView1.Clear();
				InitializeStudentListView1();
				this.Cursor = Cursors.Default;
				return;
			}

			// The looked-up text is a format string; the match count is argument 0.
			gbResults.Text = String.Format(TELLERA.Helper.GetValueByKey("FrmStudent.RecordFound"),theStudentList.Length);
			DisplayStudentListView(theStudentList);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clear removes both items and columns; the five columns are then added in the order that
		/// DisplayStudentListView fills its subitems: number, name, sex, date of birth, phone. The
		/// sex column has no width set, so it keeps the default.
		/// </summary>
		private void InitializeStudentListView1()
		{
			listView1.Clear();

			listView1.View = View.Details;
			listView1.FullRowSelect = true;
			listView1.MultiSelect = false;
			listView1.CheckBoxes = false;
			listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

			ColumnHeader theClassStudentNo = new ColumnHeader();
			theClassStudentNo.Text = TELLERA.Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
			theClassStudentNo.Width = 80;

			ColumnHeader theClassStudentName = new ColumnHeader();
			theClassStudentName.Text = TELLERA.Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
			theClassStudentName.Width = 100;

			ColumnHeader theClassStudentSex = new ColumnHeader();
			theClassStudentSex.Text = TELLERA.Helper.GetValueByKey("Global.Sex");

			ColumnHeader theClassStudentDOB = new ColumnHeader();
			theClassStudentDOB.Text = TELLERA.Helper.GetValueByKey("Global.DateOfBrith");
			theClassStudentDOB.Width = 80;

			ColumnHeader theClassStudentPhone = new ColumnHeader();
			theClassStudentPhone.Text = TELLERA.Helper.GetValueByKey("Global.Phone");
			theClassStudentPhone.Width = 100;

			listView1.Columns.Add(theClassStudentNo);
			listView1.Columns.Add(theClassStudentName);
			listView1.Columns.Add(theClassStudentSex);
			listView1.Columns.Add(theClassStudentDOB);
			listView1.Columns.Add(theClassStudentPhone);
		}

		private void DisplayStudentListView(Student[] theStudentList)
		{
			// Items.Clear keeps the columns, and it means item i below lines up with
			// theStudentList[i] when the tag is set.
			listView1.Items.Clear();
			// Repainting is held off while all rows are added and resumes at EndUpdate.
			listView1.BeginUpdate();

			if(theStudentList != null)
			{
				for(int i=0; i<theStudentList.Length; i++)
				{
					ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber.ToString());
					item.SubItems.Add(theStudentList[i].StudentName.ToString());
					item.SubItems.Add(theStudentList[i].StudentSex);
					// The date text follows the format string looked up under
					// "Global.DateFormatString".
					item.SubItems.Add(theStudentList[i].StudentDOB.ToString(TELLERA.Helper.GetValueByKey("Global.DateFormatString")));

					// A null phone is shown as "-".
					string thePhone = "-";
					if (theStudentList[i].StudentPhone != null)
					{
						thePhone = theStudentList[i].StudentPhone;
					}
					item.SubItems.Add(thePhone);

					listView1.Items.Add(item);
					// The ID is stored as text and parsed back on double-click.
					listView1.Items[i].Tag = theStudentList[i].StudentID.ToString();
				}
			}

			listView1.EndUpdate();
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// The tag holds the student ID as text, written by DisplayStudentListView.
			StudentID = int.Parse(listView1.FocusedItem.Tag.ToString());
			
			// Only IDs above zero open the study history. The list is repainted once that dialog
			// closes.
			if (StudentID > 0)
			{
				FrmStudyHistory theForm = new FrmStudyHistory(m_DataLayer, StudentID, theParent);
				theForm.ShowDialog();
				this.Refresh();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Disposing the form also closes its window.
			this.Dispose();
		}

		private void btnNewSearch_Click(object sender, System.EventArgs e)
		{
			ClearUp();
		}

		/// <summary>
		/// Resets the search text boxes and the results so a new search can start.
		/// </summary>
		private void ClearUp()
		{
			txtNumber.Text = string.Empty;
			txtName.Text   = string.Empty;
			// This fires txtBarcode_TextChanged, which does nothing because the box is now empty.
			txtBarcode.Text = string.Empty;
			// Only the rows go; the column headers stay. Gender and date choices are not reset.
			listView1.Items.Clear();
			gbResults.Text = TELLERA.Helper.GetValueByKey("FrmStudent.SearchResults");
		}

		/// <summary>
		/// Fires on every character, so a scanner that types its code one key at a time starts a
		/// search after each character. An empty box is skipped, which stops the clear below from
		/// re-triggering a search.
		/// </summary>
		private void txtBarcode_TextChanged(object sender, System.EventArgs e)
		{
			if(txtBarcode.Text != "")
			{
				SearchStudentByBarcode();
			}
		}
		
		/// <summary>
		/// Searches by the current barcode text and shows the result in the same way as
		/// SearchStudent.
		/// </summary>
		private void SearchStudentByBarcode()
		{
			this.Cursor = Cursors.WaitCursor;

			Student[] theStudentList = null;

			// The guard in txtBarcode_TextChanged checks the untrimmed text, so a box holding only
			// spaces runs this search with an empty string.
			theStudentList = m_DataLayer.SearchStudentByBarcode(txtBarcode.Text.Trim());

			if(theStudentList == null)
			{
				gbResults.Text = TELLERA.Helper.GetValueByKey("Global.NotFound");
				listView1.Clear();
				InitializeStudentListView1();
				this.Cursor = Cursors.Default;
				return;
			}

			gbResults.Text = String.Format(TELLERA.Helper.GetValueByKey("FrmStudent.RecordFound"),theStudentList.Length);
			DisplayStudentListView(theStudentList);
			// Cleared only after a non-null result, ready for the next scan. On a null result the
			// text stays, and further characters are appended and searched again.
			txtBarcode.Text = "";
			this.Cursor = Cursors.Default;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at its keyword index, using the text looked up under the same
			// key as the form's Tag.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,TELLERA.Helper.GetValueByKey("frmMain.MenuItem.mItemSearchStudent"));
		}

		private void FrmSearchStudent_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		private void FrmSearchStudent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter from any control on the standard tab runs the
			// standard search.
			if(e.KeyCode == Keys.Enter)
			{
				// On the barcode tab Enter does nothing, because barcode searches run as the text
				// changes.
				if(btnSearch.Enabled && tabControl1.SelectedTab == tabStandard)
				{
					SearchStudent();
				}
			}
		}

		/// <summary>
		/// rdbDOBB is not localized here; its caption comes only from ToggleDOB.
		/// </summary>
		private void InitialiseUILanguage()
		{
			// Each call passes the control itself and takes back the caption to show.
			this.Text = Helper.GetTextByControl(this);

			btnClose.Text  = Helper.GetTextByControl(btnClose);
			btnHelp.Text   = Helper.GetTextByControl(btnHelp); 
			btnSearch.Text = Helper.GetTextByControl(btnSearch); 
			btnNewSearch.Text = Helper.GetTextByControl(btnNewSearch); 
			rdbDOB.Text    = Helper.GetTextByControl(rdbDOB); 
			lblDOB.Text    = Helper.GetTextByControl(lblDOB); 
			lblDOB1.Text   = Helper.GetTextByControl(lblDOB1); 
			lblFrom.Text   = Helper.GetTextByControl(lblFrom); 
			lblSex.Text    = Helper.GetTextByControl(lblSex); 
			lblStudentName.Text = Helper.GetTextByControl(lblStudentName); 
			lblStudentNumber.Text = Helper.GetTextByControl(lblStudentNumber); 
			lblTo.Text = Helper.GetTextByControl(lblTo);
			rdbDOB.Text = Helper.GetTextByControl(rdbDOB); 
			rdbFamale.Text = Helper.GetTextByControl(rdbFamale); 
			rdbMale.Text = Helper.GetTextByControl(rdbMale); 
			tabBarcode.Text = Helper.GetTextByControl(tabBarcode);
			tabStandard.Text = Helper.GetTextByControl(tabStandard);
			// ClearUp later restores this caption through the "FrmStudent.SearchResults" lookup,
			// the same key as gbResults' Tag.
			gbResults.Text = Helper.GetTextByControl(gbResults);
			lblBarcodeHere.Text = Helper.GetTextByControl(lblBarcodeHere);
		}
	}
}
