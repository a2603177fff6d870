/*
 * Shows one student's result for one assignment and writes it back through the data layer. The
 * constructor stores its arguments, and InitialiseFrom then fills the labels, score box and
 * comment box, looking up creator and modifier names in the employee list. bFirstTime keeps the
 * two TextChanged handlers quiet until that fill is done. After that, edits to the score and
 * comments set change flags, and FormDataChange turns those flags into the Apply button's enabled
 * state; for a new result the score handler enables Apply directly. Apply, or Enter, calls
 * SaveResult, which inserts or updates the result, sets DialogResult and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA.StudentWR;
using TELLERA.SubjectWR;
using TELLERA.EmployeeWR;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Dialog for adding or editing one student's result for one assignment; a null result passed
	/// in means a new result is added.
	/// </summary>
	public class FrmResultProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbResultProperty;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblStudentName;
		private System.Windows.Forms.TextBox txtScore;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblModifyDate;
		private System.Windows.Forms.Label lblModifiedBy;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private RichTextBox txtComments;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Label lblStudentNumber1;
		private Label lblStudentName1;
		private Label lblScore;
		private GroupBox gbNote;
		private Label lblCreatedBy1;
		private Label lblCreateDate1;
		private Label lblModifyDate1;
		private Label lblModifiedBy1;
		private System.ComponentModel.Container components = null;

		private DataLayer		m_DataLayer = null;
		private Student			theStudent = null;
		private Result			theResult = null;
		private string			subject=string.Empty;
		/// <summary>
		/// Copied unchanged into every Result built by SaveResult.
		/// </summary>
		private int				AssignmentID = -1;
		private Employee[]		theEmployeeList = null;
		/// <summary>
		/// Set by InitialiseFrom from whether a result was passed in; it decides between
		/// InsertResult and UpdateResult and which branch the score handler takes.
		/// </summary>
		private bool			AddNewResult = false;
		private bool			bFirstTime=true;
		/// <summary>
		/// bChanged1 tracks whether the score differs from the stored score, and bChanged2 whether
		/// the comment differs from the stored comment; they are only set in edit mode.
		/// </summary>
		private bool			bChanged1=false;
		private bool			bChanged2=false;
		/// <summary>
		/// The value that SaveResult writes. In edit mode it starts as the stored score, so a save
		/// after changing only the comment keeps the old score.
		/// </summary>
		private double			score = 0;

		public FrmResultProperty(DataLayer dl, Student st, Result rst, string sb, int AID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it reads the Tag keys set there.
			this.InitialiseUILanguage();

			m_DataLayer = dl;
			theStudent = st;
			theResult=rst;
			subject = sb;
			AssignmentID = AID;
			// Must run after the fields above are assigned, since it reads the student, the result
			// and the data layer.
			InitialiseFrom();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmResultProperty));
			this.gbResultProperty = new System.Windows.Forms.GroupBox();
			this.gbNote = new System.Windows.Forms.GroupBox();
			this.txtComments = new System.Windows.Forms.RichTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblModifiedBy = new System.Windows.Forms.Label();
			this.lblModifiedBy1 = new System.Windows.Forms.Label();
			this.lblModifyDate = new System.Windows.Forms.Label();
			this.lblModifyDate1 = new System.Windows.Forms.Label();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.lblCreatedBy1 = new System.Windows.Forms.Label();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreateDate1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblScore = new System.Windows.Forms.Label();
			this.lblStudentName = new System.Windows.Forms.Label();
			this.lblStudentName1 = new System.Windows.Forms.Label();
			this.lblStudentNumber = new System.Windows.Forms.Label();
			this.lblStudentNumber1 = new System.Windows.Forms.Label();
			this.txtScore = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.gbResultProperty.SuspendLayout();
			this.gbNote.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbResultProperty
			// 
			this.gbResultProperty.Controls.Add(this.gbNote);
			this.gbResultProperty.Controls.Add(this.groupBox2);
			this.gbResultProperty.Controls.Add(this.groupBox1);
			this.gbResultProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbResultProperty.Location = new System.Drawing.Point(8, 0);
			this.gbResultProperty.Name = "gbResultProperty";
			this.gbResultProperty.Size = new System.Drawing.Size(296, 336);
			this.gbResultProperty.TabIndex = 0;
			this.gbResultProperty.TabStop = false;
			// 
			// gbNote
			// 
			this.gbNote.Controls.Add(this.txtComments);
			this.gbNote.Location = new System.Drawing.Point(8, 112);
			this.gbNote.Name = "gbNote";
			this.gbNote.Size = new System.Drawing.Size(280, 88);
			this.gbNote.TabIndex = 2;
			this.gbNote.TabStop = false;
			this.gbNote.Tag = "Global.Note";
			this.gbNote.Text = "Comments";
			// 
			// txtComments
			// 
			this.txtComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtComments.Location = new System.Drawing.Point(3, 16);
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(274, 69);
			this.txtComments.TabIndex = 0;
			this.txtComments.Text = "";
			this.txtComments.TextChanged += new System.EventHandler(this.txtComments_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblModifiedBy);
			this.groupBox2.Controls.Add(this.lblModifiedBy1);
			this.groupBox2.Controls.Add(this.lblModifyDate);
			this.groupBox2.Controls.Add(this.lblModifyDate1);
			this.groupBox2.Controls.Add(this.lblCreatedBy);
			this.groupBox2.Controls.Add(this.lblCreatedBy1);
			this.groupBox2.Controls.Add(this.lblCreateDate);
			this.groupBox2.Controls.Add(this.lblCreateDate1);
			this.groupBox2.Location = new System.Drawing.Point(8, 208);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(280, 120);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.Location = new System.Drawing.Point(88, 88);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(184, 23);
			this.lblModifiedBy.TabIndex = 7;
			this.lblModifiedBy.Text = "Modified By";
			// 
			// lblModifiedBy1
			// 
			this.lblModifiedBy1.Location = new System.Drawing.Point(8, 88);
			this.lblModifiedBy1.Name = "lblModifiedBy1";
			this.lblModifiedBy1.Size = new System.Drawing.Size(72, 23);
			this.lblModifiedBy1.TabIndex = 6;
			this.lblModifiedBy1.Tag = "Global.ModifiedBy";
			this.lblModifiedBy1.Text = "Modified By:";
			// 
			// lblModifyDate
			// 
			this.lblModifyDate.Location = new System.Drawing.Point(88, 64);
			this.lblModifyDate.Name = "lblModifyDate";
			this.lblModifyDate.Size = new System.Drawing.Size(184, 23);
			this.lblModifyDate.TabIndex = 5;
			this.lblModifyDate.Text = "Modify Date";
			// 
			// lblModifyDate1
			// 
			this.lblModifyDate1.Location = new System.Drawing.Point(8, 64);
			this.lblModifyDate1.Name = "lblModifyDate1";
			this.lblModifyDate1.Size = new System.Drawing.Size(72, 23);
			this.lblModifyDate1.TabIndex = 4;
			this.lblModifyDate1.Tag = "Global.ModifyDate";
			this.lblModifyDate1.Text = "Modify Date:";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.Location = new System.Drawing.Point(88, 40);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(184, 23);
			this.lblCreatedBy.TabIndex = 3;
			this.lblCreatedBy.Text = "Created By";
			// 
			// lblCreatedBy1
			// 
			this.lblCreatedBy1.Location = new System.Drawing.Point(8, 40);
			this.lblCreatedBy1.Name = "lblCreatedBy1";
			this.lblCreatedBy1.Size = new System.Drawing.Size(64, 23);
			this.lblCreatedBy1.TabIndex = 2;
			this.lblCreatedBy1.Tag = "Global.CreatedBy";
			this.lblCreatedBy1.Text = "Created By:";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Location = new System.Drawing.Point(88, 16);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(184, 23);
			this.lblCreateDate.TabIndex = 1;
			this.lblCreateDate.Text = "Create Date";
			// 
			// lblCreateDate1
			// 
			this.lblCreateDate1.Location = new System.Drawing.Point(8, 16);
			this.lblCreateDate1.Name = "lblCreateDate1";
			this.lblCreateDate1.Size = new System.Drawing.Size(72, 23);
			this.lblCreateDate1.TabIndex = 0;
			this.lblCreateDate1.Tag = "Global.CreateDate";
			this.lblCreateDate1.Text = "Create Date:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblScore);
			this.groupBox1.Controls.Add(this.lblStudentName);
			this.groupBox1.Controls.Add(this.lblStudentName1);
			this.groupBox1.Controls.Add(this.lblStudentNumber);
			this.groupBox1.Controls.Add(this.lblStudentNumber1);
			this.groupBox1.Controls.Add(this.txtScore);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 96);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblScore
			// 
			this.lblScore.Location = new System.Drawing.Point(8, 64);
			this.lblScore.Name = "lblScore";
			this.lblScore.Size = new System.Drawing.Size(96, 23);
			this.lblScore.TabIndex = 4;
			this.lblScore.Tag = "Global.Score";
			this.lblScore.Text = "Score:";
			// 
			// lblStudentName
			// 
			this.lblStudentName.Location = new System.Drawing.Point(112, 40);
			this.lblStudentName.Name = "lblStudentName";
			this.lblStudentName.Size = new System.Drawing.Size(112, 23);
			this.lblStudentName.TabIndex = 3;
			this.lblStudentName.Text = "Student Name";
			// 
			// lblStudentName1
			// 
			this.lblStudentName1.Location = new System.Drawing.Point(8, 40);
			this.lblStudentName1.Name = "lblStudentName1";
			this.lblStudentName1.Size = new System.Drawing.Size(96, 23);
			this.lblStudentName1.TabIndex = 2;
			this.lblStudentName1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName1.Text = "Student Name:";
			// 
			// lblStudentNumber
			// 
			this.lblStudentNumber.Location = new System.Drawing.Point(112, 16);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.Size = new System.Drawing.Size(112, 23);
			this.lblStudentNumber.TabIndex = 1;
			this.lblStudentNumber.Text = "Student Number";
			// 
			// lblStudentNumber1
			// 
			this.lblStudentNumber1.Location = new System.Drawing.Point(8, 16);
			this.lblStudentNumber1.Name = "lblStudentNumber1";
			this.lblStudentNumber1.Size = new System.Drawing.Size(96, 23);
			this.lblStudentNumber1.TabIndex = 0;
			this.lblStudentNumber1.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber1.Text = "Student Number:";
			// 
			// txtScore
			// 
			this.txtScore.Location = new System.Drawing.Point(112, 64);
			this.txtScore.Name = "txtScore";
			this.txtScore.Size = new System.Drawing.Size(120, 20);
			this.txtScore.TabIndex = 0;
			this.txtScore.Text = "";
			this.txtScore.TextChanged += new System.EventHandler(this.txtScore_TextChanged);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(232, 344);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 1;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(152, 344);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(72, 344);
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
			// FrmResultProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 374);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.gbResultProperty);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmResultProperty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Result Property";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmResultProperty_KeyDown);
			this.Load += new System.EventHandler(this.FrmResultProperty_Load);
			this.gbResultProperty.ResumeLayout(false);
			this.gbNote.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Apply does not set DialogResult or close the form itself; SaveResult does both.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveResult();
		}

		private void InitialiseFrom()
		{
			btnApply.Enabled = false;
			// theStudent is dereferenced here and again in SaveResult, so it must not be null.
			lblStudentNumber.Text = theStudent.StudentNumber;
			lblStudentName.Text = theStudent.StudentName;
			this.Text=subject;

			if(theResult!=null)
			{
				AddNewResult=false;
				lblCreateDate.Text = theResult.ResultCreateDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
				lblModifyDate.Text = theResult.ResultModifyDate.ToString(Helper.GetValueByKey("Global.DateTimeFormatString"));
				txtScore.Text = theResult.ResultScore.ToString();
				score = theResult.ResultScore;

				// The employee list is fetched at most once per dialog.
				if(theEmployeeList==null)
				{
					theEmployeeList = m_DataLayer.GetEmployeeList();
				}

				// Kept when the list is null or no employee ID matches.
				string CreatedBy = Helper.GetValueByKey("Global.Unknown");
				string ModifiedBy = Helper.GetValueByKey("Global.Unknown");

				// Counts how many of the two IDs have been matched so far.
				int num = 0;
				if(theEmployeeList != null)
				{
					for(int i=0; i<theEmployeeList.Length; i++)
					{
						if(theEmployeeList[i].EmployeeID == theResult.ResultCreatedBy)
						{
							CreatedBy = theEmployeeList[i].EmployeeName;
							num ++;
						}
						if(theEmployeeList[i].EmployeeID == theResult.ResultModifiedBy)
						{
							ModifiedBy = theEmployeeList[i].EmployeeName;
							num ++;
						}
						// Stops once both IDs are matched. If one employee both created and
						// modified the result, that entry adds 2 and ends the loop.
						if(num == 2)
							break;
					}
				}
				lblCreatedBy.Text = CreatedBy;
				lblModifiedBy.Text = ModifiedBy;

				txtComments.Text = theResult.Comments;
			}
			else
			{
				AddNewResult=true;
				lblCreateDate.Text = Helper.GetValueByKey("FrmUser.Never");
				lblModifyDate.Text = Helper.GetValueByKey("FrmUser.Never");			
				lblCreatedBy.Text = string.Empty;
				lblModifiedBy.Text = string.Empty;
			}
			// Cleared only after the controls are filled, so the TextChanged handlers ignore the
			// text set during loading.
			bFirstTime=false;
		}

		private void SaveResult()
		{
			// show wait cursor
			this.Cursor=Cursors.WaitCursor;
			// Disabling Apply here means a second click, or Enter handled in
			// FrmResultProperty_KeyDown, cannot start another save while this one runs.
			this.DialogResult=DialogResult.None;
			btnApply.Enabled = false;
			try
			{
				Result tmpResult = new Result();
				tmpResult.ResultStudentID = theStudent.StudentID;
				tmpResult.ResultAssignmentID = AssignmentID;
				// Uses the stored score or the value last parsed by txtScore_TextChanged; the text box
				// is not read again here.
				tmpResult.ResultScore = score;
				// Both user fields take the current user's UserFID for an insert and for an update
				// alike, and the Result is identified only by student ID and assignment ID.
				tmpResult.ResultCreatedBy = m_DataLayer.CurrentUser.UserFID;
				tmpResult.ResultModifiedBy = m_DataLayer.CurrentUser.UserFID;
				tmpResult.Comments = txtComments.Text.Trim();

				int nResult=-1;
				if(AddNewResult)
				{
					nResult=m_DataLayer.InsertResult(tmpResult);
				}
				else
				{
					nResult=m_DataLayer.UpdateResult(tmpResult);
				}
	
				// Only a non-negative return counts as success; a negative return or an exception
				// leaves DialogResult at None.
				if(nResult>=0)
				{	
					this.DialogResult=DialogResult.OK;						
				}

			}
			catch(Exception exc)
			{
				LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
			}
			finally
			{
				// restore cursor
				this.Cursor=Cursors.Default;
				// Runs after success, failure or an exception alike, so the dialog always closes
				// after a save attempt, and the caller learns the outcome from DialogResult.
				this.Dispose(true);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Sets the outcome before disposing, so the caller sees Cancel.
			this.DialogResult=DialogResult.Cancel;
			this.Dispose(true);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file named in helpProvider1 at its keyword index, using a keyword
			// looked up by key.
			Help.ShowHelp(this,this.helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex,Helper.GetValueByKey("Help.ResultEntry"));
		}

		private void txtScore_TextChanged(object sender, System.EventArgs e)
		{
			if(bFirstTime)
				return;

			// A new result only enables Apply for a parsable, non-negative score. The text is
			// never rewritten here.
			if(AddNewResult)
			{
				try
				{
					score = Convert.ToDouble(txtScore.Text.Trim());
					if(score<0)
					{
						btnApply.Enabled=false;
					}
					else
					{
						btnApply.Enabled = true;
					}
				}
				catch
				{
					btnApply.Enabled = false;
				}
				
			}
			else
			{
				if(!AddNewResult && theResult!=null)
				{
					try
					{
						score=Convert.ToDouble(txtScore.Text.Trim());
						if(score<0)
						{
							// Rewriting the text raises this handler again, this time with "0",
							// which parses. For example, "-5" becomes "0".
							score=0;
							txtScore.Text = score.ToString();
						}
					}
					catch
					{
						// In edit mode, unparsable text, including an emptied box, is replaced by
						// "0"; the rewrite raises this handler again, which then compares 0 with
						// the stored score.
						score=0;
						txtScore.Text=score.ToString();
					}
					// Typing the stored score back, e.g. 7 to 8 then back to 7, clears this flag
					// again.
					if(score != theResult.ResultScore)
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

		private void txtComments_TextChanged(object sender, System.EventArgs e)
		{
			if(!bFirstTime && !AddNewResult && theResult!=null)
			{
				// Any comment that differs from the stored comment counts as a change, including clearing it.
				if(txtComments.Text.Trim() != (theResult.Comments == null ? string.Empty : theResult.Comments.Trim()))
				{
					bChanged2=true;
				}
				else
				{
					bChanged2=false;
				}					

				FormDataChange();
			}
		}

		/// <summary>
		/// Called only from the edit-mode branches of the two TextChanged handlers; in add mode the
		/// score handler controls Apply directly.
		/// </summary>
		private void FormDataChange()
		{
			// Apply stays enabled while either the score or the comment flag is set.
			if(bChanged1 || bChanged2)
			{
				btnApply.Enabled=true;
			}
			else
			{
				btnApply.Enabled=false;
			}
		}

		private void FrmResultProperty_Load(object sender, EventArgs e)
		{
			// Adds this dialog to frmMain.openForms when it loads.
			frmMain.openForms.Add(this);
		}

		private void FrmResultProperty_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// KeyPreview lets the form see Enter first. Saving only happens when Apply would
				// be clickable, and not from the comment box.
				if(btnApply.Enabled && !txtComments.Focused)
				{
					SaveResult();
				}
			}
		}

		private void InitialiseUILanguage()
		{
			// Each control's text is looked up by the key in its Tag.
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);
			this.lblCreateDate1.Text = Helper.GetTextByControl(this.lblCreateDate1);
			this.lblCreatedBy1.Text = Helper.GetTextByControl(this.lblCreatedBy1);
			this.lblModifiedBy1.Text = Helper.GetTextByControl(this.lblModifiedBy1);
			this.lblModifyDate1.Text = Helper.GetTextByControl(this.lblModifyDate1);
			this.lblStudentName1.Text = Helper.GetTextByControl(this.lblStudentName1);
			this.lblScore.Text = Helper.GetTextByControl(this.lblScore);
			this.lblStudentNumber1.Text = Helper.GetTextByControl(this.lblStudentNumber1);
			this.gbNote.Text = Helper.GetTextByControl(this.gbNote);
		}

	}
}
