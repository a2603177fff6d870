/*
 * Shows a Crystal Reports preview of one teaching diary entry set. The constructor stores the data
 * layer and diary ID and calls PreViewReport, which fetches the diary details and the report
 * header rows, loads rptTeachingDiary.rpt from the configured report folder, binds the header
 * subreport and the main table, and hands the result to the viewer. When the viewer loads, the
 * form adds itself to frmMain.openForms.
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
	public class FrmPrintingTeachingDiary : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		/// <summary>
		/// Stays -1 only until the constructor assigns DID.
		/// </summary>
		private int DiaryID = -1;
		public FrmPrintingTeachingDiary(DataLayer dl, int DID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The title from Helper.GetTextByControl replaces the designer's fixed text.
            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			DiaryID = DID;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingTeachingDiary));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(424, 358);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingTeachingDiary
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 358);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingTeachingDiary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Printing Teaching Diary";
			this.ResumeLayout(false);

		}
		#endregion

		private void PreViewReport()
		{
			this.DialogResult = DialogResult.None;
			// The wait cursor and splash stay up through the queries and report loading, which all
			// run on the UI thread.
			this.Cursor = Cursors.WaitCursor;
			FrmSplashProcessReport splash = new FrmSplashProcessReport();
			splash.Show();

			try
			{
				DataSet ds = null;
				// A null result is treated as no data and leads to the warning branch below.
				ds  = m_DataLayer.GetTeachingDiaryDetails(DiaryID);

				DataSet ds1 = null;
				ds1 = m_DataLayer.GetReportHeader();
				// When details exist but the header set is null, nothing is bound and no message
				// is shown.
				if (ds != null && ds1 != null)
				{	
					ReportDocument rptHeader = new ReportDocument();
					ReportDocument rpt = new ReportDocument();
					string crystalPath1 = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptReportHeader.rpt";
					rptHeader.Load(crystalPath1, OpenReportMethod.OpenReportByTempCopy);
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptTeachingDiary.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
					// The header subreport embedded in the diary report takes its rows from ds1.
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(ds1);
					// The diary rows bind to the main report's first table.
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
					// Abort is set without closing the form; it is the only sign of the no-data
					// case left after the constructor returns.
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				// Message and stack trace are written together, and the method then carries on to
				// restore the cursor and drop the splash.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			// Runs when the viewer control loads, adding this form to the main form's list.
			frmMain.openForms.Add(this);
		}
	}
}
