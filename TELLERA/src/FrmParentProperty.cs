/*
 * Shows one parent record for editing and writes it back through DataLayer.UpdateParent. The
 * constructor applies the translated captions. InitialiseForm then fetches the title and
 * relationship lists into the combo boxes and copies the record into the controls. Each field's
 * change handler compares its control with the loaded record and sets that field's flag, and
 * FormDataChange decides from the flags whether Apply is enabled. Apply, or Enter, calls
 * SaveParent, which builds a fresh Parent from the trimmed control values and disposes the dialog.
 * Opening the children tab fetches the parent's students into the list, and double-clicking one
 * opens a student dialog; an OK or failed result is reported on frmMain's message panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;
using TELLERA.StudentWR;

namespace TELLERA
{
	/// <summary>
	/// Edit dialog for one parent record. Apply is enabled only while at least one field differs
	/// from the loaded record, and the children list loads only when its tab is first opened.
	/// </summary>
	public class FrmParentProperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pages are added in the order general, note, children. That order, and not each page's
        /// TabIndex, decides SelectedIndex, so tabGeneral has TabIndex 2 yet sits at position 0.
        /// </summary>
        private TabControl tabControl1;
        /// <summary>
        /// Filled with the title names from GetTitleList. Only SelectedIndexChanged is wired, so
        /// its change flag is updated when an entry is picked from the list.
        /// </summary>
        private ComboBox cmbTitle;
        /// <summary>
        /// Checked by default in the designer. InitialiseForm replaces that with the stored status
        /// when a parent is given, so with no parent the dialog shows the record as active.
        /// </summary>
        private CheckBox ckbStatus;
        private ComboBox cmbRelationship;
        private TextBox txtName;
        private CheckBox ckbPrimary;
        private TextBox txtOccupation;
        private GroupBox groupBox1;
        private TextBox txtAddress1;
        private TextBox txtAddress2;
        private TextBox txtPCode;
        private TextBox txtCompany;
        private GroupBox groupBox2;
        private TextBox txtHPhone;
        private TextBox txtWPhone;
        private TextBox txtMobile;
        private TextBox txtEmail;
        private Button btnCancel;
        private Button btnApply;
        private RichTextBox txtNote;
        /// <summary>
        /// Stays empty, without columns, until the children tab is first selected.
        /// InitializelLstView1 then builds its four columns, and DisplayListView builds its rows.
        /// </summary>
        private ListView listView1;
        private Button btnHelp;
        /// <summary>
        /// Its HelpNamespace is the application start-up folder joined with the configured
        /// SupportPath value and the help file name. btnHelp_Click opens that file at a keyword.
        /// </summary>
        private HelpProvider helpProvider1;
        private TabPage tabGeneral;
        private TabPage tabChildren;
        private Label lblTitle;
        private Label lblRelationship;
        private Label lblName;
        private Label lblOccupation;
        private Label lblAddress2;
        private Label lblPCode;
        private Label lblCompany;
        private Label lblHPhone;
        private Label lblWPhone;
        private Label lblEmail;
        private Label lblMobile;
        private TabPage tabNote;
        private Label lblAddress1;
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Supplies the title, relationship and student lists and performs the update. The same
        /// instance is handed to the student dialog.
        /// </summary>
        DataLayer m_DataLayer = null;
        /// <summary>
        /// Copied from theParent in InitialiseForm and sent unchanged as the ID of the updated
        /// record.
        /// </summary>
        int ParentID = -1;
        /// <summary>
        /// The record as loaded. It is never written to here, so every change handler compares
        /// against the original values, and SaveParent sends a new Parent instead.
        /// </summary>
        Parent theParent = null;
        Title[] theTitleList = null;
        Relationship[] theRelationshipList = null;
        /// <summary>
        /// The owner cast to frmMain. Its MessagePanel shows the student update result, and it
        /// becomes the owner argument of FrmStudentProperty.
        /// </summary>
        frmMain theParentF = null;
        /// <summary>
        /// Set once the children tab has been filled, so the list is not reloaded on later tab
        /// switches.
        /// </summary>
        bool bChecked = false;
        /// <summary>
        /// Stays true until InitialiseForm has filled every field. Setting the controls there
        /// raises their change events, and the handlers ignore them while this is true, so loading
        /// never enables Apply. If any early return in InitialiseForm is taken, it stays true and
        /// editing never enables Apply.
        /// </summary>
        bool bFirstTime = true;
        /// <summary>
        /// One flag per editable field, in this order: title, relationship, name, occupation,
        /// status, primary, address 1, address 2, post code, company, home phone, work phone,
        /// mobile, email, note. FormDataChange enables Apply while any flag is set.
        /// </summary>
        bool bChanged1 = false;
        bool bChanged2 = false;
        bool bChanged3 = false;
        bool bChanged4 = false;
        bool bChanged5 = false;
        bool bChanged6 = false;
        bool bChanged7 = false;
        bool bChanged8 = false;
        bool bChanged9 = false;
        bool bChanged10 = false;
        bool bChanged11 = false;
        bool bChanged12 = false;
        bool bChanged13 = false;
        bool bChanged14 = false;
        /// <summary>
        /// bChanged15 is the note flag. A new editable field needs its own flag, a handler that
        /// sets it, and a term in the FormDataChange condition.
        /// </summary>
        bool bChanged15 = false;

        /// <summary>
        /// The owner must be a frmMain, because the cast throws otherwise. It receives status
        /// messages and is passed on to student dialogs. The order matters. The controls must exist
        /// before the language text is applied, and InitialiseForm runs last so the parent's name
        /// replaces the translated title.
        /// </summary>
        public  FrmParentProperty(DataLayer  dl, Parent prt, Form f)
        {
            // The wait cursor covers the data-layer calls that InitialiseForm makes before the
            // form is shown.
            this.Cursor = Cursors.WaitCursor;
            InitializeComponent();
            InitialiseUILanguage();

            m_DataLayer = dl;
            // A null f also passes this cast, so the failure only surfaces later, when
            // MessagePanel is used.
            theParentF = (frmMain)f;
            theParent = prt;

            InitialiseForm();
            this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Called directly by btnCancel_Click and by SaveParent's finally block, which is how this
		/// dialog closes after Cancel or a save.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates and places every control and wires the handlers. The combo, text and check box
		/// handlers feed change tracking, the tab handler loads the children list, and Load and
		/// KeyDown register the form and save on Enter. InitialiseUILanguage replaces the caption
		/// texts set here for the labels, tabs, buttons and check boxes it lists.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmParentProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtMobile = new System.Windows.Forms.TextBox();
			this.lblMobile = new System.Windows.Forms.Label();
			this.txtWPhone = new System.Windows.Forms.TextBox();
			this.lblWPhone = new System.Windows.Forms.Label();
			this.txtHPhone = new System.Windows.Forms.TextBox();
			this.lblHPhone = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblPCode = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOccupation = new System.Windows.Forms.TextBox();
			this.lblOccupation = new System.Windows.Forms.Label();
			this.ckbPrimary = new System.Windows.Forms.CheckBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.cmbRelationship = new System.Windows.Forms.ComboBox();
			this.lblRelationship = new System.Windows.Forms.Label();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.cmbTitle = new System.Windows.Forms.ComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.tabChildren = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabChildren.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Controls.Add(this.tabChildren);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(330, 384);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.txtEmail);
			this.tabGeneral.Controls.Add(this.lblEmail);
			this.tabGeneral.Controls.Add(this.txtMobile);
			this.tabGeneral.Controls.Add(this.lblMobile);
			this.tabGeneral.Controls.Add(this.txtWPhone);
			this.tabGeneral.Controls.Add(this.lblWPhone);
			this.tabGeneral.Controls.Add(this.txtHPhone);
			this.tabGeneral.Controls.Add(this.lblHPhone);
			this.tabGeneral.Controls.Add(this.groupBox2);
			this.tabGeneral.Controls.Add(this.txtCompany);
			this.tabGeneral.Controls.Add(this.lblCompany);
			this.tabGeneral.Controls.Add(this.txtPCode);
			this.tabGeneral.Controls.Add(this.lblPCode);
			this.tabGeneral.Controls.Add(this.txtAddress2);
			this.tabGeneral.Controls.Add(this.lblAddress2);
			this.tabGeneral.Controls.Add(this.txtAddress1);
			this.tabGeneral.Controls.Add(this.lblAddress1);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.txtOccupation);
			this.tabGeneral.Controls.Add(this.lblOccupation);
			this.tabGeneral.Controls.Add(this.ckbPrimary);
			this.tabGeneral.Controls.Add(this.txtName);
			this.tabGeneral.Controls.Add(this.lblName);
			this.tabGeneral.Controls.Add(this.cmbRelationship);
			this.tabGeneral.Controls.Add(this.lblRelationship);
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.cmbTitle);
			this.tabGeneral.Controls.Add(this.lblTitle);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(322, 358);
			this.tabGeneral.TabIndex = 2;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(96, 328);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(216, 20);
			this.txtEmail.TabIndex = 27;
			this.txtEmail.Text = "";
			this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(16, 328);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(80, 23);
			this.lblEmail.TabIndex = 26;
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			// 
			// txtMobile
			// 
			this.txtMobile.Location = new System.Drawing.Point(96, 304);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(120, 20);
			this.txtMobile.TabIndex = 25;
			this.txtMobile.Text = "";
			this.txtMobile.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
			// 
			// lblMobile
			// 
			this.lblMobile.Location = new System.Drawing.Point(16, 304);
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Size = new System.Drawing.Size(80, 23);
			this.lblMobile.TabIndex = 24;
			this.lblMobile.Tag = "Global.Mobile";
			this.lblMobile.Text = "Mobile:";
			// 
			// txtWPhone
			// 
			this.txtWPhone.Location = new System.Drawing.Point(96, 280);
			this.txtWPhone.Name = "txtWPhone";
			this.txtWPhone.Size = new System.Drawing.Size(120, 20);
			this.txtWPhone.TabIndex = 23;
			this.txtWPhone.Text = "";
			this.txtWPhone.TextChanged += new System.EventHandler(this.txtWPhone_TextChanged);
			// 
			// lblWPhone
			// 
			this.lblWPhone.Location = new System.Drawing.Point(16, 280);
			this.lblWPhone.Name = "lblWPhone";
			this.lblWPhone.Size = new System.Drawing.Size(80, 23);
			this.lblWPhone.TabIndex = 22;
			this.lblWPhone.Tag = "FrmParent.WPhone";
			this.lblWPhone.Text = "Work Phone:";
			// 
			// txtHPhone
			// 
			this.txtHPhone.Location = new System.Drawing.Point(96, 256);
			this.txtHPhone.Name = "txtHPhone";
			this.txtHPhone.Size = new System.Drawing.Size(120, 20);
			this.txtHPhone.TabIndex = 21;
			this.txtHPhone.Text = "";
			this.txtHPhone.TextChanged += new System.EventHandler(this.txtHPhone_TextChanged);
			// 
			// lblHPhone
			// 
			this.lblHPhone.Location = new System.Drawing.Point(16, 256);
			this.lblHPhone.Name = "lblHPhone";
			this.lblHPhone.Size = new System.Drawing.Size(80, 23);
			this.lblHPhone.TabIndex = 20;
			this.lblHPhone.Tag = "FrmParent.HPhone";
			this.lblHPhone.Text = "Home Phone:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 240);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(304, 4);
			this.groupBox2.TabIndex = 19;
			this.groupBox2.TabStop = false;
			// 
			// txtCompany
			// 
			this.txtCompany.Location = new System.Drawing.Point(80, 208);
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(232, 20);
			this.txtCompany.TabIndex = 18;
			this.txtCompany.Text = "";
			this.txtCompany.TextChanged += new System.EventHandler(this.txtCompany_TextChanged);
			// 
			// lblCompany
			// 
			this.lblCompany.Location = new System.Drawing.Point(16, 208);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(56, 23);
			this.lblCompany.TabIndex = 17;
			this.lblCompany.Tag = "FrmParent.Company";
			this.lblCompany.Text = "Company:";
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(80, 184);
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.TabIndex = 16;
			this.txtPCode.Text = "";
			this.txtPCode.TextChanged += new System.EventHandler(this.txtPCode_TextChanged);
			// 
			// lblPCode
			// 
			this.lblPCode.Location = new System.Drawing.Point(16, 184);
			this.lblPCode.Name = "lblPCode";
			this.lblPCode.Size = new System.Drawing.Size(56, 23);
			this.lblPCode.TabIndex = 15;
			this.lblPCode.Tag = "Global.PCode";
			this.lblPCode.Text = "PCode:";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(80, 160);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(232, 20);
			this.txtAddress2.TabIndex = 14;
			this.txtAddress2.Text = "";
			this.txtAddress2.TextChanged += new System.EventHandler(this.txtAddress2_TextChanged);
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 160);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(56, 23);
			this.lblAddress2.TabIndex = 13;
			this.lblAddress2.Tag = "Global.Address2";
			this.lblAddress2.Text = "Address2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(80, 136);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(232, 20);
			this.txtAddress1.TabIndex = 12;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(16, 136);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(56, 23);
			this.lblAddress1.TabIndex = 11;
			this.lblAddress1.Tag = "Global.Address1";
			this.lblAddress1.Text = "Address1:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 120);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 4);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// txtOccupation
			// 
			this.txtOccupation.Location = new System.Drawing.Point(96, 88);
			this.txtOccupation.Name = "txtOccupation";
			this.txtOccupation.Size = new System.Drawing.Size(208, 20);
			this.txtOccupation.TabIndex = 9;
			this.txtOccupation.Text = "";
			this.txtOccupation.TextChanged += new System.EventHandler(this.txtOccupation_TextChanged);
			// 
			// lblOccupation
			// 
			this.lblOccupation.Location = new System.Drawing.Point(16, 88);
			this.lblOccupation.Name = "lblOccupation";
			this.lblOccupation.Size = new System.Drawing.Size(72, 23);
			this.lblOccupation.TabIndex = 8;
			this.lblOccupation.Tag = "FrmParent.Occupation";
			this.lblOccupation.Text = "Occupation:";
			// 
			// ckbPrimary
			// 
			this.ckbPrimary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ckbPrimary.Location = new System.Drawing.Point(224, 64);
			this.ckbPrimary.Name = "ckbPrimary";
			this.ckbPrimary.Size = new System.Drawing.Size(88, 24);
			this.ckbPrimary.TabIndex = 7;
			this.ckbPrimary.Tag = "FrmParent.Primary";
			this.ckbPrimary.Text = "Primary";
			this.ckbPrimary.CheckedChanged += new System.EventHandler(this.ckbPrimary_CheckedChanged);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(96, 64);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(120, 20);
			this.txtName.TabIndex = 6;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(16, 64);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(72, 23);
			this.lblName.TabIndex = 5;
			this.lblName.Tag = "Global.Name";
			this.lblName.Text = "Name:";
			// 
			// cmbRelationship
			// 
			this.cmbRelationship.Location = new System.Drawing.Point(96, 40);
			this.cmbRelationship.Name = "cmbRelationship";
			this.cmbRelationship.Size = new System.Drawing.Size(144, 21);
			this.cmbRelationship.TabIndex = 4;
			this.cmbRelationship.SelectedIndexChanged += new System.EventHandler(this.cmbRelationship_SelectedIndexChanged);
			// 
			// lblRelationship
			// 
			this.lblRelationship.Location = new System.Drawing.Point(16, 40);
			this.lblRelationship.Name = "lblRelationship";
			this.lblRelationship.Size = new System.Drawing.Size(72, 23);
			this.lblRelationship.TabIndex = 3;
			this.lblRelationship.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Relationship";
			this.lblRelationship.Text = "Relationship:";
			// 
			// ckbStatus
			// 
			this.ckbStatus.Checked = true;
			this.ckbStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ckbStatus.Location = new System.Drawing.Point(232, 16);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.Size = new System.Drawing.Size(72, 24);
			this.ckbStatus.TabIndex = 2;
			this.ckbStatus.Tag = "Global.Active";
			this.ckbStatus.Text = "Activte";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// cmbTitle
			// 
			this.cmbTitle.Location = new System.Drawing.Point(96, 16);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Size = new System.Drawing.Size(120, 21);
			this.cmbTitle.TabIndex = 1;
			this.cmbTitle.SelectedIndexChanged += new System.EventHandler(this.cmbTitle_SelectedIndexChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(72, 23);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Title";
			this.lblTitle.Text = "Title:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(322, 358);
			this.tabNote.TabIndex = 0;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(322, 358);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// tabChildren
			// 
			this.tabChildren.Controls.Add(this.listView1);
			this.tabChildren.Location = new System.Drawing.Point(4, 22);
			this.tabChildren.Name = "tabChildren";
			this.tabChildren.Size = new System.Drawing.Size(322, 358);
			this.tabChildren.TabIndex = 1;
			this.tabChildren.Tag = "FrmParent.Children";
			this.tabChildren.Text = "Children";
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(322, 168);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(168, 392);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Location = new System.Drawing.Point(248, 392);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Location = new System.Drawing.Point(88, 392);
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
			// FrmParentProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 424);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmParentProperty";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmParent.Parent";
			this.Text = "Parent Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmParentProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmParentProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabChildren.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The combo boxes are filled before SelectedItem is assigned, because SelectedItem only
        /// selects a value already in Items. An unmatched stored title or relationship leaves
        /// nothing selected. Failures are logged and not rethrown, so the dialog still opens with
        /// whatever was filled so far.
        /// </summary>
        private void InitialiseForm()
        {
            try
            {
                btnApply.Enabled = false;

                // Each list must arrive before the next step. A null title list returns before
                // relationships are fetched, and a null relationship list returns before any
                // record field is shown.
                theTitleList = m_DataLayer.GetTitleList();
                if (theTitleList == null)
                    return;
                InitialiseComboxTitle(theTitleList);
                theRelationshipList = m_DataLayer.GetRelationshipList();
                if (theRelationshipList == null)
                    return;
                InitialiseComboxRelationship(theRelationshipList);

                // With no parent, the controls keep their designer defaults, including a checked
                // status box, and the caption stays the translated one.
                if (theParent == null)
                    return;

                ParentID = theParent.ParentID;
                this.Text = theParent.ParentName;
                // When the stored title is not among the list names, SelectedItem stays null, and
                // saving then fails in SaveParent until a title is picked.
                cmbTitle.SelectedItem = theParent.ParentTitle;
                cmbRelationship.SelectedItem = theParent.ParentRelation;
                txtName.Text = theParent.ParentName;
                txtOccupation.Text = theParent.ParentOccupation;
                // Any nonzero stored value shows as checked. Saving writes back only 1 or 0.
                ckbPrimary.Checked = Convert.ToBoolean(theParent.ParentPrimary);
                ckbStatus.Checked = Convert.ToBoolean(theParent.ParentStatus);

                txtAddress1.Text = theParent.ParentAddress1;
                txtAddress2.Text = theParent.ParentAddress2;
                txtPCode.Text = theParent.ParentPCode;
                txtCompany.Text = theParent.ParentCompany;

                txtHPhone.Text = theParent.ParentHomePhone;
                txtWPhone.Text = theParent.ParentWorkPhone;
                txtMobile.Text = theParent.ParentMobile;
                txtEmail.Text = theParent.ParentEmail;

                txtNote.Text = theParent.ParentNote;

                // This must stay the last step of the fill. Moving it earlier lets the remaining
                // assignments set change flags.
                bFirstTime = false;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Adds the names in array order without clearing the list first, so it suits one call per
        /// form. If a name is repeated, assigning SelectedItem later selects its first entry.
        /// </summary>
        private void InitialiseComboxTitle(Title[] theTitleList)
        {
            if (theTitleList != null)
            {
                for (int i = 0; i < theTitleList.Length; i++)
                {
                    cmbTitle.Items.Add(theTitleList[i].TitleName);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the title list, using each entry's Relation text.
        /// </summary>
        private void InitialiseComboxRelationship(Relationship[] theRelationshipList)
        {
            if (theRelationshipList != null)
            {
                for (int i = 0; i < theRelationshipList.Length; i++)
                {
                    cmbRelationship.Items.Add(theRelationshipList[i].Relation);
                }
            }
        }

        /// <summary>
        /// Clear removes the columns as well as the items, so the columns are rebuilt from scratch
        /// here. The date column uses the same width as the first two columns.
        /// </summary>
        private void InitializelLstView1()
        {
            listView1.Clear();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.CheckBoxes = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            ColumnHeader listCol1 = new ColumnHeader();
            // Header texts come from language resource keys, so they follow the UI language like
            // the other captions.
            listCol1.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentNo");
            listCol1.Width = 80;
            ColumnHeader listCol2 = new ColumnHeader();
            listCol2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ClassStudentResultListView.StudentName");
            listCol2.Width = 80;
            ColumnHeader listCol3 = new ColumnHeader();
            // No width is set, so this column keeps the ColumnHeader default width.
            listCol3.Text = Helper.GetValueByKey("Global.Sex");
            ColumnHeader listCol4 = new ColumnHeader();
            listCol4.Text = Helper.GetValueByKey("Global.DateOfBrith");
            listCol4.Width = 80;

            listView1.Columns.Add(listCol1);
            listView1.Columns.Add(listCol2);
            listView1.Columns.Add(listCol3);
            listView1.Columns.Add(listCol4);
        }

        /// <summary>
        /// Reads from theParent. It is reached only after the form is shown, and it needs a
        /// non-null parent.
        /// </summary>
        private void DisplayListView()
        {
            listView1.Items.Clear();
            Student[] theStudentList = m_DataLayer.GetStudentListByParent(theParent.ParentID);
            // A null result leaves the list with its headers and no rows.
            if (theStudentList != null)
            {
                // BeginUpdate and EndUpdate hold back repainting while the rows are added one by
                // one.
                listView1.BeginUpdate();

                for (int i = 0; i < theStudentList.Length; i++)
                {
                    // Items is cleared above and one item is added per student, so Items[i] below
                    // is this item.
                    ListViewItem item = new ListViewItem(theStudentList[i].StudentNumber.ToString());
                    // Subitems are added in column order: the number is the item text, then come
                    // name, sex and date of birth.
                    item.SubItems.Add(theStudentList[i].StudentName);
                    item.SubItems.Add(theStudentList[i].StudentSex);
                    // The date format comes from the language resources, so it follows the UI
                    // language rather than the system culture.
                    item.SubItems.Add(theStudentList[i].StudentDOB.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    listView1.Items.Add(item);
                    // The student ID is stored as a string and parsed back on double-click. The
                    // column shows the student number, which is a different value.
                    listView1.Items[i].Tag = theStudentList[i].StudentID.ToString();
                }

                listView1.EndUpdate();
            }
        }

        private void listView1_DoubleClick(object sender, System.EventArgs e)
        {
            // FocusedItem must be set. With FullRowSelect and MultiSelect off, a double-click on a
            // row focuses that row.
            int SID = int.Parse(listView1.FocusedItem.Tag.ToString());
            UpdateStudentAction(SID);
        }

        /// <summary>
        /// Cancel leaves the status message as it is. OK reports success, and any other result
        /// reports failure.
        /// </summary>
        private void UpdateStudentAction(int SID)
        {
            DialogResult d = DisplayStudentPropertyForm(SID);
            if (d == DialogResult.OK)
            {
                theParentF.MessagePanel.Text = "Updating student was successful.";
            }
            if (d != DialogResult.OK && d != DialogResult.Cancel)
            {
                theParentF.MessagePanel.Text = "Updating student was unsuccessful.";
            }
        }

        private DialogResult DisplayStudentPropertyForm(int SID)
        {
            // The student dialog gets this dialog's DataLayer, and it gets frmMain rather than
            // this form as its owner argument.
            FrmStudentProperty theFrmStudentProperty = new FrmStudentProperty(m_DataLayer, SID, theParentF);
            // ShowDialog blocks here until the student dialog closes, so the message is written
            // only after the user finishes with it.
            DialogResult d = theFrmStudentProperty.ShowDialog();
            // Repaints this form after the modal student dialog closes over it.
            this.Refresh();
            return d;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before disposing, so the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose(true);
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // This is the same save path as pressing Enter while Apply is enabled.
            SaveParent();
        }

        /// <summary>
        /// DialogResult starts as None and becomes OK only when UpdateParent reports at least one
        /// affected row. An exception or a zero row count leaves it at None. The finally block
        /// disposes the form on every path, including failure.
        /// </summary>
        private void SaveParent()
        {
            this.DialogResult = DialogResult.None;
            this.Cursor = Cursors.WaitCursor;
            // Disabling Apply at once also stops FrmParentProperty_KeyDown, which saves only while
            // Apply is enabled, from starting a second save.
            btnApply.Enabled = false;

            try
            {
                // Create a Parent WR.
                Parent p = new Parent();
                // ParentID stays -1 when the form was opened without a parent.
                p.ParentID = ParentID;
                // SelectedItem is null when nothing is selected, and ToString then throws. The
                // catch block logs that.
                p.ParentTitle = cmbTitle.SelectedItem.ToString();
                p.ParentRelation = cmbRelationship.SelectedItem.ToString();
                // Text fields are trimmed before saving, which matches the trimmed comparison in
                // the change handlers. A name edited from "abc" to "abc " leaves Apply off, and it
                // would be stored as "abc".
                p.ParentName = txtName.Text.Trim();
                p.ParentCompany = txtCompany.Text.Trim();
                p.ParentOccupation = txtOccupation.Text.Trim();
                // Check boxes map to 1 or 0, the same mapping the status and primary handlers use
                // for comparison.
                p.ParentStatus = ckbStatus.Checked ? 1 : 0;
                p.ParentPrimary = ckbPrimary.Checked ? 1 : 0;
                p.ParentAddress1 = txtAddress1.Text.Trim();
                p.ParentAddress2 = txtAddress2.Text.Trim();
                p.ParentPCode = txtPCode.Text.Trim();
                p.ParentHomePhone = txtHPhone.Text.Trim();
                p.ParentWorkPhone = txtWPhone.Text.Trim();
                p.ParentMobile = txtMobile.Text.Trim();
                p.ParentEmail = txtEmail.Text.Trim();
                p.ParentNote = txtNote.Text.Trim();

                // Every field is sent, not only those whose flags are set. A count of 0 leaves
                // DialogResult at None.
                int row = m_DataLayer.UpdateParent(p);
                if (row > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch(Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The caller can tell success from failure only by DialogResult, since the dialog
                // closes here either way.
                this.Dispose(true);
            }
        }
		
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The wait cursor is set and reset on every tab switch, though only the first visit to
            // the children tab does any loading.
            this.Cursor = Cursors.WaitCursor;
            // Index 2 is tabChildren, the third page added to tabControl1. bChecked loads the
            // children list only on the first visit, so later edits to the children show only
            // after the form is reopened.
            if (tabControl1.SelectedIndex == 2 && !bChecked)
            {
                InitializelLstView1();
                DisplayListView();
                bChecked = true;
            }
            this.Cursor = Cursors.Default;
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The help file path comes from helpProvider1, and the topic keyword comes from the
            // language resources.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyParent"));
        }

        private void cmbTitle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // theParent is tested as well as bFirstTime, so with no record loaded no field can be
            // marked changed.
            if (!bFirstTime && theParent != null)
            {
                // The trimmed text is compared with the stored value, so typing the original value
                // back clears the flag. Apply then turns off again if no other field differs.
                if (cmbTitle.Text.Trim() != theParent.ParentTitle)
                    bChanged1 = true;
                else
                    bChanged1 = false;

                FormDataChange();
            }
        }

        private void cmbRelationship_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                // Compared by the trimmed combo text, which after a pick from the list is the
                // selected relationship name.
                if (cmbRelationship.Text.Trim() != theParent.ParentRelation)
                    bChanged2 = true;
                else
                    bChanged2 = false;

                FormDataChange();
            }
        }

        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                // Example: with a loaded name of "abc", typing "abc  " still trims to "abc", so
                // bChanged3 stays false and Apply does not turn on for trailing spaces.
                if (txtName.Text.Trim() != theParent.ParentName)
                    bChanged3 = true;
                else
                    bChanged3 = false;

                FormDataChange();
            }
        }

        private void txtOccupation_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtOccupation.Text.Trim() != theParent.ParentOccupation)
                    bChanged4 = true;
                else
                    bChanged4 = false;

                FormDataChange();
            }
        }

        private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                // The check state becomes 1 or 0 so it can be compared with the stored integer
                // status.
                int tmpInt = ckbStatus.Checked ? 1 : 0;
                if (tmpInt != theParent.ParentStatus)
                    bChanged5 = true;
                else
                    bChanged5 = false;

                FormDataChange();
            }
        }

        private void ckbPrimary_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                int tmpInt = ckbPrimary.Checked ? 1 : 0;
                // Primary follows the same rule, using bChanged6.
                if (tmpInt != theParent.ParentPrimary)
                    bChanged6 = true;
                else
                    bChanged6 = false;

                FormDataChange();
            }
        }

        private void txtAddress1_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                // Address 1 uses bChanged7. The pattern is the same for each text field, with one
                // flag per field.
                if (txtAddress1.Text.Trim() != theParent.ParentAddress1)
                    bChanged7 = true;
                else
                    bChanged7 = false;

                FormDataChange();
            }
        }

        private void txtAddress2_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtAddress2.Text.Trim() != theParent.ParentAddress2)
                    bChanged8 = true;
                else
                    bChanged8 = false;

                FormDataChange();
            }
        }

        private void txtPCode_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtPCode.Text.Trim() != theParent.ParentPCode)
                    bChanged9 = true;
                else
                    bChanged9 = false;

                FormDataChange();
            }
        }

        private void txtCompany_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtCompany.Text.Trim() != theParent.ParentCompany)
                    bChanged10 = true;
                else
                    bChanged10 = false;

                FormDataChange();
            }
        }

        private void txtHPhone_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtHPhone.Text.Trim() != theParent.ParentHomePhone)
                    bChanged11 = true;
                else
                    bChanged11 = false;

                FormDataChange();
            }
        }

        private void txtWPhone_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtWPhone.Text.Trim() != theParent.ParentWorkPhone)
                    bChanged12 = true;
                else
                    bChanged12 = false;

                FormDataChange();
            }
        }

        private void txtMobile_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtMobile.Text.Trim() != theParent.ParentMobile)
                    bChanged13 = true;
                else
                    bChanged13 = false;

                FormDataChange();
            }
        }

        private void txtEmail_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                if (txtEmail.Text.Trim() != theParent.ParentEmail)
                    bChanged14 = true;
                else
                    bChanged14 = false;

                FormDataChange();
            }
        }

        private void txtNote_TextChanged(object sender, System.EventArgs e)
        {
            if (!bFirstTime && theParent != null)
            {
                // The rich text note is trimmed too, so new lines or spaces added only at the end
                // of the note do not count as a change.
                if (txtNote.Text.Trim() != theParent.ParentNote)
                    bChanged15 = true;
                else
                    bChanged15 = false;

                FormDataChange();
            }
        }

        private void FormDataChange()
        {
            // This is recomputed from all flags on every change, so clearing one flag cannot
            // disable Apply while another field still differs.
            if (bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 || bChanged6 || bChanged7 || bChanged8 || bChanged9 || bChanged10 || bChanged11 || bChanged12 || bChanged13 || bChanged14 || bChanged15)
            {
                // Example: with the name flag set, editing the email and then changing it back
                // clears bChanged14, but bChanged3 keeps Apply on.
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
        }

        //add this form to global from stack
        private void FrmParentProperty_Load(object sender, System.EventArgs e)
        {
            // Registers this dialog in frmMain's shared list of open forms.
            frmMain.openForms.Add(this);
        }

        /// <summary>
        /// KeyPreview is on, so Enter reaches this handler even when a text box has focus. The save
        /// runs only while Apply is enabled, which means at least one field differs from the loaded
        /// values.
        /// </summary>
        private void FrmParentProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Enter saves once something has changed, except in the multiline note box.
            if (e.KeyCode == Keys.Enter && btnApply.Enabled == true && !txtNote.Focused)
            {
                // SaveParent disposes the form, so the dialog closes from within this key handler.
                SaveParent();
            }
        }

        //Multi-Language Support
        private void InitialiseUILanguage()
        {
            // This caption is replaced by the parent's name in InitialiseForm when a parent is
            // given.
            this.Text = Helper.GetTextByControl(this);
            // Each control's text comes from Helper.GetTextByControl. The children list headers
            // are translated separately, when that list is built.
            btnApply.Text = Helper.GetTextByControl(btnApply);
            btnCancel.Text = Helper.GetTextByControl(btnCancel);
            btnHelp.Text = Helper.GetTextByControl(btnHelp);

            // Tab
            tabGeneral.Text = Helper.GetTextByControl(tabGeneral);
            tabChildren.Text = Helper.GetTextByControl(tabChildren);
            tabNote.Text = Helper.GetTextByControl(tabNote);

            lblTitle.Text = Helper.GetTextByControl(lblTitle);
            lblName.Text = Helper.GetTextByControl(lblName);
            lblRelationship.Text = Helper.GetTextByControl(lblRelationship);
            lblOccupation.Text = Helper.GetTextByControl(lblOccupation);
            ckbPrimary.Text = Helper.GetTextByControl(ckbPrimary);
            ckbStatus.Text = Helper.GetTextByControl(ckbStatus);

            lblCompany.Text = Helper.GetTextByControl(lblCompany);
            lblAddress1.Text = Helper.GetTextByControl(lblAddress1);
            lblAddress2.Text = Helper.GetTextByControl(lblAddress2);
            lblPCode.Text = Helper.GetTextByControl(lblPCode);

            // The text boxes, group boxes and list are not translated here, only captions.
            lblMobile.Text = Helper.GetTextByControl(lblMobile);
            lblHPhone.Text = Helper.GetTextByControl(lblHPhone);
            lblWPhone.Text = Helper.GetTextByControl(lblWPhone);
            lblEmail.Text = Helper.GetTextByControl(lblEmail);
        }
	}
}
