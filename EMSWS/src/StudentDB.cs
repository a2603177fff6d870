/*
 * Reads and writes students, their enrolments (eStudy) and import rows (eStudentTemp) through the
 * inherited Row, Table, Select and Run helpers. The shared query prefixes build on one another.
 * Students adds the creator and modifier names. InClass adds the eStudy join and the 666 filters
 * and ends inside a WHERE, so callers append "AND ...". NoRoom narrows InClass to students without
 * a bedroom of one sex. AddStudent inserts a student, takes the largest st_id as the new id, may
 * set a barcode from it, and enrols the student through StudyDB. Totals builds the per-class,
 * per-grade and per-semester male/female counts.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eStudent, with the creator and modifier names that Student(DataRow) reads. Class, room and
    /// semester filters go through eStudy. The SQL is the same on both engines.
    /// </summary>
    public class StudentDB : DBClass
    {
        /// <summary>
        /// Both employee joins are left outer, so a student whose creator or modifier id matches no
        /// employee still appears, with a null name.
        /// </summary>
        const string Students = "select eStudent.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy from eStudent "
            + "left outer join eEmployee E1 ON st_createdBy = E1.em_id left outer join eEmployee E2 ON st_modifiedBy = E2.em_id ";
        /// <summary>
        /// A student appears once for each enrolment that is not marked 666, so a student in two
        /// matching classes gives two rows.
        /// </summary>
        const string InClass = Students + "inner join eStudy ON st_id = sd_st_id WHERE st_status <> 666 AND sd_status <> 666 ";
        /// <summary>
        /// This is the ids of the classes in semesters with se_status 1, the current ones. It is
        /// meant to follow "IN".
        /// </summary>
        const string Current = "(select cl_id from eClass inner join eSemester ON cl_se_id = se_id where se_status = 1)";
        const string NoRoom = InClass + "AND (sd_ro_id IS NULL OR sd_ro_id <= 0) AND st_sex = @p1 ";

        /// <summary>
        /// An unset date (DateTime.MinValue) is stored as NULL.
        /// </summary>
        internal static object NullIfUnset(DateTime d)
        {
            // Any other DateTime, including a time of day on a real date, is passed through
            // unchanged.
            return d == DateTime.MinValue ? (object)DBNull.Value : d;
        }

        public DataRow GetStudentDetails(int StudentID)
        {
            return Row(Students + "WHERE st_id = @p0", StudentID);
        }

        /// <summary>
        /// Returns the new student's id, enrolled in ClassID; GenerateBarcode 1 makes the barcode from the id.
        /// </summary>
        public int AddStudent(Student aStudent, int ClassID, int GenerateBarcode)
        {
            // Taken once so st_createDate and st_modifyDate get the same instant; both use @p22.
            DateTime now = DateTime.Now;
            if (Run("INSERT INTO eStudent (st_number, st_barcode, st_name, st_sex, st_dob, st_staDate, st_endDate, st_pgDate, st_jgDate, st_hgDate, "
                + "st_flag, st_print, st_address1, st_address2, st_pcode, st_phone, st_mphone, st_email, st_note, st_status, st_total, st_password, "
                + "st_createDate, st_createdBy, st_modifyDate, st_modifiedBy) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, "
                + "@p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p22, @p24)",
                aStudent.StudentNumber, aStudent.StudentBarcode, aStudent.StudentName, aStudent.StudentSex, aStudent.StudentDOB,
                aStudent.StudentStartDate, NullIfUnset(aStudent.StudentEndDate), NullIfUnset(aStudent.StudentPGraduationDate), NullIfUnset(aStudent.StudentJGraduationDate),
                NullIfUnset(aStudent.StudentHGraduationDate), aStudent.StudentFlag, aStudent.StudentPrint, aStudent.StudentAddress1, aStudent.StudentAddress2,
                aStudent.StudentPostCode, aStudent.StudentPhone, aStudent.StudentMobile, aStudent.StudentEmail, aStudent.StudentNote,
                aStudent.StudentStatus, aStudent.StudentTotal, aStudent.StudentPassword, now, aStudent.StudentCreatedBy, aStudent.StudentModifiedBy) < 1)
                return -1;
            // The new student's id is the largest st_id once the insert has run. No row gives -1,
            // and the barcode and enrolment steps are then skipped.
            DataRow dr = Row("select max(st_id) as id from eStudent");
            int StudentID = dr != null ? Convert.ToInt32(dr["id"]) : -1;
            // "D8" pads the id to eight digits, so id 42 becomes barcode 00000042.
            if (StudentID > 0 && GenerateBarcode == 1)
                Run("UPDATE eStudent SET st_barcode = @p0 WHERE st_id = @p1", StudentID.ToString("D8"), StudentID);
            // Enrols the new student in ClassID as a one-student batch.
            if (StudentID > 0)
                new StudyDB().AddStudies(new int[] { StudentID }, ClassID);
            return StudentID;
        }

        /// <summary>
        /// StudentTempDB passes number and name already as quoted literals (Encode), so they are formatted in as {0}, {1}.
        /// </summary>
        public int GetStudentID(string ststNumber, string stname)
        {
            // The newest match wins: with duplicates of the same number and name, the highest
            // st_id is returned. No match gives -1.
            DataRow dr = Row("select st_id from eStudent where st_number = {0} AND st_name = {1} AND st_status <> 666 ORDER BY st_id DESC", ststNumber, stname);
            return dr != null ? (int)dr["st_id"] : -1;
        }

        /// <summary>
        /// Chart data: TotalM, TotalF per label (st_sex starting with M / F).
        /// </summary>
        DataSet Totals(string label, string key, string from, string where, params object[] args)
        {
            // Each row counts a student as M or F by the first letter of st_sex. The eStudy and
            // eStudent joins are left outer and carry their 666 tests in the ON clause, so a group
            // with no active students still appears, with 0 and 0. The from text is followed
            // directly by "left outer join", so it must end with a space. args are passed through
            // as the @pN values of the where text.
            return Select("select " + label + ", SUM(case when st_sex LIKE 'M%' then 1 else 0 end) as TotalM, "
                + "SUM(case when st_sex LIKE 'F%' then 1 else 0 end) as TotalF from " + from
                + "left outer join eStudy ON sd_cl_id = cl_id AND sd_status <> 666 left outer join eStudent ON sd_st_id = st_id AND st_status <> 666 "
                + "WHERE " + where + " GROUP BY " + key + ", " + label + " ORDER BY " + key, args);
        }

        /// <summary>
        /// One bar per class of the grade.
        /// </summary>
        public DataSet GetTotalStudentsByClass(int GradeID)
        {
            // Groups by class id as well as name, so two classes of the grade with the same name
            // give separate bars.
            return Totals("cl_name", "cl_id", "eClass ", "cl_gr_id = @p0 AND cl_status <> 666", GradeID);
        }

        public DataSet GetTotalStudentsByGrade(int SemesterID)
        {
            // Classes are joined in an outer join with the cl_status test, so a grade of the
            // semester that has no classes still gives a row of zeros.
            return Totals("gt_grade", "gr_id", "eGrade inner join eGradeTemp ON gr_gt_id = gt_id left outer join eClass ON cl_gr_id = gr_id AND cl_status <> 666 ",
                "gr_se_id = @p0", SemesterID);
        }

        public DataSet GetTotalStudentsBySemester()
        {
            // No parameters: one row per semester not marked 666, oldest id first.
            return Totals("se_semester", "se_id", "eSemester left outer join eClass ON cl_se_id = se_id AND cl_status <> 666 ", "se_status <> 666");
        }

        /// <summary>
        /// Anyone ever given this bedroom (RoomDB.DeleteRoom: non-null blocks the delete).
        /// </summary>
        public DataTable GetAllStudentByRoom(int RoomID)
        {
            // Unlike GetStudentListByRoom, this covers every semester. The student need not be
            // active, only the enrolment.
            return Table("select sd_st_id from eStudy where sd_ro_id = @p0 AND sd_status <> 666", RoomID);
        }

        public DataTable GetStudentListByClass(int ClassID)
        {
            // Ordered by student number, as the other class lists are.
            return Table(InClass + "AND sd_cl_id = @p0 ORDER BY st_number", ClassID);
        }

        /// <summary>
        /// Flagged-up students of ClassID not yet enrolled in SemesterID.
        /// </summary>
        public DataTable GetStudentListByClassFlagUp(int ClassID, int SemesterID)
        {
            // The NOT IN subquery looks at enrolments in any class of SemesterID that are not
            // marked 666. A student whose only enrolment there is marked 666 is still listed.
            return Table(InClass + "AND sd_cl_id = @p0 AND sd_flag = 1 AND st_id NOT IN (select sd_st_id from eStudy inner join eClass ON sd_cl_id = cl_id "
                + "where cl_se_id = @p1 AND sd_status <> 666) ORDER BY st_number", ClassID, SemesterID);
        }

        /// <summary>
        /// The bedroom's occupants in the current semester.
        /// </summary>
        public DataTable GetStudentListByRoom(int RoomID)
        {
            // The Current subquery limits the result to enrolments in classes of the current
            // semester.
            return Table(InClass + "AND sd_ro_id = @p0 AND sd_cl_id IN " + Current + " ORDER BY st_number", RoomID);
        }

        /// <summary>
        /// The students of the class the assignment's offer is taught in.
        /// </summary>
        public DataTable GetStudentListByAssignment(int AssignmentID)
        {
            // Goes from the assignment to its offer, then to the offer's class, then to the
            // students enrolled there.
            return Table(InClass + "AND sd_cl_id IN (select of_cl_id from eOffer inner join eAssignment ON as_of_id = of_id where as_id = @p0) "
                + "ORDER BY st_number", AssignmentID);
        }

        public DataTable GetStudentListByParent(int ParentID)
        {
            // No eStudy join here, so the parent's children are listed whether or not they are
            // enrolled anywhere.
            return Table(Students + "inner join eParentStudent ON st_id = ps_st_id WHERE ps_pa_id = @p0 AND st_status <> 666", ParentID);
        }

        /// <summary>
        /// Students of the class of this sex without a bedroom.
        /// </summary>
        public DataTable GetNoRoomStudentListByClassSex(int ClassID, string sex)
        {
            // ClassID is @p0 and sex is @p1, in the order NoRoom expects.
            return Table(NoRoom + "AND sd_cl_id = @p0 ORDER BY st_number", ClassID, sex);
        }

        public DataTable GetNoRoomStudentListByGradeSex(int GradeID, string sex)
        {
            // Covers the students of every class whose cl_gr_id is the grade.
            return Table(NoRoom + "AND sd_cl_id IN (select cl_id from eClass where cl_gr_id = @p0) ORDER BY st_number", GradeID, sex);
        }

        public int UpdateStudent(Student aStudent)
        {
            // Graduation dates, flag, print, total and the creation fields are not written here.
            // st_modifyDate is set to the time of the call.
            return Run("UPDATE eStudent SET st_number = @p1, st_barcode = @p2, st_name = @p3, st_sex = @p4, st_dob = @p5, st_staDate = @p6, "
                + "st_endDate = @p7, st_address1 = @p8, st_address2 = @p9, st_pcode = @p10, st_phone = @p11, st_mphone = @p12, st_email = @p13, "
                + "st_note = @p14, st_status = @p15, st_password = @p16, st_modifiedBy = @p17, st_modifyDate = @p18 WHERE st_id = @p0",
                aStudent.StudentID, aStudent.StudentNumber, aStudent.StudentBarcode, aStudent.StudentName, aStudent.StudentSex, aStudent.StudentDOB,
                aStudent.StudentStartDate, NullIfUnset(aStudent.StudentEndDate), aStudent.StudentAddress1, aStudent.StudentAddress2, aStudent.StudentPostCode,
                aStudent.StudentPhone, aStudent.StudentMobile, aStudent.StudentEmail, aStudent.StudentNote, aStudent.StudentStatus,
                aStudent.StudentPassword, aStudent.StudentModifiedBy, DateTime.Now);
        }

        public DataRow GetStudentDetailsByNumber(string StudentNumber)
        {
            return Row(Students + "WHERE st_number = @p0 AND st_status <> 666", StudentNumber);
        }

        public DataRow GetStudentDetailsByBarcode(string Barcode)
        {
            return Row(Students + "WHERE st_barcode = @p0 AND st_status <> 666", Barcode);
        }

        public DataRow GetStudentDetailsByNameDOB(string StudentName, DateTime DOB)
        {
            // Matches any time on the given day: the range runs from midnight of DOB up to, but
            // not including, midnight of the next day, so a st_dob stored with a time of day still
            // matches.
            return Row(Students + "WHERE st_name = @p0 AND st_dob >= @p1 AND st_dob < @p2 AND st_status <> 666", StudentName, DOB.Date, DOB.Date.AddDays(1));
        }

        public DataRow GetStudentDetailsByStudy(int StudentID, int ClassID)
        {
            // Returns a row only while the student is enrolled in that class and neither the
            // student nor the enrolment is marked 666.
            return Row(InClass + "AND st_id = @p0 AND sd_cl_id = @p1", StudentID, ClassID);
        }

        /// <summary>
        /// The students taking the offer (eStudentOffer).
        /// </summary>
        public DataTable GetStudentListByOffer(int OfferID)
        {
            return Table(Students + "inner join eStudentOffer ON st_id = so_st_id WHERE so_of_id = @p0 AND st_status <> 666 ORDER BY st_number", OfferID);
        }

        /// <summary>
        /// Type P, J or H: sets the primary, junior or high school graduation date of the class's students.
        /// </summary>
        public int SetupGraduationDate(int ClassID, DateTime gDate, int EmployeeID, string Type)
        {
            // Any Type other than "P" or "J" writes the high-school column st_hgDate.
            string column = Type == "P" ? "st_pgDate" : Type == "J" ? "st_jgDate" : "st_hgDate";
            // The date is stored without its time part. Only students not marked 666 who have an
            // enrolment in ClassID not marked 666 are changed, and each gets the modifier and the
            // current time.
            return Run("UPDATE eStudent SET " + column + " = @p1, st_modifiedBy = @p2, st_modifyDate = @p3 WHERE st_status <> 666 "
                + "AND st_id IN (select sd_st_id from eStudy where sd_cl_id = @p0 AND sd_status <> 666)", ClassID, gDate.Date, EmployeeID, DateTime.Now);
        }

        /// <summary>
        /// type 1: born on dob; otherwise born between dobStart and dobEnd. Number and name match in part.
        /// </summary>
        public DataTable SearchStudent(string number, string name, string sex, int type, DateTime dob, DateTime dobStart, DateTime dobEnd)
        {
            // Type 1 collapses the range to the one day dob, so the range test below serves both
            // search modes.
            if (type == 1)
                dobStart = dobEnd = dob;
            // Number and name are wrapped in % for a contains match, while sex must match exactly.
            // Adding one day to dobEnd makes the end date inclusive whatever the time of day.
            return Table(Students + "WHERE st_number LIKE @p0 AND st_name LIKE @p1 AND st_sex = @p2 AND st_dob >= @p3 AND st_dob < @p4 "
                + "AND st_status <> 666 ORDER BY st_number", "%" + number + "%", "%" + name + "%", sex, dobStart.Date, dobEnd.Date.AddDays(1));
        }

        public DataTable SearchStudentByBarcode(string barcode)
        {
            return Table(Students + "WHERE st_barcode = @p0 AND st_status <> 666", barcode);
        }

        /// <summary>
        /// Students not enrolled in any class.
        /// </summary>
        public DataTable GetNewStudentListNotAssignToClass()
        {
            // Only enrolments not marked 666 count, so a student whose every enrolment is marked
            // 666 appears here as unassigned.
            return Table(Students + "WHERE st_status <> 666 AND st_id NOT IN (select sd_st_id from eStudy where sd_status <> 666) ORDER BY st_number");
        }

        public DataTable GetStudentNotINFutureStudyListByClass(int ClassID, int GradeSchoolID)
        {
            // Leaves out students of the class who already have an eFutureStudy row for
            // GradeSchoolID.
            return Table(InClass + "AND sd_cl_id = @p0 AND st_id NOT IN (select fs_st_id from eFutureStudy where fs_gs_id = @p1) ORDER BY st_number",
                ClassID, GradeSchoolID);
        }

        /// <summary>
        /// Imported applicants, waiting (status 1, no student yet: st_newID -1) for StudentTempDB.AutoAssignNewStudentsToClasses.
        /// </summary>
        public int AddStudent2Temp(StudentTemp[] StudentList, string SchoolNumber, int SemesterID)
        {
            // Ret sums the rows inserted, so an empty array returns 0.
            int Ret = 0;
            foreach (StudentTemp t in StudentList)
            {
                // st_status 1 and st_newID -1 are fixed in the SQL. Unset dates of birth and
                // graduation are stored as NULL through NullIfUnset.
                int r = Run("INSERT INTO eStudentTemp (st_id, st_rs_number, st_se_id, st_number, st_barcode, st_name, st_sex, st_dob, st_pgDate, st_jgDate, "
                    + "st_address1, st_address2, st_pcode, st_phone, st_mphone, st_email, st_total, st_status, st_newID) "
                    + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, 1, -1)",
                    t.StudentTempStudentID, SchoolNumber, SemesterID, t.StudentTempNumber, t.StudentTempBarcode, t.StudentTempName, t.StudentTempSex,
                    NullIfUnset(t.StudentTempDOB), NullIfUnset(t.StudentTempPGraduationDate), NullIfUnset(t.StudentTempJGraduationDate), t.StudentTempAddress1, t.StudentTempAddress2,
                    t.StudentTempPostCode, t.StudentTempPhone, t.StudentTempMobile, t.StudentTempEmail, t.StudentTempTotal);
                // The first failed insert returns -1 at once. Rows inserted before it are kept,
                // and the rest of the array is not tried.
                if (r < 0)
                    return -1;
                Ret += r;
            }
            return Ret;
        }

        /// <summary>
        /// Students enrolled in NewSemesterID (the semester picked) who are not yet enrolled in SemesterID.
        /// </summary>
        public DataTable GetStudentListBySemester(int NewSemesterID, int SemesterID)
        {
            // NewSemesterID binds to @p0 and SemesterID to @p1. A student enrolled in two classes
            // of NewSemesterID is listed once for each enrolment.
            return Table(InClass + "AND sd_cl_id IN (select cl_id from eClass where cl_se_id = @p0) AND st_id NOT IN (select sd_st_id from eStudy "
                + "inner join eClass ON sd_cl_id = cl_id where cl_se_id = @p1 AND sd_status <> 666) ORDER BY st_number", NewSemesterID, SemesterID);
        }
    }
}
