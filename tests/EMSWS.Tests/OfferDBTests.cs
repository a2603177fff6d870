/*
 * Makes two classes and two offers in the first, then copies them with OfferDB into the second
 * class. The copied offers are read back with their joined teacher and subject texts, and a second
 * copy is refused.
 */
using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class OfferDBTests
    {
        [Fact]
        public void CopiesTheOffersOfOneClassToAnotherOnce()
        {
            int from = TestRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES (@p0, 1)", "From " + TestRows.Unique());
            int to = TestRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES (@p0, 1)", "To " + TestRows.Unique());
            TestRows.Offer(from, 0, "P");
            TestRows.Offer(from, 0, "T");
            OfferDB db = new OfferDB();

            Assert.Equal(2, db.CopyOffersByClass(from, to));
            DataTable copied = db.GetOfferListByClass(to);
            Assert.Equal(2, copied.Rows.Count);
            // The offers were made with teacher 0, and they read back with the text Un-Assigned in
            // place of a teacher name.
            Assert.Equal("Un-Assigned", new Offer(copied.Rows[0]).OfferTeacherName);
            Assert.StartsWith("Subject ", new Offer(copied.Rows[0]).OfferSubjectName);
            // Copying again into a class that already holds the offers gives -2, not a count.
            Assert.Equal(-2, db.CopyOffersByClass(from, to));
        }
    }
}
