/*
 * Maps an attendance row, holding an id, a date and a class id, to an object through its DataRow
 * constructor, with plain properties over each field.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Attendance.
	/// </summary>
	public class Attendance
	{	
		#region Member Variables
		private int _AttendanceID;
		private DateTime _AttendanceDate;
		private int _AttendanceClassID;
		#endregion

		#region Constructor
		public Attendance()
		{
		}

		public Attendance(DataRow dr){
			try
			{
				// All three values are unboxed, so at_id and at_cl_id must be Int32 and at_date a
				// DateTime; any other type or DBNull throws and is logged.
				AttendanceID = (int)dr["at_id"];
				AttendanceDate = (DateTime)dr["at_date"];
				AttendanceClassID = (int)dr["at_cl_id"];
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int AttendanceID
		{
			get 
			{
				return _AttendanceID;
			}
			set 
			{
				_AttendanceID = value;
			}
		}
		public DateTime AttendanceDate
		{
			get 
			{
				return _AttendanceDate;
			}
			set 
			{
				_AttendanceDate = value;
			}
		}
		public int AttendanceClassID
		{
			get 
			{
				return _AttendanceClassID;
			}
			set 
			{
				_AttendanceClassID = value;
			}
		}

		#endregion
	}
}
