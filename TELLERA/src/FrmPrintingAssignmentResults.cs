/*
 * Shows the results report for one assignment in a Crystal Reports viewer that fills the form. The
 * caller passes a data layer and an assignment id, and the constructor stores both before calling
 * PreViewReport. That method fetches the assignment results and the shared header data, loads the
 * report file from the configured folder, and binds both subreports and the main table. It then
 * uses DialogResult to tell the caller whether a report was built. The form registers itself in
 * frmMain.openForms when the viewer loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ALDA_Lib;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace TELLERA
{
	public class FrmPrintingAssignmentResults : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataLayer m_DataLayer=null;
		/// <summary>
		/// Stays -1 unless the constructor copies in the caller's id; it is passed as is to
		/// GetAssignmentResults, with no range check here.
		/// </summary>
		private int AssignmentID=-1;

		public FrmPrintingAssignmentResults(DataLayer dl,int AID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Text=Helper.GetTextByControl(this);
			m_DataLayer =dl;
			AssignmentID=AID;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingAssignmentResults));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(584, 350);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Tag = "FrmAssignment.mItemPrintingAssignmentResults";
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingAssignmentResults
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 350);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingAssignmentResults";
			this.StartPosition =System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Printing Assignment Results";
			this.ResumeLayout(false);

		}
		#endregion
		private void PreViewReport()
		{
			// Set to OK up front; the no-data branch changes it to Abort, so a caught exception
			// leaves OK in place.
			this.DialogResult = DialogResult.OK;
			this.Cursor=Cursors.WaitCursor;
			FrmSplashProcessReport fmSPR = new FrmSplashProcessReport();
			fmSPR.Show();
			try
			{
				DataSet ds=null;
				ds=m_DataLayer.GetAssignmentResults( AssignmentID);
				DataSet dsRH=null;
				dsRH=m_DataLayer.GetReportHeader();

				// Both sets must be non-null; an empty result set is not treated as missing data.
				if((ds!=null) && (dsRH!=null))
				{
					ReportDocument cryRpt = new ReportDocument();

					#region Report Parameter Values
					// The pieces are joined with no separator, so the ReportPath setting has to
					// supply the separators on both sides.
					String reportPath = Application.StartupPath +
						Helper.GetValueByKey("ReportPath")+ "rptAssignmentResults.rpt";
					cryRpt.Load(reportPath, OpenReportMethod.OpenReportByTempCopy);
					// Header and footer share one data set, and the main table of the report gets
					// the results.
					cryRpt.OpenSubreport("rptReportHeader.rpt").SetDataSource(dsRH);
					cryRpt.OpenSubreport("rptReportFooter.rpt").SetDataSource(dsRH);
			
					cryRpt.Database.Tables[0].SetDataSource(ds);
					crystalReportViewer1.ReportSource = cryRpt;
					#endregion
				}
				else
				{
					// The message and caption come from configuration keys rather than literals.
					string strMsg = Helper.GetValueByKey("FrmReport.NoDataMessage");
					string strCap = Helper.GetValueByKey("Global.AppName");
					MessageBoxButtons btn = MessageBoxButtons.OK;
					MessageBoxIcon ico = MessageBoxIcon.Warning;
					MessageBox.Show(strMsg,strCap,btn,ico);
					this.DialogResult=DialogResult.Abort;
					this.Dispose();
				}
			}
			catch(Exception ex)
			{LogError.Write(ex.Message +"\r\n" + ex.StackTrace);}
			// Reached on every path, since the catch only logs and does not rethrow.
			this.Cursor=Cursors.Default;
			fmSPR.Dispose();
			this.WindowState=FormWindowState.Maximized;
		}
		
		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			frmMain.openForms.Add(this);
		}
	}
}
