/*
 * Tests that drive the fee, payment and cash collection forms against the running server.
 * StudentInClass seeds a semester, class, student and enrolment that share one fresh id, so that
 * id serves as student, semester and class at once. Pay records a payment for that id through
 * DataLayer.MakePayment and returns the string the receipt form takes as its transaction id.
 * Printing forms are opened with Viewed, and their first report row is read with Row so that
 * columns such as st_name or pm_total can be checked. List lookups that find nothing come back
 * null, which is how the tests show nothing was added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>Fees, payments and cash collection through their forms against the running server.</summary>
	public class ClientForms4Tests
	{
		/// <summary>A student in a class of a new semester; returns the semester id (= class id = student id).</summary>
		static int StudentInClass()
		{
			int id = NewID();
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_status) VALUES (@p0, @p1, 1)", id, "S" + id);
			ClientSession.Execute("INSERT INTO eClass (cl_id, cl_name, cl_se_id, cl_status) VALUES (@p0, @p1, @p0, 1)", id, "C" + id);
			ClientSession.Execute("INSERT INTO eStudent (st_id, st_number, st_name, st_status) VALUES (@p0, @p1, @p1, 1)", id, "N" + id);
			ClientSession.Execute("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status, sd_type, sd_discount) VALUES (@p0, @p0, 1, 'H', 0)", id);
			return id;
		}

		static string Pay(DataLayer dl, int id, int cashier, double total)
		{
			TELLERA.StudentWR.Payment payment = new TELLERA.StudentWR.Payment();
			payment.PaymentStudentID = id;
			payment.PaymentSemesterID = id;
			payment.PaymentTotal = total;
			// The cashier id is stored as both creator and modifier, and the collection test
			// passes the same id to FrmPaymentsCollection as the cashier.
			payment.PaymentCreatedBy = cashier;
			payment.PaymentModifiedBy = cashier;
			return dl.MakePayment(payment);
		}

		[Fact]
		public void FeeGetsADetail()
		{
			int fee = NewID();
			// The fee has total 0 and semester and group ids of 0; only its fresh id matters to
			// the test.
			ClientSession.Execute("INSERT INTO eFee (fe_id, fe_se_id, fe_gr_id, fe_total) VALUES (@p0, 0, 0, 0)", fee);
			DataLayer dl = ClientSession.SignedIn();
			// the fee node lists the fee's details before its menu adds one (InsertFeeDetail reuses that URL)
			Assert.Null(dl.GetFeeDetailListByFee(fee));
			FrmAddFeeDetail form = new FrmAddFeeDetail(dl, fee);
			form.Show();
			ClientSession.Field<TextBox>(form, "txtName").Text = "Books";
			ClientSession.Field<TextBox>(form, "txtAmount").Text = "12.50";
			Assert.Equal(DialogResult.OK, Apply(form));
			TELLERA.FeeWR.FeeDetail detail = dl.GetFeeDetailListByFee(fee)[0];
			Assert.Equal("Books", detail.FeeDetailName);
			// The text 12.50 as typed is expected back as the double 12.5.
			Assert.Equal(12.5, detail.FeeDetailAmount);
		}

		[Fact]
		public void PaymentShowsOnItsReceiptAndOnTheOverdueList()
		{
			int id = StudentInClass();
			DataLayer dl = ClientSession.SignedIn();
			string transID = Pay(dl, id, 0, 40);

			DataRow receipt = Row(Viewed(new FrmPrintingPaymentReceipt(dl, id, transID, -1)));
			Assert.Equal("N" + id, receipt["st_name"]);
			// pm_total is compared with 40m, so the receipt column must hold a decimal and not a
			// double.
			Assert.Equal(40m, receipt["pm_total"]);
			// Convert.ToDecimal accepts whatever numeric type the paied column holds. The overdue
			// list is built from the semester id and an int array holding the student's id and 0.
			Assert.Equal(40m, Convert.ToDecimal(Row(Viewed(new FrmPrintingOverdueStudentList(dl, id, new int[] { id, 0 })))["paied"]));
		}

		[Fact]
		public void CollectorTakesOverTheCashiersPayments()
		{
			int id = StudentInClass();
			// Two employees are added: id is the cashier who makes the payments, and id + 1 is the
			// collector.
			ClientSession.Execute("INSERT INTO eEmployee (em_id, em_name, em_status) VALUES (@p0, 'Cashier', 1), (@p1, 'Collector', 1)", id, id + 1);
			string collector = ClientSession.NewUser("collect1");
			// us_f_id ties the collector's login to employee id + 1, so the collection is expected
			// to be recorded under that employee.
			ClientSession.Execute("UPDATE eUser SET us_f_id = @p0 WHERE us_loginName = @p1", id + 1, collector);
			DataLayer dl = ClientSession.SignedIn();
			Pay(dl, id, id, 25);
			Pay(dl, id, id, 15);

			FrmPaymentsCollection form = new FrmPaymentsCollection(dl, id, id);
			form.Show();
			// This cashier made two payments, of 25 and 15, so the form counts 2 transactions.
			Assert.Equal("2", ClientSession.Field<Label>(form, "lblTotalTrans").Text);
			ClientSession.Field<TextBox>(form, "txtUserName").Text = collector;
			ClientSession.Field<TextBox>(form, "txtPassword").Text = "wrong";
			// a wrong password is refused and nothing is collected
			Assert.Contains(Helper.GetValueByKey("FrmPayment.msgCollectorNotFound"), Click(form));
			Assert.Null(dl.GetCollectionListBySemester(id));

			ClientSession.Field<TextBox>(form, "txtPassword").Text = "collect1";
			Assert.Equal(DialogResult.OK, Apply(form));
			TELLERA.FeeWR.Collection collection = dl.GetCollectionListBySemester(id)[0];
			Assert.Equal(id + 1, collection.CollectionEmployeeID);
			// The collection receipt names both sides: collector from the login, and casher, with
			// the column's own spelling, from the cashier who made the payments.
			DataRow row = Row(Viewed(new FrmPrintingPaymentsCollectionReceipt(dl, collection.CollectionID)));
			Assert.Equal("Collector", row["collector"]);
			Assert.Equal("Cashier", row["casher"]);
		}
	}
}
