/*
 * A dialog that finds another student by student number, by name plus date of birth, or by all
 * three, lists that student's parents, and links them to the student whose ID was passed in. The
 * constructor stores the data layer and target ID and builds a three-column list. Find fills the
 * list and the shared PIDList array and enables Apply. Apply, or Enter while Apply is enabled,
 * passes PIDList and the target ID to InsertParentStudent and then disposes the form. A search
 * that lands on the target student itself is refused with a warning.
 */
using System;
using System.Windows.Forms;

namespace TELLERA
{
	/// <summary>
	/// Summary description for FrmImportParents.
	/// </summary>
	public class FrmImportParents : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtStudentNumber;
		private System.Windows.Forms.TextBox txtStudentName;
		private System.Windows.Forms.TextBox txtStudentDOB;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private System.Windows.Forms.Label lblStudentNumber;
		private System.Windows.Forms.Label lblStudentName;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblAnd;
		private System.Windows.Forms.Label lblOr;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer = null;
		/// <summary>
		/// ID of the student receiving the parents; IsCurrentStudent compares every found student
		/// against it.
		/// </summary>
		private int StudentID = -1;
		/// <summary>
		/// Parent IDs of the listed rows, in row order; stays null until DisplayParentListView
		/// runs.
		/// </summary>
		private int[] PIDList = null;
		private TELLERA.StudentWR.Student theStudent = null;
		private TELLERA.StudentWR.Parent[] theParentList = null;
		/// <summary>
		/// Set as a side effect of IsDateFormateCurrect and read by the name-and-DOB lookups right
		/// after it.
		/// </summary>
		private System.DateTime DOB;

		public FrmImportParents(DataLayer dl, int SID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_DataLayer = dl;
			StudentID = SID;
			// Apply stays off until a search fills PIDList, because SaveParentStudent reads
			// PIDList.Length.
			btnApply.Enabled = false;
			InitializeParentListView1();      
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmImportParents));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.btnFind = new System.Windows.Forms.Button();
			this.txtStudentDOB = new System.Windows.Forms.TextBox();
			this.txtStudentName = new System.Windows.Forms.TextBox();
			this.lblDOB = new System.Windows.Forms.Label();
			this.lblAnd = new System.Windows.Forms.Label();
			this.lblOr = new System.Windows.Forms.Label();
			this.lblStudentName = new System.Windows.Forms.Label();
			this.txtStudentNumber = new System.Windows.Forms.TextBox();
			this.lblStudentNumber = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblTitle,
																					this.listView1,
																					this.btnFind,
																					this.txtStudentDOB,
																					this.txtStudentName,
																					this.lblDOB,
																					this.lblAnd,
																					this.lblOr,
																					this.lblStudentName,
																					this.txtStudentNumber,
																					this.lblStudentNumber});
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 232);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 120);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(256, 23);
			this.lblTitle.TabIndex = 10;
			// 
			// listView1
			// 
			this.listView1.Location = new System.Drawing.Point(8, 144);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(256, 80);
			this.listView1.TabIndex = 7;
			// 
			// btnFind
			// 
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Location = new System.Drawing.Point(192, 88);
			this.btnFind.Name = "btnFind";
			this.btnFind.TabIndex = 3;
			this.btnFind.Tag = "Global.Search";
			this.btnFind.Text = "&Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// txtStudentDOB
			// 
			this.txtStudentDOB.Location = new System.Drawing.Point(128, 64);
			this.txtStudentDOB.Name = "txtStudentDOB";
			this.txtStudentDOB.Size = new System.Drawing.Size(136, 20);
			this.txtStudentDOB.TabIndex = 2;
			this.txtStudentDOB.Text = "";
			// 
			// txtStudentName
			// 
			this.txtStudentName.Location = new System.Drawing.Point(128, 40);
			this.txtStudentName.Name = "txtStudentName";
			this.txtStudentName.Size = new System.Drawing.Size(136, 20);
			this.txtStudentName.TabIndex = 1;
			this.txtStudentName.Text = "";
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(48, 64);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(64, 23);
			this.lblDOB.TabIndex = 5;
			this.lblDOB.Tag = "Global.DateOfBrith";
			this.lblDOB.Text = "DOB:";
			// 
			// lblAnd
			// 
			this.lblAnd.Location = new System.Drawing.Point(8, 64);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(32, 23);
			this.lblAnd.TabIndex = 4;
			this.lblAnd.Tag = "Global.And";
			this.lblAnd.Text = "AND";
			// 
			// lblOr
			// 
			this.lblOr.Location = new System.Drawing.Point(8, 40);
			this.lblOr.Name = "lblOr";
			this.lblOr.Size = new System.Drawing.Size(24, 23);
			this.lblOr.TabIndex = 3;
			this.lblOr.Tag = "Global.Or";
			this.lblOr.Text = "OR";
			// 
			// lblStudentName
			// 
			this.lblStudentName.Location = new System.Drawing.Point(48, 40);
			this.lblStudentName.Name = "lblStudentName";
			this.lblStudentName.Size = new System.Drawing.Size(80, 23);
			this.lblStudentName.TabIndex = 2;
			this.lblStudentName.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentName";
			this.lblStudentName.Text = "Student Name:";
			// 
			// txtStudentNumber
			// 
			this.txtStudentNumber.Location = new System.Drawing.Point(128, 16);
			this.txtStudentNumber.Name = "txtStudentNumber";
			this.txtStudentNumber.Size = new System.Drawing.Size(136, 20);
			this.txtStudentNumber.TabIndex = 0;
			this.txtStudentNumber.Text = "";
			// 
			// lblStudentNumber
			// 
			this.lblStudentNumber.Location = new System.Drawing.Point(48, 16);
			this.lblStudentNumber.Name = "lblStudentNumber";
			this.lblStudentNumber.Size = new System.Drawing.Size(72, 23);
			this.lblStudentNumber.TabIndex = 0;
			this.lblStudentNumber.Tag = "FrmTELLERA.ListView.ClassStudentResultListView.StudentNo";
			this.lblStudentNumber.Text = "Student No.:";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(128, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Location = new System.Drawing.Point(208, 240);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 4;
			this.btnApply.Tag = "Global.Button.btnApply";
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Location = new System.Drawing.Point(48, 240);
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
			// FrmImportParents
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(290, 272);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnHelp,
																		  this.btnApply,
																		  this.btnCancel,
																		  this.groupBox1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmImportParents";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search Parents";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmImportParents_KeyDown);
			this.Load += new System.EventHandler(this.FrmImportParents_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveParentStudent();
		}

		private void SaveParentStudent()
		{
			// Starts from None so the dialog ends OK only when the insert returns exactly 1; any
			// other value or an exception leaves None.
			this.DialogResult = System.Windows.Forms.DialogResult.None ;
			this.Cursor  = Cursors.WaitCursor ;
			btnApply.Enabled = false;
			try
			{
				// An empty parent list skips the insert, but the finally block still closes the
				// form.
				if(PIDList.Length > 0)
				{
					int iTmp = this.m_DataLayer.InsertParentStudent(this.PIDList, this.StudentID);
					if(iTmp == 1)
					{ 
						this.DialogResult = System.Windows.Forms.DialogResult.OK ;
					}
				}
			}
			catch(System.Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message  + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor  = Cursors.Default;
				// Runs in every outcome, so a failed save also closes the dialog, and the caller
				// sees None.
				this.Dispose () ;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel ;
			this.Dispose();
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// Clears earlier results and disables Apply first, so parents from a previous search
			// can't be applied to a new one.
			this.Cursor  = Cursors.WaitCursor;
			this.btnFind.Enabled = false;
			this.listView1.Items.Clear();
			this.lblTitle.Text = string.Empty;
			this.btnApply.Enabled = false;
			try
			{
				// With all three fields filled, the number is tried first; if that student exists
				// but has no parent list, name and DOB are tried instead. An unknown number shows
				// NotFound without trying the name. Field combinations that match no branch, such
				// as name alone, leave the list empty.
				if(this.txtStudentNumber.Text.Trim().Length > 0 && this.txtStudentName.Text.Trim().Length > 0 && this.txtStudentDOB.Text.Trim().Length > 0)
				{
					int iStudentID = -1;
					string strSNumber = this.txtStudentNumber.Text.Trim() ;
					theStudent = this.m_DataLayer.GetStudentDetailsByNumber(strSNumber);
					if (theStudent != null)
					{
						iStudentID = theStudent.StudentID ;
						if(IsCurrentStudent(iStudentID))
						{
							// Early returns skip the restore at the end of this method;
							// IsCurrentStudent and IsDateFormateCurrect re-enable Find and reset
							// the cursor themselves.
							return;
						}
						theParentList = this.m_DataLayer.GetParentListByStudent(iStudentID);
						if(theParentList != null)
						{
							DisplayParentListView(theParentList);
							this.lblTitle.Text = "Parent(s) for Student " + theStudent.StudentName;
							this.btnApply.Enabled = true;
						}
						else
						{

							string strSName = this.txtStudentName.Text.Trim() ;
							if(!IsDateFormateCurrect())
							{
								return;
							}
							theStudent = this.m_DataLayer.GetStudentDetailsByNameDOB(strSName, this.DOB);
							if (theStudent != null)
							{
								iStudentID = theStudent.StudentID ;
								if(IsCurrentStudent(iStudentID))
								{
									return;
								}
								DisplayParents(iStudentID); 
							}
							else
							{
								this.lblTitle.Text = Helper.GetValueByKey ( "Global.NotFound") ;
								this.btnApply.Enabled = false;
							}

						}
					}
					else
					{
						this.lblTitle.Text = Helper.GetValueByKey ( "Global.NotFound") ;
						this.btnApply.Enabled = false;
					}
				}
				else if(this.txtStudentNumber.Text.Trim().Length > 0 && this.txtStudentName.Text.Trim().Length == 0 && this.txtStudentDOB.Text.Trim().Length == 0)
				{
					int iStudentID = -1;
					string strSNumber = this.txtStudentNumber.Text.Trim() ;
					theStudent = this.m_DataLayer.GetStudentDetailsByNumber(strSNumber);
					if (theStudent != null)
					{
						iStudentID = theStudent.StudentID ;
						if(IsCurrentStudent(iStudentID))
						{
							return;
						}
						DisplayParents(iStudentID); 
					}
					else
					{
						this.lblTitle.Text = Helper.GetValueByKey ( "Global.NotFound") ;
						this.btnApply.Enabled = false;
					}
				}
				else if(this.txtStudentNumber.Text.Trim().Length == 0 && this.txtStudentName.Text.Trim().Length > 0 && this.txtStudentDOB.Text.Trim().Length > 0)
				{
					int iStudentID = -1;
					string strSName = this.txtStudentName.Text.Trim() ;
					if(!IsDateFormateCurrect())
					{
						return;
					}
					theStudent = this.m_DataLayer.GetStudentDetailsByNameDOB(strSName, this.DOB);
					if (theStudent != null)
					{
						iStudentID = theStudent.StudentID ;
						if(IsCurrentStudent(iStudentID))
						{
							return;
						}
						DisplayParents(iStudentID); 
					}
					else
					{
						this.lblTitle.Text = Helper.GetValueByKey ( "Global.NotFound") ;
						this.btnApply.Enabled = false;
					}
				}
			}
			catch(System.Exception ex)
			{
				// Failures are only logged; execution falls through to re-enable Find and reset
				// the cursor.
				ALDA_Lib.LogError.Write (ex.Message  + "\r\n" + ex.StackTrace);
			}
			this.btnFind.Enabled = true;
			this.Cursor  = Cursors.Default ;
		}
		/// <summary>
		/// Returns true, after a warning box, when the found ID equals the target ID; it also
		/// restores the Find button and cursor because callers return immediately.
		/// </summary>
		private bool IsCurrentStudent(int sID)
		{
			if(sID == this.StudentID)
			{
				string mTitle=Helper.GetValueByKey("Global.AppName");
				string mMessage=Helper.GetValueByKey("FrmParent.Warnning");
				MessageBoxButtons button=MessageBoxButtons.OK;
				MessageBoxIcon icon = MessageBoxIcon.Warning;
				MessageBox.Show(mMessage, mTitle,button,icon);
				this.btnFind.Enabled = true;
				this.Cursor  = Cursors.Default ;
				return true;
			}
			return false;
		}

		private bool IsDateFormateCurrect() 
		{
			try
			{
				// Convert.ToDateTime parses with the current culture's date rules; any parse
				// failure lands in the catch below.
				this.DOB = Convert.ToDateTime(this.txtStudentDOB.Text.Trim());
				return true;
			}
			catch
			{
				string mTitle=Helper.GetValueByKey("Global.AppName");
				string mMessage=string.Format("DOB formate shuld be {0} ","dd/mm/yyyy");
				MessageBoxButtons button=MessageBoxButtons.OK;
				MessageBoxIcon icon = MessageBoxIcon.Warning;
				MessageBox.Show(mMessage, mTitle,button,icon);
				// Focus goes back to the date box so the user can correct it; returning false
				// makes callers abort the search.
				this.txtStudentDOB.Focus();
				
				this.btnFind.Enabled = true;
				this.Cursor  = Cursors.Default ;
				return false;
			}
		}
		/// <summary>
		/// Loads and shows the parents of the given student; the title uses theStudent, so callers
		/// must set theStudent first.
		/// </summary>
		private void DisplayParents(int sID) 
		{
			try
			{
				theParentList = this.m_DataLayer.GetParentListByStudent(sID);
				if(theParentList != null)
				{
					DisplayParentListView(theParentList);
					this.lblTitle.Text = string.Format(Helper.GetValueByKey("FrmParent.msgTitle"), theStudent.StudentName);
					this.btnApply.Enabled = true;
				}
				else
				{
					this.lblTitle.Text = Helper.GetValueByKey ( "Global.NotFound") ;
					this.btnApply.Enabled = false;
				}
			}
			catch( System.Exception ex)
			{
				ALDA_Lib.LogError.Write (ex.Message  + "\r\n" + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Columns are relation, name and primary flag, matching the order in which
		/// DisplayParentListView adds a row's text and subitems.
		/// </summary>
		private void InitializeParentListView1()
		{ 
			listView1.Clear();
			this.listView1.View		= System.Windows.Forms.View.Details;
			this.listView1.FullRowSelect	= true;
			this.listView1.MultiSelect		= false;			
			this.listView1.CheckBoxes		= false;
			this.listView1.HeaderStyle		= System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			System.Windows.Forms.ColumnHeader nameheader = new System.Windows.Forms.ColumnHeader();
			nameheader.Text	= Helper.GetValueByKey ( "FrmTELLERA.TreeView.trvSystemAdmin.Relationship") ;	        
			nameheader.Width	= 80;
			System.Windows.Forms.ColumnHeader idHeader = new System.Windows.Forms.ColumnHeader();
			idHeader.Text	= Helper.GetValueByKey ( "Global.Name") ; ;	        
			idHeader.Width	= 80;  
			System.Windows.Forms.ColumnHeader relHeader = new System.Windows.Forms.ColumnHeader();
			relHeader.Text	= Helper.GetValueByKey ( "FrmStudent.Primay") ; ;	        
			
			this.listView1.Columns.Add(nameheader);
			this.listView1.Columns.Add(idHeader); 
			this.listView1.Columns.Add(relHeader);           
		}
		/// <summary>
		/// Rebuilds the rows and PIDList together, so row i and PIDList[i] describe the same
		/// parent. For example, two parents with IDs 7 and 9 give PIDList {7, 9} and row tags "7"
		/// and "9". An empty array gives no rows and a zero-length PIDList.
		/// </summary>
		private void DisplayParentListView(TELLERA.StudentWR.Parent[] theParentList)
		{
			listView1.Items.Clear();
			if(theParentList != null)
			{
				listView1.BeginUpdate();
				PIDList = new int[theParentList.Length];
				for(int i=0; i<theParentList.Length; i++)
				{
					ListViewItem item = new ListViewItem( theParentList[i].ParentRelation.ToString()); 
					item.SubItems.Add(theParentList[i].ParentName.ToString());
					// Only the value 1 shows Yes; every other value shows No.
					if(theParentList[i].ParentPrimary == 1)
					{
						item.SubItems.Add(Helper.GetValueByKey ( "Global.Yes")) ;
					}
					else
					{ 
						item.SubItems.Add(Helper.GetValueByKey ( "Global.No")) ;
					}
					listView1.Items.Add(item);
					// Indexing by i is valid because Items was cleared above, so the item just
					// added sits at position i.
					this.listView1.Items[i].Tag = theParentList[i].ParentID.ToString();
					PIDList[i] = theParentList[i].ParentID;
				}
				listView1.EndUpdate();
			}
		}

		private void FrmImportParents_Load(object sender, System.EventArgs e)
		{
			// Registers this dialog in the main form's shared openForms collection when it loads.
			frmMain.openForms.Add(this);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index at the topic looked up for this dialog.
			System.Windows.Forms.Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey ( "FrmParnet.SearchParent") ) ;			
		}

		private void FrmImportParents_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees Enter before the focused control; the Apply check
			// keeps Enter from saving before a successful search.
			if(e.KeyCode == Keys.Enter && btnApply.Enabled )
			{
				SaveParentStudent();
			}
		}

		/// <summary>
		/// Replaces each caption with the text Helper returns for that control, presumably keyed by
		/// the control's Tag.
		/// </summary>
		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this) ;
			btnApply.Text =  Helper.GetTextByControl( btnApply ) ;    
			btnCancel.Text =  Helper.GetTextByControl( btnCancel ) ;
			btnHelp.Text =  Helper.GetTextByControl( btnHelp ) ;
			btnFind.Text =  Helper.GetTextByControl( btnFind ) ;
			lblDOB.Text =  Helper.GetTextByControl( lblDOB ) ;
			lblStudentName.Text =  Helper.GetTextByControl( lblStudentName ) ;
			lblStudentNumber.Text =  Helper.GetTextByControl( lblStudentNumber ) ;
			lblAnd.Text =  Helper.GetTextByControl( lblAnd ) ;
			lblOr.Text =  Helper.GetTextByControl( lblOr ) ;
		}
	}
}
