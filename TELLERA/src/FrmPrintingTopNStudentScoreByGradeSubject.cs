/*
 * Shows a Crystal Reports preview of students filtered by a grade, a subject, a numeric
 * restriction and a filter type. The constructor stores the arguments, InitailiseForm turns the
 * type and restriction into a heading that becomes both the window title and a quoted formula
 * string, and PreViewReport queries the students and header rows, loads
 * rptTopNStudentByGradeSubject.rpt, writes that heading into its "top" formula, binds header and
 * footer subreports and the main table, and sets it on the viewer. The form registers itself in
 * frmMain.openForms when the viewer loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	public class FrmPrintingTopNStudentScoreByGradeSubject : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		
		private int GradeID = -1;
		private int SubjectID = -1;
		/// <summary>
		/// A count or score bound, depending on type; it is both passed to the query and
		/// substituted into the heading.
		/// </summary>
		private int Restriction = 0;
		/// <summary>
		/// Types 1 to 5 pick a heading template; any other value leaves the heading empty.
		/// </summary>
		private int type = -1;
		private string header = string.Empty;
		/// <summary>
		/// header1 holds the plain heading text; header holds the same text wrapped in single
		/// quotes for the report formula.
		/// </summary>
		private string header1 = string.Empty;

		public FrmPrintingTopNStudentScoreByGradeSubject(DataLayer dl, int GID, int SID, int RES, int TP)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This title is later replaced by InitailiseForm's heading.
            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			GradeID = GID;
			SubjectID = SID;
			Restriction = RES;
			type = TP;
			
			// Must run before PreViewReport, since PreViewReport reads the header field this
			// fills.
			this.InitailiseForm();
			this.PreViewReport();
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

		private void InitailiseForm()
		{
			switch(type)
			{
				case 1:
					// The restriction replaces the {0} placeholder of the resource template, so
					// Restriction 10 puts 10 into the heading.
					header1 = String.Format(Helper.GetValueByKey("FrmReport.HeaderTop"), Restriction);
					break;
				case 2:
					header1 = String.Format(Helper.GetValueByKey("FrmReport.HeaderButton"), Restriction);
					break;
				case 3:
					// The "all" heading takes no restriction, so Restriction is not substituted
					// for type 3.
					header1 = Helper.GetValueByKey("FrmReport.HeaderAll");
					break;
				case 4:
					header1 = String.Format(Helper.GetValueByKey("FrmReport.HeaderScoreGT"), Restriction);
					break;
				case 5:
					header1 = String.Format(Helper.GetValueByKey("FrmReport.HeaderScoreLT"), Restriction);
					break;
			}
			// Overwrites the title set in the constructor; for a type outside 1 to 5 the title
			// becomes empty.
			this.Text = header1; 
			// The quotes make a Crystal string literal: a heading of Top 10 becomes the formula
			// text 'Top 10', and an empty heading becomes ''.
			header = "'" + this.header1 + "'";
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingTopNStudentScoreByGradeSubject));
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.DisplayGroupTree = false;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ReportSource = null;
			this.crystalReportViewer1.Size = new System.Drawing.Size(432, 350);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingTopNStudentScoreByGradeSubject
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 350);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingTopNStudentScoreByGradeSubject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Top N Student Report";
			this.ResumeLayout(false);

		}
		#endregion

		private void PreViewReport()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet dsStudent = null;

				// The data layer gets all four values, so the filtering by type and restriction is
				// done there, not in this form.
				dsStudent = m_DataLayer.TopNStudentScoreByGradeSubject(GradeID, SubjectID, Restriction, type);
				
				DataSet dsReportHeader = null;
				dsReportHeader = m_DataLayer.GetReportHeader();
				if (dsStudent != null && dsReportHeader != null)
				{
					ReportDocument rpt = new ReportDocument();
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptTopNStudentByGradeSubject.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					// The "top" formula field must exist in the .rpt; if it does not, the lookup
					// throws and the catch only logs it.
					rpt.DataDefinition.FormulaFields["top"].Text = this.header;
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(dsReportHeader);
					// The same header rows feed both the header and footer subreports.
					rpt.OpenSubreport(@"rptReportFooter.rpt").SetDataSource(dsReportHeader);
					rpt.Database.Tables[0].SetDataSource(dsStudent);
					this.crystalReportViewer1.ReportSource = rpt;
				}
				else if (dsStudent == null)
				{
					string message = Helper.GetValueByKey("FrmReport.NoDataMessage");
					string caption = Helper.GetValueByKey("Global.AppName");
					MessageBoxButtons button = MessageBoxButtons.OK;
					MessageBoxIcon icon = MessageBoxIcon.Warning;
		
					MessageBox.Show(message, caption, button, icon);
					// Abort records the no-data outcome; nothing is bound to the viewer in this
					// case.
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				// Logged and swallowed, so the cursor reset, splash disposal and maximizing below
				// still run.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}
	}
}
