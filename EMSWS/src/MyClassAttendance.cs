using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyClassAttendance with getter/setter methods.
	/// </summary>
	public class MyClassAttendance
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyClassAttendance"/> class.
		/// </summary>
		public MyClassAttendance()
		{

		}
		#endregion
		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The dr.</param>
		public MyClassAttendance(System.Data.DataRow dr)
		{
			try
			{
                // Columns are read top to bottom; an exception skips the rest.
                this.StudentID = (int)dr["st_id"];
                this.StudentNumber = dr["st_number"].ToString();
                this.StudentName = dr["st_name"].ToString();
                this.StudentSex = dr["st_sex"].ToString();
                // A null date of birth throws here, which also leaves StudentAttendance null.
                this.StudentDOB = (DateTime)dr["st_dob"];
                // attendance is kept as text, so a missing value reads as "" rather than null.
                this.StudentAttendance = dr["attendance"].ToString();
			}
			catch(Exception ex)
			{                
                // Logged only; the partly filled object is still returned.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _StudentID;
		private string _StudentNumber;
		private string _StudentName;
		private string _StudentSex;
		private DateTime _StudentDOB;
		private string _StudentAttendance;
		

		/// <summary>
		/// Get and set the student id.
		/// </summary>
		public int StudentID
		{
			
			get
			{
				return _StudentID;
			}

			set
			{
				_StudentID = value;
			}
		}
		

		/// <summary>
		/// Get and set the student number.
		/// </summary>
		public string StudentNumber
		{
			
			get
			{
				return _StudentNumber;
			}

			set
			{
				_StudentNumber = value;
			}
		}
		

		/// <summary>
		/// Get and set the student name
		/// </summary>
		public string StudentName
		{
			
			get
			{
				return _StudentName;
			}

			set
			{
				_StudentName = value;
			}
		}
		

		/// <summary>
		/// Get and set the student sex.
		/// </summary>
		public string StudentSex
		{
			
			get
			{
				return _StudentSex;
			}

			set
			{
				_StudentSex = value;
			}
		}
		

		/// <summary>
		/// Get and set the student date of birth.
		/// </summary>
		public DateTime StudentDOB
		{
			
			get
			{
				return _StudentDOB;
			}

			set
			{
				_StudentDOB = value;
			}
		}
		

		/// <summary>
		/// Get and set the student attendance status.
		/// </summary>
		public string StudentAttendance
		{
			
			get
			{
				return _StudentAttendance;
			}

			set
			{
				_StudentAttendance = value;
			}
		}
		#endregion
	}
}
