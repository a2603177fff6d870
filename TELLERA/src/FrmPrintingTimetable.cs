/*
 * Shows a Crystal Reports preview of a timetable, choosing between two data-layer queries by a
 * status string. The constructor stores one ID into both the timetable and class fields plus a
 * type and status, then PreViewReport picks the query, fetches the header rows, loads
 * rptTimetableByTID.rpt, binds header and footer subreports and the main table, and sets it on the
 * viewer. The viewer's Load event registers the form in frmMain.openForms.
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
	public class FrmPrintingTimetable : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		private int TimetableID = -1;
		private int ClassID = -1;
		/// <summary>
		/// Passed unchanged to whichever timetable query runs; no value is checked here.
		/// </summary>
		private int type = -1;
		/// <summary>
		/// Only the exact text "Current" selects the by-class query; every other value, including
		/// an empty string, selects the by-timetable query.
		/// </summary>
		private string status = string.Empty;
		public FrmPrintingTimetable(DataLayer dl, int ID, int T, string s)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			// The same ID fills both fields, so it is read as a class ID when status is "Current"
			// and as a timetable ID otherwise.
			this.TimetableID = ID;
			this.ClassID = ID;
			this.type = T;
			status = s;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingTimetable));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(464, 366);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingTimetable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 366);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingTimetable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Timetable";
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
				DataSet ds = null;

				// String.Equals here is ordinal and case-sensitive, so "current" falls through to
				// the else branch.
				if(status.Equals("Current"))
				{
					ds = m_DataLayer.GetCurrentTimetableByClass(ClassID, type);
				}
				else
				{
					// Both branches feed the same report file, so both queries have to return
					// columns that match rptTimetableByTID.rpt.
					ds = m_DataLayer.GetTimetableByTID(TimetableID, type);
				}
				
				DataSet ds1 = null;
				ds1 = m_DataLayer.GetReportHeader();
				// The report is built only when both the timetable set and the header set are
				// non-null.
				if (ds != null && ds1 != null)
				{
					ReportDocument rpt = new ReportDocument();
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptTimetableByTID.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					// The header rows serve both the header and footer subreports.
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(ds1);
					rpt.OpenSubreport(@"rptReportFooter.rpt").SetDataSource(ds1);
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
					// Abort marks the no-data case; the viewer keeps a null ReportSource.
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				// Failures anywhere in the try are logged, not rethrown, so the constructor always
				// completes.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			// Maximizing runs last on every path, after the splash is gone.
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}
	}
}
