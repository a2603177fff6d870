using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>Rows for the d2b tests, written straight into the test database.</summary>
    static class D2bRows
    {
        static readonly Random rnd = new Random();
        public static int Unique() { lock (rnd) return rnd.Next(100000, 900000000); }

        public static int Insert(string sql, params object[] args)
        {
            ALDA_Lib.MySqlClient db = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString("MySQL"));
            try
            {
                db.Execute(sql, args);
                return Convert.ToInt32(db.Query("select LAST_INSERT_ID() as id").Tables[0].Rows[0]["id"]);
            }
            finally { db.Close(); }
        }

        public static int Offer(int ClassID, int TeacherID, string type)
        {
            int su = Insert("INSERT INTO eSubject (su_name) VALUES (@p0)", "Subject " + Unique());
            new OfferDB().AddOffer(new Offer { OfferClassID = ClassID, OfferSubjectID = su, OfferTeacherID = TeacherID,
                OfferMinHour = 3, OfferNote = "", OfferStatus = 1, OfferType = type, OfferCompulsory = 1 });
            return Convert.ToInt32(new OfferDB().GetOfferListByClass(ClassID).Select("of_su_id = " + su)[0]["of_id"]);
        }
    }

    public class OfferDBTests
    {
        [Fact]
        public void CopiesTheOffersOfOneClassToAnotherOnce()
        {
            int from = D2bRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES (@p0, 1)", "From " + D2bRows.Unique());
            int to = D2bRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES (@p0, 1)", "To " + D2bRows.Unique());
            D2bRows.Offer(from, 0, "P");
            D2bRows.Offer(from, 0, "T");
            OfferDB db = new OfferDB();

            Assert.Equal(2, db.CopyOffersByClass(from, to));
            DataTable copied = db.GetOfferListByClass(to);
            Assert.Equal(2, copied.Rows.Count);
            Assert.Equal("Un-Assigned", new Offer(copied.Rows[0]).OfferTeacherName);
            Assert.StartsWith("Subject ", new Offer(copied.Rows[0]).OfferSubjectName);
            Assert.Equal(-2, db.CopyOffersByClass(from, to));
        }
    }
}
