/*
 * Shows a dialog that takes one room type name and inserts it through DataLayer. Typing non-blank
 * text enables Apply. Apply or Enter runs SaveRoomType, which inserts the trimmed name, sets
 * DialogResult from the result and disposes the form. Cancel sets Cancel and disposes. On load the
 * form adds itself to frmMain.openForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmAddRoomType.
	/// </summary>
	public class FrmAddRoomType : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtRoomType;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label lblRoomType;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Assigned in the constructor and used only by SaveRoomType to insert the name.
		/// </summary>
		private DataLayer m_DataLayer = null;
		private string helpUrl = Application.StartupPath + "/Support/Hroomtype.htm";
		/// <summary>
		/// Apply starts disabled and is enabled only by non-blank text in txtRoomType.
		/// </summary>
		public FrmAddRoomType(DataLayer dl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, which creates the controls it relabels.
			InitialiseUILanguage();
			m_DataLayer = dl;
			btnApply.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, before the base form
			// frees its own resources.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddRoomType));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtRoomType = new System.Windows.Forms.TextBox();
			this.lblRoomType = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtRoomType);
			this.groupBox1.Controls.Add(this.lblRoomType);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtRoomType
			// 
			this.txtRoomType.Location = new System.Drawing.Point(104, 24);
			this.txtRoomType.Name = "txtRoomType";
			this.helpProvider1.SetShowHelp(this.txtRoomType, true);
			this.txtRoomType.Size = new System.Drawing.Size(184, 20);
			this.txtRoomType.TabIndex = 1;
			this.txtRoomType.Text = "";
			this.txtRoomType.TextChanged += new System.EventHandler(this.txtRoomType_TextChanged);
			// 
			// lblRoomType
			// 
			this.lblRoomType.Location = new System.Drawing.Point(16, 24);
			this.lblRoomType.Name = "lblRoomType";
			this.lblRoomType.Size = new System.Drawing.Size(80, 23);
			this.lblRoomType.TabIndex = 0;
			this.lblRoomType.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.lblRoomType.Text = "Room Type:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(160, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(240, 72);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = Application.StartupPath + Helper.GetValueByKey("SupportPath") + "smshp.chm";
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(80, 72);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// FrmAddRoomType
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 102);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddRoomType";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.Text = "Add Room Type";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddRoomType_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddRoomType_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveRoomType();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel tells the caller that nothing was inserted.
			this.DialogResult = DialogResult.Cancel;
			Dispose(true);
		}

		/// <summary>
		/// DialogResult ends as OK only when InsertRoomType returns exactly 1, Abort on an
		/// exception, and None otherwise. The form is disposed in every case.
		/// </summary>
		private void SaveRoomType()
		{
			try
			{
				this.DialogResult = DialogResult.None;
				this.Cursor = Cursors.WaitCursor;
				// Disabling Apply stops the Enter handler from saving twice.
				btnApply.Enabled = false;
				// The trimmed name is saved, so leading and trailing spaces are dropped.
				int iResult = m_DataLayer.InsertRoomType(txtRoomType.Text.Trim());
				// Only a return of exactly 1 is treated as success. Any other count leaves the
				// result as None.
				if(iResult ==1)
				{
					this.DialogResult=DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				// The error is written to the log with its stack trace, and the caller sees Abort
				// instead of an exception.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				this.DialogResult=DialogResult.Abort;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Dispose(true);
			}		
		}

		private void txtRoomType_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace-only input counts as empty.
			if(txtRoomType.Text.Trim() != string.Empty)
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Shows the compiled help file at the topic ID found under this key.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.TopicId,Helper.GetValueByKey("FrmTELLERA.contextMenuRoomType.mItemRoomType"));		
		}

		private void FrmAddRoomType_Load(object sender, System.EventArgs e)
		{
			// Adds this dialog to the main form's shared list of open forms.
			frmMain.openForms.Add(this);
		}

		private void FrmAddRoomType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Enter saves only when Apply is enabled, which means only when the text is
				// non-blank.
				if(btnApply.Enabled)
				{
					SaveRoomType();
				}
			}
		}
		#region Initialise UI Language
		private void InitialiseUILanguage()
		{
			// Each of these controls gets its text from Helper.GetTextByControl. The text box and
			// group box are left unchanged.
			this.Text = Helper.GetTextByControl(this);
			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);
			lblRoomType.Text = Helper.GetTextByControl(lblRoomType);
		}
		#endregion
	}
}
