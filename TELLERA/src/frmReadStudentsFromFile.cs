/*
 * Shows a dialog that imports student records from an XML file into temporary student storage for
 * a chosen relative school and semester. The constructor loads the relative school list through
 * DataLayer and fills the combo box with the school names. Read starts disabled and is enabled
 * once a school selection resolves RelativeSchoolNumber. ReadStudents loads the file into a
 * DataSet and maps each row of its first table to a StudentTemp. It then hands the array, the
 * school number and SemesterID to InsertStudent2Temp and reports how many records were inserted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELLERA
{
	public class FrmReadStudentsFromFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnOpenFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.ComboBox cmbSchool;
		private System.Windows.Forms.RadioButton rdbJunior;
		private System.Windows.Forms.RadioButton rdbSenior;
		private System.Windows.Forms.Button btnHelp;
		private HelpProvider helpProvider1;
		private System.Windows.Forms.Label lblReadFrom;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DataLayer m_DataLayer=null;


		/// <summary>
		/// Comes from the constructor and is passed unchanged to InsertStudent2Temp.
		/// </summary>
		private int SemesterID=-1;
		/// <summary>
		/// Kept so a selected name in the combo box can be mapped back to its school number.
		/// </summary>
		private TELLERA.NoticeWR.RelativeSchool[] theRelativeSchoolList=null;
		/// <summary>
		/// Stays empty until a combo selection matches a school name, and while it is empty the
		/// selection handler does not enable Read.
		/// </summary>
		private string RelativeSchoolNumber=string.Empty;

		private string title=Helper.GetValueByKey("Global.AppName");
		
		/// <summary>
		/// InitializeComponent must run before InitialiseUILanguage, which writes control captions,
		/// and m_DataLayer must be set before InitialiseForm asks it for the school list.
		/// </summary>
		public FrmReadStudentsFromFile(DataLayer dl,int SID)
		{
			this.Cursor= Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer=dl;
			SemesterID=SID;

			InitialiseForm();

			this.Cursor= Cursors.Default;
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
		private void InitialiseForm()
		{
			this.btnRead.Enabled=false;
			this.theRelativeSchoolList=m_DataLayer.GetRelativeSchoolList();
			// A null list leaves the combo box empty, so no selection can enable Read.
			if (this.theRelativeSchoolList==null) return;

			this.InitialiseComboBoxSchool(this.theRelativeSchoolList);
		}

		private void InitialiseComboBoxSchool(TELLERA.NoticeWR.RelativeSchool[] theRelativeSchoolList)
		{
			this.cmbSchool.Items.Clear();
			if (theRelativeSchoolList!=null)
			{
				for (int i=0;i<theRelativeSchoolList.Length;i++)
				{
					// Only the names are added, so the selection handler has to match a name back
					// to its entry in theRelativeSchoolList.
					this.cmbSchool.Items.Add(theRelativeSchoolList[i].RelativeSchoolName);
				}
			}

		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmReadStudentsFromFile));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbSchool = new System.Windows.Forms.ComboBox();
			this.lblReadFrom = new System.Windows.Forms.Label();
			this.rdbJunior = new System.Windows.Forms.RadioButton();
			this.rdbSenior = new System.Windows.Forms.RadioButton();
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbSchool);
			this.groupBox1.Controls.Add(this.lblReadFrom);
			this.groupBox1.Controls.Add(this.rdbJunior);
			this.groupBox1.Controls.Add(this.rdbSenior);
			this.groupBox1.Controls.Add(this.btnOpenFile);
			this.groupBox1.Controls.Add(this.txtFile);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 136);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmbSchool
			// 
			this.cmbSchool.Location = new System.Drawing.Point(16, 48);
			this.cmbSchool.Name = "cmbSchool";
			this.cmbSchool.Size = new System.Drawing.Size(296, 21);
			this.cmbSchool.TabIndex = 0;
			this.cmbSchool.SelectedIndexChanged += new System.EventHandler(this.cmbSchool_SelectedIndexChanged);
			// 
			// lblReadFrom
			// 
			this.lblReadFrom.Location = new System.Drawing.Point(16, 24);
			this.lblReadFrom.Name = "lblReadFrom";
			this.lblReadFrom.Size = new System.Drawing.Size(152, 23);
			this.lblReadFrom.TabIndex = 4;
			this.lblReadFrom.Tag = "FrmStudent.lblReadFrom";
			this.lblReadFrom.Text = "Read From:";
			// 
			// rdbJunior
			// 
			this.rdbJunior.Checked = true;
			this.rdbJunior.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbJunior.Location = new System.Drawing.Point(24, 72);
			this.rdbJunior.Name = "rdbJunior";
			this.rdbJunior.Size = new System.Drawing.Size(128, 24);
			this.rdbJunior.TabIndex = 1;
			this.rdbJunior.TabStop = true;
			this.rdbJunior.Tag = "FrmStudent.ForJuniorStudents";
			this.rdbJunior.Text = "For Junior Students";
			// 
			// rdbSenior
			// 
			this.rdbSenior.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rdbSenior.Location = new System.Drawing.Point(176, 72);
			this.rdbSenior.Name = "rdbSenior";
			this.rdbSenior.Size = new System.Drawing.Size(128, 24);
			this.rdbSenior.TabIndex = 2;
			this.rdbSenior.Tag = "FrmStudent.ForSeniorStudents";
			this.rdbSenior.Text = "For Senior Students";
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpenFile.Location = new System.Drawing.Point(288, 104);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(32, 23);
			this.btnOpenFile.TabIndex = 1;
			this.btnOpenFile.Text = "...";
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(16, 104);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(264, 20);
			this.txtFile.TabIndex = 3;
			this.txtFile.Text = "";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(184, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnRead
			// 
			this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRead.Location = new System.Drawing.Point(264, 144);
			this.btnRead.Name = "btnRead";
			this.btnRead.TabIndex = 4;
			this.btnRead.Tag = "FrmStudent.btnRead";
			this.btnRead.Text = "Read";
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(104, 144);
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
			// FrmReadStudentsFromFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 174);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmReadStudentsFromFile";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "FrmTELLERA.contextMenuGrade.mItemImportStudentsFromFile";
			this.Text = "Read Students From File";
			this.Load += new System.EventHandler(this.FrmReadStudentsFromFile_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOpenFile_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.ShowDialog();
			// The dialog's result is not checked, so the box receives whatever FileName holds
			// after the dialog closes.
			this.txtFile.Text=this.openFileDialog1.FileName.ToString();
		}

		private void btnRead_Click(object sender, System.EventArgs e)
		{
			// Only an empty box is rejected here; a path of spaces is trimmed to empty in
			// ReadStudents and then fails inside its try block.
			if (this.txtFile.Text != string.Empty)
			{
				ReadStudents();
			}
			else
				MessageBox.Show(Helper.GetValueByKey("FrmStudent.msgSelectFile"),this.title,MessageBoxButtons.OK,MessageBoxIcon.Warning);

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			this.Dispose();
		}
		private void ReadStudents()
		{
			// Starts at None so that only a completed import sets OK.
			this.DialogResult=DialogResult.None;
			this.Cursor= Cursors.WaitCursor;
			this.btnRead.Enabled=false;
			TELLERA.StudentWR.StudentTemp[] studentTempList;
			string msg=null;
			int RecordsInserted=0;

			try
			{
				System.Data.DataSet ds=new System.Data.DataSet();
				string FilePath=this.txtFile.Text.Trim();

				System.Xml.XmlReaderSettings settings=new System.Xml.XmlReaderSettings();
				// A file containing a DTD makes the reader throw, which the catch below reports,
				// and no external resources are resolved.
				settings.DtdProcessing=System.Xml.DtdProcessing.Prohibit;
				settings.XmlResolver=null;
				using (System.Xml.XmlReader reader=System.Xml.XmlReader.Create(FilePath,settings))
				{
					ds.ReadXml(reader);
				}
				if(ds!=null)
				{
					// Only the first table is read, and if the file yields no table, Tables[0]
					// throws into the catch; the array is sized to its row count so index i
					// matches the row.
					studentTempList=new TELLERA.StudentWR.StudentTemp[ds.Tables[0].Rows.Count];
					// insert into [StudentTemp]
					int UserSchool=this.m_DataLayer.CurrentUser.UserFID;
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						TELLERA.StudentWR.StudentTemp sTemp=new TELLERA.StudentWR.StudentTemp();
						
						// int.Parse, Convert.ToDateTime, Double.Parse and a missing column all
						// throw; because the insert call comes after the loop, one bad row aborts
						// the import with nothing sent to InsertStudent2Temp.
						sTemp.StudentTempStudentID=int.Parse(ds.Tables[0].Rows[i]["st_id"].ToString());
						sTemp.StudentTempName=ds.Tables[0].Rows[i]["st_name"].ToString();
						sTemp.StudentTempNumber=ds.Tables[0].Rows[i]["st_number"].ToString();
						sTemp.StudentTempBarcode=ds.Tables[0].Rows[i]["st_barcode"].ToString();
						sTemp.StudentTempDOB=System.Convert.ToDateTime(ds.Tables[0].Rows[i]["st_dob"]);
						sTemp.StudentTempSex=ds.Tables[0].Rows[i]["st_sex"].ToString();
						
						sTemp.StudentTempAddress1=ds.Tables[0].Rows[i]["st_address1"].ToString();
						sTemp.StudentTempAddress2=ds.Tables[0].Rows[i]["st_address2"].ToString();
						sTemp.StudentTempPostCode=ds.Tables[0].Rows[i]["st_pcode"].ToString();
						sTemp.StudentTempPhone=ds.Tables[0].Rows[i]["st_phone"].ToString();
						sTemp.StudentTempMobile=ds.Tables[0].Rows[i]["st_mphone"].ToString();
						sTemp.StudentTempEmail=ds.Tables[0].Rows[i]["st_email"].ToString();
						
						// Senior imports read both graduation date columns, junior imports only
						// st_pgDate; an empty value leaves that property at its default.
						if (rdbSenior.Checked==true)
						{
							// read date from 2 fields
							if (ds.Tables[0].Rows[i]["st_pgDate"].ToString()!=string.Empty)
								sTemp.StudentTempPGraduationDate=System.Convert.ToDateTime(ds.Tables[0].Rows[i]["st_pgDate"]);
							if (ds.Tables[0].Rows[i]["st_jgDate"].ToString()!=string.Empty)
								sTemp.StudentTempJGraduationDate=System.Convert.ToDateTime(ds.Tables[0].Rows[i]["st_jgDate"]);

						}
						else
						{
							// read date from 1 field
							if (ds.Tables[0].Rows[i]["st_pgDate"].ToString()!=string.Empty)
								sTemp.StudentTempPGraduationDate=System.Convert.ToDateTime(ds.Tables[0].Rows[i]["st_pgDate"]);

						}
						
						// Double.Parse uses the current culture's number format.
						sTemp.StudentTempTotal=Double.Parse(ds.Tables[0].Rows[i]["st_total"].ToString());

						studentTempList[i]=sTemp;
					}
					// end of read student data set into StudentTemp list

					RecordsInserted=this.m_DataLayer.InsertStudent2Temp(studentTempList,this.RelativeSchoolNumber,SemesterID);
					// The count returned by InsertStudent2Temp fills the placeholder of the
					// localized message.
					msg=String.Format(Helper.GetValueByKey("FrmStudent.msgImported"), RecordsInserted);

					MessageBox.Show(msg,this.title,MessageBoxButtons.OK,MessageBoxIcon.Information);

					// ok clicked
					this.DialogResult=DialogResult.OK;
				}
				
			
			}
			catch(System.Exception ex)
			{
				// A failure is logged and shown. DialogResult stays None, so the dialog remains open
				// for another try.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				MessageBox.Show(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"),this.title,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				// reset cursor & enable Read butoon
				this.Cursor= Cursors.Default;
				// Read is re-enabled after every attempt, whether it succeeded or failed.
				this.btnRead.Enabled=true;
			}
			
		}

		private void cmbSchool_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.theRelativeSchoolList!=null)
			{
				for (int i=0;i<this.theRelativeSchoolList.Length;i++)
				{
					// Names are compared as text and the first match wins, so two schools with the
					// same name both resolve to the earlier number.
					if (this.theRelativeSchoolList[i].RelativeSchoolName==this.cmbSchool.SelectedItem.ToString())
					{
						this.RelativeSchoolNumber=this.theRelativeSchoolList[i].RelativeSchoolNumber;
						break;
					}
				}
				// Read is enabled only once a non-empty school number has been found.
				if (this.RelativeSchoolNumber!=string.Empty)
				{
					this.btnRead.Enabled=true;
				}
			}

		}

		private void FrmReadStudentsFromFile_Load(object sender, System.EventArgs e)
		{
			// Adds this form to frmMain.openForms when it loads.
			frmMain.openForms.Add(this);
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help file's keyword index, using the localized text of the import menu
			// item as the keyword.
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuGrade.mItemImportStudentsFromFile"));
		}
		/// <summary>
		/// Replaces the designer captions with text from Helper.GetTextByControl; txtFile,
		/// btnOpenFile, groupBox1 and cmbSchool keep their designer text.
		/// </summary>
		private void InitialiseUILanguage()
		{
			//Get the UI Text for these controls
			this.Text=Helper.GetTextByControl(this);
			this.btnRead.Text=Helper.GetTextByControl(this.btnRead);
			this.btnCancel.Text=Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text=Helper.GetTextByControl(this.btnHelp);
			this.lblReadFrom.Text=Helper.GetTextByControl(this.lblReadFrom);
			this.rdbJunior.Text=Helper.GetTextByControl(this.rdbJunior);
			this.rdbSenior.Text=Helper.GetTextByControl(this.rdbSenior);
	

		}
	}
}
