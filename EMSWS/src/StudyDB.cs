using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eStudy: a student's enrolment in a class (status → eStudyStatus, 666 deleted), with bedroom,
    /// discount, registration and total score. The SQL is the same on both engines.
    /// </summary>
    public class StudyDB : DBClass
    {
        const string Current = "(select cl_id from eClass inner join eSemester ON cl_se_id = se_id where se_status = 1)";

        /// <summary>
        /// Runs strSQL (@p0 = student id, @p1 = ClassID) for each student; the sum of rows, -1 on the first failure.
        /// </summary>
        int RunEach(string strSQL, int[] IDList, int ClassID)
        {
            int Ret = 0;
            foreach (int ID in IDList)
            {
                int r = Run(strSQL, ID, ClassID);
                if (r < 0)
                    return -1;
                Ret += r;
            }
            return Ret;
        }

        /// <summary>
        /// Set after a payment: the student is registered for the semester.
        /// </summary>
        public int SetRegistration(int StudentID, int SemesterID)
        {
            return Run("UPDATE eStudy SET sd_reg = 1, sd_regDate = @p2 WHERE sd_st_id = @p0 AND sd_status <> 666 "
                + "AND sd_cl_id IN (select cl_id from eClass where cl_se_id = @p1)", StudentID, SemesterID, DateTime.Now);
        }

        public DataSet GetStudyListByClass(int ClassID)
        {
            return Select("select * from eStudy WHERE sd_cl_id = @p0 AND sd_status <> 666", ClassID);
        }

        public DataSet GetStudyListByCurrentSemester()
        {
            return Select("select * from eStudy WHERE sd_status <> 666 AND sd_cl_id IN " + Current);
        }

        public DataRow GetStudyDetails(int StudyID)
        {
            return Row("select * from eStudy WHERE sd_id = @p0", StudyID);
        }

        /// <summary>
        /// Enrols the students in the class (status 1, home, no room); students already in it are skipped.
        /// Returns the number enrolled.
        /// </summary>
        public int AddStudies(int[] IDList, int ClassID)
        {
            return RunEach("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status, sd_flag, sd_print, sd_type, sd_ro_id, sd_discount, sd_reg, sd_totalScore) "
                + "select @p0, @p1, 1, 0, 0, 'H', 0, 0, 0, 0 from eClass WHERE cl_id = @p1 "
                + "AND NOT EXISTS (select sd_id from eStudy where sd_st_id = @p0 AND sd_cl_id = @p1 AND sd_status <> 666)", IDList, ClassID);
        }

        public int DeleteStudies(int[] IDList, int ClassID)
        {
            return RunEach("UPDATE eStudy SET sd_status = 666 WHERE sd_st_id = @p0 AND sd_cl_id = @p1 AND sd_status <> 666", IDList, ClassID);
        }

        public DataSet GetStudyDetailByStudentAndClass(int StudentID, int ClassID)
        {
            return Select("select * from eStudy WHERE sd_st_id = @p0 AND sd_cl_id = @p1 AND sd_status <> 666", StudentID, ClassID);
        }

        /// <summary>
        /// Saves what FrmStudentSemesterProperty edits.
        /// </summary>
        public int UpdateStudy(Study aStudy)
        {
            return Run("UPDATE eStudy SET sd_status = @p1, sd_type = @p2, sd_ro_id = @p3, sd_discount = @p4, sd_reg = @p5, sd_note = @p6, "
                + "sd_message = @p7 WHERE sd_id = @p0", aStudy.StudyID, aStudy.StudyStatus, aStudy.StudyType, aStudy.StudyRoomID,
                aStudy.StudyDiscount, aStudy.StudyReg, aStudy.StudyNote, aStudy.StudyMessage);
        }

        public DataSet GetStudyDetailBySemesterStudent(int SemesterID, int StudentID)
        {
            return Select("select eStudy.* from eStudy inner join eClass ON sd_cl_id = cl_id WHERE cl_se_id = @p0 AND sd_st_id = @p1 "
                + "AND sd_status <> 666", SemesterID, StudentID);
        }

        /// <summary>
        /// Flags the whole class up (to the next grade): see StudentDB.GetStudentListByClassFlagUp.
        /// </summary>
        public int SetStudentFlagUpByClass(int ClassID)
        {
            return Run("UPDATE eStudy SET sd_flag = 1 WHERE sd_cl_id = @p0 AND sd_status <> 666", ClassID);
        }

        public int GetStudyIDByStudentClass(int StudentID, int ClassID)
        {
            DataSet ds = GetStudyDetailByStudentAndClass(StudentID, ClassID);
            return ds != null ? (int)ds.Tables[0].Rows[0]["sd_id"] : -1;
        }

        /// <summary>
        /// FrmImportStudents sends the whole new class list; those not in the class yet are enrolled.
        /// </summary>
        public int StudentsToStudy(int[] IDList, int ClassID)
        {
            return AddStudies(IDList, ClassID);
        }

        /// <summary>
        /// The list is the room's whole set of occupants for the current semester: the room is emptied, then filled.
        /// </summary>
        public int AssignStudentBedroom(int[] StudentIDList, int RoomID)
        {
            if (Run("UPDATE eStudy SET sd_ro_id = 0 WHERE sd_ro_id = @p0 AND sd_cl_id IN " + Current, RoomID) < 0)
                return -1;
            return RunEach("UPDATE eStudy SET sd_ro_id = @p1 WHERE sd_st_id = @p0 AND sd_status <> 666 AND sd_cl_id IN " + Current, StudentIDList, RoomID);
        }

        /// <summary>
        /// Gives the room's occupants of the semester before the current one the same room now.
        /// </summary>
        public int KeepSameAsLastSemester(int RoomID)
        {
            return Run("UPDATE eStudy SET sd_ro_id = @p0 WHERE sd_status <> 666 AND sd_cl_id IN " + Current
                + " AND sd_st_id IN (select L.sd_st_id from eStudy L inner join eClass ON L.sd_cl_id = cl_id WHERE L.sd_ro_id = @p0 AND L.sd_status <> 666 "
                + "AND cl_se_id = (select max(se_id) from eSemester where se_status <> 666 AND se_id < (select max(se_id) from eSemester where se_status = 1)))",
                RoomID);
        }
    }
}
