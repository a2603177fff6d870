/*
 * Edits the name of one item status in a small dialog. The constructor localizes the captions,
 * stores the data layer and item, and fills the text box. Apply is enabled only while the trimmed
 * text is non-empty and differs from the stored name. Clicking Apply, or pressing Enter while
 * Apply is enabled, sends the change through the data layer, and then the form disposes itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA;
using TELLERA.NoticeWR;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmItemStatusProperty.
	/// </summary>
	public class FrmItemStatusProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtItemStatus;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblItemStatus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		private ItemStatus theItemStatus = null;
		/// <summary>
		/// Stays true until InitailiseForm has loaded the name, so filling the box does not enable
		/// Apply; with a null item it never clears and Apply stays disabled.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// Set after the first Enter save so that later Enter presses do not save again.
		/// </summary>
		private bool bKeyDown = false;

		public FrmItemStatusProperty(DataLayer dl,ItemStatus it)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			// Runs before InitailiseForm, which then replaces this caption with the item-specific
			// title.
			InitialiseUILanguage();
			m_DataLayer = dl;
			theItemStatus = it;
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

		private	void InitailiseForm() 
		{
			btnApply.Enabled = false;
			
			if(theItemStatus == null)
				return;
			this.Text = Helper.GetValueByKey("FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus") + " - " + theItemStatus.ItemStatusName;
			txtItemStatus.Text = theItemStatus.ItemStatusName;
			bFirstTime = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmItemStatusProperty));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtItemStatus = new System.Windows.Forms.TextBox();
			this.lblItemStatus = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtItemStatus);
			this.groupBox1.Controls.Add(this.lblItemStatus);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtItemStatus
			// 
			this.txtItemStatus.Location = new System.Drawing.Point(104, 24);
			this.txtItemStatus.Name = "txtItemStatus";
			this.txtItemStatus.Size = new System.Drawing.Size(208, 20);
			this.txtItemStatus.TabIndex = 1;
			this.txtItemStatus.Text = "";
			this.txtItemStatus.KeyDown += new KeyEventHandler(txtItemStatus_KeyDown);
			this.txtItemStatus.TextChanged += new System.EventHandler(this.txtItemStatus_TextChanged);
			// 
			// lblItemStatus
			// 
			this.lblItemStatus.Location = new System.Drawing.Point(24, 24);
			this.lblItemStatus.Name = "lblItemStatus";
			this.lblItemStatus.Size = new System.Drawing.Size(72, 23);
			this.lblItemStatus.TabIndex = 0;
			this.lblItemStatus.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus";
			this.lblItemStatus.Text = "Item Status:";
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(104, 80);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 1;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(184, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(264, 80);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// FrmItemStatusProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 110);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmItemStatusProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.ItemStatus";
			this.Text = "Item Status Property";
			this.Load += new System.EventHandler(this.FrmItemStatusProperty_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveItemStatus();
		}
		
		private void SaveItemStatus()
		{
			try
			{
				// Reset first so that only an update returning 1 yields OK; any other result or an
				// exception leaves None.
				DialogResult = DialogResult.None ;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;

				// The name is changed on the object before the update, so it stays changed in
				// memory even if the update fails.
				theItemStatus.ItemStatusName = txtItemStatus.Text.Trim();

				int result = m_DataLayer.UpdateItemStatus(theItemStatus);

				if(result == 1)
					DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Disposes the form whether the update succeeded, returned another value or threw;
				// exceptions are only logged.
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ModifyItemStatus"));
		}

		private void txtItemStatus_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime == true || theItemStatus == null)
				return;
			// With the stored name "Open", the text " Open " trims to "Open" and disables Apply,
			// "Closed" enables it, and spaces alone disable it.
			if(txtItemStatus.Text.Trim() != theItemStatus.ItemStatusName && txtItemStatus.Text.Trim().Length > 0)
			{
				btnApply.Enabled = true;
				return;
			}
			btnApply.Enabled = false;
		}

		private void FrmItemStatusProperty_Load(object sender, System.EventArgs e)
		{
			// Registers the form in the shared open-form list; this file never removes it.
			frmMain.openForms.Add(this);
		}

		private void txtItemStatus_KeyDown(object sender, KeyEventArgs e)
		{
			if(bKeyDown == false)
			{
				if(e.KeyCode == Keys.Enter)
				{
					if(btnApply.Enabled == true)
					{
						SaveItemStatus();
						bKeyDown = true;
					}
				}
			}
		}	
			
		#region InitialiseUILanguage
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);

			lblItemStatus.Text = Helper.GetTextByControl(lblItemStatus);
		}
		#endregion
	}
}
