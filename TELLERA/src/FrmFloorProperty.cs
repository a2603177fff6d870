/*
 * Shows and edits one floor's name, area, availability and note in a dialog. The constructor loads
 * the floor by ID through DataLayer, fills the controls and titles the window with the owning
 * building's name. Each edit handler compares its control with the loaded floor and sets its own
 * change flag. FormDataChange then enables Apply only while some flag is set and the name is
 * non-empty. Apply or Enter sends a new Floor to UpdateFloor, sets DialogResult from the outcome
 * and disposes the form.
 */
namespace TELLERA
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TELLERA.BuildingWR;
	using System.Diagnostics;
	using System.Resources;
	/// <summary>
	/// Summary description for FrmFloorProperty.
	/// </summary>
	public class FrmFloorProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtFloor;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.Label lblFloor;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// ID of the floor being edited; it is passed to GetFloorDetails on load and copied into
		/// the Floor sent on save.
		/// </summary>
		private int FloorID = -1;
		/// <summary>
		/// Floor as loaded; the change handlers compare the controls against it and do nothing
		/// while it is null.
		/// </summary>
		private TELLERA.BuildingWR.Floor theFloor = null;
		private TELLERA.BuildingWR.Building theBuilding = null;
		/// <summary>
		/// Stays true until InitialiseForm has filled the controls, so the TextChanged and
		/// CheckedChanged events raised by that filling are not counted as edits.
		/// </summary>
		private bool bFirstTime = true;
		private bool bChanged1 = false;//Floor name
		private bool bChanged2 = false;//Floor Area
		private bool bChanged3 = false;//Floor status
		private bool bChanged4 = false;//Floor note
		/// <summary>
		/// Starts true and is changed only by txtFloor_TextChanged, from whether the trimmed name
		/// is empty.
		/// </summary>
		private bool bValidate = true;// OK to save

		public FrmFloorProperty( DataLayer dl, int FID )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs before InitialiseForm, so when the building is found its name replaces the
			// translated window title.
			InitialiseUILanguage();
			// DO NOT make changes to InitializeComponent(). It gets regenerated everytime you save design
			// then it will call default constructor overriding your stuff

			// initialize properties
			m_DataLayer = dl;
			FloorID = FID;
			InitialiseForm();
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

		#region Initialisation
		private void InitialiseForm()
		{
			this.Cursor = Cursors.WaitCursor;
			this.btnApply.Enabled = false;

			// get Floor Profile
			theFloor = m_DataLayer.GetFloorDetails(FloorID);
			// With no floor the method stops here and bFirstTime stays true, so every change
			// handler stays inert and Apply is never enabled.
			if(theFloor == null)
			{
				return;
			}
			// floor name, area, note
			this.txtFloor.Text = theFloor.FloorName;	
			this.txtArea.Text = theFloor.FloorArea;
			this.txtNote.Text = theFloor.FloorNote;

			// floor status: 1 = Available
			this.ckbStatus.Checked = Convert.ToBoolean(theFloor.FloorStatus);

			//////////////////////////////
			// get building profile
			theBuilding = m_DataLayer.GetBuildingDetails(theFloor.FloorBuildingID);
			if(theBuilding != null)
			{
				this.Text = theBuilding.BuildingName;
			}
			// Cleared only after all controls are filled; from here on, user edits set the change
			// flags.
			bFirstTime = false;

			this.Cursor = Cursors.Default;
		}

		#endregion Initialisation

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmFloorProperty));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.ckbStatus = new System.Windows.Forms.CheckBox();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.txtFloor = new System.Windows.Forms.TextBox();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblFloor = new System.Windows.Forms.Label();
			this.tabNote = new System.Windows.Forms.TabPage();
			this.txtNote = new System.Windows.Forms.RichTextBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(144, 184);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(224, 184);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 4;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNote);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(306, 176);
			this.tabControl1.TabIndex = 3;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.ckbStatus);
			this.tabGeneral.Controls.Add(this.txtArea);
			this.tabGeneral.Controls.Add(this.txtFloor);
			this.tabGeneral.Controls.Add(this.lblArea);
			this.tabGeneral.Controls.Add(this.lblFloor);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(298, 150);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Tag = "Global.General";
			this.tabGeneral.Text = "General";
			// 
			// ckbStatus
			// 
			this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckbStatus.Location = new System.Drawing.Point(200, 40);
			this.ckbStatus.Name = "ckbStatus";
			this.ckbStatus.Size = new System.Drawing.Size(88, 24);
			this.ckbStatus.TabIndex = 2;
			this.ckbStatus.Tag = "Global.Avaliable";
			this.ckbStatus.Text = "Avaliable";
			this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
			// 
			// txtArea
			// 
			this.txtArea.Location = new System.Drawing.Point(80, 40);
			this.txtArea.Name = "txtArea";
			this.txtArea.TabIndex = 1;
			this.txtArea.Text = "";
			this.txtArea.TextChanged += new System.EventHandler(this.txtArea_TextChanged);
			// 
			// txtFloor
			// 
			this.txtFloor.Location = new System.Drawing.Point(80, 16);
			this.txtFloor.Name = "txtFloor";
			this.txtFloor.Size = new System.Drawing.Size(208, 20);
			this.txtFloor.TabIndex = 0;
			this.txtFloor.Text = "";
			this.txtFloor.TextChanged += new System.EventHandler(this.txtFloor_TextChanged);
			// 
			// lblArea
			// 
			this.lblArea.Location = new System.Drawing.Point(16, 40);
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(56, 23);
			this.lblArea.TabIndex = 6;
			this.lblArea.Tag = "Global.Area";
			this.lblArea.Text = "Area:";
			// 
			// lblFloor
			// 
			this.lblFloor.Location = new System.Drawing.Point(16, 16);
			this.lblFloor.Name = "lblFloor";
			this.lblFloor.Size = new System.Drawing.Size(56, 23);
			this.lblFloor.TabIndex = 5;
			this.lblFloor.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
			this.lblFloor.Text = "Floor:";
			// 
			// tabNote
			// 
			this.tabNote.Controls.Add(this.txtNote);
			this.tabNote.Location = new System.Drawing.Point(4, 22);
			this.tabNote.Name = "tabNote";
			this.tabNote.Size = new System.Drawing.Size(298, 150);
			this.tabNote.TabIndex = 1;
			this.tabNote.Tag = "Global.Note";
			this.tabNote.Text = "Note";
			// 
			// txtNote
			// 
			this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNote.Location = new System.Drawing.Point(0, 0);
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(298, 150);
			this.txtNote.TabIndex = 3;
			this.txtNote.Text = "";
			this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(64, 184);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 6;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmFloorProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 216);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFloorProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.ListView.FloorListView.Floor";
			this.Text = "Floor Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFloorProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmFloorProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// floor modified
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveFloor();
		}

		/// <summary>
		/// cancel floor
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Dispose so the caller reads Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		/// <summary>
		/// Builds a new local Floor from the trimmed control values, so the theFloor field keeps
		/// the loaded values. DialogResult starts as No, becomes OK only when UpdateFloor returns
		/// 1, and becomes Abort if anything throws. The finally block disposes the form in every
		/// case.
		/// </summary>
		private void SaveFloor( )
		{
			this.DialogResult = DialogResult.No;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply first also blocks the Enter path in FrmFloorProperty_KeyDown, which
			// checks btnApply.Enabled.
			this.btnApply.Enabled = false;

			try
			{
				TELLERA.BuildingWR.Floor theFloor = new TELLERA.BuildingWR.Floor();
				theFloor.FloorID = FloorID;
				theFloor.FloorName = this.txtFloor.Text.Trim();
				theFloor.FloorArea = this.txtArea.Text.Trim();
				theFloor.FloorNote = this.txtNote.Text.Trim();
				
				// floor status: 1 = Available
				theFloor.FloorStatus = ckbStatus.Checked ? 1 : 0;
										
				int retValue = m_DataLayer.UpdateFloor(theFloor);
				
				if(retValue == 1)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exp)
			{
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		#region Form Data Change
		private void txtFloor_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theFloor != null)
			{
				// name changed
				string name = this.txtFloor.Text.Trim();
				// Compares trimmed text, so spaces alone do not count as a change; e.g. stored "A"
				// and typed " A " leave bChanged1 false.
				if(name != theFloor.FloorName)
				{
					bChanged1 = true;
				}
				else
				{
					bChanged1 = false;
				}

				// An empty or all-space name clears bValidate, which keeps Apply disabled even
				// when other fields have changed.
				if(this.txtFloor.Text.Trim().Length > 0)
				{
					bValidate = true;
				}
				else
				{
					bValidate = false;
				}

				FormDataChange();
			}
		}

		private void txtArea_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theFloor != null)
			{
				// Trimmed area is compared with the stored area, so only a real text difference
				// sets bChanged2.
				if(this.txtArea.Text.Trim() != theFloor.FloorArea)
				{
					bChanged2 = true;
				}
				else
				{
					bChanged2 = false;
				}
				FormDataChange();
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theFloor != null)
			{
				// status changed
				int nStatus = ckbStatus.Checked ? 1 : 0;
				if(nStatus != theFloor.FloorStatus)
				{
					bChanged3 = true;
				}
				else
				{
					bChanged3 = false;
				}
				FormDataChange();
			}
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && theFloor != null)
			{
				if(this.txtNote.Text.Trim() != theFloor.FloorNote)
				{
					bChanged4 = true;
				}
				else
				{
					bChanged4 = false;
				}
				FormDataChange();
			}
		}

		private void FormDataChange() // enable Apply button
		{
			// Apply is on only when at least one field differs from the loaded floor and the name
			// is non-empty; e.g. a changed area with an empty name gives true && false, so Apply
			// stays off.
			if((bChanged1 || bChanged2 || bChanged3 || bChanged4) && bValidate)
			{
				this.btnApply.Enabled = true;
			}
			else
			{
				this.btnApply.Enabled = false;
			}
		}
		#endregion Form Data Change

		///<summary>
		/// Add to saved forms ArrayList
		/// when fLoad happens on a form then onDeactivate must occur when 
		/// we know about it, so add this from to the formList in main form
		///</summary>
		private void FrmFloorProperty_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's shared openForms list each time it loads.
			frmMain.openForms.Add(this);
		}

		#region Key Down
		private void FrmFloorProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter saves only while Apply is enabled, so it follows the same change and
			// validation rules as the button.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled == true)
			{
				SaveFloor();
			}
		}
		#endregion Key Down

		#region Check Access Right 
		private void InitialiseUILanguage()
		{
			// Replaces the designer captions with the text Helper.GetTextByControl returns for
			// each control; the three text boxes are left alone.
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblFloor.Text = Helper.GetTextByControl(this.lblFloor);
			this.lblArea.Text = Helper.GetTextByControl(this.lblArea);
			this.tabGeneral.Text = Helper.GetTextByControl(this.tabGeneral);
			this.tabNote.Text = Helper.GetTextByControl(this.tabNote);
			this.ckbStatus.Text = Helper.GetTextByControl(this.ckbStatus);
		}
		#endregion Check Access Right 

		#region Help
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file whose path was built in InitializeComponent, at the keyword
			// index entry read from the Help.ModifyFloor setting.
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyFloor"));
		
		}
		#endregion Help
	}
}
