/*
 * Dialog that links one employee to the subject whose ID the caller passes in. The constructor
 * builds the controls, replaces their captions through Helper, and fills the employee combo from
 * GetEmployeeNotInSubjectGroupList. Ticking Show All reloads the combo from GetEmployeeList
 * instead. Choosing a name resolves it to an ID through theEmployeeList, shows that employee's
 * details and enables Apply. Apply, or Enter while Apply is enabled, inserts the pairing and
 * disposes the form; a result of OK tells the caller that one row was written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALDA_Lib;

namespace TELLERA
{
    public class FrmAddEmployeeSubject : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbShowAll;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblUniversity;
        private System.Windows.Forms.Label lblQualification;
        private System.Windows.Forms.Label lblGraduationDate;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label lblUniversity1;
        private System.Windows.Forms.Label lblQualification1;
        private System.Windows.Forms.Label lblGraduationDate1;
        private System.Windows.Forms.Label lblGradudateDate1;
        private System.Windows.Forms.Label lblEmployee1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set once in the constructor and used for every list, detail and insert call, so it must
        /// be non-null before InitialiseFrom runs.
        /// </summary>
        private DataLayer m_DataLayer = null;
        /// <summary>
        /// Holds -1 only until the constructor copies in SID; every insert sends this value
        /// unchanged.
        /// </summary>
        private int SubjectID = -1;
        /// <summary>
        /// The list most recently used to fill the combo, kept so a chosen name can be mapped back
        /// to its employee record.
        /// </summary>
        private EmployeeWR.Employee[] theEmployeeList = null;
        /// <summary>
        /// The ID sent with the insert, for example 7 once a name belonging to employee 7 has been
        /// chosen.
        /// </summary>
        private int EmployeeID = -1;

        public FrmAddEmployeeSubject(DataLayer dl, int SID)
        {
            // Order matters here. Controls must exist before their Tag keys can be translated, and
            // m_DataLayer must be set before InitialiseFrom loads employees.
            this.Cursor = Cursors.WaitCursor;
            
            InitializeComponent();
            InitialiseUILanguage();
            m_DataLayer = dl;
            SubjectID = SID;
            InitialiseFrom();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls with a Tag carry a lookup key that InitialiseUILanguage passes to Helper, so
        /// their Text here is only a fallback. The untagged labels lblUniversity, lblQualification
        /// and lblGraduationDate stay blank until an employee's details load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddEmployeeSubject));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblGradudateDate1 = new System.Windows.Forms.Label();
            this.lblEmployee1 = new System.Windows.Forms.Label();
            this.lblGraduationDate = new System.Windows.Forms.Label();
            this.lblQualification = new System.Windows.Forms.Label();
            this.lblQualification1 = new System.Windows.Forms.Label();
            this.lblUniversity = new System.Windows.Forms.Label();
            this.lblUniversity1 = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.ckbShowAll = new System.Windows.Forms.CheckBox();
            this.lblGraduationDate1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();

            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblGradudateDate1);
            this.groupBox1.Controls.Add(this.lblEmployee1);
            this.groupBox1.Controls.Add(this.lblGraduationDate);
            this.groupBox1.Controls.Add(this.lblQualification);
            this.groupBox1.Controls.Add(this.lblQualification1);
            this.groupBox1.Controls.Add(this.lblUniversity);
            this.groupBox1.Controls.Add(this.lblUniversity1);
            this.groupBox1.Controls.Add(this.cmbEmployee);
            this.groupBox1.Controls.Add(this.ckbShowAll);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblGradudateDate1
            // 
            this.lblGradudateDate1.Location = new System.Drawing.Point(16, 112);
            this.lblGradudateDate1.Name = "lblGradudateDate1";
            this.lblGradudateDate1.Size = new System.Drawing.Size(104, 23);
            this.lblGradudateDate1.TabIndex = 9;
            this.lblGradudateDate1.Tag = "FrmEmployee.GraduationDate";
            this.lblGradudateDate1.Text = "Gradu Date:";
            // 
            // lblEmployee1
            // 
            this.lblEmployee1.Location = new System.Drawing.Point(16, 40);
            this.lblEmployee1.Name = "lblEmployee1";
            this.lblEmployee1.Size = new System.Drawing.Size(72, 23);
            this.lblEmployee1.TabIndex = 8;
            this.lblEmployee1.Tag = "Global.Employee";
            this.lblEmployee1.Text = "Employee:";
            // 
            // lblGraduationDate
            // 
            this.lblGraduationDate.Location = new System.Drawing.Point(136, 112);
            this.lblGraduationDate.Name = "lblGraduationDate";
            this.lblGraduationDate.Size = new System.Drawing.Size(160, 23);
            this.lblGraduationDate.TabIndex = 7;
            // 
            // lblQualification
            // 
            this.lblQualification.Location = new System.Drawing.Point(96, 88);
            this.lblQualification.Name = "lblQualification";
            this.lblQualification.Size = new System.Drawing.Size(200, 23);
            this.lblQualification.TabIndex = 5;
            // 
            // lblQualification1
            // 
            this.lblQualification1.Location = new System.Drawing.Point(16, 88);
            this.lblQualification1.Name = "lblQualification1";
            this.lblQualification1.Size = new System.Drawing.Size(72, 23);
            this.lblQualification1.TabIndex = 4;
            this.lblQualification1.Tag = "FrmTELLERA.ListView.EmployeeSubjectListView.Qualification";
            this.lblQualification1.Text = "Qualification:";
            // 
            // lblUniversity
            // 
            this.lblUniversity.Location = new System.Drawing.Point(96, 64);
            this.lblUniversity.Name = "lblUniversity";
            this.lblUniversity.Size = new System.Drawing.Size(200, 23);
            this.lblUniversity.TabIndex = 3;
            // 
            // lblUniversity1
            // 
            this.lblUniversity1.Location = new System.Drawing.Point(16, 64);
            this.lblUniversity1.Name = "lblUniversity1";
            this.lblUniversity1.Size = new System.Drawing.Size(72, 23);
            this.lblUniversity1.TabIndex = 2;
            this.lblUniversity1.Tag = "FrmEmployee.University";
            this.lblUniversity1.Text = "University:";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.Location = new System.Drawing.Point(96, 40);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(200, 21);
            this.cmbEmployee.TabIndex = 1;
            this.cmbEmployee.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            // 
            // ckbShowAll
            // 
            this.ckbShowAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbShowAll.Location = new System.Drawing.Point(96, 16);
            this.ckbShowAll.Name = "ckbShowAll";
            this.ckbShowAll.Size = new System.Drawing.Size(152, 24);
            this.ckbShowAll.TabIndex = 0;
            this.ckbShowAll.Tag = "FrmEmployee.ShowAllEmployee";
            this.ckbShowAll.Text = "Show All Employees";
            this.ckbShowAll.CheckedChanged += new System.EventHandler(this.ckbShowAll_CheckedChanged);
            // 
            // lblGraduationDate1
            // 
            this.lblGraduationDate1.Location = new System.Drawing.Point(0, 0);
            this.lblGraduationDate1.Name = "lblGraduationDate1";
            this.lblGraduationDate1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(160, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(240, 160);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(80, 160);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Tag = "Global.Button.btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
            // 
            // FrmAddEmployeeSubject
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 192);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddEmployeeSubject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmEmployee.AddEmployeeToSubjectGroup";
            this.Text = "Add Employee to Subject";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddEmployeeSubject_KeyDown);
            this.Load += new System.EventHandler(this.FrmAddEmployeeSubject_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Loads the same list as an unticked Show All box, so the combo and the checkbox agree
        /// when the form opens.
        /// </summary>
        private void InitialiseFrom()
        {
            // Stays disabled until a selected employee's details load.
            btnApply.Enabled = false;

            //
            // Get Employee List
            //
            InitialiseComboBox(false);

        }

        /// <summary>
        /// Fills the combo with names only, in list order. Selection is later resolved by name
        /// against theEmployeeList. When the data layer returns null, the combo keeps its existing
        /// items.
        /// </summary>
        private void InitialiseComboBox(bool ShowAll)
        {
            EmployeeWR.Employee[] theNewList = null;
            if (ShowAll)
            {
                theNewList = m_DataLayer.GetEmployeeList();
            }
            else
            {
                theNewList = m_DataLayer.GetEmployeeNotInSubjectGroupList();
            }

            if (theNewList != null)
            {
                theEmployeeList = theNewList;
                // The old items are cleared only once a non-null list has arrived, so the combo
                // and theEmployeeList always come from the same call.
                cmbEmployee.Items.Clear();
                cmbEmployee.SelectedItem = String.Empty;
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    cmbEmployee.Items.Add(((EmployeeWR.Employee)theEmployeeList[i]).EmployeeName);
                }
            }
        }

        /// <summary>
        /// Apply and the Enter key both go through SaveEmployeeSubject, so a save behaves the same
        /// either way.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            SaveEmployeeSubject();
        }

        /// <summary>
        /// Closes the dialog whatever the outcome. The result is OK only when the insert reports
        /// exactly one row. A failed or thrown insert leaves DialogResult at None, and the
        /// exception is only logged.
        /// </summary>
        private void SaveEmployeeSubject()
        {
            try
            {
                // Reset first so that a stale result from earlier cannot survive a failed save.
                this.DialogResult = DialogResult.None;
                this.Cursor = Cursors.WaitCursor;
                // Disabled for the duration so Enter or a second click cannot start another
                // insert.
                btnApply.Enabled = false;

                // With SID 12 and employee 7 chosen, the record carries ESSubjectID 12 and
                // ESEmployeeID 7.
                EmployeeWR.EmployeeSubject theEmployeeSubject = new EmployeeWR.EmployeeSubject();
                theEmployeeSubject.ESSubjectID = this.SubjectID;
                theEmployeeSubject.ESEmployeeID = this.EmployeeID;

                int intResult = m_DataLayer.InsertEmployeeSubject(theEmployeeSubject);

                // Any other count, such as 0, leaves DialogResult at None, which the caller sees
                // as not saved.
                if (intResult == 1)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The message and the stack trace are joined with CRLF into a single log entry.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs on success and on failure alike, so this form cannot be reused after Apply.
                this.Dispose();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before Dispose so the caller reads Cancel once the dialog
            // closes.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// The data layer is queried again on every toggle. Ticking loads the full employee list;
        /// unticking goes back to the narrower list loaded at start-up.
        /// </summary>
        private void ckbShowAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ckbShowAll.Checked == true)
            {
                InitialiseComboBox(true);
            }
            else
            {
                InitialiseComboBox(false);
            }
        }

        /// <summary>
        /// Maps the chosen name back to an ID. With duplicate names the first match wins. If
        /// nothing matches, EmployeeID keeps its previous value, which starts at -1.
        /// </summary>
        private void cmbEmployee_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Cleared before the null check so that an emptied selection shows no leftover
            // details.
            lblUniversity.Text = String.Empty;
            lblQualification.Text = String.Empty;
            lblGraduationDate.Text = String.Empty;

            if (cmbEmployee.SelectedItem == null)
            {
                btnApply.Enabled = false;
                return;
            }

            if (theEmployeeList != null)
            {
                for (int i = 0; i < theEmployeeList.Length; i++)
                {
                    // Names are compared by exact, case-sensitive string equality with the combo
                    // text, because the combo holds names and not IDs.
                    if (((EmployeeWR.Employee)theEmployeeList[i]).EmployeeName == cmbEmployee.SelectedItem.ToString())
                    {
                        EmployeeID = ((EmployeeWR.Employee)theEmployeeList[i]).EmployeeID;
                        break;
                    }
                }
            }

            // The details are fetched by ID on each selection instead of being read from the list
            // entry.
            EmployeeWR.Employee theEmployee = m_DataLayer.GetEmployeeDetails(EmployeeID);
            if (theEmployee != null)
            {
                lblUniversity.Text = theEmployee.EmployeeUni;
                lblQualification.Text = theEmployee.EmployeeQualification;
                lblGraduationDate.Text = theEmployee.EmployeeGraduationDate;

                // Apply is enabled only once details were found for the selected ID.
                btnApply.Enabled = true;
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file's keyword index at the fixed keyword "Room Type".
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "Room Type");
        }

        /// <summary>
        /// Registers this form in frmMain.openForms.
        /// </summary>
        private void FrmAddEmployeeSubject_Load(object sender, System.EventArgs e)
        {
            //
            // Keep track of what forms are open
            //
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// KeyPreview is on, so Enter is seen here from any control. It saves only while Apply is
        /// enabled.
        /// </summary>
        private void FrmAddEmployeeSubject_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Checking btnApply.Enabled keeps Enter from saving before an employee's details have
            // loaded, or while a save is already under way.
            if (e.KeyCode == Keys.Enter && btnApply.Enabled == true)
            {
                SaveEmployeeSubject();
            }
        }

        /// <summary>
        /// Each caption is looked up by passing the control itself, whose Tag was set in
        /// InitializeComponent. Untagged labels are left alone because they display data.
        /// </summary>
        private void InitialiseUILanguage()
        {
            this.Text = Helper.GetTextByControl(this);
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);
            lblEmployee1.Text = Helper.GetTextByControl(lblEmployee1);
            lblUniversity1.Text = Helper.GetTextByControl(lblUniversity1);
            lblQualification1.Text = Helper.GetTextByControl(lblQualification1);
            lblGradudateDate1.Text = Helper.GetTextByControl(lblGradudateDate1);
            ckbShowAll.Text = Helper.GetTextByControl(ckbShowAll);
        }

    }
}
