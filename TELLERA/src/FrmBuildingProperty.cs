/*
 * A form for editing one building's number, name, area, completion year, availability status and
 * note. The constructor localises the captions, then loads the building by ID from the DataLayer
 * and fills the controls while bFirstTime holds back change tracking. Each control's change
 * handler compares the control with the loaded building, sets that control's dirty flag and calls
 * FormDataChange to enable or disable Apply. Apply, or Enter outside the note box, builds a new
 * Building from the trimmed fields, passes it to UpdateBuilding, sets DialogResult from the
 * outcome and disposes the form.
 */
namespace TELLERA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for FrmBuildingProperty.
	/// </summary>
	public class FrmBuildingProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox txtYear;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtBuildingName;
		private System.Windows.Forms.CheckBox ckbStatus;
		private System.Windows.Forms.TextBox txtBuildingNumber;
		private System.Windows.Forms.RichTextBox txtNote;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabPage tabGneral;
		private System.Windows.Forms.TabPage tabNote;
		private System.Windows.Forms.Label lblBuildingNumber;
		private System.Windows.Forms.Label lblBuildingName;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblYear;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Loads the building through GetBuildingDetails and saves edits through UpdateBuilding. It
		/// is set once, in the constructor.
		/// </summary>
		private DataLayer m_DataLayer = null;

		/// <summary>
		/// Holds -1 until the constructor stores the caller's ID. The same value is used as the key
		/// to load and is written into the Building that gets saved.
		/// </summary>
		private int BuildingID = -1;
		/// <summary>
		/// The loaded building is the fixed baseline that every change handler compares against.
		/// When the load returns null, InitialiseForm returns before clearing bFirstTime, so no
		/// handler runs its check and Apply stays disabled.
		/// </summary>
		private TELLERA.BuildingWR.Building theBuilding = null;

		private bool bFirstTime = true;

		/// <summary>
		/// There is one dirty flag per editable control, in the order number, status, name, area,
		/// year and note. Each flag is recomputed on every edit of its control, so it means the
		/// control differs now, not that it was ever edited.
		/// </summary>
		private bool bChanged1 = false;
		private bool bChanged2 = false;
		private bool bChanged3 = false;
		private bool bChanged4 = false;
		private bool bChanged5 = false;
		private bool bChanged6 = false;
		/// <summary>
		/// Starts true because the loaded name is not checked. Only the name handler updates it.
		/// </summary>
		private bool bValidate = true;

		public FrmBuildingProperty(DataLayer dl, int BID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, which creates the controls whose captions this
			// rewrites.
			InitialiseUILanguage();

			this.m_DataLayer = dl;
			this.BuildingID = BID;
			
			// Uses m_DataLayer and BuildingID, so the two assignments above must come first.
			InitialiseForm();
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

		/// <summary>
		/// Fills the controls from the stored building. Apply starts disabled and is only enabled
		/// later by FormDataChange.
		/// </summary>
		private void InitialiseForm()
		{
			this.Cursor = Cursors.WaitCursor;
			this.btnApply.Enabled = false;

			theBuilding = m_DataLayer.GetBuildingDetails(this.BuildingID);
			if(theBuilding==null)
				return;
			// Replaces the localised caption set earlier by InitialiseUILanguage.
			this.Text = theBuilding.BuildingNumber+" - "+theBuilding.BuildingName;
            this.txtBuildingNumber.Text = theBuilding.BuildingNumber;
			this.txtBuildingName.Text = theBuilding.BuildingName;
			this.txtArea.Text = theBuilding.BuildingArea;
			this.txtYear.Text = theBuilding.BuildingYear;
			this.txtNote.Text = theBuilding.BuildingNote;
			// Any nonzero stored status shows as checked, and saving writes back 1 or 0.
			this.ckbStatus.Checked = Convert.ToBoolean(theBuilding.BuildingStatus);

			// Cleared only after every control is filled, so the TextChanged and CheckedChanged
			// events raised while loading do not mark fields as changed.
			bFirstTime = false;
			this.Cursor = Cursors.Default;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmBuildingProperty));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGneral = new System.Windows.Forms.TabPage();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.txtBuildingName = new System.Windows.Forms.TextBox();
            this.ckbStatus = new System.Windows.Forms.CheckBox();
            this.txtBuildingNumber = new System.Windows.Forms.TextBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblBuildingName = new System.Windows.Forms.Label();
            this.lblBuildingNumber = new System.Windows.Forms.Label();
            this.tabNote = new System.Windows.Forms.TabPage();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabGneral.SuspendLayout();
            this.tabNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(200, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "Global.Button.btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(280, 240);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Tag = "Global.Button.btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGneral);
            this.tabControl1.Controls.Add(this.tabNote);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(362, 232);
            this.tabControl1.TabIndex = 3;
            // 
            // tabGneral
            // 
            this.tabGneral.Controls.Add(this.txtYear);
            this.tabGneral.Controls.Add(this.txtArea);
            this.tabGneral.Controls.Add(this.txtBuildingName);
            this.tabGneral.Controls.Add(this.ckbStatus);
            this.tabGneral.Controls.Add(this.txtBuildingNumber);
            this.tabGneral.Controls.Add(this.lblYear);
            this.tabGneral.Controls.Add(this.lblArea);
            this.tabGneral.Controls.Add(this.lblBuildingName);
            this.tabGneral.Controls.Add(this.lblBuildingNumber);
            this.tabGneral.Location = new System.Drawing.Point(4, 22);
            this.tabGneral.Name = "tabGneral";
            this.tabGneral.Size = new System.Drawing.Size(354, 206);
            this.tabGneral.TabIndex = 0;
            this.tabGneral.Tag = "Global.General";
            this.tabGneral.Text = "General";
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(128, 88);
            this.txtYear.Name = "txtYear";
            this.txtYear.TabIndex = 17;
            this.txtYear.Text = "";
            this.txtYear.TextChanged += new System.EventHandler(this.txtYear_TextChanged);
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(128, 64);
            this.txtArea.Name = "txtArea";
            this.txtArea.TabIndex = 16;
            this.txtArea.Text = "";
            this.txtArea.TextChanged += new System.EventHandler(this.txtArea_TextChanged);
            // 
            // txtBuildingName
            // 
            this.txtBuildingName.Location = new System.Drawing.Point(128, 40);
            this.txtBuildingName.Name = "txtBuildingName";
            this.txtBuildingName.Size = new System.Drawing.Size(208, 20);
            this.txtBuildingName.TabIndex = 15;
            this.txtBuildingName.Text = "";
            this.txtBuildingName.TextChanged += new System.EventHandler(this.txtBuildingName_TextChanged);
            // 
            // ckbStatus
            // 
            this.ckbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbStatus.Location = new System.Drawing.Point(248, 16);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.Size = new System.Drawing.Size(72, 24);
            this.ckbStatus.TabIndex = 14;
            this.ckbStatus.Tag = "Global.Avaliable";
            this.ckbStatus.Text = "Avaliable";
            this.ckbStatus.CheckedChanged += new System.EventHandler(this.ckbStatus_CheckedChanged);
            // 
            // txtBuildingNumber
            // 
            this.txtBuildingNumber.Location = new System.Drawing.Point(128, 16);
            this.txtBuildingNumber.Name = "txtBuildingNumber";
            this.txtBuildingNumber.TabIndex = 13;
            this.txtBuildingNumber.Text = "";
            this.txtBuildingNumber.TextChanged += new System.EventHandler(this.txtBuildingNumber_TextChanged);
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(16, 88);
            this.lblYear.Name = "lblYear";
            this.lblYear.TabIndex = 12;
            this.lblYear.Tag = "FrmBuilding.Lable.Year";
            this.lblYear.Text = "Year Completion:";
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(16, 64);
            this.lblArea.Name = "lblArea";
            this.lblArea.TabIndex = 11;
            this.lblArea.Tag = "Global.Area";
            this.lblArea.Text = "Building Area:";
            // 
            // lblBuildingName
            // 
            this.lblBuildingName.Location = new System.Drawing.Point(16, 40);
            this.lblBuildingName.Name = "lblBuildingName";
            this.lblBuildingName.TabIndex = 10;
            this.lblBuildingName.Tag = "FrmTELLERA.ListView.BuildingListView.BuildingName";
            this.lblBuildingName.Text = "Building Name:";
            // 
            // lblBuildingNumber
            // 
            this.lblBuildingNumber.Location = new System.Drawing.Point(16, 16);
            this.lblBuildingNumber.Name = "lblBuildingNumber";
            this.lblBuildingNumber.TabIndex = 9;
            this.lblBuildingNumber.Tag = "FrmTELLERA.ListView.BuildingListView.BuildingNumber";
            this.lblBuildingNumber.Text = "Building Number:";
            // 
            // tabNote
            // 
            this.tabNote.Controls.Add(this.txtNote);
            this.tabNote.Location = new System.Drawing.Point(4, 22);
            this.tabNote.Name = "tabNote";
            this.tabNote.Size = new System.Drawing.Size(354, 206);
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
            this.txtNote.Size = new System.Drawing.Size(354, 206);
            this.txtNote.TabIndex = 1;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(120, 240);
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
            // FrmBuildingProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(362, 272);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuildingProperty";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmTELLERA.TreeView.trvAdmin.Building";
            this.Text = "Building Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBuildingProperty_KeyDown);
            this.Load += new System.EventHandler(this.FrmBuildingProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGneral.ResumeLayout(false);
            this.tabNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveBuilding();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Closes the form without saving, and the dirty flags are discarded with it.
			this.Dispose();
		}

		/// <summary>
		/// DialogResult is set to None first, so it stays None when UpdateBuilding returns anything
		/// other than 1.
		/// </summary>
		private void SaveBuilding()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// Disabling Apply before saving also stops the Enter key handler from starting a
			// second save.
			this.btnApply.Enabled = false;			

			try
			{
				// A new Building is filled from every control, so all fields are written, not only
				// the changed ones. Because of the trims, a number typed as " B12 " is saved as
				// "B12".
				TELLERA.BuildingWR.Building b = new BuildingWR.Building();
				b.BuildingID = BuildingID;
				b.BuildingNumber = this.txtBuildingNumber.Text.Trim();
				b.BuildingName = this.txtBuildingName.Text.Trim();
				b.BuildingYear = this.txtYear.Text.Trim();
				b.BuildingArea = this.txtArea.Text.Trim();
				b.BuildingNote = this.txtNote.Text.Trim();
				b.BuildingStatus = this.ckbStatus.Checked ? 1 : 0;

				int result = m_DataLayer.UpdateBuilding(b);

				if(result == 1)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				// Abort tells the caller the update threw. The message and stack trace are logged.
				this.DialogResult = DialogResult.Abort;
				ALDA_Lib.LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The form is disposed on every outcome, so the caller learns the result only from
				// DialogResult.
				this.Dispose();
			}
		}

		private void txtBuildingNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{	
					// The raw text is compared with the stored value while the save trims it, so
					// adding only spaces still counts as a change.
					if(this.txtBuildingNumber.Text != theBuilding.BuildingNumber)
					{
						bChanged1 = true;
					}
					else
					{
						bChanged1 = false;
					}
				
					FormDataChange();
				}
			}
		}

		private void ckbStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{	
                    // The checkbox is reduced to 1 or 0 before comparing. If the stored status is
                    // 2, it loads as checked, but both unchecked (0) and checked (1) then differ
                    // from 2. So for that building this flag cannot return to false.
                    int status = this.ckbStatus.Checked==true?1:0;

					if(status != theBuilding.BuildingStatus)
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
		}

		private void txtBuildingName_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{		
					if(this.txtBuildingName.Text != theBuilding.BuildingName)
					{
						bChanged3 = true;
					}
					else
					{
						bChanged3 = false;
					}

					// bValidate is set only here, so a blank or whitespace-only name keeps Apply
					// disabled whatever else changed.
					if(this.txtBuildingName.Text.Trim().Length>0)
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
		}

		private void txtArea_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{	
					if(this.txtArea.Text != theBuilding.BuildingArea)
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
		}

		private void txtYear_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{	
					if(this.txtYear.Text != theBuilding.BuildingYear)
					{
						bChanged5 = true;
					}
					else
					{
						bChanged5 = false;
					}
				
					FormDataChange();
				}
			}
		}

		private void txtNote_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime)
			{
				if(theBuilding!=null)
				{	
					if(this.txtNote.Text != theBuilding.BuildingNote)
					{
						bChanged6 = true;
					}
					else
					{
						bChanged6 = false;
					}
				
					FormDataChange();
				}
			}
		}

		/// <summary>
		/// Apply is enabled only when at least one field differs from the stored building and the
		/// name is not blank. Typing a field back to its stored value clears that field's flag.
		/// </summary>
		private void FormDataChange()
		{
			// For example, if the area is edited and then the name is cleared, bChanged4 is true
			// but bValidate is false, so Apply ends up disabled. Retyping a non-blank name enables
			// it again.
			if(bChanged1 || bChanged2 || bChanged3 || bChanged4 || bChanged5 || bChanged6)
			{
				if(bValidate)
				{
					this.btnApply.Enabled = true;
					return;
				}
			}
			this.btnApply.Enabled = false;
		}

		private void FrmBuildingProperty_Load(object sender, System.EventArgs e)
		{
			// Registers the dialog in frmMain.openForms when it loads.
			frmMain.openForms.Add(this);	
		}

		private void FrmBuildingProperty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter pressed in any control reaches here; outside the note
			// box it saves when Apply is enabled.
			if(e.KeyCode == Keys.Enter && !this.txtNote.Focused)
			{
				// Reuses FormDataChange's result, so pressing Enter with no change or with a blank
				// name does nothing.
				if(this.btnApply.Enabled == true)
				{
					SaveBuilding();
				}
			}
		}

		private void InitialiseUILanguage()
		{
			// This localised title lasts only until InitialiseForm renames the form after the
			// loaded building. It stays only when the load returns null.
			this.Text = Helper.GetTextByControl(this);

			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);

			this.lblBuildingNumber.Text = Helper.GetTextByControl(this.lblBuildingNumber);
			this.lblBuildingName.Text = Helper.GetTextByControl(this.lblBuildingName);
			this.lblArea.Text = Helper.GetTextByControl(this.lblArea);
			this.lblYear.Text = Helper.GetTextByControl(this.lblYear);
			this.tabGneral.Text = Helper.GetTextByControl(this.tabGneral);
			this.tabNote.Text = Helper.GetTextByControl(this.tabNote);
			this.ckbStatus.Text = Helper.GetTextByControl(this.ckbStatus);		
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the keyword that Helper returns for
			// "Help.ModifyBuilding".
			System.Windows.Forms.Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("Help.ModifyBuilding"));		
		}
	}
}
