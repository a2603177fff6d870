/*
 * Builds a report the way the print forms do and checks what a CrystalReportViewer shows for it: a
 * .rpt is loaded, a formula is set, and the header subreport and the main table are fed from
 * DataSets. The viewer's first child control is expected to hold one grid per data source, main
 * table first, and a labelled control for the formula.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Client.Tests
{
	public class CrystalStandInTests
	{
		[Fact]
		public void ViewerShowsTheReportsRowsAndHeader()
		{
			DataSet ds = new DataSet();
			DataTable t = ds.Tables.Add("Timetable");
			t.Columns.Add("Subject");
			t.Rows.Add("Maths");
			t.Rows.Add("Music");
			DataSet header = new DataSet();
			header.Tables.Add("Header").Columns.Add("SchoolName");
			header.Tables[0].Rows.Add("Test School");

			// as the print forms do it
			ReportDocument rpt = new ReportDocument();
			rpt.Load("rptTimetableByTID.rpt", OpenReportMethod.OpenReportByTempCopy);
			rpt.DataDefinition.FormulaFields["top"].Text = "'Top 10'";
			rpt.OpenSubreport("rptReportHeader.rpt").SetDataSource(header);
			rpt.Database.Tables[0].SetDataSource(ds);

			using (Form form = new Form())
			{
				CrystalReportViewer viewer = new CrystalReportViewer();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				viewer.ReportSource = rpt;
				form.Show();
				// DoEvents lets the shown form lay out the viewer's controls before the test reads
				// them.
				Application.DoEvents();

				Control[] shown = viewer.Controls[0].Controls.Cast<Control>().ToArray();
				DataGridView[] grids = shown.OfType<DataGridView>().ToArray();
				Assert.Equal(2, grids.Length);
				Assert.Equal("Music", grids[0].Rows[1].Cells[0].Value);
				Assert.Equal("Test School", grids[1].Rows[0].Cells[0].Value);
				Assert.Contains(shown, c => c.Text == "top: 'Top 10'");
			}
		}
	}
}
