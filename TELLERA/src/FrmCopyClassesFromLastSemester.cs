/*
 * Works for one grade. The constructor looks up the grade and its previous semester, then fills a
 * check-box list whose item Tags hold class IDs. Apply gathers the checked IDs, copies them in a
 * single CopyClass call into the grade's semester, and then flags up the students of each source
 * class. If either lookup returns null, the list stays empty and Apply is never enabled.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Copies the checked classes of the grade's previous semester into the grade.
	/// </summary>
	public class FrmCopyClassesFromLastSemester : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colClass;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private DataLayer m_DataLayer = null;
		private int GradeID = -1;
		/// <summary>
		/// This is the target semester for the copy: the grade's own semester, not the previous one
		/// named in the title. It stays -1 when either lookup returns null.
		/// </summary>
		private int SemesterID = -1;

		/// <summary>
		/// Lists the classes of the previous semester whose names the grade does not use yet, all
		/// checked. Apply is enabled while at least one is checked.
		/// </summary>
		public FrmCopyClassesFromLastSemester(DataLayer dl, int GID)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			GradeID = GID;
			btnApply.Enabled = false;
			TELLERA.GradeWR.Grade theGrade = m_DataLayer.GetGradeDetails(GradeID);
			TELLERA.SemesterWR.Semester lastSemester = m_DataLayer.GetPreviousSemesterDetailsByGrade(GradeID);
			if (theGrade == null || lastSemester == null)
				return;
			SemesterID = theGrade.GradeSemesterID;
			this.Text += " - " + lastSemester.SemesterName;
			TELLERA.ClassWR.Class[] theClassList = m_DataLayer.GetAvaliableClassListBySemesterGradeTemp(lastSemester.SemesterID, theGrade.GradeTempID, GradeID);
			if (theClassList == null)
				return;
			for (int i = 0; i < theClassList.Length; i++)
			{
				ListViewItem item = listView1.Items.Add(theClassList[i].ClassName);
				// The Tag holds the class ID as a boxed int. The cast in btnApply_Click depends on
				// it being exactly int.
				item.Tag = theClassList[i].ClassID;
				item.Checked = true;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.colClass = new System.Windows.Forms.ColumnHeader();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colClass });
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(8, 8);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(264, 200);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
			this.colClass.Text = "Class";
			this.colClass.Width = 240;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(116, 220);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 1;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(196, 220);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 254);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.listView1, this.btnApply, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCopyClassesFromLastSemester";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuClass.mItemCopyClassesFromLastSemester";
			this.Text = "Copy Classes From Last Semester";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// DialogResult is OK only when CopyClass reports success; the form is disposed in every case.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			btnApply.Enabled = false;
			try
			{
				// The array follows the order of CheckedItems. An item unchecked since loading is
				// left out.
				int[] ClassIDList = new int[listView1.CheckedItems.Count];
				for (int i = 0; i < ClassIDList.Length; i++)
					ClassIDList[i] = (int)listView1.CheckedItems[i].Tag;
				// Only a return of 1 counts as success. Any other value sets no student flags and
				// leaves the result None.
				if (m_DataLayer.CopyClass(ClassIDList, SemesterID, GradeID) == 1)
				{
					// The students of each class carried over are flagged up, for Import Students From Last Semester.
					foreach (int ClassID in ClassIDList)
						m_DataLayer.SetStudentFlagUpByClass(ClassID);
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// Abort marks an exception apart from a plain failed copy, which leaves None.
				this.DialogResult = DialogResult.Abort;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		private void listView1_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			// This runs on every check or uncheck, so Apply is disabled as soon as the last box is
			// cleared.
			btnApply.Enabled = listView1.CheckedItems.Count > 0;
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			colClass.Text = Helper.GetValueByKey("Global.Class");
			foreach (Control c in this.Controls)
				if (c.Tag != null) c.Text = Helper.GetTextByControl(c);
		}
	}
}
