/*
 * Opens print forms with a signed-in DataLayer and checks the rows their reports hold. Report
 * shows the form so its viewer gets a report, reads that report through Viewed and closes the
 * form; the returned report is still read afterwards. The rows are written straight to the
 * database under one random ID.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	public class ReportFormsTests
	{
		/// <summary>Shows the report form as its menu does and returns the report its viewer holds.</summary>
		static ReportDocument Report(Form form)
		{
			form.Show();
			ReportDocument rpt = Viewed(form);
			form.Close();
			return rpt;
		}

		[Fact]
		public void ClassReportsShowTheClassesStudent()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID();
			string name = "st" + id;
			// One random ID serves as the class, student and parent key, so the eStudy and
			// eParentStudent rows link them through @p0 alone.
			ClientSession.Execute("INSERT INTO eClass (cl_id, cl_name, cl_status) VALUES (@p0, @p1, 1)", id, name);
			ClientSession.Execute("INSERT INTO eStudent (st_id, st_name, st_status) VALUES (@p0, @p1, 1)", id, name);
			ClientSession.Execute("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status, sd_totalScore) VALUES (@p0, @p0, 1, 88)", id);
			ClientSession.Execute("INSERT INTO eParent (pa_id, pa_name, pa_status) VALUES (@p0, @p1, 1)", id, "pa" + id);
			ClientSession.Execute("INSERT INTO eParentStudent (ps_pa_id, ps_st_id) VALUES (@p0, @p0)", id);

			ReportDocument rpt = Report(new FrmPrintingClassStudentsList(dl, id));
			Assert.Equal(name, Row(rpt)["st_name"]);
			// The header subreport reads the school row that ClientSession writes, whose name is
			// Test School.
			Assert.Equal("Test School", Row(rpt.OpenSubreport("rptReportHeader.rpt"))["co_name"]);

			Form top = new FrmPrintingTopNStudentScoreByOffer(dl, 0, 1, 1, id);
			rpt = Report(top);
			Assert.Equal("Top 1 Students", top.Text);
			// The formula holds the form's title quoted as a string literal.
			Assert.Equal("'Top 1 Students'", rpt.DataDefinition.FormulaFields["top"].Text);
			Assert.Equal(name, Row(rpt)["st_name"]);

			rpt = Report(new FrmPrintingStudentDetails(dl, id));
			Assert.Equal(name, Row(rpt)["st_name"]);
			// The parents subreport lists the parent linked through eParentStudent.
			Assert.Equal("pa" + id, Row(rpt.OpenSubreport("rptParentsByStudentS.rpt"))["pa_name"]);
		}

		[Fact]
		public void ItemBarcodeShowsTheCategorysItemsOrSaysThereAreNone()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID();
			ClientSession.Execute("INSERT INTO eCategory (ca_id, ca_name, ca_status) VALUES (@p0, 'Desks', 1)", id);
			ClientSession.Execute("INSERT INTO eItem (it_name, it_barcode, it_status, it_ca_id) VALUES ('Desk', @p1, 1, @p0)", id, "bc" + id);

			// The item's barcode was written as "bc" plus the ID, so the first report row must
			// carry it.
			Assert.Equal("bc" + id, Row(Report(new FrmPrintingItemBarcode(dl, id)))["it_barcode"]);

			// a category without items: the form says there is no data
			Opened(() => Assert.Equal(DialogResult.Abort, new FrmPrintingItemBarcode(dl, -id).DialogResult));
		}
	}
}
