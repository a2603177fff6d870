/*
 * Shows one employee record in a tabbed dialog, tracks which fields the user has edited, writes
 * the edited values back through DataLayer, and lists that employee's workplace accidents with
 * dialogs to add or edit them. The constructor builds the controls, localizes their text, then
 * calls InitialiseForm. InitialiseForm fills the position and sex lists, copies the record into
 * the controls, and loads the accident list. Each field's change handler compares its control with
 * the stored record, sets that field's flag, and calls FormDataChange, which enables Apply.
 * SaveEmployee copies every control into theEmployee, calls UpdateEmployee, sets DialogResult to
 * OK only on success, and disposes the form in every case.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;


namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmEmployeeProperty.
	/// </summary>
	public class FrmEmployeeProperty : System.Windows.Forms.Form
	{
		// Local variable
		DataLayer					m_DataLayer = null;
		/// <summary>
		/// Record ID of the loaded employee, copied in InitialiseForm; it stays -1 when no employee
		/// is passed. It is used to load the accident list and is passed to the add-accident
		/// dialog.
		/// </summary>
		int							EmployeeID = -1;

		/// <summary>
		/// The record being edited. Change handlers compare control values against its fields, and
		/// SaveEmployee overwrites those fields before sending it to UpdateEmployee.
		/// </summary>
		private TELLERA.EmployeeWR.Employee				theEmployee=null;
		/// <summary>
		/// Cached by InitialiseComboxPosition and used by the position handler to turn a selected
		/// name back into an ID.
		/// </summary>
		private TELLERA.EmployeeWR.Position[]			thePositionList = null;

		/// <summary>
		/// Filled by the position handler from the selected name, including during loading, and
		/// written as the employee's position by SaveEmployee.
		/// </summary>
		private int					PositionID = -1;
		/// <summary>
		/// Mirrors the Active checkbox as 1 or 0, or holds the record's own status until the
		/// checkbox raises an event; SaveEmployee saves this value.
		/// </summary>
		private int					Status = 1;
		/// <summary>
		/// Set by any end-date ValueChanged event and never cleared; SaveEmployee writes the end
		/// date only when it is true.
		/// </summary>
		private bool				IsEndDateChanged = false;
		/// <summary>
		/// Stays true until InitialiseForm has filled every control, so the change handlers ignore
		/// values set during loading. If the position list or the employee is null, InitialiseForm
		/// returns before clearing it, so no change is ever tracked and Apply stays disabled.
		/// </summary>
		private bool				IsFirstTime = true;

		/// <summary>
		/// One flag per edited field: 1 end date, 2 position, 3 number, 4 status, 5 barcode, 6
		/// name, 7 DOB, 8 start date, 9 university, 10 qualification, 11 graduation date, 12
		/// address 1, 13 address 2, 14 postcode, 15 phone, 16 mobile, 17 email, 18 note, 19 sex, 20
		/// registration number.
		/// </summary>
		private bool bChanged1=false;
		private bool bChanged2=false;
		private bool bChanged3=false;
		private bool bChanged4=false;
		private bool bChanged5=false;
		private bool bChanged6=false;
		private bool bChanged7=false;
		private bool bChanged8=false;
		private bool bChanged9=false;
		private bool bChanged10=false;
		private bool bChanged11=false;
		private bool bChanged12=false;
		private bool bChanged13=false;
		private bool bChanged14=false;
		private bool bChanged15=false;
		private bool bChanged16=false;
		private bool bChanged17=false;
		private bool bChanged18=false;
		private bool bChanged19=false;
		private bool bChanged20=false;
		/// <summary>
		/// bValidate1 requires a non-empty name and bValidate2 a non-empty employee number; either
		/// one being false keeps Apply disabled whatever has changed.
		/// </summary>
		private bool bValidate1=true;
		private bool bValidate2=true;


		/// <summary>
		/// Accidents from the last DisplayAccidentListView call; UpdateAccidentAction searches this
		/// array, not the list view, to find the accident to open.
		/// </summary>
		private TELLERA.NoticeWR.Accident[]				theAccidentList = null;
		
		/// <summary>
		/// Target for success and failure messages after the accident dialogs close.
		/// </summary>
		private frmMain theParent = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.ComboBox cmbSex;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbPosition;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtEmployeeNumber;
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.TextBox txtUni;
		private System.Windows.Forms.TextBox txtQualification;
		private System.Windows.Forms.TextBox txtGraduationDate;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.TextBox txtPCode;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblModifiedBy1;
		private System.Windows.Forms.Label lblModifyDate1;
		private System.Windows.Forms.Label lblCreatedBy1;
		private System.Windows.Forms.Label lblCreateDate1;
		private System.Windows.Forms.Label lblUniversity;
		private System.Windows.Forms.Label lblQualification;
		private System.Windows.Forms.Label lblGraduationDate;
		private System.Windows.Forms.Label lblTeacherReg;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblPCode;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblMobile;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.TextBox txtRegNumber;
		private System.Windows.Forms.Label lblBarcode;
		private System.Windows.Forms.Label lblEmployeeID;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblSex;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem mItemAddWorkplaceAccident;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabQualification;
		private System.Windows.Forms.TabPage tabCommunication;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.TabPage tabAccident;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read again in InitialiseComboxSex, so these initial values are replaced before the combo
		/// box is filled.
		/// </summary>
		private string sFemale = Helper.GetValueByKey("Global.Female");
		private string sMale   = Helper.GetValueByKey("Global.Male");
		
		public FrmEmployeeProperty(DataLayer dl, TELLERA.EmployeeWR.Employee emp, System.Windows.Forms.Form f)
		{
			// Shows the wait cursor while the position and accident lists are fetched during
			// construction; it is reset to the default at the end of the constructor.
			this.Cursor = Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Initialise User Interface Language
			InitialiseUILanguage();

			// Must be set before InitialiseForm, which uses it to fetch the position list and the
			// accident list.
			m_DataLayer = dl;
			theEmployee = emp;
			// The parent must be a frmMain, or this cast throws; its MessagePanel shows accident
			// results.
			theParent	= (frmMain)f;

			// Runs after InitialiseUILanguage because it replaces the localized title with the
			// employee number and name; in the other order the title would be the generic text.
			InitialiseForm();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container only on an explicit dispose, then lets the
			// base form release its own controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitialiseForm()
		{
			// Apply starts disabled; after this, only FormDataChange enables it, and only once a
			// real edit has been made.
			btnApply.Enabled = false;

			// Initialise Combox - Position
			InitialiseComboxPosition();
			// Both combo boxes are filled before the record's values are selected, because setting
			// SelectedItem selects nothing unless the item is already in the list.
			InitialiseComboxSex();

			// With no employee, the combo boxes are filled but every field stays empty, and
			// IsFirstTime stays true.
			if (theEmployee == null)
			{
				return;
			}

			// Must be set before DisplayAccidentListView at the end of this method, which queries
			// accidents for this ID.
			EmployeeID				= theEmployee.EmployeeID;

			this.Text				= theEmployee.EmployeeNumber + " - " + theEmployee.EmployeeName;
			
			txtEmployeeNumber.Text	= theEmployee.EmployeeNumber;
			txtBarcode.Text			= theEmployee.EmployeeBarcode;
			txtName.Text			= theEmployee.EmployeeName;
			// Any non-zero stored status shows as checked, and the checkbox handler maps checked
			// back to 1; an inactive employee's box raises no event, so Status keeps the 0.
			Status					= theEmployee.EmployeeStatus;
			ckbStatus.Checked		= Convert.ToBoolean(theEmployee.EmployeeStatus);
			// Same MinValue guard as the start date: an unset birth date leaves the picker at its
			// default.
			if (theEmployee.EmployeeDOB != DateTime.MinValue)
				dtpDOB.Value		= theEmployee.EmployeeDOB;
			// The designer items are replaced by the localized strings, so a stored value is
			// selected only if it matches one of them exactly; otherwise nothing is selected.
			cmbSex.SelectedItem		= theEmployee.EmployeeSex;

			// General
			cmbPosition.SelectedItem= theEmployee.EmployeePosition;

			// A DateTimePicker rejects values below its MinDate, so a MinValue date from the
			// record is not assigned and the picker keeps its default.
			if (theEmployee.EmployeeStartDate != DateTime.MinValue)
				dtpStartDate.Value	= theEmployee.EmployeeStartDate;

			if (theEmployee.EmployeeEndDate != DateTime.MinValue)
				dtpEndDate.Value	= theEmployee.EmployeeEndDate;

			// The create and modify dates are formatted with the configured format string. They
			// have no MinValue guard, so an unset date shows as the formatted minimum date.
			lblCreateDate.Text		= theEmployee.EmployeeCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblModifyDate.Text		= theEmployee.EmployeeModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
			lblCreatedBy.Text		= theEmployee.CreatedBy;
			lblModifiedBy.Text		= theEmployee.ModifiedBy;

			// Qualification
			txtUni.Text			= theEmployee.EmployeeUni;
			txtQualification.Text	= theEmployee.EmployeeQualification;
			txtGraduationDate.Text	= theEmployee.EmployeeGraduationDate;
			txtRegNumber.Text	= theEmployee.EmployeeRegNumber;

			// Communication
			txtAddress1.Text		= theEmployee.EmployeeAddress1;
			txtAddress2.Text		= theEmployee.EmployeeAddress2;
			txtPCode.Text			= theEmployee.EmployeePostcode;
			txtPhone.Text			= theEmployee.EmployeeHomePhone;
			txtMobile.Text			= theEmployee.EmployeeMobilePhone;
			txtEmail.Text			= theEmployee.EmployeeEmail;

			// Note
			txtNote.Text			= theEmployee.EmployeeNote;
		
			// Cleared only after all fields are loaded; clearing it earlier would flag the loaded
			// values as user edits.
			IsFirstTime				= false;

			// Initialise and display Accident list view
			InitializeAccidentListView1();
			DisplayAccidentListView();
		}

		/// <summary>
		/// Replaces the designer items with position names in list order. Selection later works by
		/// name, so the stored position name must match a PositionName exactly.
		/// </summary>
		private void InitialiseComboxPosition()
		{
			// If this returns null (no position yet) the combo box keeps its designer items.
			thePositionList = m_DataLayer.GetPositionList();
			if (thePositionList != null)
			{
				cmbPosition.Items.Clear();

				for (int i=0; i<thePositionList.Length; i++)
				{
					cmbPosition.Items.Add(thePositionList[i].PositionName);
				}
			}
		}

		/// <summary>
		/// Replaces the designer's M and F items with the two localized strings. The selected
		/// string, trimmed, is what SaveEmployee stores as the employee's sex.
		/// </summary>
		private void InitialiseComboxSex()
		{
			sFemale	= Helper.GetValueByKey("Global.Female");
			sMale	= Helper.GetValueByKey("Global.Male");

			cmbSex.Items.Clear();
			cmbSex.Items.Add(sFemale);
			cmbSex.Items.Add(sMale);
		}

		/// <summary>
		/// Sets up a details view with one selectable row at a time and four fixed columns:
		/// occurred date, reported by, report date and status. The column widths of 100, 80, 80 and
		/// 50 pixels add up to 310, inside the list's 322-pixel width.
		/// </summary>
		private void InitializeAccidentListView1()
		{
			// Clear removes the columns as well as the items, so calling this again does not
			// duplicate the headers.
			listView1.Clear();
			listView1.View				= View.Details;
			listView1.FullRowSelect		= true;
			listView1.MultiSelect		= false;
			listView1.CheckBoxes		= false;
			listView1.HeaderStyle		= ColumnHeaderStyle.Nonclickable;

			//Set the headers
			ColumnHeader InfoType		= new ColumnHeader();
			ColumnHeader Value			= new ColumnHeader();
			ColumnHeader IsApproved		= new ColumnHeader();
			ColumnHeader StatusHeader	= new ColumnHeader();
			
			//* Set information in the listview
			InfoType.Text				= Helper.GetValueByKey("FrmTELLERA.ListView.AccidentListView.OccuredDate");
			InfoType.Width				= 100;
			Value.Text					= Helper.GetValueByKey("Global.ReportBy");
			Value.Width					= 80;
			IsApproved.Text				= Helper.GetValueByKey("Global.ReportDate");
			IsApproved.Width			= 80;
			StatusHeader.Text			= Helper.GetValueByKey("Global.Status");
			StatusHeader.Width			= 50;

			//Add the headers to list
			listView1.Columns.Add(InfoType);
			listView1.Columns.Add(Value);
			listView1.Columns.Add(IsApproved);
			listView1.Columns.Add(StatusHeader);
		}

		/// <summary>
		/// Rebuilds the accident rows from a fresh query each time it is called. The first load
		/// happens in InitialiseForm, and later reloads follow an OK from the add or edit dialogs.
		/// </summary>
		private void DisplayAccidentListView()
		{
			try
			{
				listView1.Items.Clear();
				// The person-type code passed here must match the one passed to
				// FrmAddWorkplaceAccident, or new accidents would not show in this list.
				theAccidentList = m_DataLayer.GetAccidentListByPerson(EmployeeID, "E");

				// BeginUpdate and EndUpdate bracket the loop, so the list repaints once instead of
				// once for every row added.
				listView1.BeginUpdate();
				if (theAccidentList != null)
				{
					for (int i=0; i<theAccidentList.Length; i++)
					{
						ListViewItem AccidentItem			= new ListViewItem(theAccidentList[i].AccidentDateTime.ToString(Helper.GetValueByKey("Global.DateFormatString")));
						AccidentItem.SubItems.Add(theAccidentList[i].CreatedBy);
						AccidentItem.SubItems.Add(theAccidentList[i].AccidentCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));

						// A status outside 1 to 3 shows as "-" with the default text color,
						// because no switch case matches it.
						string theStatus					= "-";

						//Set the color 
						switch (theAccidentList[i].AccidentStatus)
						{
							// Status 1 shows as created in red, 2 as sent in black, and 3 as
							// closed in gray.
							case 1:
								theStatus				= Helper.GetValueByKey("Global.Created");
								AccidentItem.ForeColor		= Color.Red;
								break;
							case 2:
								theStatus				= Helper.GetValueByKey("Global.Sent");
								AccidentItem.ForeColor		= Color.Black;
								break;
							case 3:
								theStatus				= Helper.GetValueByKey("Global.Closed");
								AccidentItem.ForeColor		= Color.Gray;
								break;
						}
						AccidentItem.SubItems.Add(theStatus);
						listView1.Items.Add(AccidentItem);
						// Index i matches the item just added because the list was cleared above.
						// The ID is stored as a string and parsed back on double-click.
						listView1.Items[i].Tag				= theAccidentList[i].AccidentID.ToString();
					}
				}
				listView1.EndUpdate();
			}
			catch (Exception ex)
			{
				// A failure while loading leaves the list empty or partly filled and is only
				// logged.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}





		/// <summary>
		/// Designer layout: five tab pages with their fields, the Cancel, Apply and Help buttons,
		/// and the context menu on the accident list. Each edit control's change event is wired to
		/// its handler below. KeyPreview is true so the form's KeyDown sees keys before the focused
		/// control does, and most designer Text values are replaced at runtime by
		/// InitialiseUILanguage.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmEmployeeProperty));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblCreatedBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.cmbPosition = new System.Windows.Forms.ComboBox();
			this.lblPosition = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtpDOB = new System.Windows.Forms.DateTimePicker();
			this.lblDOB = new System.Windows.Forms.Label();
			this.cmbSex = new System.Windows.Forms.ComboBox();
			this.lblSex = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.lblBarcode = new System.Windows.Forms.Label();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.txtEmployeeNumber = new System.Windows.Forms.TextBox();
			this.lblEmployeeID = new System.Windows.Forms.Label();
			this.tabQualification = new System.Windows.Forms.TabPage();
			this.txtRegNumber = new System.Windows.Forms.TextBox();
			this.lblTeacherReg = new System.Windows.Forms.Label();
			this.txtGraduationDate = new System.Windows.Forms.TextBox();
			this.lblGraduationDate = new System.Windows.Forms.Label();
			this.txtQualification = new System.Windows.Forms.TextBox();
			this.lblQualification = new System.Windows.Forms.Label();
			this.txtUni = new System.Windows.Forms.TextBox();
			this.lblUniversity = new System.Windows.Forms.Label();
			this.tabCommunication = new System.Windows.Forms.TabPage();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtMobile = new System.Windows.Forms.TextBox();
			this.lblMobile = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblPCode = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.tabAccident = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mItemAddWorkplaceAccident = new System.Windows.Forms.MenuItem();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabQualification.SuspendLayout();
			this.tabCommunication.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.tabAccident.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabQualification);
			this.tabControl1.Controls.Add(this.tabCommunication);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Controls.Add(this.tabAccident);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(330, 368);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.txtName);
			this.tabGeneral.Controls.Add(this.lblName);
			this.tabGeneral.Controls.Add(this.lblModifiedBy);
			this.tabGeneral.Controls.Add(this.lblModifiedBy1);
			this.tabGeneral.Controls.Add(this.lblModifyDate);
			this.tabGeneral.Controls.Add(this.lblModifyDate1);
			this.tabGeneral.Controls.Add(this.lblCreatedBy);
			this.tabGeneral.Controls.Add(this.lblCreatedBy1);
			this.tabGeneral.Controls.Add(this.lblCreateDate);
			this.tabGeneral.Controls.Add(this.lblCreateDate1);
			this.tabGeneral.Controls.Add(this.groupBox2);
			this.tabGeneral.Controls.Add(this.dtpEndDate);
			this.tabGeneral.Controls.Add(this.lblEndDate);
			this.tabGeneral.Controls.Add(this.dtpStartDate);
			this.tabGeneral.Controls.Add(this.lblStartDate);
			this.tabGeneral.Controls.Add(this.cmbPosition);
			this.tabGeneral.Controls.Add(this.lblPosition);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.dtpDOB);
			this.tabGeneral.Controls.Add(this.lblDOB);
			this.tabGeneral.Controls.Add(this.cmbSex);
			this.tabGeneral.Controls.Add(this.lblSex);
			this.tabGeneral.Controls.Add(this.txtBarcode);
			this.tabGeneral.Controls.Add(this.lblBarcode);
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.txtEmployeeNumber);
			this.tabGeneral.Controls.Add(this.lblEmployeeID);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(322, 342);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(96, 64);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(120, 20);
			this.txtName.TabIndex = 26;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(16, 64);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 23);
			this.lblName.TabIndex = 25;
			this.lblName.Tag = "Global.Name";
			this.lblName.Text = "Name:";
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(88, 312);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(232, 23);
			this.lblModifiedBy.TabIndex = 24;
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(16, 312);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 23;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(88, 288);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(232, 23);
			this.lblModifyDate.TabIndex = 22;
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(16, 288);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 21;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(88, 264);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(232, 23);
			this.lblCreatedBy.TabIndex = 20;
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point(16, 264);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblCreatedBy1.TabIndex = 19;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(88, 240);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(232, 23);
			this.lblCreateDate.TabIndex = 18;
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(16, 240);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateDate1.TabIndex = 17;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 224);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(304, 4);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(104, 192);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(120, 20);
			this.dtpEndDate.TabIndex = 15;
			this.dtpEndDate.ValueChanged += new System.EventHandler(this.dtpEndDate_ValueChanged);
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(16, 192);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(80, 23);
			this.lblEndDate.TabIndex = 14;
			this.lblEndDate.Tag = "Global.EndDate";
			this.lblEndDate.Text = "End Date:";
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(104, 168);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(120, 20);
			this.dtpStartDate.TabIndex = 13;
			this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(16, 168);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(80, 23);
			this.lblStartDate.TabIndex = 12;
			this.lblStartDate.Tag = "Global.StartDate";
			this.lblStartDate.Text = "Start Date:";
			// 
			// cmbPosition
			// 
			this.cmbPosition.Location = new System.Drawing.Point(104, 144);
			this.cmbPosition.Name = "cmbPosition";
			this.cmbPosition.Size = new System.Drawing.Size(121, 21);
			this.cmbPosition.TabIndex = 11;
			this.cmbPosition.SelectedIndexChanged += new System.EventHandler(this.cmbPosition_SelectedIndexChanged);
			// 
			// lblPosition
			// 
			this.lblPosition.Location = new System.Drawing.Point(16, 144);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(80, 23);
			this.lblPosition.TabIndex = 10;
			this.lblPosition.Tag = "FrmTELLERA.TreeView.trvHR.Position";
			this.lblPosition.Text = "Position:";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 4);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// dtpDOB
			// 
			this.dtpDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(224, 96);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(88, 20);
			this.dtpDOB.TabIndex = 8;
			this.dtpDOB.ValueChanged += new System.EventHandler(this.dtpDOB_ValueChanged);
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(160, 96);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(64, 23);
			this.lblDOB.TabIndex = 7;
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblDOB.Text = "DOB:";
			// 
			// cmbSex
			// 
			this.cmbSex.Items.AddRange(new object[] {
														"M",
														"F"});
			this.cmbSex.Location = new System.Drawing.Point(96, 96);
			this.cmbSex.Name = "cmbSex";
			this.cmbSex.Size = new System.Drawing.Size(48, 21);
			this.cmbSex.TabIndex = 6;
			this.cmbSex.SelectedIndexChanged += new System.EventHandler(this.cmbSex_SelectedIndexChanged);
			// 
			// lblSex
			// 
			this.lblSex.Location = new System.Drawing.Point(16, 96);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new System.Drawing.Size(80, 23);
			this.lblSex.TabIndex = 5;
			this.lblSex.Tag = "Global.Sex";
			this.lblSex.Text = "Gender:";
			// 
			// txtBarcode
			// 
			this.txtBarcode.Location = new System.Drawing.Point(96, 40);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(208, 20);
			this.txtBarcode.TabIndex = 4;
			this.txtBarcode.Text = "";
			this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
			// 
			// lblBarcode
			// 
			this.lblBarcode.Location = new System.Drawing.Point(16, 40);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Size = new System.Drawing.Size(80, 23);
			this.lblBarcode.TabIndex = 3;
			this.lblBarcode.Tag = "FrmEmployee.Barcode";
			this.lblBarcode.Text = "Barcode:";
			// 
			// ckbStatus
			// 
			this.ckbStatus.Location = new System.Drawing.Point(256, 16);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.Size = new System.Drawing.Size(64, 24);
			this.ckbStatus.TabIndex = 2;
			this.ckbStatus.Tag = "Global.Active";
			this.ckbStatus.Text = "Active";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// txtEmployeeNumber
			// 
			this.txtEmployeeNumber.Location = new System.Drawing.Point(96, 16);
			this.txtEmployeeNumber.Name = "txtEmployeeNumber";
			this.txtEmployeeNumber.Size = new System.Drawing.Size(120, 20);
			this.txtEmployeeNumber.TabIndex = 1;
			this.txtEmployeeNumber.Text = "";
			this.txtEmployeeNumber.TextChanged += new System.EventHandler(this.txtEmployeeNumber_TextChanged);
			// 
			// lblEmployeeID
			// 
			this.lblEmployeeID.Location = new System.Drawing.Point(16, 16);
			this.lblEmployeeID.Name = "lblEmployeeID";
			this.lblEmployeeID.Size = new System.Drawing.Size(80, 23);
			this.lblEmployeeID.TabIndex = 0;
			this.lblEmployeeID.Tag = "FrmTELLERA.ListView.EmployeeListView.EmployeeID";
			this.lblEmployeeID.Text = "Employee No.:";
			// 
			// tabQualification
			// 
			this.tabQualification.Controls.Add(this.txtRegNumber);
			this.tabQualification.Controls.Add(this.lblTeacherReg);
			this.tabQualification.Controls.Add(this.txtGraduationDate);
			this.tabQualification.Controls.Add(this.lblGraduationDate);
			this.tabQualification.Controls.Add(this.txtQualification);
			this.tabQualification.Controls.Add(this.lblQualification);
			this.tabQualification.Controls.Add(this.txtUni);
			this.tabQualification.Controls.Add(this.lblUniversity);
			this.tabQualification.Location = new System.Drawing.Point(4, 22);
			this.tabQualification.Name = "tabQualification";
			this.tabQualification.Size = new System.Drawing.Size(322, 342);
			this.tabQualification.TabIndex = 1;
			this.tabQualification.Tag = "FrmTELLERA.ListView.EmployeeSubjectListView.Qualification";
			this.tabQualification.Text = "Qualification";
			// 
			// txtRegNumber
			// 
			this.txtRegNumber.Location = new System.Drawing.Point(16, 176);
			this.txtRegNumber.Name = "txtRegNumber";
			this.txtRegNumber.Size = new System.Drawing.Size(168, 20);
			this.txtRegNumber.TabIndex = 7;
			this.txtRegNumber.Text = "";
			this.txtRegNumber.TextChanged += new System.EventHandler(this.txtRegNumber_TextChanged);
			// 
			// lblTeacherReg
			// 
			this.lblTeacherReg.Location = new System.Drawing.Point(16, 160);
			this.lblTeacherReg.Name = "lblTeacherReg";
			this.lblTeacherReg.Size = new System.Drawing.Size(160, 23);
			this.lblTeacherReg.TabIndex = 6;
			this.lblTeacherReg.Tag = "FrmEmployee.TeacherReg";
			this.lblTeacherReg.Text = "Teacher Registration Number:";
			// 
			// txtGraduationDate
			// 
			this.txtGraduationDate.Location = new System.Drawing.Point(16, 128);
			this.txtGraduationDate.Name = "txtGraduationDate";
			this.txtGraduationDate.Size = new System.Drawing.Size(136, 20);
			this.txtGraduationDate.TabIndex = 5;
			this.txtGraduationDate.Text = "";
			this.txtGraduationDate.TextChanged += new System.EventHandler(this.txtGraduationDate_TextChanged);
			// 
			// lblGraduationDate
			// 
			this.lblGraduationDate.Location = new System.Drawing.Point(16, 112);
			this.lblGraduationDate.Name = "lblGraduationDate";
			this.lblGraduationDate.Size = new System.Drawing.Size(96, 23);
			this.lblGraduationDate.TabIndex = 4;
			this.lblGraduationDate.Tag = "FrmEmployee.GraduationDate";
			this.lblGraduationDate.Text = "Graduation Date:";
			// 
			// txtQualification
			// 
			this.txtQualification.Location = new System.Drawing.Point(16, 80);
			this.txtQualification.Name = "txtQualification";
			this.txtQualification.Size = new System.Drawing.Size(296, 20);
			this.txtQualification.TabIndex = 3;
			this.txtQualification.Text = "";
			this.txtQualification.TextChanged += new System.EventHandler(this.txtQualification_TextChanged);
			// 
			// lblQualification
			// 
			this.lblQualification.Location = new System.Drawing.Point(16, 64);
			this.lblQualification.Name = "lblQualification";
			this.lblQualification.Size = new System.Drawing.Size(80, 23);
			this.lblQualification.TabIndex = 2;
			this.lblQualification.Tag = "FrmTELLERA.ListView.EmployeeSubjectListView.Qualification";
			this.lblQualification.Text = "Qualification:";
			// 
			// txtUni
			// 
			this.txtUni.Location = new System.Drawing.Point(16, 32);
			this.txtUni.Name = "txtUni";
			this.txtUni.Size = new System.Drawing.Size(296, 20);
			this.txtUni.TabIndex = 1;
			this.txtUni.Text = "";
			this.txtUni.TextChanged += new System.EventHandler(this.txtUni_TextChanged);
			// 
			// lblUniversity
			// 
			this.lblUniversity.Location = new System.Drawing.Point(16, 16);
			this.lblUniversity.Name = "lblUniversity";
			this.lblUniversity.Size = new System.Drawing.Size(80, 23);
			this.lblUniversity.TabIndex = 0;
			this.lblUniversity.Tag = "FrmEmployee.University";
			this.lblUniversity.Text = "University:";
			// 
			// tabCommunication
			// 
			this.tabCommunication.Controls.Add(this.txtEmail);
			this.tabCommunication.Controls.Add(this.lblEmail);
			this.tabCommunication.Controls.Add(this.txtMobile);
			this.tabCommunication.Controls.Add(this.lblMobile);
			this.tabCommunication.Controls.Add(this.txtPhone);
			this.tabCommunication.Controls.Add(this.groupBox3);
			this.tabCommunication.Controls.Add(this.lblPhone);
			this.tabCommunication.Controls.Add(this.txtPCode);
			this.tabCommunication.Controls.Add(this.lblPCode);
			this.tabCommunication.Controls.Add(this.txtAddress2);
			this.tabCommunication.Controls.Add(this.lblAddress2);
			this.tabCommunication.Controls.Add(this.txtAddress1);
			this.tabCommunication.Controls.Add(this.lblAddress1);
			this.tabCommunication.Location = new System.Drawing.Point(4, 22);
			this.tabCommunication.Name = "tabCommunication";
			this.tabCommunication.Size = new System.Drawing.Size(322, 342);
			this.tabCommunication.TabIndex = 2;
			this.tabCommunication.Tag = "FrmEmployee.Communication";
			this.tabCommunication.Text = "Communication";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(88, 160);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(224, 20);
			this.txtEmail.TabIndex = 12;
			this.txtEmail.Text = "";
			this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(16, 160);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(64, 23);
			this.lblEmail.TabIndex = 11;
			this.lblEmail.Tag = "Global.Email";
			this.lblEmail.Text = "Email:";
			// 
			// txtMobile
			// 
			this.txtMobile.Location = new System.Drawing.Point(88, 136);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(152, 20);
			this.txtMobile.TabIndex = 10;
			this.txtMobile.Text = "";
			this.txtMobile.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
			// 
			// lblMobile
			// 
			this.lblMobile.Location = new System.Drawing.Point(16, 136);
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Size = new System.Drawing.Size(64, 23);
			this.lblMobile.TabIndex = 9;
			this.lblMobile.Tag = "Global.Mobile";
			this.lblMobile.Text = "Mobile:";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(88, 112);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(152, 20);
			this.txtPhone.TabIndex = 8;
			this.txtPhone.Text = "";
			this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(16, 96);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(296, 4);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(16, 112);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(64, 23);
			this.lblPhone.TabIndex = 6;
			this.lblPhone.Tag = "Global.Phone";
			this.lblPhone.Text = "Phone:";
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(88, 64);
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.TabIndex = 5;
			this.txtPCode.Text = "";
			this.txtPCode.TextChanged += new System.EventHandler(this.txtPCode_TextChanged);
			// 
			// lblPCode
			// 
			this.lblPCode.Location = new System.Drawing.Point(16, 64);
			this.lblPCode.Name = "lblPCode";
			this.lblPCode.Size = new System.Drawing.Size(64, 23);
			this.lblPCode.TabIndex = 4;
			this.lblPCode.Tag = "Global.PCode";
			this.lblPCode.Text = "Post Code:";
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(88, 40);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(224, 20);
			this.txtAddress2.TabIndex = 3;
			this.txtAddress2.Text = "";
			this.txtAddress2.TextChanged += new System.EventHandler(this.txtAddress2_TextChanged);
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 40);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(64, 23);
			this.lblAddress2.TabIndex = 2;
			this.lblAddress2.Tag = "Global.Address2";
			this.lblAddress2.Text = "Address2:";
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(88, 16);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(224, 20);
			this.txtAddress1.TabIndex = 1;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(16, 16);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(64, 23);
			this.lblAddress1.TabIndex = 0;
			this.lblAddress1.Tag = "Global.Address1";
			this.lblAddress1.Text = "Address1:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(322, 342);
			this.tabNote.TabIndex = 3;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(322, 342);
			this.txtNote.TabIndex = 0;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// tabAccident
			// 
			this.tabAccident.Controls.Add(this.listView1);
			this.tabAccident.Location = new System.Drawing.Point(4, 22);
			this.tabAccident.Name = "tabAccident";
			this.tabAccident.Size = new System.Drawing.Size(322, 342);
			this.tabAccident.TabIndex = 4;
			this.tabAccident.Tag = "FrmTELLERA.TreeView.trvAdmin.WorkplaceAccident";
			this.tabAccident.Text = "Accident";
			// 
			// listView1
			// 
			this.listView1.ContextMenu = this.contextMenu1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(322, 342);
			this.listView1.TabIndex = 0;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mItemAddWorkplaceAccident});
			// 
			// mItemAddWorkplaceAccident
			// 
			this.mItemAddWorkplaceAccident.Index = 0;
			this.mItemAddWorkplaceAccident.Text = "Add Workplace Accident";
			this.mItemAddWorkplaceAccident.Click += new System.EventHandler(this.mItemAddWorkplaceAccident_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(168, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Location = new System.Drawing.Point(248, 376);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Location = new System.Drawing.Point(88, 376);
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
			// FrmEmployeeProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 408);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "FrmEmployeeProperty";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "Global.Employee";
			this.Text = "Employee Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEmployeeProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmEmployeeProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabQualification.ResumeLayout(false);
			this.tabCommunication.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.tabAccident.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Employee
		/// <summary>
		/// Apply and the Enter key both go through SaveEmployee, so both follow the same save and
		/// close path.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveEmployee();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Dispose closes the dialog directly; no change is written.
			this.DialogResult	= DialogResult.Cancel;
			this.Dispose();
		}

		/// <summary>
		/// Copies every control into theEmployee, even fields that were not edited. The only
		/// exceptions are the end date, written only if its picker changed, and the sex, written
		/// only if one is selected.
		/// </summary>
		private void SaveEmployee()
		{
			// DialogResult stays None unless the update reports UpdateSucceed, so the caller can
			// tell a failed save from OK.
			this.DialogResult	= DialogResult.None;
			// The cursor is not reset afterward, because the form is disposed in the finally
			// block.
			this.Cursor			= Cursors.WaitCursor;
			// Disabling Apply at once also blocks the Enter key, since the KeyDown handler checks
			// btnApply.Enabled before saving.
			btnApply.Enabled	= false;

			try
			{
				// Text fields are trimmed here, matching the trimmed comparisons in the change
				// handlers, so a field that differs only by spaces is neither flagged nor saved
				// differently.
				theEmployee.EmployeeName				= txtName.Text.Trim();
				theEmployee.EmployeeNumber				= txtEmployeeNumber.Text.Trim();
				theEmployee.EmployeeBarcode				= txtBarcode.Text.Trim();
				theEmployee.EmployeeDOB					= dtpDOB.Value;
				theEmployee.EmployeeStartDate			= dtpStartDate.Value;

				// The end date is written only when its picker raised ValueChanged, so an empty
				// stored end date is not replaced by the picker's default.
				if (IsEndDateChanged)
				{
					theEmployee.EmployeeEndDate			= dtpEndDate.Value;
				}

				// Status is taken from the field the checkbox handler keeps up to date, not from
				// the checkbox itself.
				theEmployee.EmployeeStatus				= Status;
				// If no sex is selected, the stored value is kept.
				if (cmbSex.SelectedItem != null)
					theEmployee.EmployeeSex				= cmbSex.SelectedItem.ToString().Trim();
				theEmployee.EmployeeAddress1			= txtAddress1.Text.Trim();
				theEmployee.EmployeeAddress2			= txtAddress2.Text.Trim();
				theEmployee.EmployeePostcode			= txtPCode.Text.Trim();
				theEmployee.EmployeeHomePhone			= txtPhone.Text.Trim();
				theEmployee.EmployeeMobilePhone			= txtMobile.Text.Trim();
				theEmployee.EmployeeEmail				= txtEmail.Text.Trim();
				theEmployee.EmployeeNote				= txtNote.Text.Trim();
				// PositionID comes from the position handler's name lookup and is written even
				// when the position was not edited.
				theEmployee.EmployeePositionID			= PositionID;

				theEmployee.EmployeeUni					= txtUni.Text.Trim();
				theEmployee.EmployeeQualification		= txtQualification.Text.Trim();
				theEmployee.EmployeeGraduationDate		= txtGraduationDate.Text.Trim();
				theEmployee.EmployeeRegNumber			= txtRegNumber.Text.Trim();

				// The modifier is always the logged-in user, whoever last edited the record.
				theEmployee.EmployeeModifiedBy			= m_DataLayer.CurrentUser.UserFID;

				// Any result other than UpdateSucceed leaves DialogResult as None.
				int theResult							= m_DataLayer.UpdateEmployee(theEmployee);

				if (theResult == (int)DataLayer.FunctionReturnValue.UpdateSucceed)
				{
					this.DialogResult					= DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				// An exception while copying or updating is only logged; DialogResult stays None
				// and the form is still disposed.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				// The dialog is disposed whether the save succeeded, failed or threw, so the user
				// cannot correct and retry in this dialog.
				this.Dispose();
			}
		}
		#endregion


		/// <summary>
		/// Compares the whole DateTime value, time of day included, against the stored end date.
		/// </summary>
		private void dtpEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			// Set before the IsFirstTime check, so loading a stored end date can set it too. With
			// no stored end date (MinValue) the picker keeps its default, and SaveEmployee writes
			// an end date only if the user moves the picker.
			IsEndDateChanged	= true;

			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (dtpEndDate.Value != theEmployee.EmployeeEndDate)		//if changed the date
					{
						bChanged1			=	true;
					}
					else
					{
						bChanged1			=	false;
					}
					FormDataChange();
				}
			}
		}

		/// <summary>
		/// Runs during loading as well, when InitialiseForm selects the stored position name. If no
		/// position list was loaded, the handler does nothing, so PositionID stays -1.
		/// </summary>
		private void cmbPosition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (thePositionList != null)
			{
				for (int i=0; i<thePositionList.Length; i++)
				{
					if (thePositionList[i].PositionName == cmbPosition.SelectedItem.ToString())
					{
						// Computed before the IsFirstTime check, so the selection made while
						// loading fills PositionID, which SaveEmployee writes back. Positions are
						// matched by name, and with duplicate names the first match wins.
						PositionID				= thePositionList[i].PositionID;
						break;
					}
				}

				if (!IsFirstTime)
				{
					if (theEmployee != null)
					{
						// The change is judged by position ID, not by name, so re-selecting the
						// original position clears the flag.
						if (this.PositionID != theEmployee.EmployeePositionID)
						{
							bChanged2			=	true;
						}
						else
						{
							bChanged2			=	false;
						}
						FormDataChange();
					}
				}
			}
		}

		private void txtEmployeeNumber_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					// Compared after trimming, because SaveEmployee stores trimmed text; leading
					// or trailing spaces alone do not count as a change.
					if (txtEmployeeNumber.Text.Trim() != theEmployee.EmployeeNumber)
					{
						bChanged3			=	true;
					}
					else
					{
						bChanged3			=	false;
					}
					// A number made only of spaces trims to an empty string, so it fails
					// validation. For example, "  " gives length 0, bValidate2 becomes false, and
					// Apply is disabled.
					if (txtEmployeeNumber.Text.Trim().Length>0)
					{
						bValidate2			=	true;
					}
					else
					{
						bValidate2			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			// Updated before the IsFirstTime check, so Status follows the checkbox during loading
			// as well; SaveEmployee writes this field, not the checkbox.
			Status = (ckbStatus.Checked ? 1 : 0);

			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					// Example: a stored status of 2 loads as checked, and the loading event turns
					// Status into 1. Once editing has begun, 1 differs from 2, so a checked box
					// still counts as a change.
					if (Status != theEmployee.EmployeeStatus)
					{
						bChanged4			=	true;
					}
					else
					{
						bChanged4			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtBarcode_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtBarcode.Text.Trim() != theEmployee.EmployeeBarcode)
					{
						bChanged5			=	true;
					}
					else
					{
						bChanged5			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtName.Text.Trim() != theEmployee.EmployeeName)
					{
						bChanged6			=	true;
					}
					else
					{
						bChanged6			=	false;
					}
					// Like the employee number, a name of only spaces counts as empty and disables
					// Apply through bValidate1.
					if (txtName.Text.Trim().Length>0)
					{
						bValidate1			=	true;
					}
					else
					{
						bValidate1			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void dtpDOB_ValueChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					// When the stored birth date is MinValue, the picker shows its default, so any
					// value the user picks differs from the stored one and is flagged.
					if (dtpDOB.Value != theEmployee.EmployeeDOB)		//if changed the date
					{
						bChanged7			=	true;
					}
					else
					{
						bChanged7			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void dtpStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (dtpStartDate.Value != theEmployee.EmployeeStartDate)		//if changed the date
					{
						bChanged8			=	true;
					}
					else
					{
						bChanged8			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtUni_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtUni.Text.Trim() != theEmployee.EmployeeUni)
					{
						bChanged9			=	true;
					}
					else
					{
						bChanged9			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtQualification_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtQualification.Text.Trim() != theEmployee.EmployeeQualification)
					{
						bChanged10			=	true;
					}
					else
					{
						bChanged10			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtGraduationDate_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtGraduationDate.Text.Trim() != theEmployee.EmployeeGraduationDate)
					{
						bChanged11			=	true;
					}
					else
					{
						bChanged11			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtAddress1_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtAddress1.Text.Trim() != theEmployee.EmployeeAddress1)
					{
						bChanged12			=	true;
					}
					else
					{
						bChanged12			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtAddress2_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtAddress2.Text.Trim() != theEmployee.EmployeeAddress2)
					{
						bChanged13			=	true;
					}
					else
					{
						bChanged13			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtPCode_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtPCode.Text.Trim() != theEmployee.EmployeePostcode)
					{
						bChanged14			=	true;
					}
					else
					{
						bChanged14			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtPhone_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtPhone.Text.Trim() != theEmployee.EmployeeHomePhone)
					{
						bChanged15			=	true;
					}
					else
					{
						bChanged15			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtMobile_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtMobile.Text.Trim() != theEmployee.EmployeeMobilePhone)
					{
						bChanged16			=	true;
					}
					else
					{
						bChanged16			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtEmail_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtEmail.Text.Trim() != theEmployee.EmployeeEmail)
					{
						bChanged17			=	true;
					}
					else
					{
						bChanged17			=	false;
					}
					FormDataChange();
				}
			}
		}

		/// <summary>
		/// The note is a multi-line RichTextBox, so the form's Enter-to-save shortcut is skipped
		/// while it has focus.
		/// </summary>
		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtNote.Text.Trim() != theEmployee.EmployeeNote)
					{
						bChanged18			=	true;
					}
					else
					{
						bChanged18			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void cmbSex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					// The localized item text is compared with the stored sex, so a stored value
					// in another form, such as the designer's M or F, always counts as different.
					if (cmbSex.SelectedItem.ToString().Trim() != theEmployee.EmployeeSex)
					{
						bChanged19			=	true;
					}
					else
					{
						bChanged19			=	false;
					}
					FormDataChange();
				}
			}
		}

		private void txtRegNumber_TextChanged(object sender, System.EventArgs e)
		{
			if (!IsFirstTime)
			{
				if (theEmployee != null)
				{
					if (txtRegNumber.Text.Trim() != theEmployee.EmployeeRegNumber)
					{
						bChanged20			=	true;
					}
					else
					{
						bChanged20			=	false;
					}
					FormDataChange();
				}
			}
		}

		/// <summary>
		/// Apply is enabled only when at least one field differs from the stored record and both
		/// required fields are non-empty. Because each flag is recomputed against the stored value,
		/// typing a field back to its original clears its flag.
		/// </summary>
		private void FormDataChange()
		{
			// Example: editing only the barcode sets bChanged5, and with both validations true
			// Apply is enabled. If the name is then cleared, bValidate1 becomes false and Apply is
			// disabled, even though two fields now differ.
			if((bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 ||
				bChanged6 || bChanged7 || bChanged8 || bChanged9 || bChanged10 ||
				bChanged11 || bChanged12 || bChanged13 || bChanged14 || bChanged15 || 
				bChanged16 || bChanged17 || bChanged18 || bChanged19 || bChanged20)
				&& (bValidate1 && bValidate2))
				btnApply.Enabled	= true;
			else
				btnApply.Enabled	= false;
		}

		/// <summary>
		/// Reached from the list view's context menu, which InitialiseUILanguage attaches again and
		/// relabels.
		/// </summary>
		private void mItemAddWorkplaceAccident_Click(object sender, System.EventArgs e)
		{
			AddNewAccident();
		}

		private void AddNewAccident()
		{
			// The add dialog is modal, so the list is reloaded only after it has closed.
			DialogResult theResult		= DisplayAddAccidentForm();

			// OK reloads the list and reports success; Cancel leaves everything as it is; any
			// other result reports failure.
			if (theResult == DialogResult.OK)
			{
				DisplayAccidentListView();
				theParent.MessagePanel.Text			= Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if (theResult == DialogResult.Cancel)
			{
				//Do nothing
			}
			else
			{
				theParent.MessagePanel.Text			= Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayAddAccidentForm()
		{
			// Uses the same EmployeeID and "E" person code as DisplayAccidentListView, so a saved
			// accident is returned by the reload that follows.
			FrmAddWorkplaceAccident theAddAccidentForm		= new FrmAddWorkplaceAccident(m_DataLayer, EmployeeID, "E");
			DialogResult theResult					= theAddAccidentForm.ShowDialog();
			// Repaints this form after the modal dialog closes, before the caller updates the list
			// or message panel.
			this.Refresh();

			return theResult;
		}

		private void UpdateAccidentAction(int AccidentID)
		{
			// Looks the accident up in the list cached by the last DisplayAccidentListView; an ID
			// not in that list is ignored.
			if (AccidentID < 1 || theAccidentList == null)
			{
				return;
			}

			TELLERA.NoticeWR.Accident theAccident		= null;

			for (int i=0; i<theAccidentList.Length; i++)
			{
				if (theAccidentList[i].AccidentID == AccidentID)
				{
					theAccident		= theAccidentList[i];
					break;
				}
			}

			if (theAccident == null)
			{
				return;
			}
			// The cached Accident object is handed to the property dialog; the list is rebuilt
			// from a new query only after an OK result.
			DialogResult theResult		= DisplayAccidentPropertyForm(theAccident);

			// The list is reloaded only on OK, so edits made in the accident dialog appear here
			// only when it closes with OK.
			if (theResult == DialogResult.OK)
			{
				DisplayAccidentListView();
				theParent.MessagePanel.Text			= Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful");
			}
			else if (theResult == DialogResult.Cancel)
			{
				//Do nothing
			}
			else
			{
				theParent.MessagePanel.Text			= Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful");
			}
		}

		private DialogResult DisplayAccidentPropertyForm(TELLERA.NoticeWR.Accident theAccident)
		{
			// Modal like the add dialog; the result decides whether the accident list is reloaded.
			FrmAccidentProperty theAccidentPropertyForm		= new FrmAccidentProperty(m_DataLayer, theAccident);
			DialogResult theResult					= theAccidentPropertyForm.ShowDialog();
			this.Refresh();

			return theResult;
		}

		/// <summary>
		/// Each row's Tag holds the accident ID as a string, set in DisplayAccidentListView; it is
		/// parsed back here and handed to UpdateAccidentAction.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// FocusedItem is null when nothing is focused; the resulting exception is caught
				// and logged, and nothing is opened.
				int theAccidentID				= int.Parse(listView1.FocusedItem.Tag.ToString());
			
				// IDs below 1 are ignored here and checked again in UpdateAccidentAction.
				if (theAccidentID > 0)
				{
					UpdateAccidentAction(theAccidentID);
				}
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set as HelpNamespace in InitializeComponent, built from the
			// startup path, the configured support path and the file name. The topic comes from a
			// configured key.
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, Helper.GetValueByKey("Help.ModifyEmployee"));	
		}

		private void FrmEmployeeProperty_Load(object sender, System.EventArgs e)
		{
			// Adds this dialog to frmMain.openForms when it loads; nothing in this class removes
			// it.
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// KeyPreview lets this handler see Enter before any field does. Saving happens only when
		/// Apply is enabled, which keeps the same change and validation rules as clicking Apply.
		/// </summary>
		private void FrmEmployeeProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// if the user press <Return>
			if (e.KeyCode == Keys.Return && btnApply.Enabled && !txtNote.Focused)
			{
				SaveEmployee();
			}
		}



		/// <summary>
		/// Replaces the designer's text on the form, buttons, tabs and labels with text that Helper
		/// looks up for each control. It runs before InitialiseForm, whose title then replaces this
		/// form text.
		/// </summary>
		private void InitialiseUILanguage()
		{
			// Form Text
			this.Text									= Helper.GetTextByControl(this);

			// Control Text
			btnApply.Text								= Helper.GetTextByControl(btnApply);
			btnCancel.Text								= Helper.GetTextByControl(btnCancel);
			btnHelp.Text								= Helper.GetTextByControl(btnHelp);

			tabGeneral.Text								= Helper.GetTextByControl(tabGeneral);
			tabQualification.Text						= Helper.GetTextByControl(tabQualification);
			tabCommunication.Text						= Helper.GetTextByControl(tabCommunication);
			tabNote.Text								= Helper.GetTextByControl(tabNote);
			tabAccident.Text							= Helper.GetTextByControl(tabAccident);

			lblEmployeeID.Text							= Helper.GetTextByControl(lblEmployeeID);
			lblName.Text								= Helper.GetTextByControl(lblName);
			lblBarcode.Text								= Helper.GetTextByControl(lblBarcode);
			lblStartDate.Text							= Helper.GetTextByControl(lblStartDate);
			lblEndDate.Text								= Helper.GetTextByControl(lblEndDate);
			lblDOB.Text									= Helper.GetTextByControl(lblDOB);
			lblSex.Text									= Helper.GetTextByControl(lblSex);
			lblPosition.Text							= Helper.GetTextByControl(lblPosition);
			ckbStatus.Text								= Helper.GetTextByControl(ckbStatus);
			lblCreatedBy1.Text							= Helper.GetTextByControl(lblCreatedBy1);
			lblCreateDate1.Text							= Helper.GetTextByControl(lblCreateDate1);
			lblModifiedBy1.Text							= Helper.GetTextByControl(lblModifiedBy1);
			lblModifyDate1.Text							= Helper.GetTextByControl(lblModifyDate1);


			lblUniversity.Text							= Helper.GetTextByControl(lblUniversity);
			lblQualification.Text						= Helper.GetTextByControl(lblQualification);
			lblGraduationDate.Text						= Helper.GetTextByControl(lblGraduationDate);
			lblTeacherReg.Text							= Helper.GetTextByControl(lblTeacherReg);

			lblAddress1.Text							= Helper.GetTextByControl(lblAddress1);
			lblAddress2.Text							= Helper.GetTextByControl(lblAddress2);
			lblPCode.Text								= Helper.GetTextByControl(lblPCode);
			lblPhone.Text								= Helper.GetTextByControl(lblPhone);
			lblMobile.Text								= Helper.GetTextByControl(lblMobile);
			lblEmail.Text								= Helper.GetTextByControl(lblEmail);


			//Control Below
			listView1.ContextMenu						= this.contextMenu1;
			// Index 0 is the add-accident item, the only one the designer puts on this context
			// menu.
			contextMenu1.MenuItems[0].Text				= Helper.GetValueByKey("FrmAccident.AddAccident");

		}
	}
}
