using System;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	/// <summary>
	/// Previews a ranked or filtered list of the scores of one offer in a class. type picks the filter
	/// and Restriction is its number.
	/// </summary>
	public class FrmPrintingTopNStudentScoreByOffer : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;

		DataLayer m_DataLayer = null;
		private int OfferID = -1;
		private int Restriction = -1;
		private int type = -1;
		private int ClassID = -1;

		private string header = string.Empty;

		public FrmPrintingTopNStudentScoreByOffer(DataLayer dl, int OID, int RES, int TP, int CID)
		{
			InitializeComponent();

			this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			OfferID = OID;
			Restriction = RES;
			type = TP;
			ClassID = CID;
			this.InitailiseForm();
			this.PreViewReport();
		}

		/// <summary>
		/// Heads the report by type, with Restriction in the {0} slot of the text; the report takes it
		/// quoted in its "top" formula.
		/// </summary>
		private void InitailiseForm()
		{
			switch(type)
			{
				case 1:
					this.Text = String.Format((string)Helper.GetValueByKey("FrmReport.HeaderTop"), Restriction);
					break;
				case 2:
					this.Text = String.Format((string)Helper.GetValueByKey("FrmReport.HeaderButton"), Restriction);
					break;
				case 3:
					this.Text = String.Format((string)Helper.GetValueByKey("FrmReport.HeaderAll"), Restriction);
					break;
				case 4:
					this.Text = String.Format((string)Helper.GetValueByKey("FrmReport.HeaderScoreGT"), Restriction);
					break;
				case 5:
					this.Text = String.Format((string)Helper.GetValueByKey("FrmReport.HeaderScoreLT"), Restriction);
					break;
			}
			this.header = "'" + this.Text + "'";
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
			this.Name = "FrmPrintingTopNStudentScoreByOffer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "FrmReport.Report4Class";
			this.Text = "Top N Student Report";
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
				DataSet ds = m_DataLayer.TopNStudentScoreByOffer(OfferID, Restriction, type, ClassID);
				DataSet dsReportHeader = m_DataLayer.GetReportHeader();
				if (ds != null && dsReportHeader != null)
				{
					ReportDocument rpt = new TELLERA_Reports.rptTopNStudentByClass();
					rpt.DataDefinition.FormulaFields["top"].Text = this.header;
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(dsReportHeader);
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
