namespace TELLERA
{
    /// <summary>
    /// Flag values of the user columns (us_status, us_forceChange, us_access*).
    /// </summary>
    public class IsTrue
    {
        public const int yes = 1;
        public const int no = 0;
    }

    /// <summary>
    /// us_type of the accounts the client creates (the setup wizard's admin account has the same type).
    /// </summary>
    public class UserType
    {
        public const int Security = 1;
    }

    /// <summary>
    /// Insert, update and delete of an attendance record return the affected row count.
    /// </summary>
    public class RecordProcessResult
    {
        public const int Successful = 1;
    }

    /// <summary>
    /// Semester status (se_status).
    /// </summary>
    public class SemesterStatus
    {
        public const int _WAITING = 0;
        public const int _RUNNING = 1;
        public const int _FINISHED = 2;
    }

    /// <summary>
    /// Class status that asks ClassWS.UpdateClass to delete the class.
    /// </summary>
    public enum StatusType
    {
        Deleted = 666
    }

    /// <summary>
    /// ClassWS.UpdateClass results: the row count, or the kind of linked records that block a delete.
    /// </summary>
    public enum Return
    {
        Success = 1,
        ExistStudents = -2,
        ExistSubjects = -3,
        ExistTimetables = -4,
        ExistAttendances = -5,
        ExistDocuments = -6
    }
}
