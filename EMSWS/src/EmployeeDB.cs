/*
 * Reads and writes eEmployee rows through the DBClass helpers, each call opening and closing its
 * own connection. Every list and detail query starts from the Employees base select, which skips
 * soft-deleted rows (status 666) and already ends in a WHERE clause, so that each method appends
 * AND conditions and an ORDER BY. Reads return null when nothing matches or on failure; writes
 * return the affected row count, or -1 on failure.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eEmployee, with the names Employee(DataRow) reads (CreatedBy, ModifiedBy, Position). The SQL is the same on both engines.
    /// </summary>
    public class EmployeeDB : DBClass
    {
        /// <summary>
        /// Creator and modifier come from two self-joins on eEmployee. The left joins keep
        /// employees whose creator, modifier or position is missing, with those columns null. The
        /// trailing space lets an appended clause follow directly.
        /// </summary>
        internal const string Employees = "select E.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy, po_name as Position from eEmployee E "
            + "left outer join eEmployee E1 ON E.em_createdBy = E1.em_id left outer join eEmployee E2 ON E.em_modifiedBy = E2.em_id "
            + "left outer join ePosition ON E.em_po_id = po_id WHERE E.em_status <> 666 ";

        public DataRow GetEmployeeDetails(int EmployeeID)
        {
            // Row gives null when the id is absent, soft-deleted, or the query fails.
            return Row(Employees + "AND E.em_id = @p0", EmployeeID);
        }

        public DataTable GetEmployeeList()
        {
            return Table(Employees + "ORDER BY E.em_name");
        }

        public DataTable GetNoOfficeEmployeeList()
        {
            // An office of null and an id of 0 or below both count as no office.
            return Table(Employees + "AND (E.em_ro_id IS NULL OR E.em_ro_id <= 0) ORDER BY E.em_name");
        }

        public DataTable GetNoUserAccountEmployeeList()
        {
            // Only active user rows with a set us_f_id take part. The IS NOT NULL filter matters
            // because NOT IN against a list holding a NULL matches no row at all.
            return Table(Employees + "AND E.em_id NOT IN (select us_f_id from eUser where us_status <> 666 AND us_f_id IS NOT NULL) ORDER BY E.em_name");
        }

        /// <summary>
        /// The employees whose office is the room (RoomDB.DeleteRoom: non-null blocks the delete).
        /// </summary>
        public DataTable GetEmployeeListByRoom(int RoomID)
        {
            return Table(Employees + "AND E.em_ro_id = @p0 ORDER BY E.em_name", RoomID);
        }

        /// <summary>
        /// Returns the new employee's id; GenerateBarcode 1 makes the barcode from the id.
        /// </summary>
        public int AddEmployee(Employee aEmployee, int GenerateBarcode)
        {
            // One timestamp serves as both create and modify date: @p22 appears twice in VALUES,
            // so 25 arguments fill 26 columns, and @p23 and @p24 are the creator and the modifier.
            DateTime now = DateTime.Now;
            if (Run("INSERT INTO eEmployee (em_number, em_barcode, em_name, em_sex, em_dob, em_staDate, em_endDate, em_qualification, em_uni, em_gdate, "
                + "em_address1, em_address2, em_pcode, em_hphone, em_mphone, em_email, em_note, em_status, em_ro_id, em_wage, em_po_id, em_regNumber, "
                + "em_createDate, em_createdBy, em_modifyDate, em_modifiedBy) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, "
                + "@p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p22, @p24)",
                aEmployee.EmployeeNumber, aEmployee.EmployeeBarcode, aEmployee.EmployeeName, aEmployee.EmployeeSex, aEmployee.EmployeeDOB,
                aEmployee.EmployeeStartDate, StudentDB.NullIfUnset(aEmployee.EmployeeEndDate), aEmployee.EmployeeQualification, aEmployee.EmployeeUni,
                aEmployee.EmployeeGraduationDate, aEmployee.EmployeeAddress1, aEmployee.EmployeeAddress2, aEmployee.EmployeePostcode,
                aEmployee.EmployeeHomePhone, aEmployee.EmployeeMobilePhone, aEmployee.EmployeeEmail, aEmployee.EmployeeNote, aEmployee.EmployeeStatus,
                aEmployee.EmployeeRoomID, aEmployee.EmployeeWage, aEmployee.EmployeePositionID, aEmployee.EmployeeRegNumber, now,
                aEmployee.EmployeeCreatedBy, aEmployee.EmployeeModifiedBy) < 1)
                return -1;
            // The new id is read as the largest em_id. When that query fails Table returns null,
            // and the method gives -1.
            DataTable dt = Table("select max(em_id) as id from eEmployee");
            int EmployeeID = dt != null ? Convert.ToInt32(dt.Rows[0]["id"]) : -1;
            if (EmployeeID > 0 && GenerateBarcode == 1)
                Run("UPDATE eEmployee SET em_barcode = @p0 WHERE em_id = @p1", EmployeeID.ToString("D8"), EmployeeID);
            return EmployeeID;
        }

        public int UpdateEmployeeOffice(Employee aEmployee)
        {
            // Only the office and the modify stamp change. The id is @p0 because it is the first
            // argument, though it comes last in the SQL.
            return Run("UPDATE eEmployee SET em_ro_id = @p1, em_modifiedBy = @p2, em_modifyDate = @p3 WHERE em_id = @p0",
                aEmployee.EmployeeID, aEmployee.EmployeeRoomID, aEmployee.EmployeeModifiedBy, DateTime.Now);
        }

        /// <summary>
        /// The teachers of the class's offers.
        /// </summary>
        public DataTable GetEmployeeListByClass(int ClassID)
        {
            // Lists each employee with at least one active offer in the class once.
            return Table(Employees + "AND E.em_id IN (select of_em_id from eOffer where of_cl_id = @p0 AND of_status <> 666) ORDER BY E.em_name", ClassID);
        }

        public int UpdateEmployee(Employee aEmployee)
        {
            // Leaves em_ro_id, em_createDate and em_createdBy as they are; the office changes only
            // through UpdateEmployeeOffice.
            return Run("UPDATE eEmployee SET em_number = @p1, em_barcode = @p2, em_name = @p3, em_sex = @p4, em_dob = @p5, em_staDate = @p6, "
                + "em_endDate = @p7, em_qualification = @p8, em_uni = @p9, em_gdate = @p10, em_address1 = @p11, em_address2 = @p12, em_pcode = @p13, "
                + "em_hphone = @p14, em_mphone = @p15, em_email = @p16, em_note = @p17, em_status = @p18, em_wage = @p19, em_po_id = @p20, "
                + "em_regNumber = @p21, em_modifiedBy = @p22, em_modifyDate = @p23 WHERE em_id = @p0",
                aEmployee.EmployeeID, aEmployee.EmployeeNumber, aEmployee.EmployeeBarcode, aEmployee.EmployeeName, aEmployee.EmployeeSex,
                aEmployee.EmployeeDOB, aEmployee.EmployeeStartDate, StudentDB.NullIfUnset(aEmployee.EmployeeEndDate), aEmployee.EmployeeQualification,
                aEmployee.EmployeeUni, aEmployee.EmployeeGraduationDate, aEmployee.EmployeeAddress1, aEmployee.EmployeeAddress2,
                aEmployee.EmployeePostcode, aEmployee.EmployeeHomePhone, aEmployee.EmployeeMobilePhone, aEmployee.EmployeeEmail,
                aEmployee.EmployeeNote, aEmployee.EmployeeStatus, aEmployee.EmployeeWage, aEmployee.EmployeePositionID,
                aEmployee.EmployeeRegNumber, aEmployee.EmployeeModifiedBy, DateTime.Now);
        }

        /// <summary>
        /// Employees free to become the class's head teacher: not head teacher of another class of its semester.
        /// </summary>
        public DataTable GetNotHeadTeacherEmployeeList(int ClassID)
        {
            // T is the given class and C any other active class of the same semester, and their
            // head teachers (cl_em_id) are excluded. @p0 appears twice but is bound once. IS NOT
            // NULL keeps the NOT IN from matching nothing.
            return Table(Employees + "AND E.em_id NOT IN (select C.cl_em_id from eClass C inner join eClass T ON C.cl_se_id = T.cl_se_id "
                + "where T.cl_id = @p0 AND C.cl_id <> @p0 AND C.cl_status <> 666 AND C.cl_em_id IS NOT NULL) ORDER BY E.em_name", ClassID);
        }
    }
}
