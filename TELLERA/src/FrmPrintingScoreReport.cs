/*
 * Base for score report previews. A subclass supplies the data through ReportData and the report
 * through NewReport, and must call PreViewReport itself, because the constructor here only stores
 * the data layer, Restriction and type. PreViewReport picks the window title and passes it as the
 * report's top formula. It binds the header set to both the header and footer subreports and the
 * data to the main report.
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
	/// Previews a score report of a type and its number Restriction; FrmPrintingClassScoreCompare and
	/// FrmPrintingTopNStudentScoreByOffer give the data and the report.
	/// </summary>
	public abstract class FrmPrintingScoreReport : System.Windows.Forms.Form
	{
		protected CrystalReportViewer crystalReportViewer1;

		protected DataLayer m_DataLayer = null;
		protected int Restriction = -1;
		protected int type = -1;

		private string header = string.Empty;

		protected FrmPrintingScoreReport(DataLayer dl, int RES, int TP, string tag)
		{
			InitializeComponent();
			this.Tag = tag;

			this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			Restriction = RES;
			type = TP;
		}

		protected abstract DataSet ReportData();

		protected abstract ReportDocument NewReport();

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
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Heads the report by type, with Restriction in the {0} slot of the text of headerKeys[type - 1]; the
		/// report takes it quoted in its "top" formula.
		/// </summary>
		protected void PreViewReport(params string[] headerKeys)
		{
			// type counts from 1. With type 2 and headerKeys { a, b }, the text under key b is
			// formatted with Restriction, so a text "Top {0}" with Restriction 5 gives "Top 5".
			// Outside 1 to headerKeys.Length the title from GetTextByControl stays.
			if (type >= 1 && type <= headerKeys.Length)
				this.Text = String.Format(Helper.GetValueByKey(headerKeys[type - 1]), Restriction);
			// Single quotes make the formula text a string literal.
			this.header = "'" + this.Text + "'";

			this.Cursor = Cursors.WaitCursor;
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet ds = ReportData();
				DataSet dsReportHeader = m_DataLayer.GetReportHeader();
				if (ds != null && dsReportHeader != null)
				{
					ReportDocument rpt = NewReport();
					rpt.DataDefinition.FormulaFields["top"].Text = this.header;
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(dsReportHeader);
					// The footer subreport gets the same header set.
					rpt.OpenSubreport(@"rptReportFooter.rpt").SetDataSource(dsReportHeader);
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
