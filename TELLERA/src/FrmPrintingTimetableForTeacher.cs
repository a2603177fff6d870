/*
 * Shows a Crystal Reports preview of one teacher's timetable for a semester. The constructor
 * stores the data layer, semester ID and teacher ID, then PreViewReport resolves a zero teacher ID
 * to the signed-in user, queries the timetable and the header rows, loads
 * rptTimetableForTeacher.rpt, binds the header subreport and the main table, and sets it on the
 * viewer. The form adds itself to frmMain.openForms when the viewer loads.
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
	public class FrmPrintingTimetableForTeacher : System.Windows.Forms.Form
	{
		private CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		DataLayer m_DataLayer = null;
		private int SemesterID = -1;
		/// <summary>
		/// Filled from EID; a value of 0 is later replaced by the current user's UserFID.
		/// </summary>
		private int TeacherID = -1;

		public FrmPrintingTimetableForTeacher(DataLayer dl, int SID, int EID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Text = Helper.GetTextByControl(this);

			m_DataLayer = dl;
			this.SemesterID = SID;
			this.TeacherID = EID;
			// Called last, so both IDs are in place before any query runs.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPrintingTimetableForTeacher));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(504, 366);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// FrmPrintingTimetableForTeacher
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 366);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintingTimetableForTeacher";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Printing Timetable For Teacher";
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

				// Only exactly 0 triggers the lookup; -1 or any other value goes to the query
				// unchanged, e.g. EID 0 with UserFID 12 queries teacher 12.
				if(this.TeacherID == 0)
				{
					// The field itself is overwritten, so the resolved ID stays on the form after
					// this call.
					this.TeacherID = m_DataLayer.CurrentUser.UserFID;
				}
				// The semester ID is passed as given, with no check.
				ds = m_DataLayer.GetTimetableByTeacher(this.SemesterID, this.TeacherID);
				
				DataSet ds1 = null;
				ds1 = m_DataLayer.GetReportHeader();
				// Report building needs both sets; a null header set alone leaves the viewer empty
				// with no message.
				if (ds != null && ds1 != null)
				{
					ReportDocument rptHeader = new ReportDocument();
					ReportDocument rpt = new ReportDocument();
					string crystalPath1 = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptReportHeader.rpt";
					rptHeader.Load(crystalPath1, OpenReportMethod.OpenReportByTempCopy);
					string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptTimetableForTeacher.rpt";
					rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);

					// Header rows feed the header subreport inside rptTimetableForTeacher.rpt.
					rpt.OpenSubreport(@"rptReportHeader.rpt").SetDataSource(ds1);
					// Timetable rows bind to the main report's first table.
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
					// The warning is shown before Abort is stored, so the box appears while the
					// form is still being constructed.
					this.DialogResult = DialogResult.Abort;
				}
			}

			catch(Exception ex)
			{
				// Exceptions, including from the CurrentUser lookup, are logged here and the
				// method continues to its cleanup steps.
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

			this.Cursor = Cursors.Default;
			splash.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
			// Registration waits for the viewer's Load event rather than the constructor.
			frmMain.openForms.Add(this);
		}
	}
}
