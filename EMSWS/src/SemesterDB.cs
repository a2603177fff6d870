/*
 * Reads and writes semesters through the inherited helpers, and moves the "current" status from
 * one semester to another. Newest builds the newest-first queries in the dialect the inherited
 * dbtype names. Those queries feed the top-X and previous-semester lookups, which skip semesters
 * marked 666. Add writes every field including se_status. Update leaves se_status alone;
 * DeleteSemester and SetCureentSemester are the only methods here that change it.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Semesters (eSemester). se_status: 0 waiting, 1 current, 2 finished, 666 deleted.
    /// </summary>
    public class SemesterDB : DBClass
    {
        /// <summary>
        /// The first rows of a query newest first: LIMIT on MySQL, TOP on SQL Server.
        /// </summary>
        string Newest(string top, string where)
        {
            // MySQL takes the row count after ORDER BY as LIMIT. The other branch uses SQL
            // Server's TOP, whose parentheses let the count be a parameter such as @p0 as well as
            // a literal.
            if (dbtype.Equals("MySQL"))
                return "select * from eSemester where " + where + " ORDER BY se_id DESC LIMIT " + top;
            return "select TOP (" + top + ") * from eSemester where " + where + " ORDER BY se_id DESC";
        }

        public DataSet GetSemesters()
        {
            return Select("select * from eSemester where se_status <> 666 ORDER BY se_id");
        }

        /// <summary>
        /// The X newest semesters up to and including SemesterID.
        /// </summary>
        public DataTable GetTopXSemesters(int X, int SemesterID)
        {
            // X binds to @p0 as the row count and SemesterID to @p1. With X = 3 and SemesterID =
            // 10, the result is semester 10 and the two highest lower ids not marked 666, newest
            // first.
            return Table(Newest("@p0", "se_id <= @p1 AND se_status <> 666"), X, SemesterID);
        }

        public DataSet GetSemesterDetails(int SemesterID)
        {
            return Select("select * from eSemester where se_id = @p0", SemesterID);
        }

        public DataSet GetSemesterDetailsByClass(int ClassID)
        {
            return Select("select eSemester.* from eSemester inner join eClass ON cl_se_id = se_id where cl_id = @p0", ClassID);
        }

        public DataSet GetPreviousSemesterDetails(int SemesterID)
        {
            // TOP 1 / LIMIT 1 over ids below SemesterID, newest first, gives the nearest earlier
            // semester that is not deleted.
            return Select(Newest("1", "se_id < @p0 AND se_status <> 666"), SemesterID);
        }

        /// <summary>
        /// The semester before the one the grade belongs to.
        /// </summary>
        public DataSet GetPreviousSemesterDetailsByGrade(int GradeID)
        {
            return Select(Newest("1", "se_id < (select gr_se_id from eGrade where gr_id = @p0) AND se_status <> 666"), GradeID);
        }

        public string GetSemesterNameByClass(int ClassID)
        {
            DataSet theData = GetSemesterDetailsByClass(ClassID);
            // The name comes from the first row of the class's semester; a null DataSet gives
            // null.
            return theData != null ? theData.Tables[0].Rows[0]["se_semester"].ToString() : null;
        }

        public int AddSemester(Semester aSemester)
        {
            return Run("INSERT INTO eSemester (se_semester, se_year, se_staDate, se_endDate, se_regStaDate, se_regEndDate, se_note, se_message, se_warnning, se_rent, se_status) "
                + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                aSemester.SemesterName, aSemester.SemesterYear, aSemester.SemesterStartDate, aSemester.SemesterEndDate, aSemester.SemesterRegStartDate,
                aSemester.SemesterRegEndDate, aSemester.SemesterNote, aSemester.SemesterMessage, aSemester.SemesterWarnning, aSemester.SemesterRent, aSemester.SemesterStatus);
        }

        public int UpdateSemester(Semester aSemester)
        {
            // se_status is not in this SET list, so editing a semester never changes its current
            // or finished state.
            return Run("UPDATE eSemester SET se_semester = @p1, se_year = @p2, se_staDate = @p3, se_endDate = @p4, se_regStaDate = @p5, se_regEndDate = @p6, "
                + "se_note = @p7, se_message = @p8, se_warnning = @p9, se_rent = @p10 WHERE se_id = @p0",
                aSemester.SemesterID, aSemester.SemesterName, aSemester.SemesterYear, aSemester.SemesterStartDate, aSemester.SemesterEndDate,
                aSemester.SemesterRegStartDate, aSemester.SemesterRegEndDate, aSemester.SemesterNote, aSemester.SemesterMessage, aSemester.SemesterWarnning, aSemester.SemesterRent);
        }

        public int DeleteSemester(int SemesterID)
        {
            return Run("UPDATE eSemester SET se_status = 666 WHERE se_id = @p0", SemesterID);
        }

        /// <summary>
        /// Makes SemesterID the current semester; the one current before it is finished.
        /// </summary>
        public int SetCureentSemester(int SemesterID)
        {
            // The other current semester is finished first, so at most one stays at status 1. The
            // target's own id is excluded so that calling this twice does not finish it. A
            // negative result from the first update stops the method before the target is touched.
            if (Run("UPDATE eSemester SET se_status = 2 WHERE se_status = 1 AND se_id <> @p0", SemesterID) < 0)
                return -1;
            return Run("UPDATE eSemester SET se_status = 1 WHERE se_id = @p0 AND se_status <> 666", SemesterID);
        }
    }
}
