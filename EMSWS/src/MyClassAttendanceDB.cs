using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The students of an attendance sign's class with what was recorded for each.
    /// </summary>
    public class MyClassAttendanceDB : DBClass
    {
        /// <summary>
        /// attendance = the record's status text, '-' where the student has none (the client colours the others).
        /// </summary>
        public DataTable GetMyClassAttendanceListByAttendance(int AttendanceID)
        {
            return Table("select st_id, st_number, st_name, st_sex, st_dob, "
                + "case when as_status IS NULL then '-' else as_status end as attendance from eAttendance "
                + "inner join eStudy ON at_cl_id = sd_cl_id inner join eStudent ON sd_st_id = st_id "
                + "left outer join eAttendanceRecord ON ar_at_id = at_id AND ar_st_id = st_id "
                + "left outer join eAttendanceRecordStatus ON ar_status = as_id "
                + "WHERE at_id = @p0 AND st_status <> 666 AND sd_status <> 666 order by st_number", AttendanceID);
        }
    }
}
