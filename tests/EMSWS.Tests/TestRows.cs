/*
 * Writes rows straight into the MySQL test database and returns their IDs. Offer and Student go
 * through OfferDB and StudentDB instead of raw SQL.
 */
using System;
using EMSWS;

namespace EMSWS.Tests
{
    /// <summary>Rows for the tests, written straight into the test database.</summary>
    static class TestRows
    {
        static readonly Random rnd = new Random();
        /// <summary>
        /// One shared Random is locked so parallel tests can draw from it; values run from 100000
        /// up to 900000000 exclusive and are not checked against earlier draws.
        /// </summary>
        public static int Unique() { lock (rnd) return rnd.Next(100000, 900000000); }

        public static int Insert(string sql, params object[] args)
        {
            ALDA_Lib.MySqlClient db = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString("MySQL"));
            try
            {
                db.Execute(sql, args);
                // LAST_INSERT_ID is kept per connection, so it is read on the same connection as
                // the insert and before that connection is closed.
                return Convert.ToInt32(db.Query("select LAST_INSERT_ID() as id").Tables[0].Rows[0]["id"]);
            }
            finally { db.Close(); }
        }

        public static int Offer(int ClassID, int TeacherID, string type)
        {
            int su = Insert("INSERT INTO eSubject (su_name) VALUES (@p0)", "Subject " + Unique());
            new OfferDB().AddOffer(new Offer { OfferClassID = ClassID, OfferSubjectID = su, OfferTeacherID = TeacherID,
                OfferMinHour = 3, OfferNote = "", OfferStatus = 1, OfferType = type, OfferCompulsory = 1 });
            // The offer's ID is found through its newly made subject, which no other offer of the
            // class has.
            return Convert.ToInt32(new OfferDB().GetOfferListByClass(ClassID).Select("of_su_id = " + su)[0]["of_id"]);
        }

        public static int Class(int SemesterID)
        {
            return Insert("INSERT INTO eClass (cl_name, cl_se_id, cl_status) VALUES (@p0, @p1, 1)", "C" + Unique(), SemesterID);
        }

        public static int Student(int ClassID, out string number)
        {
            number = "N" + Unique();
            return new StudentDB().AddStudent(new Student { StudentNumber = number, StudentName = "Name " + number, StudentSex = "M",
                StudentDOB = new DateTime(2010, 5, 17), StudentStartDate = DateTime.Today, StudentPassword = "pw" }, ClassID, 1);
        }
    }
}
