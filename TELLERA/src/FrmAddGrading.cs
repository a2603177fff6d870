/*
 * A dialog that adds one grading band, made up of a minimum score, a maximum score and a grade
 * text, to an existing list of bands. The maximum is fixed when the form opens: it is 100 with no
 * list, otherwise one below the lowest existing minimum. Only the minimum and grade text can be
 * edited. TextChanged handlers keep the minimum in range and enable Apply only for a new,
 * non-blank grade text. SaveGrading builds a ScoreExchange from these values, inserts it through
 * the data layer and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELLERA.SubjectWR;
using ALDA_Lib;

namespace TELLERA
{
	/// <summary>
	/// Summary description for AddGradingForm.
	/// </summary>
	public class FrmAddGrading : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		DataLayer m_DataLayer = null;
		/// <summary>
		/// The existing bands. Null means none, and then grade-text checks are skipped.
		/// </summary>
		ScoreExchange[] theGradingList = null;

		/// <summary>
		/// Minimum score for the new band. It is kept by txtMinimum_TextChanged and stays 0 if the
		/// box is never edited.
		/// </summary>
		private int mini = 0;		    
		/// <summary>
		/// True until InitailiseForm ends, so txtMinimum_TextChanged ignores changes made during
		/// construction.
		/// </summary>
		private bool bFirstTime = true;
		/// <summary>
		/// False when no maximum above 1 can be chosen. Apply then cannot be enabled.
		/// </summary>
		private bool bValidate = false;

		private System.Windows.Forms.TextBox txtMaxmun;
		private System.Windows.Forms.TextBox txtMinimum;
		private System.Windows.Forms.TextBox txtGrade;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.Label lblMaxScore;
		private System.Windows.Forms.Label lblMiniScore;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.HelpProvider helpProvider1;

		public FrmAddGrading(DataLayer dl,ScoreExchange[] gl)
		{
			InitializeComponent();
			InitialiseUILanguage();
			m_DataLayer = dl;
			theGradingList = gl;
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

		/// <summary>
		/// Example: existing minimums 60 and 40 give 40 - 1 = 39 as the maximum. If the lowest
		/// minimum is 2 or less, for example 2 - 1 = 1, every field is disabled and the band cannot
		/// be added.
		/// </summary>
		private void InitailiseForm()
		{
			btnApply.Enabled = false;
			if (theGradingList == null)
			{
				this.txtMaxmun.Text = 100.ToString();
				this.txtMaxmun.Enabled = false;
				bValidate = true;
			}
			else
			{
				int iSmallest = GetSmallestScore() - 1;
				if (iSmallest > 1)
				{
					this.txtMaxmun.Text = iSmallest.ToString();
					this.txtMaxmun.Enabled = false;
					bValidate = true;
				}
				else
				{
					bValidate = false;
					this.txtMaxmun.Enabled = false;
					this.txtMinimum.Enabled = false;
					this.txtGrade.Enabled = false;
				}
			}
			bFirstTime = false;
		}

		/// <summary>
		/// Starts at 100, so an empty, non-null list yields 100 and a maximum of 99. Values above
		/// 100 never raise the result.
		/// </summary>
		private int GetSmallestScore()
		{
			int iMin = 100;
			for (int x=0;x<theGradingList.Length;x++)
			{
				if (theGradingList[x].ExchangeMin < iMin)
					iMin = theGradingList[x].ExchangeMin;
			}
			return iMin;
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddGrading));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtGrade = new System.Windows.Forms.TextBox();
			this.lblGrade = new System.Windows.Forms.Label();
			this.txtMinimum = new System.Windows.Forms.TextBox();
			this.lblMiniScore = new System.Windows.Forms.Label();
			this.txtMaxmun = new System.Windows.Forms.TextBox();
			this.lblMaxScore = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtGrade);
			this.groupBox1.Controls.Add(this.lblGrade);
			this.groupBox1.Controls.Add(this.txtMinimum);
			this.groupBox1.Controls.Add(this.lblMiniScore);
			this.groupBox1.Controls.Add(this.txtMaxmun);
			this.groupBox1.Controls.Add(this.lblMaxScore);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 112);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtGrade
			// 
			this.txtGrade.Location = new System.Drawing.Point(168, 72);
			this.txtGrade.Name = "txtGrade";
			this.txtGrade.TabIndex = 5;
			this.txtGrade.Text = "";
			this.txtGrade.TextChanged += new System.EventHandler(this.txtGrade_TextChanged);
			// 
			// lblGrade
			// 
			this.lblGrade.Location = new System.Drawing.Point(56, 72);
			this.lblGrade.Name = "lblGrade";
			this.lblGrade.TabIndex = 4;
			this.lblGrade.Tag = "FrmTELLERA.ListView.GradeListView.Grade";
			this.lblGrade.Text = "Grade:";
			// 
			// txtMinimum
			// 
			this.txtMinimum.Location = new System.Drawing.Point(168, 48);
			this.txtMinimum.Name = "txtMinimum";
			this.txtMinimum.TabIndex = 3;
			this.txtMinimum.Text = "";
			this.txtMinimum.TextChanged += new System.EventHandler(this.txtMinimum_TextChanged);
			// 
			// lblMiniScore
			// 
			this.lblMiniScore.Location = new System.Drawing.Point(56, 48);
			this.lblMiniScore.Name = "lblMiniScore";
			this.lblMiniScore.TabIndex = 2;
			this.lblMiniScore.Tag = "FrmTELLERA.ListView.GradingListView.Minimun";
			this.lblMiniScore.Text = "Minimun Score:";
			// 
			// txtMaxmun
			// 
			this.txtMaxmun.Location = new System.Drawing.Point(168, 24);
			this.txtMaxmun.Name = "txtMaxmun";
			this.txtMaxmun.TabIndex = 1;
			this.txtMaxmun.Text = "";
			// 
			// lblMaxScore
			// 
			this.lblMaxScore.Location = new System.Drawing.Point(56, 24);
			this.lblMaxScore.Name = "lblMaxScore";
			this.lblMaxScore.TabIndex = 0;
			this.lblMaxScore.Tag = "FrmTELLERA.ListView.GradingListView.Maxmun";
			this.lblMaxScore.Text = "Maximun Score:";
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(120, 128);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 1;
			this.btnHelp.Tag = "Global.Button.btnHelp";
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(200, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Global.Button.btnCancel";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(280, 128);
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
			// FrmAddGrading
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 158);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddGrading";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.TreeView.trvSystemAdmin.Grading";
			this.Text = "Add Grading";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddGrading_KeyDown);
			this.Load += new System.EventHandler(this.FrmAddGrading_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			SaveGrading();
		}

		/// <summary>
		/// DialogResult stays No unless InsertGrading returns exactly 1. Exceptions, for example
		/// from parsing the maximum, are logged and leave No. The finally block always disposes the
		/// form.
		/// </summary>
		private void SaveGrading()
		{
			try
			{
				this.DialogResult = DialogResult.No;
				this.Cursor = Cursors.WaitCursor;
				btnApply.Enabled = false;
				ScoreExchange s = new ScoreExchange();

				s.ExchangeMin  = mini;
				s.ExchangeMax  = int.Parse(txtMaxmun.Text);
				s.ExchangeText = txtGrade.Text.Trim();

				int ret = m_DataLayer.InsertGrading(s);
				if (ret == 1)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.Dispose();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Uses a fixed key for the help topic, unlike the grade form, which uses the form's
			// own text.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.KeywordIndex, Helper.GetValueByKey("FrmTELLERA.contextMenuGrading.mItemAddNewGrading"));
		}

		/// <summary>
		/// A minimum that does not parse, is negative, or is not below the maximum is reset to 0.
		/// Example: with maximum 39, typing 45 gives 0. Writing the value back makes the box show
		/// what will be saved.
		/// </summary>
		private void txtMinimum_TextChanged(object sender, System.EventArgs e)
		{
			if (bFirstTime) 
				return;
			try
			{
				mini = int.Parse(txtMinimum.Text);
				if ( (mini < 0) || (mini >= int.Parse(txtMaxmun.Text)) )
				{
					mini = 0;				
				}
			}
			catch
			{
				mini = 0;
			}
			txtMinimum.Text = mini.ToString();
		}

		/// <summary>
		/// Apply depends on the grade text only. Editing the minimum never enables or disables it.
		/// </summary>
		private void txtGrade_TextChanged(object sender, System.EventArgs e)
		{
			if (bValidate && IsGradeValiadte())
			{
				btnApply.Enabled = true;
			}
			else
			{
				btnApply.Enabled = false;
			}
		}

		/// <summary>
		/// With no existing list, any text passes, including blank. Otherwise the trimmed text must
		/// be non-empty and must not exactly match, case included, an existing band's text.
		/// </summary>
		private bool IsGradeValiadte()
		{
			if (this.theGradingList == null)
				return true;

			if (txtGrade.Text.Trim() != string.Empty)
			{
				for(int x=0;x<theGradingList.Length;x++)
				{
					if ( txtGrade.Text.Trim() == theGradingList[x].ExchangeText)
					{
						return false;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		private void FrmAddGrading_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}

		/// <summary>
		/// Enter saves only when Apply is enabled, so the grade check from txtGrade_TextChanged
		/// applies to the keyboard too.
		/// </summary>
		private void FrmAddGrading_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter )
			{
				if (btnApply.Enabled)
					SaveGrading();
			}
		}

		private void InitialiseUILanguage()
		{
			this.Text = Helper.GetTextByControl(this);
			this.btnApply.Text = Helper.GetTextByControl(this.btnApply);
			this.btnCancel.Text = Helper.GetTextByControl(this.btnCancel);
			this.btnHelp.Text = Helper.GetTextByControl(this.btnHelp);	
			this.lblGrade.Text = Helper.GetTextByControl(this.lblGrade);
			this.lblMaxScore.Text = Helper.GetTextByControl(this.lblMaxScore);
			this.lblMiniScore.Text = Helper.GetTextByControl(this.lblMiniScore);
		}
	}
}
