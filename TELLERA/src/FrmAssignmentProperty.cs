/*
 * A property dialog for one assignment: it edits the name, due date, weight and note, and lists
 * the assignment's students with their results. The constructor localises the controls and then
 * loads the assignment into them through InitialiseFrom. InitialiseFrom also works out how much
 * weight this assignment may take. After loading, the change handlers set one flag per field, and
 * FormDataChange enables Apply whenever any flag is set. Apply, or Enter, writes the fields back
 * through the data layer and disposes the form. The Results tab is filled the first time it is
 * selected, and double-clicking a row opens a modal result editor and reloads the list when that
 * editor returns OK.
 */
using System;
using System.Drawing;
using TELLERA.SubjectWR;
using TELLERA.StudentWR;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Property sheet for an assignment and the results of its students.
	/// </summary>
    public class FrmAssignmentProperty : System.Windows.Forms.Form
    {
        #region Designer Code Placeholder

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.RadioButton rdbQuiz;
        private System.Windows.Forms.RadioButton rdbSemiFinal;
        private System.Windows.Forms.RadioButton rdbFinal;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox txtAssignment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox txtNote;
  
		/// <summary>
		/// Students of the assignment, fetched once by DisplayResultListView and reused on every
		/// later refresh and by UpdateResultAction.
		/// </summary>
		private TELLERA.StudentWR.Student[] theStudentList = null;
		/// <summary>
		/// The assignment being edited; SaveAssignment writes the edited field values back into
		/// this object before it is passed to UpdateAssignment.
		/// </summary>
		private TELLERA.SubjectWR.Assignment theAssignment = null;

        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabResults;
        private System.Windows.Forms.ListView listView1;

        /// <summary>
        /// True while InitialiseFrom fills the controls, so that the change handlers ignore the
        /// TextChanged and ValueChanged events raised by that initial load.
        /// </summary>
        private bool bFirstTime = true;
        /// <summary>
        /// Total weight of all assignments in the offer, including this one, as returned by
        /// GetTotalWeightAssignmentByOffer; it stays -1 until InitialiseFrom has run.
        /// </summary>
        private int totalWeight = -1;
        private int currentWeight = 0;
        /// <summary>
        /// Highest weight this assignment may take, 100 minus the weight of the other assignments;
        /// it stays 0 when the weight box is disabled.
        /// </summary>
        private int avaliableWeight = 0;
        private string subject = string.Empty;
        /// <summary>
        /// True until the Results tab has been selected once, so the list view is built and filled
        /// only on that first visit.
        /// </summary>
        private bool bFirstCheck = true;
        /// <summary>
        /// Results of the assignment, fetched again on every call to DisplayResultListView and
        /// searched by UpdateResultAction.
        /// </summary>
        private TELLERA.SubjectWR.Result[] theResultList = null;
        /// <summary>
        /// Score bands used to turn a numeric score into text for offers of type "T".
        /// </summary>
        private TELLERA.SubjectWR.ScoreExchange[] theScoreExchangeList = null;

        private ContextMenu contextMenuAssignmentResults;
        private MenuItem mItemAssignmentSubmition;
        private MenuItem mItemPrintingAssignmentResults;
        private MenuItem mItemAssignmentResultsChart;
        private MenuItem menuItem1;

        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Label lblAssignment;

        /// <summary>
        /// One flag for each editable field, in order: name, date, weight and note. A flag is true
        /// while that field differs from the stored assignment.
        /// </summary>
        private bool bChanged1 = false, bChanged2 = false, bChanged3 = false, bChanged4 = false;

        /// <summary>
        /// The main form that opened this dialog; UpdateResultAction writes its status messages to
        /// this form's MessagePanel.
        /// </summary>
        private frmMain theParent = null;
        #endregion
		/// <summary>
		/// Required designer variable.
		/// be disposed appropriately.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Data acess layer objects
		/// </summary>
        private DataLayer m_DataLayer = null;
		/// <summary>
		/// The last argument is cast to frmMain, so any other form type makes the constructor
		/// throw.
		/// </summary>
		public FrmAssignmentProperty(DataLayer dl,TELLERA.SubjectWR.Assignment ag,string sb, System.Windows.Forms.Form f)
		{
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Localisation runs before InitialiseFrom, so the caption set by InitialiseFrom
            // (subject and assignment name) replaces the localised form title.
            InitialiseUILanguage();
            // The type radio buttons only show the stored type. They are disabled, and
            // SaveAssignment never reads them back.
            this.rdbFinal.Enabled = false;
            this.rdbSemiFinal.Enabled = false;
            this.rdbQuiz.Enabled = false;
			// Set up the data layer for data management
			m_DataLayer = dl;
			theAssignment = ag;
			subject = sb;
            theParent = (frmMain)f;
            this.InitialiseFrom();
            this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components is only non-null if the designer created it; the shown
            // InitializeComponent never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Copies the assignment into the controls, selects the radio button that matches the type
		/// code, and works out the editable weight range. It then clears bFirstTime, so edits made
		/// after this point set the change flags.
		/// </summary>
		private void InitialiseFrom()
		{
			Text = subject + " - " + theAssignment.AssignmentName;
			if (theAssignment == null)
				return;
			txtAssignment.Text = theAssignment.AssignmentName;
			dateTimePicker1.Value = theAssignment.AssignmentDate;
			txtWeight.Text = theAssignment.AssignmentWeight.ToString();
			txtNote.Text = theAssignment.AssignmentNote;
			// Initialise the radio button group
			switch(theAssignment.AssignmentType)
			{
				// Type codes: 1 is final, 2 is semi-final and 3 is quiz or assignment.
				case 1:
					this.rdbFinal.Checked = true;
					break;
				case 2:
					this.rdbSemiFinal.Checked = true;
					break;
				case 3:
					this.rdbQuiz.Checked = true;
					break;
				// An unknown type code disposes the form while it is still being constructed.
				default:
					this.Dispose();
					break;
			}

			// Word out what is the total weight with this assignment
			currentWeight = int.Parse(txtWeight.Text);
			// The result is used as a sum of percentages; a negative value is treated as a failure
			// and disposes the form.
			totalWeight = m_DataLayer.GetTotalWeightAssignmentByOffer(theAssignment.AssignemtntOfferID);
			if (totalWeight < 0)
				this.Dispose();
			// When the offer is already over 100, the weight cannot be edited. Otherwise the
			// weight of this assignment is given back to the pool: with a total of 80 that
			// includes this assignment's 20, avaliableWeight is 100 - 80 + 20 = 40.
			if (totalWeight > 100)
			{
				txtWeight.Enabled = false;
			}
			else
			{
				// Work out total weight with this assignment
				avaliableWeight = 100 - totalWeight + currentWeight;
				txtWeight.Enabled = true;
			}
			// the 'constructor' is over ....
			bFirstTime = false;
		}

        /// <summary>
        /// Opens the result editor for the double-clicked student. Any exception, such as no
        /// focused item, is logged and otherwise ignored.
        /// </summary>
        private void listView1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (listView1.Items.Count < 1)
                    return;
                // Find which row is selected
                int currRow = int.Parse(listView1.FocusedItem.Tag.ToString());
                // The row Tag holds the StudentID set by DisplayResultListView, so currRow is a
                // student ID, not a row index.
                if (currRow < 1 || theAssignment == null)
                    return;

                // Call the update result action for the selected student
                this.UpdateResultAction(currRow, theAssignment.AssignmentID);
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// ListView.Clear removes both items and columns, so the four headers are rebuilt from
        /// scratch: student number, name, sex and score.
        /// </summary>
        private void InitializeResultListView1()
        {
            listView1.Clear();
            //  set out the view
            listView1.View = System.Windows.Forms.View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            // Initialise the header
            System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            columnHeader1.Width = 80;
            System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            columnHeader2.Width = 100;

            System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader3.Text = Helper.GetValueByKey("Global.Sex");
            columnHeader3.Width = 40;

            System.Windows.Forms.ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
            // The score column gets no width and keeps the ListView default.
            columnHeader4.Text = Helper.GetValueByKey("Global.Score");

            //  assemble the header
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {columnHeader1, columnHeader2,columnHeader3,columnHeader4} );
        }

        /// <summary>
        /// Display the students of an assignment with their results in the listview
        /// </summary>
        /// <param name="AssignmentID">the assignment whose results are displayed</param>
        private void DisplayResultListView(int AssignmentID)
        {
            // Reloads results and score bands on every call and the student list only the first
            // time, then writes one row per student. Exceptions are logged and the list is left as
            // far as it got.
            try
            {
                // Clear the listview
                listView1.Items.Clear();

                // Get result
                theResultList = m_DataLayer.GetResultListByAssignment(AssignmentID);

                // Get student
                if (theStudentList == null)
                    theStudentList = m_DataLayer.GetStudentListByAssignment(AssignmentID);

                // Get score exchange
                theScoreExchangeList = m_DataLayer.GetScoreExchangeList();

                // With no student list nothing is shown; the view was already emptied above.
                if (theStudentList != null)
                {
                    listView1.BeginUpdate();
                    // Items were cleared before this loop and are added in student order, so
                    // Items[i] is the row just added for theStudentList[i] when its Tag is set.
                    for (int i = 0; i < theStudentList.Length; i++)
                    {
                        // display row one by one
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(theStudentList[i].StudentNumber.ToString());
                        item.SubItems.Add(theStudentList[i].StudentName.ToString());
                        item.SubItems.Add(theStudentList[i].StudentSex);

                        // Try and get the score of the student ?
                        string strMark = "-";
                        if (theResultList != null && theAssignment != null)
                        {
                            // Get the score of the assignment
                            TELLERA.SubjectWR.Offer offer = m_DataLayer.GetOfferDetails(theAssignment.AssignemtntOfferID);
                            if (offer != null)
                            {
                                // The first result whose ResultStudentID matches is used. A
                                // student with no result, or an offer type other than "P" or "T",
                                // keeps the "-" placeholder.
                                for (int j = 0; j < theResultList.Length; j++)
                                {
                                    if (theResultList[j].ResultStudentID == theStudentList[i].StudentID)
                                    {
                                        // Found that student result
                                        if (offer.OfferType == "P")
                                        {
                                            strMark = theResultList[j].ResultScore.ToString();
                                        }
                                        else if (offer.OfferType == "T")
                                        {
                                            // Determine which boundary does this score belong to
                                            if (theScoreExchangeList != null)
                                            {
                                                // The first band whose inclusive range holds the
                                                // score wins. For example, a score of 75 with bands
                                                // 70–79 and 75–84 shows the text of the 70–79 band.
                                                for (int k = 0; k < theScoreExchangeList.Length; k++)
                                                {
                                                    if (theResultList[j].ResultScore >= theScoreExchangeList[k].ExchangeMin &&
                                                        theResultList[j].ResultScore <= theScoreExchangeList[k].ExchangeMax)
                                                    {
                                                        // Found that boundary
                                                        strMark = theScoreExchangeList[k].ExchangeText;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Done with the current student
                                        break;
                                    }
                                }
                            }
                        }

                        // The mark column holds the raw score, a band text, or "-".
                        item.SubItems.Add(strMark);

                        // add row to the listview
                        listView1.Items.Add(item);

                        // Tag the row with student id so user can easily find which student id if selected
                        listView1.Items[i].Tag = theStudentList[i].StudentID.ToString();
                    }
                    listView1.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAssignmentProperty));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.rdbQuiz = new System.Windows.Forms.RadioButton();
            this.rdbSemiFinal = new System.Windows.Forms.RadioButton();
            this.rdbFinal = new System.Windows.Forms.RadioButton();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtAssignment = new System.Windows.Forms.TextBox();
            this.lblAssignment = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabResults = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenuAssignmentResults = new System.Windows.Forms.ContextMenu();
            this.mItemAssignmentSubmition = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mItemPrintingAssignmentResults = new System.Windows.Forms.MenuItem();
            this.mItemAssignmentResultsChart = new System.Windows.Forms.MenuItem();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(216, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(296, 432);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabResults);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(376, 424);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Controls.Add(this.rdbQuiz);
            this.tabGeneral.Controls.Add(this.rdbSemiFinal);
            this.tabGeneral.Controls.Add(this.rdbFinal);
            this.tabGeneral.Controls.Add(this.txtWeight);
            this.tabGeneral.Controls.Add(this.dateTimePicker1);
            this.tabGeneral.Controls.Add(this.txtAssignment);
            this.tabGeneral.Controls.Add(this.lblAssignment);
            this.tabGeneral.Controls.Add(this.lblDueDate);
            this.tabGeneral.Controls.Add(this.lblWeight);
            this.tabGeneral.Controls.Add(this.label4);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(368, 398);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Tag = "Global.General";
            this.tabGeneral.Text = "General";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtNote);
            this.groupBox3.Location = new System.Drawing.Point(16, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(336, 264);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 16);
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(330, 245);
            this.txtNote.TabIndex = 0;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // rdbQuiz
            // 
            this.rdbQuiz.Location = new System.Drawing.Point(216, 96);
            this.rdbQuiz.Name = "rdbQuiz";
            this.rdbQuiz.Size = new System.Drawing.Size(128, 24);
            this.rdbQuiz.TabIndex = 19;
            this.rdbQuiz.Tag = "Global.Assignment_1";
            this.rdbQuiz.Text = "Quiz or Assingment";
            // 
            // rdbSemiFinal
            // 
            this.rdbSemiFinal.Location = new System.Drawing.Point(128, 96);
            this.rdbSemiFinal.Name = "rdbSemiFinal";
            this.rdbSemiFinal.Size = new System.Drawing.Size(80, 24);
            this.rdbSemiFinal.TabIndex = 18;
            this.rdbSemiFinal.Tag = "FrmAssignment.RadioButton.rdbSemiFinal";
            this.rdbSemiFinal.Text = "Semi-Final";
            // 
            // rdbFinal
            // 
            this.rdbFinal.Location = new System.Drawing.Point(32, 96);
            this.rdbFinal.Name = "rdbFinal";
            this.rdbFinal.Size = new System.Drawing.Size(80, 24);
            this.rdbFinal.TabIndex = 17;
            this.rdbFinal.Tag = "FrmAssignment.RadioButton.rdbFinal";
            this.rdbFinal.Text = "Final";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(104, 72);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(72, 20);
            this.txtWeight.TabIndex = 16;
            this.txtWeight.Text = "";
            this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 48);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(88, 20);
            this.dateTimePicker1.TabIndex = 14;
            this.dateTimePicker1.Value = new System.DateTime(2005, 12, 11, 17, 1, 1, 656);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // txtAssignment
            // 
            this.txtAssignment.Location = new System.Drawing.Point(104, 24);
            this.txtAssignment.Name = "txtAssignment";
            this.txtAssignment.Size = new System.Drawing.Size(248, 20);
            this.txtAssignment.TabIndex = 11;
            this.txtAssignment.Text = "";
            this.txtAssignment.TextChanged += new System.EventHandler(this.txtAssignment_TextChanged);
            // 
            // lblAssignment
            // 
            this.lblAssignment.Location = new System.Drawing.Point(24, 24);
            this.lblAssignment.Name = "lblAssignment";
            this.lblAssignment.Size = new System.Drawing.Size(72, 23);
            this.lblAssignment.TabIndex = 10;
            this.lblAssignment.Tag = "Global.Assignment";
            this.lblAssignment.Text = "Assignment:";
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(24, 48);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(72, 23);
            this.lblDueDate.TabIndex = 12;
            this.lblDueDate.Tag = "FrmAssignment.Lable.lblDueDate";
            this.lblDueDate.Text = "Date Due:";
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(24, 72);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(72, 23);
            this.lblWeight.TabIndex = 13;
            this.lblWeight.Tag = "FrmAssignment.Lable.lblWeight";
            this.lblWeight.Text = "Weight:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(176, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "%";
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.listView1);
            this.tabResults.Location = new System.Drawing.Point(4, 22);
            this.tabResults.Name = "tabResults";
            this.tabResults.Size = new System.Drawing.Size(368, 398);
            this.tabResults.TabIndex = 1;
            this.tabResults.Tag = "Global.Results";
            this.tabResults.Text = "Result";
            // 
            // listView1
            // 
            this.listView1.ContextMenu = this.contextMenuAssignmentResults;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(368, 398);
            this.listView1.TabIndex = 0;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // contextMenuAssignmentResults
            // 
            this.contextMenuAssignmentResults.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                          this.mItemAssignmentSubmition,
                                                                                                          this.menuItem1,
                                                                                                          this.mItemPrintingAssignmentResults,
                                                                                                          this.mItemAssignmentResultsChart});
            // 
            // mItemAssignmentSubmition
            // 
            this.mItemAssignmentSubmition.Index = 0;
            this.mItemAssignmentSubmition.Text = "Assignment Submition";
            this.mItemAssignmentSubmition.Click += new System.EventHandler(this.mItemAssignmentSubmition_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // mItemPrintingAssignmentResults
            // 
            this.mItemPrintingAssignmentResults.Index = 2;
            this.mItemPrintingAssignmentResults.Text = "Printing Assignment Results";
            this.mItemPrintingAssignmentResults.Click += new System.EventHandler(this.mItemPrintingAssignmentResults_Click);
            // 
            // mItemAssignmentResultsChart
            // 
            this.mItemAssignmentResultsChart.Index = 3;
            this.mItemAssignmentResultsChart.Text = "Printing Assignment Results Chart";
            this.mItemAssignmentResultsChart.Click += new System.EventHandler(this.mItemAssignmentResultsChart_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(136, 432);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAssignmentProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 464);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAssignmentProperty";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Global.Assignment";
            this.Text = "Assignment Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAssignmentProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmAssignmentProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabResults.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs only when Apply is enabled, that is, when at least one change flag is set.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Clamping runs first so an editable weight never exceeds the available weight.
            this.Validattion();
            this.SaveAssignment();
        }

        /// <summary>
        /// Sets Cancel before disposing so that a caller of ShowDialog sees the dialog as
        /// cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Dispose();
        }
		
		/// <summary>
		/// Saves the edited fields and always disposes the form afterwards. DialogResult ends as OK
		/// only when UpdateAssignment returns a positive count; it stays None when the save fails
		/// or throws.
		/// </summary>
		private void SaveAssignment()
		{
			// None is set first, so any failure below leaves the result as None rather than a
			// stale value.
			this.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;  
			btnApply.Enabled = false;
            try
            {
                // The weight comparison has to happen before AssignmentWeight is overwritten
                // below, because after that the old value is gone; the flag is passed to
                // UpdateAssignment.
                bool bWeightCheck = false;

                // Check to see weight change
                if (theAssignment.AssignmentWeight != int.Parse(txtWeight.Text.Trim()))
                    bWeightCheck = true;

                // copy from control to 'Assignply'
                theAssignment.AssignmentName = txtAssignment.Text.Trim();
                theAssignment.AssignmentDate = dateTimePicker1.Value;
                theAssignment.AssignmentWeight = int.Parse(txtWeight.Text.Trim());
                theAssignment.AssignmentNote = txtNote.Text.Trim();
                // The returned count decides success: any value above zero is reported to the
                // caller as OK.
                int i = m_DataLayer.UpdateAssignment(theAssignment, bWeightCheck);
                if (i > 0)
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Disposing in finally closes the dialog whether the update succeeded, returned
                // zero, or threw.
                this.Dispose();
            }
		}

        /// <summary>
        /// Clamps the weight down to avaliableWeight, but only when the box is enabled. If the text
        /// is not an integer, int.Parse throws here.
        /// </summary>
        private void Validattion()
        {
            if (txtWeight.Enabled && int.Parse(txtWeight.Text) > avaliableWeight)
            {
                txtWeight.Text = avaliableWeight.ToString();
            }
        }

        /// <summary>
        /// Builds and fills the result list the first time the Results tab (index 1) is selected.
        /// Selecting the General tab first leaves bFirstCheck set, so the load still happens on the
        /// first visit to Results.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bFirstCheck)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (tabControl1.SelectedIndex == 1)
                {
                    InitializeResultListView1();
                    DisplayResultListView(this.theAssignment.AssignmentID);
                    bFirstCheck = false;
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void txtAssignment_TextChanged( object sender, System.EventArgs e )
		{
			if (bFirstTime == false && theAssignment != null)
			{
                // A blank name counts as unchanged, so clearing the name alone never enables
                // Apply.
                if (txtAssignment.Text.Trim() != theAssignment.AssignmentName && txtAssignment.Text.Trim().Length > 0)
                    bChanged1 = true;
                else
                    bChanged1 = false;
				FormDataChange();
			}
		}

		private void dateTimePicker1_ValueChanged( object sender, System.EventArgs e )
		{
			if (bFirstTime == false && theAssignment != null)
			{
                // The full DateTime is compared, including the time part kept from the stored
                // date.
                if (dateTimePicker1.Value != theAssignment.AssignmentDate)
                    bChanged2 = true;
                else
                    bChanged2 = false;
				FormDataChange();
			}
		}

		/// <summary>
		/// Keeps the weight box a whole number no larger than avaliableWeight, then updates
		/// bChanged3.
		/// </summary>
		private void txtWeight_TextChanged( object sender, System.EventArgs e )
		{
			if (bFirstTime == false && theAssignment != null)
			{
				int iDesiredWeight = 0;
				try
				{
					// Empty or non-numeric text falls into the catch block and is replaced by 0.
					iDesiredWeight = int.Parse(txtWeight.Text.Trim());
				}
				catch
				{
					// Setting Text raises this handler again. The nested call parses "0" without
					// error, and its flag result is the same as this outer call's.
					iDesiredWeight = 0;
					txtWeight.Text = iDesiredWeight.ToString();
				}
				// For example, with avaliableWeight 40, typing 55 rewrites the box to 40 and the
				// comparison below uses 40.
				if (iDesiredWeight > avaliableWeight)
				{
					iDesiredWeight = avaliableWeight;
					txtWeight.Text = iDesiredWeight.ToString();
				}
                // The clamped value is compared, so typing a number that gets clamped back to the
                // stored weight does not count as a change.
                if (iDesiredWeight != theAssignment.AssignmentWeight)
                    bChanged3 = true;
                else
                    bChanged3 = false;
				FormDataChange();
			}
		}

		/// <summary>
		/// The trimmed note is compared, so adding only leading or trailing spaces does not count
		/// as a change.
		/// </summary>
		private void txtNote_TextChanged( object sender, System.EventArgs e )
		{
			if (bFirstTime == false && theAssignment != null)
			{
                if (txtNote.Text.Trim() != theAssignment.AssignmentNote)
                    bChanged4 = true;
                else
                    bChanged4 = false;
				FormDataChange();
			}
		}
        /// <summary>
        /// Apply is enabled while any of the four fields differs from the stored assignment.
        /// Reverting every field disables it again.
        /// </summary>
        private void FormDataChange()
        {
            if (bChanged1 || bChanged2 || bChanged3 || bChanged4)
                btnApply.Enabled = true;
            else
                btnApply.Enabled = false;
        }
        /// <summary>
        /// Looks up the student and, if present, that student's result for the assignment, then
        /// opens the result editor. On OK it reloads the list and reports success on the main form;
        /// Cancel is silent; any other result reports failure.
        /// </summary>
        private void UpdateResultAction(int StudentID, int AssignmentID)
        {
            if (StudentID < 1 || theStudentList == null)
                return;

            // Find the result record
            TELLERA.SubjectWR.Result theResult = null;
            // A student with no result record still gets the editor, with theResult left null.
            if (theResultList != null)
            {
                for (int i = 0; i < theResultList.Length; i++)
                {
                    if (theResultList[i].ResultStudentID == StudentID && theResultList[i].ResultAssignmentID == AssignmentID)
                    {
                        theResult = theResultList[i];
                        break;
                    }
                }
            }

            // Find the student itself
            TELLERA.StudentWR.Student theStudent = null;
            if (theStudentList != null)
            {
                for (int i = 0; i < theStudentList.Length; i++)
                {
                    if (theStudentList[i].StudentID == StudentID)
                    {
                        theStudent = theStudentList[i];
                        break;
                    }
                }
            }

            // A student ID that is not in the cached student list opens nothing.
            if (theStudent == null)
                return;

            // The editor is modal, so the list reload below sees any result it saved.
            System.Windows.Forms.DialogResult res = DisplayResultPropertyForm(theStudent, theResult, AssignmentID);
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                DisplayResultListView(AssignmentID);
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
            }
            else if (res == System.Windows.Forms.DialogResult.Cancel)
            {
                // User has pressed cancel or any other case, do nothing
            }
            else
            {
                theParent.MessagePanel.Text = Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
            }
        }
        /// <summary>
        /// Opens FrmResultProperty modally, with this form's caption as its context text, and
        /// returns whatever dialog result it closed with.
        /// </summary>
        private System.Windows.Forms.DialogResult DisplayResultPropertyForm(TELLERA.StudentWR.Student theStudent, TELLERA.SubjectWR.Result theResult,int AssignmentID)
        {
            // Create an instance to the student property form
            FrmResultProperty thePropertySheet = new FrmResultProperty(m_DataLayer, theStudent, theResult, this.Text,AssignmentID);

            // Display that form
            System.Windows.Forms.DialogResult res = thePropertySheet.ShowDialog();

            // Repaints this form after the modal editor closes over it.
            this.Refresh();

            return res;
        }

        /// <summary>
        /// The editor is shown non-modally, so the reload below runs right away, not after the
        /// submission form closes. InitialiseUILanguage disables this menu item.
        /// </summary>
        private void mItemAssignmentSubmition_Click(object sender, System.EventArgs e)
        {
            FrmAssignmentSubmition frmAssSubm = new FrmAssignmentSubmition(m_DataLayer, theAssignment.AssignmentID);
            frmAssSubm.Show();
            DisplayResultListView(theAssignment.AssignmentID);
        }

        /// <summary>
        /// Opens the print form non-modally; this dialog stays usable while it is open.
        /// </summary>
        private void mItemPrintingAssignmentResults_Click(object sender, System.EventArgs e)
        {
            FrmPrintingAssignmentResults frmPrintingAssignmentResults = new FrmPrintingAssignmentResults(m_DataLayer, theAssignment.AssignmentID);
            frmPrintingAssignmentResults.Show();
            this.Refresh();
        }

        private void mItemAssignmentResultsChart_Click(object sender, System.EventArgs e)
        {
            FrmPrintingAssignmentResultsChart frmPAR_Chart = new FrmPrintingAssignmentResultsChart(m_DataLayer, theAssignment.AssignmentID);
            frmPAR_Chart.Show();
            this.Refresh();
        }

        /// <summary>
        /// Registers this form in the shared openForms list on the main form when it loads.
        /// </summary>
        private void FrmAssignmentProperty_Load(object sender, System.EventArgs e)
        {
            //track how many forms shown.
            frmMain.openForms.Add(this); 
        }

        /// <summary>
        /// Unlike btnApply_Click, this path does not call Validattion first; the weight has already
        /// been clamped by txtWeight_TextChanged on each edit.
        /// </summary>
        private void FrmAssignmentProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused control. Enter saves only when
            // Apply is enabled, meaning some field differs from the stored assignment, and the
            // note box does not have focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter && btnApply.Enabled == true && !txtNote.Focused)
                this.SaveAssignment();
        }

        #region Initialise Language
        /// <summary>
        /// Localises the captions of the form, the buttons, the General tab controls and the
        /// Results tab.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
            this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
            this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);

            // --- Tab1 ---
            this.lblAssignment.Text = Helper.GetTextByControl(this.lblAssignment);
            this.lblDueDate.Text = Helper.GetTextByControl(this.lblDueDate);
            this.lblWeight.Text = Helper.GetTextByControl(this.lblWeight);
            this.rdbFinal.Text = Helper.GetTextByControl(this.rdbFinal);
            this.rdbSemiFinal.Text = Helper.GetTextByControl(this.rdbSemiFinal);
            this.rdbQuiz.Text = Helper.GetTextByControl(this.rdbQuiz);
            this.tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
            // --- Tab2
            this.tabResults.Text = Helper.GetTextByControl(this.tabResults);

            // The menu items are set by position: 0 is submission, 1 is the separator and is left
            // as is, 2 is printing and 3 is the chart.
            this.contextMenuAssignmentResults.MenuItems[0].Text = Helper.GetValueByKey("FrmAssignment.mItemAssignmentSubmition");
            this.contextMenuAssignmentResults.MenuItems[0].Enabled = false;
            this.contextMenuAssignmentResults.MenuItems[2].Text = Helper.GetValueByKey("FrmAssignment.mItemPrintingAssignmentResults");
            this.contextMenuAssignmentResults.MenuItems[3].Text = Helper.GetValueByKey("FrmAssignment.mItemAssignmentResultsChart");

        }
        #endregion
        /// <summary>
        /// Opens the help file set on helpProvider1 at its keyword index, using the keyword looked
        /// up for modifying an assignment.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyAssignment"));
        }

    }//class
}//namespace
