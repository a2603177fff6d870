namespace TELLERA.ClassWR
{
    public partial class AttendanceRecord
    {
        /// <summary>
        /// eAttendanceRecordStatus row 1 (Present).
        /// </summary>
        public const int DEFAULT_STATUS = 1;
    }
}
