/*
 * Shows the new semester info letters of one class in a Crystal Reports viewer. The constructor
 * stores the data layer and class ID and builds the report at once. PreViewReport binds the report
 * header to its subreport and the letter data to the main report. The viewer's Load handler then
 * adds the form to frmMain.openForms.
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
	/// Previews the new semester letters to the students of one class, with the standard report header.
	/// </summary>
	public class FrmPrintingNewSemesterInfoLetterByClass : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;

		DataLayer m_DataLayer = null;
		private int ClassID = -1;

		public FrmPrintingNewSemesterInfoLetterByClass(DataLayer dl, int CID)
		{
			InitializeComponent();

			this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			ClassID = CID;
			// This runs inside the constructor, so the report and any Abort result are ready
			// before the form is shown.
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
			this.Name = "FrmPrintingNewSemesterInfoLetterByClass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmTELLERA.contextMenuStudent.mItemPrintingNewSemesterInfo";
			this.Text = "Printing New Semester Info";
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
				DataSet ds = m_DataLayer.NewSemesterInfo(ClassID);
				DataSet dsReportHeader = m_DataLayer.GetReportHeader();
				// When only the header set is null, nothing is bound and no message is shown.
				if (ds != null && dsReportHeader != null)
				{
					ReportDocument rpt = new TELLERA_Reports.rptNewSemesterInfoLetter();
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(dsReportHeader);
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
