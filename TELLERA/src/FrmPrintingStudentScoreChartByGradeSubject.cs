/*
 * Shows a Crystal Reports preview of the student score chart for one grade and subject pair. The
 * constructor stores the data layer and both IDs, then PreViewReport queries the scores and the
 * header rows, loads rptStudentScoreChart.rpt, binds only a header subreport (no footer) plus the
 * main table, and sets it on the viewer. The form registers itself in frmMain.openForms when the
 * viewer loads.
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
	public class FrmPrintingStudentScoreChartByGradeSubject : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		/// <summary>
		/// GradeID and SubjectID both keep -1 only until the constructor copies GID and SID into
		/// them.
		/// </summary>
		private int GradeID = -1;
		private int SubjectID = -1;
		public FrmPrintingStudentScoreChartByGradeSubject(DataLayer dl, int GID, int SID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			GradeID = GID;
			SubjectID = SID;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingStudentScoreChartByGradeSubject));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(528, 358);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingStudentScoreChartByGradeSubject
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 358);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingStudentScoreChartByGradeSubject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Student Score Chart";
			this.ResumeLayout(false);

		}
		#endregion

		private void PreViewReport()
		{
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			// The splash is shown before the queries and disposed after the catch, so it closes
			// whether the build succeeds, finds no data or throws.
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet ds = null;
				// Both IDs go to the data layer together; the report is only built when this and
				// the header query both return a set.
				ds  = m_DataLayer.StudentScoreChartByGradeSubject(GradeID, SubjectID);

				DataSet ds1 = null;
				ds1 = m_DataLayer.GetReportHeader();
				if (ds != null && ds1 != null)
				{	
					ReportDocument rpt = new ReportDocument();
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptStudentScoreChart.rpt";
					// Opening by temporary copy means the engine works on a copy rather than
					// holding the shipped .rpt file open.
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(ds1);
					// The score rows bind to the first table of the main report, so the .rpt must
					// list the score table first.
					rpt.Database.Tables[0].SetDataSource(ds);
					this.crystalReportViewer1.ReportSource = rpt;
				}
				else if (ds == null)
				{
					string message = Helper.GetValueByKey("FrmReport.NoDataMessage");
					string caption = Helper.GetValueByKey("Global.AppName");
					MessageBoxButtons button = MessageBoxButtons.OK;
					MessageBoxIcon icon = MessageBoxIcon.Warning;
		
					MessageBox.Show(message, caption, button, icon);
					// A missing score set shows the warning and marks the form Abort; no report
					// source is set, so the viewer stays blank.
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			// Maximized at the end on every path, including after a logged failure.
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}
	}
}
