/*
 * Shows one room's number, area, seat limit and type, and lets the user assign it to a class that
 * has no room in the current semester. The constructor fills the labels and the class combo box
 * from the given room, room-type list and a DataLayer query. Picking a class stores its ID in
 * ClassID and enables Apply. Apply or Enter then runs Save, which may warn about seats, calls
 * UpdateClassRoom and sets DialogResult to OK when rows changed. theMyClassList and ClassID are
 * the state shared between these steps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace TELLERA
{
	public class FrmAssignRoomToClass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblRoomNo;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblMaxSeats;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbClass;
		private System.Windows.Forms.Label lblHeadTeacher;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblRoomNumber1;
		private System.Windows.Forms.Label lblRoomType1;
		private System.Windows.Forms.Label lblArea1;
		private System.Windows.Forms.Label lblMax1;
		private System.Windows.Forms.Label lblClass1;
		private System.Windows.Forms.Label lblTotalStudents;
		private System.Windows.Forms.Label lblHeadTeacher1;
		private System.Windows.Forms.Label lblNumberOfStudent;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		private TELLERA.BuildingWR.Room theRoom = null;
		private TELLERA.BuildingWR.RoomType[] theRoomTypeList = null;
		/// <summary>
		/// Filled once in InitailiseForm. The combo box holds only its class names in the same
		/// order, and later lookups match by name, not by index.
		/// </summary>
		private TELLERA.ClassWR.MyClass[] theMyClassList = null;
		/// <summary>
		/// -1 means no class is chosen. Only cmbClass_SelectedIndexChanged sets it, and Save passes
		/// it to UpdateClassRoom.
		/// </summary>
		private int ClassID = -1;

		/// <summary>
		/// InitializeComponent must run first so the controls exist before their text is set. The
		/// fields must be stored before InitailiseForm reads them. The wait cursor covers the
		/// class-list query.
		/// </summary>
		public FrmAssignRoomToClass(DataLayer dl, TELLERA.BuildingWR.Room rm, TELLERA.BuildingWR.RoomType[] rtl)
		{
			//
			// Required for Windows Form Designer support
			//
			this.Cursor = Cursors.WaitCursor;
			InitializeComponent();

			// Get the UI language as per user setting
			InitialiseUILanguage();

			m_DataLayer = dl;
			theRoom = rm;
			theRoomTypeList = rtl;
			InitailiseForm();
			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// Only the designer container is disposed here; the base Form releases its child controls.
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
		private void InitailiseForm()
		{
			// Apply stays disabled until a class is picked in the combo box.
			btnApply.Enabled = false;
			if(theRoom == null){return;}

			lblRoomNo.Text = theRoom.RoomNumber;
			lblArea.Text = theRoom.RoomArea;
			lblMaxSeats.Text = theRoom.RoomMax.ToString();
			
			// The room type shows the localized "unknown" text when there is no type list or no
			// matching type ID.
			string type = Helper.GetValueByKey("Global.Unknown");
			if(theRoomTypeList != null)
			{
				for(int i = 0; i < theRoomTypeList.Length; i++)
				{
					if(theRoomTypeList[i].RoomTypeID == theRoom.RoomTypeID)
					{
						type = theRoomTypeList[i].RoomTypeName;
						break;
					}
				}
			}
			lblType.Text = type;

			// Only classes with no room in the current semester are offered. On a null list the
			// combo box stays empty and Apply stays disabled.
			theMyClassList = m_DataLayer.GetNoRoomMyClassListInCurrentSemester();
			if(theMyClassList == null){return;}
			InitialiseComboBox(theMyClassList);
		}

		/// <summary>
		/// Clearing first means a second call replaces the entries instead of appending duplicates.
		/// </summary>
		private void InitialiseComboBox(TELLERA.ClassWR.MyClass[] theMyClassList)
		{
			if(theMyClassList != null)
			{
				cmbClass.Items.Clear();
				for(int i = 0; i < theMyClassList.Length; i++)
				{
					cmbClass.Items.Add(theMyClassList[i].ClassName);
				}
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAssignRoomToClass));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHeadTeacher = new System.Windows.Forms.Label();
			this.lblHeadTeacher1 = new System.Windows.Forms.Label();
			this.lblTotalStudents = new System.Windows.Forms.Label();
			this.cmbClass = new System.Windows.Forms.ComboBox();
			this.lblClass1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMaxSeats = new System.Windows.Forms.Label();
			this.lblMax1 = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.lblArea1 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblRoomType1 = new System.Windows.Forms.Label();
			this.lblRoomNo = new System.Windows.Forms.Label();
			this.lblRoomNumber1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.lblNumberOfStudent = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblNumberOfStudent);
			this.groupBox1.Controls.Add(this.lblHeadTeacher);
			this.groupBox1.Controls.Add(this.lblHeadTeacher1);
			this.groupBox1.Controls.Add(this.lblTotalStudents);
			this.groupBox1.Controls.Add(this.cmbClass);
			this.groupBox1.Controls.Add(this.lblClass1);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.lblMaxSeats);
			this.groupBox1.Controls.Add(this.lblMax1);
			this.groupBox1.Controls.Add(this.lblArea);
			this.groupBox1.Controls.Add(this.lblArea1);
			this.groupBox1.Controls.Add(this.lblType);
			this.groupBox1.Controls.Add(this.lblRoomType1);
			this.groupBox1.Controls.Add(this.lblRoomNo);
			this.groupBox1.Controls.Add(this.lblRoomNumber1);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(368, 176);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblHeadTeacher
			// 
			this.lblHeadTeacher.Location = new System.Drawing.Point(120, 144);
			this.lblHeadTeacher.Name = "lblHeadTeacher";
			this.lblHeadTeacher.Size = new System.Drawing.Size(224, 23);
			this.lblHeadTeacher.TabIndex = 14;
			// 
			// lblHeadTeacher1
			// 
			this.lblHeadTeacher1.Location = new System.Drawing.Point(16, 144);
			this.lblHeadTeacher1.Name = "lblHeadTeacher1";
			this.lblHeadTeacher1.Size = new System.Drawing.Size(96, 23);
			this.lblHeadTeacher1.TabIndex = 13;
			this.lblHeadTeacher1.Tag = "Global.HeadTeacher";
			this.lblHeadTeacher1.Text = "Head Teacher:";
			// 
			// lblTotalStudents
			// 
			this.lblTotalStudents.Location = new System.Drawing.Point(120, 120);
			this.lblTotalStudents.Name = "lblTotalStudents";
			this.lblTotalStudents.Size = new System.Drawing.Size(224, 23);
			this.lblTotalStudents.TabIndex = 11;
			this.lblTotalStudents.Tag = "";
			// 
			// cmbClass
			// 
			this.cmbClass.Location = new System.Drawing.Point(120, 96);
			this.cmbClass.Name = "cmbClass";
			this.cmbClass.Size = new System.Drawing.Size(232, 21);
			this.cmbClass.TabIndex = 10;
			this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
			// 
			// lblClass1
			// 
			this.lblClass1.Location = new System.Drawing.Point(16, 96);
			this.lblClass1.Name = "lblClass1";
			this.lblClass1.Size = new System.Drawing.Size(96, 23);
			this.lblClass1.TabIndex = 9;
			this.lblClass1.Tag = "Global.Class";
			this.lblClass1.Text = "Class:";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(16, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 4);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			// 
			// lblMaxSeats
			// 
			this.lblMaxSeats.Location = new System.Drawing.Point(256, 48);
			this.lblMaxSeats.Name = "lblMaxSeats";
			this.lblMaxSeats.Size = new System.Drawing.Size(96, 23);
			this.lblMaxSeats.TabIndex = 7;
			this.lblMaxSeats.Text = "0";
			// 
			// lblMax1
			// 
			this.lblMax1.Location = new System.Drawing.Point(184, 48);
			this.lblMax1.Name = "lblMax1";
			this.lblMax1.Size = new System.Drawing.Size(72, 23);
			this.lblMax1.TabIndex = 6;
			this.lblMax1.Tag = "FrmTELLERA.ListView.ClassListView.MaxSeats";
			this.lblMax1.Text = "Max Seats:";
			// 
			// lblArea
			// 
			this.lblArea.Location = new System.Drawing.Point(80, 48);
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(88, 23);
			this.lblArea.TabIndex = 5;
			// 
			// lblArea1
			// 
			this.lblArea1.Location = new System.Drawing.Point(16, 48);
			this.lblArea1.Name = "lblArea1";
			this.lblArea1.Size = new System.Drawing.Size(64, 23);
			this.lblArea1.TabIndex = 4;
			this.lblArea1.Tag = "Global.Area";
			this.lblArea1.Text = "Area:";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(256, 24);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(96, 23);
			this.lblType.TabIndex = 3;
			// 
			// lblRoomType1
			// 
			this.lblRoomType1.Location = new System.Drawing.Point(184, 24);
			this.lblRoomType1.Name = "lblRoomType1";
			this.lblRoomType1.Size = new System.Drawing.Size(72, 23);
			this.lblRoomType1.TabIndex = 2;
			this.lblRoomType1.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.RoomType";
			this.lblRoomType1.Text = "Room Type:";
			// 
			// lblRoomNo
			// 
			this.lblRoomNo.Location = new System.Drawing.Point(80, 24);
			this.lblRoomNo.Name = "lblRoomNo";
			this.lblRoomNo.Size = new System.Drawing.Size(88, 23);
			this.lblRoomNo.TabIndex = 1;
			// 
			// lblRoomNumber1
			// 
			this.lblRoomNumber1.Location = new System.Drawing.Point(16, 24);
			this.lblRoomNumber1.Name = "lblRoomNumber1";
			this.lblRoomNumber1.Size = new System.Drawing.Size(64, 23);
			this.lblRoomNumber1.TabIndex = 0;
			this.lblRoomNumber1.Tag = "FrmTELLERA.ListView.RoomListView.RoomNumber";
			this.lblRoomNumber1.Text = "Room No.:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(224, 184);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(304, 184);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(144, 184);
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
			// lblNumberOfStudent
			// 
			this.lblNumberOfStudent.Location = new System.Drawing.Point(16, 120);
			this.lblNumberOfStudent.Name = "lblNumberOfStudent";
			this.lblNumberOfStudent.Size = new System.Drawing.Size(96, 23);
			this.lblNumberOfStudent.TabIndex = 15;
			this.lblNumberOfStudent.Tag = "FrmStudent.TotalStudent";
			this.lblNumberOfStudent.Text = "No. of Studnets:";
			// 
			// FrmAssignRoomToClass
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 214);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAssignRoomToClass";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmRoom.AssignRoomToClass";
			this.Text = "Assigne Room To Class";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAssignRoomToClass_KeyDown);
			this.Load += new System.EventHandler(this.FrmAssignRoomToClass_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ClassID stays -1 unless a list entry matches the selected name. When two classes
			// share a name, the first one wins.
			ClassID = -1;
			if(theMyClassList == null){return;}
			for(int i = 0; i < theMyClassList.Length; i++)
			{
				if(theMyClassList[i].ClassName == cmbClass.SelectedItem.ToString())
				{
					ClassID = theMyClassList[i].ClassID;
					// These labels feed Save: lblTotalStudents is parsed there for the seat check.
					lblTotalStudents.Text = theMyClassList[i].ClassNoStudent.ToString();
					lblHeadTeacher.Text = theMyClassList[i].ClassHeadTeacher;
					break;
				}
			}
			// Apply is enabled only once a real class ID (above zero) has been found.
			if(ClassID > 0)
			{
				btnApply.Enabled = true;
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void Save()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				// None keeps the dialog open; it becomes OK only when the update reports at least
				// one changed row, so a failed or declined save leaves the form up.
				this.DialogResult = DialogResult.None;

				// Check the number of student with the room's maxseat
				if(int.Parse(lblTotalStudents.Text) > int.Parse(lblMaxSeats.Text))
				{
					string msg = Helper.GetValueByKey("FrmRoom.TooManyStudents");
					string title = Helper.GetValueByKey("Global.AppName");
					MessageBoxButtons buttons = MessageBoxButtons.YesNo;
					MessageBoxIcon icon = MessageBoxIcon.Question;
					DialogResult result = DialogResult.None;
					
					result = MessageBox.Show(msg,title, buttons, icon);

					// Answering Yes saves anyway; the seat limit is a warning, not a rule.
					if(result == DialogResult.No){return;}
				}
				int i = -1;
				// Takes the chosen ClassID and this room's RoomID; the result is compared with
				// zero just below.
				i = m_DataLayer.UpdateClassRoom(ClassID, theRoom.RoomID);	// update the classroom

				if(i > 0)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				// Only the log is written; DialogResult is still None, so the form stays open with
				// no message to the user.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				// This runs on every path, including a No answer and an exception, so Apply is
				// usable again for another try.
				btnApply.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Setting DialogResult and then disposing closes the form even when it was not shown
			// modally.
			this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file set in InitializeComponent at its keyword index, using a
			// localized keyword.
			System.Windows.Forms.Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmRoom.AssignRoomToClass"));
		}

		private void FrmAssignRoomToClass_Load(object sender, System.EventArgs e)
		{
			// Add this form to global form list
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// handle form's Enter key down event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAssignRoomToClass_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see Enter before the focused control does. Enter saves only
			// when Apply itself could be clicked.
			if(e.KeyCode == Keys.Enter) // Enter key pressed, then apply
			{
				if(btnApply.Enabled == true)
				{
					Save();
				}
			}
		}

		/// <summary>
		/// Each caption is replaced with text looked up for that control. The value labels are left
		/// alone because InitailiseForm and the combo handler fill them.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);

			btnApply.Text = Helper.GetTextByControl(btnApply);
			btnCancel.Text = Helper.GetTextByControl(btnCancel);
			btnHelp.Text = Helper.GetTextByControl(btnHelp);

			lblArea1.Text = Helper.GetTextByControl(lblArea1);
			lblHeadTeacher1.Text = Helper.GetTextByControl(lblHeadTeacher1);
			lblMax1.Text = Helper.GetTextByControl(lblMax1);
			lblRoomNumber1.Text = Helper.GetTextByControl(lblRoomNumber1);
			lblRoomType1.Text = Helper.GetTextByControl(lblRoomType1);
			lblNumberOfStudent.Text = Helper.GetTextByControl(lblNumberOfStudent);
		}
	}
}
