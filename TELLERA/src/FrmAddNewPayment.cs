/*
 * Records a payment by one student for one semester. A student is found by a barcode or
 * student-number search, or picked by hand through the grade, class and student combos, where each
 * selection loads the next list from the DataLayer. DisplayStudentInfo then works out the fee,
 * discount, rent, amount paid and amount owing, and enables the pay button. MakePayment compares
 * the cash against the payment and may need a second call to confirm short cash. It then saves
 * through SavePayment, which refreshes the owner form's list, and shows a receipt dialog. The
 * fields Searched, ReadyToMakePayment, ClassID and StudentID carry state between these event
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALDA_Lib;
using TELLERA.StudentWR;
using TELLERA.SemesterWR;
using TELLERA.GradeWR;
using TELLERA.ClassWR;



namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddNewPayment.
	/// </summary>
	public class FrmAddNewPayment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.ComboBox cmbGrade;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.ComboBox cmbStudent;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.Label lblOwing;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtPayment;
		private System.Windows.Forms.TextBox txtCash;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCleaning;
		private System.Windows.Forms.Button btnPay;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblPaied;
		private System.Windows.Forms.Label lblDiscount;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblChange;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.GroupBox gbStudent;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.Label lblStudent;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.Label lblDOB1;
		private System.Windows.Forms.Label lblSex1;
		private System.Windows.Forms.Label lblType1;
		private System.Windows.Forms.Label lblFee1;
		private System.Windows.Forms.Label lblDiscount1;
		private System.Windows.Forms.Label lblPaied1;
		private System.Windows.Forms.Label lblBalance1;
		private System.Windows.Forms.Label lblChange1;
		private System.Windows.Forms.Label lblPayment;
		private System.Windows.Forms.Label lblCash;
		private System.Windows.Forms.TextBox txtStudentNumber;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Source of every lookup and of the save; its CurrentUser also supplies the IDs stamped on
        /// each payment.
        /// </summary>
        private DataLayer m_DataLayer = null;
        /// <summary>
        /// Semester that all grade lists, fees, rent and payments on this form are scoped to; it is
        /// fixed for the life of the form.
        /// </summary>
        private int SemesterID = -1;
        private Semester theSemester = null;
        private Student theStudent = null;
        /// <summary>
        /// Kept in the same order as the cmbStudent items and replaced each time the student list
        /// is reloaded.
        /// </summary>
        private Student[] theStudentList = null;
        /// <summary>
        /// Stays -1 until a search or a student pick sets it; SavePayment writes this value into
        /// the payment.
        /// </summary>
        private int StudentID = -1;
        private Grade[] theGradeList = null;
        private Class[] theClassList = null;
        /// <summary>
        /// Set either by the class handler or from the found study in GetStudentStudyInfo, and read
        /// by DisplayStudentInfo for the fee and study lookups.
        /// </summary>
        private int ClassID = -1;
        /// <summary>
        /// True while search results are on screen; the grade and class handlers then do nothing.
        /// CleaningUp sets it back to false.
        /// </summary>
        private bool Searched = false;
        /// <summary>
        /// Carries a confirmed short-cash answer from one MakePayment call to the next; several
        /// paths reset it to false.
        /// </summary>
        private bool ReadyToMakePayment = false;
        /// <summary>
        /// Holds the transaction ID returned by the last save; it is passed to the receipt form.
        /// </summary>
        private string TransID = string.Empty;
        /// <summary>
        /// Owner form whose payment list is refreshed after each successful save.
        /// </summary>
        private FrmTELLERA theTELLERA = null;
        /// <summary>
        /// dl gives data access and the signed-in user, SID picks the semester, and f is the owner
        /// form.
        /// </summary>
        public FrmAddNewPayment(DataLayer dl, int SID, System.Windows.Forms.Form f)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must run before InitialiseForm, which appends the semester name to the translated
            // title; the other order would lose the name.
            InitialiseUILanguage();

            m_DataLayer = dl;
            SemesterID = SID;
            // The cast throws unless the owner form is an FrmTELLERA, which is used to refresh its
            // payment list after saving.
            theTELLERA = (FrmTELLERA)f;

            InitialiseForm();

            txtStudentNumber.Focus();
            // Paying stays off until a student has been shown.
            btnPay.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once from the constructor: it adds the semester name to the title, then fills the
        /// grade list.
        /// </summary>
        private void InitialiseForm()
        {
            //Display semester name
            theSemester = m_DataLayer.GetSemesterDetails(SemesterID);
            // If the semester is not found, the title keeps only the translated text and the grade
            // list still loads.
            if (theSemester != null)
            {
                this.Text = this.Text + " - " + theSemester.SemesterName;
            }

            //1-Display grade list
            InitialiseComboBoxGrade();
        }
        /// <summary>
        /// Lists hold names only; the selection handlers map a name back to its ID through the
        /// matching array.
        /// </summary>
        private void InitialiseComboBoxGrade()
        {
            cmbGrade.Items.Clear();

            // A null list leaves the grade combo empty, so only search can then find a student.
            theGradeList = m_DataLayer.GetGradeListBySemester(SemesterID);
            if (theGradeList != null)
            {
                for (int iGrade = 0; iGrade < theGradeList.Length; iGrade++)
                {
                    cmbGrade.Items.Add(theGradeList[iGrade].GradeName);
                }
            }
        }
        /// <summary>
        /// Rebuilds the class combo for one grade and replaces theClassList, so the names and the
        /// array match again.
        /// </summary>
        private void InitialiseComboBoxClass(int GradeID)
        {

            cmbClass.Items.Clear();
            theClassList = m_DataLayer.GetClassListBySemesterGrade(SemesterID, GradeID);
            if (theClassList != null)
            {
                for (int iClass = 0; iClass < theClassList.Length; iClass++)
                {
                    cmbClass.Items.Add(theClassList[iClass].ClassName);
                }
            }
        }
        /// <summary>
        /// The parameter hides the ClassID field; the caller sets the field itself.
        /// </summary>
        private void InitialiseComboBoxStudent(int ClassID)
        {

            cmbStudent.Items.Clear();
            // Replacing theStudentList here keeps cmbStudent and the array in step for the student
            // handler.
            theStudentList = m_DataLayer.GetStudentListByClass(ClassID);
            if (theStudentList != null)
            {
                for (int iStudent = 0; iStudent < theStudentList.Length; iStudent++)
                {
                    cmbStudent.Items.Add(theStudentList[iStudent].StudentName);
                }
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TELLERA.FrmAddNewPayment));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblPayment = new System.Windows.Forms.Label();
            this.lblChange1 = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.lblCash = new System.Windows.Forms.Label();
            this.txtPayment = new System.Windows.Forms.TextBox();
            this.gbStudent = new System.Windows.Forms.GroupBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblType1 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblDiscount1 = new System.Windows.Forms.Label();
            this.lblPaied = new System.Windows.Forms.Label();
            this.lblPaied1 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblFee1 = new System.Windows.Forms.Label();
            this.lblOwing = new System.Windows.Forms.Label();
            this.lblBalance1 = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblSex1 = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblDOB1 = new System.Windows.Forms.Label();
            this.cmbStudent = new System.Windows.Forms.ComboBox();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.cmbGrade = new System.Windows.Forms.ComboBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblStudent = new System.Windows.Forms.Label();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.txtStudentNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.lblStudentNumber = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCleaning = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbStudent.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.gbStudent);
            this.groupBox1.Controls.Add(this.gbSearch);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 344);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblPayment);
            this.groupBox3.Controls.Add(this.lblChange1);
            this.groupBox3.Controls.Add(this.lblChange);
            this.groupBox3.Controls.Add(this.txtCash);
            this.groupBox3.Controls.Add(this.lblCash);
            this.groupBox3.Controls.Add(this.txtPayment);
            this.groupBox3.Location = new System.Drawing.Point(8, 248);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(432, 88);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // lblPayment
            // 
            this.lblPayment.Location = new System.Drawing.Point(16, 24);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(72, 23);
            this.lblPayment.TabIndex = 7;
            this.lblPayment.Tag = "FrmPayment.Text";
            this.lblPayment.Text = "Payment:";
            // 
            // lblChange1
            // 
            this.lblChange1.Location = new System.Drawing.Point(208, 24);
            this.lblChange1.Name = "lblChange1";
            this.lblChange1.Size = new System.Drawing.Size(56, 23);
            this.lblChange1.TabIndex = 5;
            this.lblChange1.Tag = "FrmPayment.Change";
            this.lblChange1.Text = "Change:";
            // 
            // lblChange
            // 
            this.lblChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblChange.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblChange.Location = new System.Drawing.Point(272, 24);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(152, 56);
            this.lblChange.TabIndex = 4;
            this.lblChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(96, 56);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(88, 20);
            this.txtCash.TabIndex = 6;
            this.txtCash.Text = "0.00";
            // 
            // lblCash
            // 
            this.lblCash.Location = new System.Drawing.Point(16, 56);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(72, 23);
            this.lblCash.TabIndex = 2;
            this.lblCash.Tag = "FrmPayment.Cash";
            this.lblCash.Text = "Cash:";
            // 
            // txtPayment
            // 
            this.txtPayment.Location = new System.Drawing.Point(96, 24);
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(88, 20);
            this.txtPayment.TabIndex = 5;
            this.txtPayment.Text = "";
            // 
            // gbStudent
            // 
            this.gbStudent.Controls.Add(this.lblClass);
            this.gbStudent.Controls.Add(this.lblType);
            this.gbStudent.Controls.Add(this.lblType1);
            this.gbStudent.Controls.Add(this.lblDiscount);
            this.gbStudent.Controls.Add(this.lblDiscount1);
            this.gbStudent.Controls.Add(this.lblPaied);
            this.gbStudent.Controls.Add(this.lblPaied1);
            this.gbStudent.Controls.Add(this.lblTotal);
            this.gbStudent.Controls.Add(this.lblFee1);
            this.gbStudent.Controls.Add(this.lblOwing);
            this.gbStudent.Controls.Add(this.lblBalance1);
            this.gbStudent.Controls.Add(this.lblSex);
            this.gbStudent.Controls.Add(this.lblSex1);
            this.gbStudent.Controls.Add(this.lblDOB);
            this.gbStudent.Controls.Add(this.lblDOB1);
            this.gbStudent.Controls.Add(this.cmbStudent);
            this.gbStudent.Controls.Add(this.cmbClass);
            this.gbStudent.Controls.Add(this.cmbGrade);
            this.gbStudent.Controls.Add(this.lblGrade);
            this.gbStudent.Controls.Add(this.lblStudent);
            this.gbStudent.Location = new System.Drawing.Point(8, 112);
            this.gbStudent.Name = "gbStudent";
            this.gbStudent.Size = new System.Drawing.Size(432, 128);
            this.gbStudent.TabIndex = 1;
            this.gbStudent.TabStop = false;
            this.gbStudent.Tag = "Global.Student";
            this.gbStudent.Text = "Student Info";
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(216, 24);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(48, 23);
            this.lblClass.TabIndex = 29;
            this.lblClass.Tag = "Global.Class";
            this.lblClass.Text = "Class:";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(384, 72);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 23);
            this.lblType.TabIndex = 28;
            // 
            // lblType1
            // 
            this.lblType1.Location = new System.Drawing.Point(352, 72);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(32, 23);
            this.lblType1.TabIndex = 27;
            this.lblType1.Tag = "Global.Type";
            this.lblType1.Text = "Type:";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(272, 72);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(80, 23);
            this.lblDiscount.TabIndex = 26;
            // 
            // lblDiscount1
            // 
            this.lblDiscount1.Location = new System.Drawing.Point(216, 72);
            this.lblDiscount1.Name = "lblDiscount1";
            this.lblDiscount1.Size = new System.Drawing.Size(48, 23);
            this.lblDiscount1.TabIndex = 25;
            this.lblDiscount1.Tag = "FrmTELLERA.ListView.ClassPaymentListView.Discount";
            this.lblDiscount1.Text = "Discount:";
            // 
            // lblPaied
            // 
            this.lblPaied.Location = new System.Drawing.Point(88, 96);
            this.lblPaied.Name = "lblPaied";
            this.lblPaied.Size = new System.Drawing.Size(104, 23);
            this.lblPaied.TabIndex = 23;
            // 
            // lblPaied1
            // 
            this.lblPaied1.Location = new System.Drawing.Point(16, 96);
            this.lblPaied1.Name = "lblPaied1";
            this.lblPaied1.Size = new System.Drawing.Size(72, 23);
            this.lblPaied1.TabIndex = 21;
            this.lblPaied1.Tag = "FrmTELLERA.ListView.ClassPaymentListView.Paied";
            this.lblPaied1.Text = "Paied:";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(88, 72);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(104, 23);
            this.lblTotal.TabIndex = 19;
            // 
            // lblFee1
            // 
            this.lblFee1.Location = new System.Drawing.Point(16, 72);
            this.lblFee1.Name = "lblFee1";
            this.lblFee1.Size = new System.Drawing.Size(56, 23);
            this.lblFee1.TabIndex = 18;
            this.lblFee1.Tag = "FrmTELLERA.ListView.FeeDetailListView.Fee";
            this.lblFee1.Text = "Total Fee:";
            // 
            // lblOwing
            // 
            this.lblOwing.Location = new System.Drawing.Point(280, 96);
            this.lblOwing.Name = "lblOwing";
            this.lblOwing.Size = new System.Drawing.Size(72, 23);
            this.lblOwing.TabIndex = 17;
            // 
            // lblBalance1
            // 
            this.lblBalance1.Location = new System.Drawing.Point(216, 96);
            this.lblBalance1.Name = "lblBalance1";
            this.lblBalance1.Size = new System.Drawing.Size(64, 23);
            this.lblBalance1.TabIndex = 16;
            this.lblBalance1.Tag = "FrmTELLERA.ListView.ClassPaymentListView.Balance";
            this.lblBalance1.Text = "Owing:";
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(384, 48);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(40, 23);
            this.lblSex.TabIndex = 15;
            // 
            // lblSex1
            // 
            this.lblSex1.Location = new System.Drawing.Point(352, 48);
            this.lblSex1.Name = "lblSex1";
            this.lblSex1.Size = new System.Drawing.Size(32, 23);
            this.lblSex1.TabIndex = 14;
            this.lblSex1.Tag = "Global.Sex";
            this.lblSex1.Text = "Sex:";
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(280, 48);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(72, 23);
            this.lblDOB.TabIndex = 13;
            // 
            // lblDOB1
            // 
            this.lblDOB1.Location = new System.Drawing.Point(216, 48);
            this.lblDOB1.Name = "lblDOB1";
            this.lblDOB1.Size = new System.Drawing.Size(56, 23);
            this.lblDOB1.TabIndex = 12;
            this.lblDOB1.Tag = "Global.DateOfBrith";
            this.lblDOB1.Text = "DOB:";
            // 
            // cmbStudent
            // 
            this.cmbStudent.Location = new System.Drawing.Point(88, 48);
            this.cmbStudent.Name = "cmbStudent";
            this.cmbStudent.Size = new System.Drawing.Size(112, 21);
            this.cmbStudent.TabIndex = 4;
            this.cmbStudent.SelectedIndexChanged += new System.EventHandler(this.cmbStudent_SelectedIndexChanged);
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(272, 24);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(152, 21);
            this.cmbClass.TabIndex = 3;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            // 
            // cmbGrade
            // 
            this.cmbGrade.Location = new System.Drawing.Point(88, 24);
            this.cmbGrade.Name = "cmbGrade";
            this.cmbGrade.Size = new System.Drawing.Size(112, 21);
            this.cmbGrade.TabIndex = 2;
            this.cmbGrade.SelectedIndexChanged += new System.EventHandler(this.cmbGrade_SelectedIndexChanged);
            // 
            // lblGrade
            // 
            this.lblGrade.Location = new System.Drawing.Point(16, 24);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(56, 23);
            this.lblGrade.TabIndex = 5;
            this.lblGrade.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
            this.lblGrade.Text = "Grade:";
            // 
            // lblStudent
            // 
            this.lblStudent.Location = new System.Drawing.Point(16, 48);
            this.lblStudent.Name = "lblStudent";
            this.lblStudent.Size = new System.Drawing.Size(56, 23);
            this.lblStudent.TabIndex = 9;
            this.lblStudent.Tag = "Global.Student";
            this.lblStudent.Text = "Student:";
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.txtStudentNumber);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Controls.Add(this.btnSearch);
            this.gbSearch.Controls.Add(this.txtBarcode);
            this.gbSearch.Controls.Add(this.lblBarcode);
            this.gbSearch.Controls.Add(this.lblStudentNumber);
            this.gbSearch.Location = new System.Drawing.Point(8, 16);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(432, 88);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Tag = "FrmPayment.btnSearch";
            this.gbSearch.Text = "Search";
            // 
            // txtStudentNumber
            // 
            this.txtStudentNumber.Location = new System.Drawing.Point(88, 24);
            this.txtStudentNumber.Name = "txtStudentNumber";
            this.txtStudentNumber.Size = new System.Drawing.Size(96, 20);
            this.txtStudentNumber.TabIndex = 0;
            this.txtStudentNumber.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(192, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "OR";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Location = new System.Drawing.Point(144, 56);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(136, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Tag = "FrmPayment.btnSearch";
            this.btnSearch.Text = "Start Seach";
            this.btnSearch.Click += new System.EventHandler(this.txtSearch_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(272, 24);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(152, 20);
            this.txtBarcode.TabIndex = 1;
            this.txtBarcode.Text = "";
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Location = new System.Drawing.Point(216, 24);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(56, 23);
            this.lblBarcode.TabIndex = 2;
            this.lblBarcode.Tag = "FrmEmployee.Barcode";
            this.lblBarcode.Text = "Barcode:";
            // 
            // lblStudentNumber
            // 
            this.lblStudentNumber.Location = new System.Drawing.Point(16, 24);
            this.lblStudentNumber.Name = "lblStudentNumber";
            this.lblStudentNumber.Size = new System.Drawing.Size(72, 23);
            this.lblStudentNumber.TabIndex = 0;
            this.lblStudentNumber.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
            this.lblStudentNumber.Text = "Student No.:";
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(384, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 9;
            this.btnClose.Tag = "Global.Close";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCleaning
            // 
            this.btnCleaning.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCleaning.Location = new System.Drawing.Point(304, 352);
            this.btnCleaning.Name = "btnCleaning";
            this.btnCleaning.TabIndex = 8;
            this.btnCleaning.Tag = "FrmPayment.btnCleaning";
            this.btnCleaning.Text = "Cleaning";
            this.btnCleaning.Click += new System.EventHandler(this.btnCleaning_Click);
            // 
            // btnPay
            // 
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPay.Location = new System.Drawing.Point(192, 352);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(104, 23);
            this.btnPay.TabIndex = 7;
            this.btnPay.Tag = "FrmPayment.btnMakePayment";
            this.btnPay.Text = "Make Payment";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 352);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddNewPayment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(464, 382);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnCleaning);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddNewPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmPayment.Text";
            this.Text = "New Payment";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddNewPayment_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddNewPayment_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.gbStudent.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Looks up a student from the search boxes. A success fills and locks the combos through
        /// GetStudentStudyInfo, and a failure shows a not-found caption and clears the form.
        /// </summary>
        private void DoSearch()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Both boxes are trimmed, so input made only of spaces counts as empty.
                string StudentNumber = txtStudentNumber.Text.Trim();
                string Barcode = txtBarcode.Text.Trim();

                //Check barcode first, then check StudentNumber
                int Found = -1;

                // A barcode takes precedence over a student number when both are filled in.
                if (Barcode != String.Empty)
                {
                    Found = SearchStudentByBarcode(Barcode);
                    if (Found < 0)
                    {
                        gbStudent.Text = Helper.GetValueByKey("Global.NotFound");
                        // CleaningUp also resets Searched, so after a failed search the grade,
                        // class and student lists work for manual picking again.
                        CleaningUp();
                        txtBarcode.Focus();
                    }
                }
                else if (StudentNumber != String.Empty && Barcode == String.Empty)
                {
                    Found = SearchStudentByNumber(StudentNumber);

                    if (Found < 0)
                    {
                        gbStudent.Text = Helper.GetValueByKey("Global.NotFound");
                        CleaningUp();
                        txtStudentNumber.Focus();
                    }
                }
                else
                {
                    // Reached only when both boxes are empty, so each search returns -1 at once
                    // and the not-found path runs.
                    Found = SearchStudentByBarcode(Barcode);

                    if (Found < 0)
                    {
                        Found = SearchStudentByNumber(StudentNumber);
                    }

                    if (Found < 0)
                    {
                        gbStudent.Text = Helper.GetValueByKey("Global.NotFound");
                        CleaningUp();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no message, and the form keeps
                // whatever state it had reached.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            // Set after the catch, so the cursor is restored even when the search throws.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the class combo for the chosen grade, unless a search is showing its own grade and
        /// class.
        /// </summary>
        private void cmbGrade_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While Searched is true the lists are not reloaded, so the grade and class a search
            // filled in stay as set.
            if (theGradeList == null || Searched || cmbGrade.SelectedItem == null)
            {
                return;
            }

            for (int iGrade = 0; iGrade < theGradeList.Length; iGrade++)
            {
                // The combo holds only names, so the grade is found by name and the first match
                // wins if two share a name.
                if (cmbGrade.SelectedItem.ToString() == theGradeList[iGrade].GradeName)
                {
                    InitialiseComboBoxClass(theGradeList[iGrade].GradeID);
                    break;
                }
            }
            // The old class and student are cleared, so a student from the previous grade cannot
            // stay selected.
            cmbClass.Text = string.Empty;
            cmbStudent.Items.Clear();
            cmbStudent.Text = string.Empty;
        }

        private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (theClassList == null || Searched || cmbClass.SelectedItem == null)
            {
                return;
            }
            for (int iClass = 0; iClass < theClassList.Length; iClass++)
            {
                if (cmbClass.SelectedItem.ToString() == theClassList[iClass].ClassName)
                {
                    // The field is set here because DisplayStudentInfo reads it when a student is
                    // picked next.
                    ClassID = theClassList[iClass].ClassID;

                    InitialiseComboBoxStudent(ClassID);
                    break;
                }
            }
            cmbStudent.Text = string.Empty;
        }

        /// <summary>
        /// Unlike the grade and class handlers, this one does not check Searched; after a search
        /// the student combo is disabled instead.
        /// </summary>
        private void cmbStudent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (theStudentList == null || cmbStudent.SelectedItem == null)
            {
                return;
            }
            for (int iStudent = 0; iStudent < theStudentList.Length; iStudent++)
            {
                // The match is by name, so when two students in a class share a name the first one
                // in the array is used.
                if (cmbStudent.SelectedItem.ToString() == theStudentList[iStudent].StudentName)
                {
                    StudentID = theStudentList[iStudent].StudentID;
                    this.DisplayStudentInfo(StudentID);
                    break;
                }
            }
        }
        /// <summary>
        /// Shows a student's details and money figures for the current class, and enables paying.
        /// The payment box receives the amount still due.
        /// </summary>
        private void DisplayStudentInfo(int StudentID)
        {

            // Reads the ClassID field, so the class handler or GetStudentStudyInfo must set it
            // before this is called.
            ReadyToMakePayment = false;
            // When no student comes back, the labels keep their earlier text and the pay button is
            // left as it was.
            theStudent = m_DataLayer.GetStudentDetailsByStudy(StudentID, this.ClassID);
            if (theStudent != null)
            {
                // Student info
                lblDOB.Text = theStudent.StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString"));
                lblSex.Text = theStudent.StudentSex;

                // The class fee total for this semester; the discount below applies only to this
                // figure.
                double TotalSemesterFeeOfClass = m_DataLayer.GetTotalFeeSemesterClass(SemesterID, ClassID);

                Study theStudy = m_DataLayer.GetStudyDetailByStudentAndClass(StudentID, ClassID);
                double Discount = 0.0;
                double Rent = 0.0;
                string Type = Helper.GetValueByKey("Global.Unknown");
                // With no study record the discount and rent stay 0 and the type shows as unknown.
                if (theStudy != null)
                {
                    Discount = theStudy.StudyDiscount;
                    Type = theStudy.StudyType;
                    // Only type "S" adds the semester rent. "H" and any other code add none, and
                    // other codes are shown unchanged.
                    if (Type == "S")
                    {
                        Type = Helper.GetValueByKey("Global.S");
                        // The rent is read from the semester record, fetched again here rather
                        // than taken from theSemester.
                        Semester theSem = m_DataLayer.GetSemesterDetails(SemesterID);
                        if (theSem != null)
                        {
                            Rent = theSem.SemesterRent;
                        }
                    }
                    else if (Type == "H")
                    {
                        Type = Helper.GetValueByKey("Global.H");
                    }
                }

                // The discount is stored as a percentage, which is why the owing formula divides
                // it by 100.
                lblDiscount.Text = Discount.ToString() + "%";
                lblType.Text = Type;
                // Financial info
                lblTotal.Text = Convert.ToDouble(TotalSemesterFeeOfClass + Rent).ToString("0.00");

                // The amount already paid by this student in this semester, shown as Paied and
                // subtracted from the amount due.
                double Paied = m_DataLayer.GetPaiedByStudentSemester(StudentID, SemesterID);
                lblPaied.Text = Paied.ToString("0.00");

                double Owing = 0;
                double Change = 0;
                if (TotalSemesterFeeOfClass >= 0 || Paied >= 0)
                {
                    // Owing is the fee less its percentage discount, plus rent, less what was
                    // paid; the discount never applies to rent. Example: fee 1000, discount 10,
                    // rent 200, paid 500 gives Owing 1000 - 100 + 200 - 500 = 600 and Change -600.
                    Owing = Convert.ToDouble(TotalSemesterFeeOfClass - TotalSemesterFeeOfClass * Discount / 100 + Rent - Paied);
                    Change = Convert.ToDouble(Paied - (TotalSemesterFeeOfClass - TotalSemesterFeeOfClass * Discount / 100 + Rent));
                }
                // Both branches enable paying; only the colour and the focus move to the cash box
                // differ.
                if (Owing <= 0)
                {
                    txtPayment.Enabled = true;
                    lblOwing.ForeColor = Color.Green;
                    btnPay.Enabled = true;
                }
                else
                {
                    txtPayment.Enabled = true;
                    lblOwing.ForeColor = Color.Red;
                    btnPay.Enabled = true;
                    txtCash.Focus();
                }
                // The owing label shows paid minus due, so it reads -600.00 while 600 is owed and
                // turns positive on overpayment. The payment box gets the amount due itself, which
                // becomes the default payment.
                lblOwing.Text = Change.ToString("0.00");
                // With an overpayment Owing is negative, so the default payment is negative too.
                // For example, due 500 and paid 520 give -20.00.
                txtPayment.Text = Owing.ToString("0.00");
            }

        }

        /// <summary>
        /// Returns 1 or -1 only; -1 also covers a student who has no study in this semester.
        /// </summary>
        private int SearchStudentByNumber(string Number)
        {
            if (Number.Equals(String.Empty))
            {
                return -1;
            }

            Student theStudent = m_DataLayer.GetStudentDetailsByNumber(Number);
            if (GetStudentStudyInfo(theStudent) < 0)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Returns 1 whenever the student has a study in this semester, even if its class is not
        /// found and nothing is displayed; returns -1 with no student or no study.
        /// </summary>
        private int GetStudentStudyInfo(Student theStudent)
        {
            //Display student detail
            if (theStudent != null)
            {
                //student
                cmbStudent.Text = theStudent.StudentName;
                // The combos are locked so picking cannot replace the found student; CleaningUp
                // unlocks them.
                cmbStudent.Enabled = false;
                // StudentID is set before the study check, so it keeps this student even when -1
                // is returned.
                StudentID = theStudent.StudentID;
                //get studyID
                Study theStudy = m_DataLayer.GetStudyDetailBySemesterStudent(this.SemesterID, StudentID);
                if (theStudy != null)
                {
                    // class
                    ClassID = theStudy.StudyClassID;
                    // ClassID was just taken from the study, so DisplayStudentInfo below reads
                    // this class.
                    Class theClass = m_DataLayer.GetClassDetails(ClassID);
                    if (theClass != null)
                    {
                        cmbClass.Text = theClass.ClassName;
                        // Each combo is locked only once its value is known; a missing grade
                        // leaves the grade combo editable.
                        cmbClass.Enabled = false;
                        //grade
                        Grade theGrade = m_DataLayer.GetGradeDetails(theClass.ClassGradeID);
                        if (theGrade != null)
                        {
                            cmbGrade.Text = theGrade.GradeName;
                            cmbGrade.Enabled = false;
                        }

                        // This runs even when no grade was found, because the fee figures need
                        // only the class.
                        this.DisplayStudentInfo(theStudent.StudentID);
                    }
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Works the same way as SearchStudentByNumber, but looks up by barcode.
        /// </summary>
        private int SearchStudentByBarcode(string Barcode)
        {
            if (Barcode.Equals(String.Empty))
            {
                return -1;
            }

            Student theStudent = m_DataLayer.GetStudentDetailsByBarcode(Barcode);
            if (GetStudentStudyInfo(theStudent) < 0)
            {
                return -1;
            }
            return 1;
        }

        private void txtSearch_Click(object sender, System.EventArgs e)
        {
            // A barcode typed without Enter is kept through CleaningUp and searched too.
            string Barcode = txtBarcode.Text;
            // CleaningUp resets Searched to false, so it must run before the flag is set.
            this.CleaningUp();
            txtBarcode.Text = Barcode;
            Searched = true;
            DoSearch();
            // The barcode box is cleared after every button search, found or not.
            txtBarcode.Text = string.Empty;
        }

        /// <summary>
        /// The student number is left as typed so a search can be repeated; the Cleaning button
        /// clears it too.
        /// </summary>
        private void CleaningUp()
        {
            // Resets the search and confirmation state, clears every student and money field, and
            // unlocks the combos.
            Searched = false;
            ReadyToMakePayment = false;
            // Paying stays off until DisplayStudentInfo has shown a student.
            btnPay.Enabled = false;

            txtBarcode.Text = string.Empty;
            // The grade items are kept, so manual picking can start again at once; the class and
            // student items are emptied because they depend on the grade.
            cmbGrade.Enabled = true;
            cmbGrade.Text = string.Empty;

            cmbClass.Items.Clear();
            cmbClass.Enabled = true;
            cmbClass.Text = string.Empty;

            cmbStudent.Items.Clear();
            cmbStudent.Enabled = true;
            cmbStudent.Text = string.Empty;

            lblDOB.Text = string.Empty;
            lblSex.Text = string.Empty;

            lblTotal.Text = string.Empty;
            lblDiscount.Text = "0%";
            lblType.Text = string.Empty;
            lblOwing.Text = string.Empty;

            lblPaied.Text = string.Empty;
            txtPayment.Text = string.Empty;
            // An empty cash box is read as 0.00 when paying.
            txtCash.Text = string.Empty;
            lblChange.Text = string.Empty;
        }

        private void btnCleaning_Click(object sender, System.EventArgs e)
        {
            txtStudentNumber.Text = string.Empty;
            this.CleaningUp();
        }

        private void btnPay_Click(object sender, System.EventArgs e)
        {

            MakePayment();

        }

        /// <summary>
        /// Payment runs in two steps when cash is short. Example: payment 600 and cash 400 give
        /// change -200 and a prompt; Yes puts 400 into the payment box and sets ReadyToMakePayment,
        /// so the next call saves 400 without asking again. Cash of 700 gives change 100 and saves
        /// at once.
        /// </summary>
        private void MakePayment()
        {
            if (txtCash.Text.Trim() == String.Empty)
            {
                txtCash.Text = "0.00";
            }
            double Cash;
            double Payment;
            // If either box is not a number, a failure message is shown and nothing else changes,
            // and ReadyToMakePayment keeps its value.
            if (!double.TryParse(txtCash.Text.Trim(), out Cash) || !double.TryParse(txtPayment.Text.Trim(), out Payment))
            {
                MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"), Helper.GetValueByKey("Global.AppName"));
                return;
            }
            // Change is worked out before a negative cash amount is reset to zero, so the label
            // shows the unreset figure.
            double Change = Cash - Payment;
            //Display change
            lblChange.Text = Change.ToString("0.00");

            // The cash figure is clamped to zero only after the change has been displayed.
            if (Cash < 0)
            {
                txtCash.Text = "0.00";
                Cash = 0;
            }

            // A zero payment is never saved, even when ReadyToMakePayment is already set.
            if (Payment == 0)
            {
                return;

            }
            // This check has to come before the change test, or the confirmed short payment would
            // prompt again instead of being saved.
            if (ReadyToMakePayment)
            {
                // The saved amount is the payment box as it now reads, which after a confirmation
                // is the cash that was handed over.
                TransID = SavePayment();
                ReadyToMakePayment = false;
                //print receipt

                PrintReceipt(TransID);
                return;

            }
            if (Change < 0)
            {
                string Message = string.Empty;
                // A shortfall with a positive payment asks whether to accept the smaller cash
                // amount as the payment.
                if (Payment > 0)
                {
                    Message = Helper.GetValueByKey("FrmAddNewPayment.LessCash");
                }
                else
                {
                    // This message is used whenever the payment is not positive.
                    Message = "Make a refund";
                }

                string Caption = Helper.GetValueByKey("Global.AppName");
                MessageBoxButtons buttonStyle = MessageBoxButtons.YesNo;
                DialogResult ButtonResult;
                ButtonResult = MessageBox.Show(Message, Caption, buttonStyle);

                if (ButtonResult == DialogResult.Yes)
                {
                    txtPayment.Text = Cash.ToString("0.00");
                    if (Payment > 0)
                    {
                        // The change is blanked once the short amount becomes the payment, since
                        // nothing is given back.
                        lblChange.Text = string.Empty;
                    }
                    else
                    {
                        lblChange.Text = Cash.ToString("0.00");
                    }
                    //Ready to make payment
                    ReadyToMakePayment = true;
                }
                else
                {
                    // Answering No clears the student and disables paying, so a new search or pick
                    // is needed.
                    this.CleaningUp();
                }

            }
            else
            {
                // Cash covers the payment, so it is saved at once with no prompt, and lblChange
                // keeps the change to hand back.
                TransID = SavePayment();
                ReadyToMakePayment = false;
                //print receipt
                PrintReceipt(TransID);
            }
        }

        private string SavePayment()
        {
            // The payment holds only the student, the semester, the total and the user stamps; the
            // data layer returns the transaction ID.
            Payment thePayment = new Payment();
            thePayment.PaymentStudentID = this.StudentID;
            thePayment.PaymentSemesterID = this.SemesterID;
            // The saved total is whatever is in the payment box, which staff can edit and a
            // confirmed short payment overwrites.
            thePayment.PaymentTotal = Convert.ToDouble(txtPayment.Text.Trim());
            // The same current user is recorded as both the creator and the modifier of the new
            // payment.
            thePayment.PaymentCreatedBy = m_DataLayer.CurrentUser.UserFID;
            thePayment.PaymentModifiedBy = m_DataLayer.CurrentUser.UserFID;

            TransID = m_DataLayer.MakePayment(thePayment);

            // An empty transaction ID means nothing was recorded, so the main list is refreshed
            // only when an ID comes back.
            if (TransID != String.Empty)
            {
                theTELLERA.DisplayPaymentByEmployeeListView(this.SemesterID);
            }
            // Returned to MakePayment, which passes it to PrintReceipt.
            return TransID;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Disposing the form closes it and releases its controls.
            this.Dispose();
        }
        private void PrintReceipt(string TransID)
        {

            // The receipt form gets the data layer, the semester and the transaction ID that the
            // save just returned.
            FrmPrintingPaymentReceipt theFrmPrintingPaymentReceipt = new FrmPrintingPaymentReceipt(m_DataLayer, SemesterID, TransID, -1);
            // This blocks until the receipt form closes.
            theFrmPrintingPaymentReceipt.ShowDialog();
            // Repaints this form once the receipt dialog has closed.
            this.Refresh();

            // Only DisplayStudentInfo turns paying back on, so each payment needs the student to
            // be loaded again.
            btnPay.Enabled = false;
        }

        private void txtStudentNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode.ToString().Equals("Enter"))
            {
                Searched = true;
                DoSearch();
            }
        }

        private void FrmAddNewPayment_Load(object sender, System.EventArgs e)
        {
            // Adds this form to frmMain.openForms when it first loads.
            frmMain.openForms.Add(this);
        }

        private void FrmAddNewPayment_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the same path as Make Payment, including the confirm step for
                // short cash.
                this.MakePayment();
            }
        }

        private void InitialiseUILanguage()
        {
            // Each fixed caption is replaced by the text Helper.GetTextByControl returns for that
            // control. The value labels filled at run time, and the "OR" label, are not in this
            // list.
            this.Text = Helper.GetTextByControl(this);
            this.btnClose.Text = Helper.GetTextByControl(btnClose);
            this.btnPay.Text = Helper.GetTextByControl(btnPay);
            this.btnCleaning.Text = Helper.GetTextByControl(btnCleaning);
            this.btnSearch.Text = Helper.GetTextByControl(btnSearch);
            this.gbSearch.Text = Helper.GetTextByControl(gbSearch);
            this.gbStudent.Text = Helper.GetTextByControl(gbStudent);
            this.lblStudentNumber.Text = Helper.GetTextByControl(lblStudentNumber);
            this.lblBarcode.Text = Helper.GetTextByControl(lblBarcode);
            this.lblGrade.Text = Helper.GetTextByControl(lblGrade);
            this.lblStudent.Text = Helper.GetTextByControl(lblStudent);
            this.lblClass.Text = Helper.GetTextByControl(lblClass);
            this.lblDOB1.Text = Helper.GetTextByControl(lblDOB1);
            this.lblSex1.Text = Helper.GetTextByControl(lblSex1);
            this.lblType1.Text = Helper.GetTextByControl(lblType1);
            this.lblFee1.Text = Helper.GetTextByControl(lblFee1);
            this.lblDiscount1.Text = Helper.GetTextByControl(lblDiscount1);
            this.lblPaied1.Text = Helper.GetTextByControl(lblPaied1);
            this.lblBalance1.Text = Helper.GetTextByControl(lblBalance1);
            this.lblPayment.Text = Helper.GetTextByControl(lblPayment);
            this.lblChange1.Text = Helper.GetTextByControl(lblChange1);
            this.lblCash.Text = Helper.GetTextByControl(lblCash);
        }

        private void txtBarcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A typed or scanned barcode ends with Enter.
            if (e.KeyCode == Keys.Enter && txtBarcode.Text != string.Empty)
            {
                this.Searched = true;
                this.DoSearch();
                // The box is cleared so the next barcode starts empty.
                txtBarcode.Text = string.Empty;
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file set on helpProvider1 at its keyword index, using a translated
            // menu caption as the keyword.
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuAccountingSemester.mItemNewPayment"));
        }
	}
}
