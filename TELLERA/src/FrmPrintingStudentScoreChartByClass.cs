/*
 * Shows a Crystal Reports preview of student scores for one offer, built entirely inside the
 * constructor. The constructor stores the data layer and offer ID, then PreViewReport fetches the
 * score rows and the report header rows, loads the report file, binds the header and footer
 * subreports and the main table, and gives the report to the docked viewer. When the viewer loads,
 * the form adds itself to frmMain.openForms.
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
	public class FrmPrintingStudentScoreChartByClass : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		/// <summary>
		/// Starts at -1, but the constructor sets it from OID before PreViewReport reads it.
		/// </summary>
		private int OfferID = -1;
		public FrmPrintingStudentScoreChartByClass(DataLayer dl, int OID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			OfferID = OID;
			// The report is fetched and bound here, before the form is shown, so a slow query
			// delays the caller that constructs the form.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingStudentScoreChartByClass));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(472, 390);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingStudentScoreChartByClass
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 390);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingStudentScoreChartByClass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Printing Student Score Chart By Class";
			this.ResumeLayout(false);

		}
		#endregion

		private void PreViewReport()
		{
			// Reset first so that Abort, set only on the no-data path, is the one outcome this
			// method can leave behind, since it returns nothing.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet ds = null;
				ds  = m_DataLayer.StudentScoreChartByOffer(OfferID);

				DataSet ds1 = null;
				ds1 = m_DataLayer.GetReportHeader();
				// Both sets must be non-null; if only the header set is null, neither branch runs,
				// so the viewer stays empty and DialogResult stays None.
				if (ds != null && ds1 != null)
				{	
					ReportDocument rpt = new ReportDocument();
					// The parts are joined with no separator, so ReportPath must carry its own
					// backslashes: StartupPath "C:\App" plus "\Reports\" gives
					// "C:\App\Reports\rptStudentScoreChartByClass.rpt".
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptStudentScoreChartByClass.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					// The header rows feed both the header and footer subreports; a subreport name
					// missing from the .rpt throws and lands in the catch.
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
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				// Any failure is logged and swallowed here, which is what lets the cursor, splash
				// and window-state steps below run on every path.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			// Registration happens when the viewer first loads, not at construction.
			frmMain.openForms.Add(this);
		}
	}
}
