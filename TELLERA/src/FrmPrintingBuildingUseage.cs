/*
 * Builds a Crystal Reports preview of how one building is used. The constructor keeps the data
 * layer and building ID and calls PreViewReport at once. That method fetches the usage data and
 * the shared header, binds the header to the header subreport and the data to the first table, and
 * maximises the window. Missing data brings a warning and an Abort result.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	/// <summary>
	/// Previews the use of the rooms of one building, with the standard report header.
	/// </summary>
	public class FrmPrintingBuildingUseage : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;

		DataLayer m_DataLayer = null;
		private int BuildingID = -1;

		public FrmPrintingBuildingUseage(DataLayer dl, int BID)
		{
			InitializeComponent();

			this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			BuildingID = BID;
			// Called during construction, before the caller shows the form, so the caller can
			// check DialogResult first.
			this.PreViewReport();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.DisplayGroupTree = false;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ReportSource = null;
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 350);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "FrmPrintingBuildingUseage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuFloor.mItemPrintingBuildingUseageReport";
			this.Text = "Printing Building Usage Report";
			this.ResumeLayout(false);
		}
		#endregion

		private void PreViewReport()
		{
			this.Cursor = Cursors.WaitCursor;
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet ds = m_DataLayer.GetBuildingUseage(BuildingID);
				DataSet dsReportHeader = m_DataLayer.GetReportHeader();
				// Both sets are needed to build the report; a null header alone leaves the viewer
				// blank without a message.
				if (ds != null && dsReportHeader != null)
				{
					ReportDocument rpt = new ReportDocument();
					// ReportPath is joined directly between the startup folder and the file name.
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptBuildingUseage.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(dsReportHeader);
					// The header subreport is bound first, then the usage rows go to the main
					// report's first table.
					rpt.Database.Tables[0].SetDataSource(ds);
					this.crystalReportViewer1.ReportSource = rpt;
				}
				else if (ds == null)
				{
					MessageBox.Show(Helper.GetValueByKey("FrmReport.NoDataMessage"), Helper.GetValueByKey("Global.AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.DialogResult = DialogResult.Abort;
				}
			}
			catch(Exception ex)
			{
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			// Runs whether the try finished or an exception was logged, so the splash never stays
			// open.
			this.Cursor = Cursors.Default;
			splash.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			// Registration with frmMain happens when the viewer loads, not in the constructor.
			frmMain.openForms.Add(this);
		}
	}
}
