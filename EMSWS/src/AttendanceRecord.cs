/*
 * Maps one attendance record row to an object, combining the record's own ar_ columns with the
 * reporting employee's name, the attendance date and the status text. The row therefore has to
 * come from a query that returns em_name, at_date and as_status next to the ar_ columns; a missing
 * column throws inside the constructor and is logged.
 */
using System;
using System.Data;
using ALDA_Lib;
namespace EMSWS
{
	/// <summary>
	/// Summary description for AttendanceRecord.
	/// </summary>
	public class AttendanceRecord
	{	
		#region Member Variables
		private int _AttendanceRecordID;
		private int _AttendanceRecordAttendanceID;
		private int _AttendanceRecordStudentID;
		private string _AttendanceRecordExplanation;
		private int _AttendanceRecordEmployeeID;
		private string _AttendanceRecordReportBy;
		private DateTime _AttendanceRecordReportDate;
		private int _AttendanceRecordStatusID;
		private string _AttendanceRecordStatus;
		#endregion
		#region Constructor
		public AttendanceRecord()
		{
		}

		public AttendanceRecord(DataRow dr){
			try
			{
				AttendanceRecordID = (int)dr["ar_id"];
				AttendanceRecordAttendanceID = (int)dr["ar_at_id"];
				AttendanceRecordStudentID = (int)dr["ar_st_id"];
				AttendanceRecordExplanation = dr["ar_explanation"].ToString();
				AttendanceRecordEmployeeID = (int)dr["ar_em_id"];
				AttendanceRecordReportBy = dr["em_name"].ToString();
				// The report date is filled from the attendance date column at_date, not from a
				// column of the record itself.
				AttendanceRecordReportDate = (DateTime)dr["at_date"];
				// Both the numeric status from ar_status and its text from as_status are kept, so
				// the status can be shown without a second lookup.
				AttendanceRecordStatusID = (int)dr["ar_status"];
				this.AttendanceRecordStatus = dr["as_status"].ToString();
			}
			catch(Exception ex)
			{
				// An exception stops the remaining assignments and is only logged, leaving the
				// later properties at null or zero.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int AttendanceRecordID
		{
			get 
			{
				return _AttendanceRecordID;
			}
			set 
			{
				_AttendanceRecordID = value;
			}
		}
		public int AttendanceRecordAttendanceID
		{
			get 
			{
				return _AttendanceRecordAttendanceID;
			}
			set 
			{
				_AttendanceRecordAttendanceID = value;
			}
		}
		public int AttendanceRecordStudentID
		{
			get 
			{
				return _AttendanceRecordStudentID;
			}
			set 
			{
				_AttendanceRecordStudentID = value;
			}
		}
		public string AttendanceRecordExplanation
		{
			get 
			{
				return _AttendanceRecordExplanation;
			}
			set 
			{
				_AttendanceRecordExplanation = value;
			}
		}
		public int AttendanceRecordEmployeeID
		{
			get 
			{
				return _AttendanceRecordEmployeeID;
			}
			set 
			{
				_AttendanceRecordEmployeeID = value;
			}
		}
		public string AttendanceRecordReportBy
		{
			get 
			{
				return _AttendanceRecordReportBy;
			}
			set 
			{
				_AttendanceRecordReportBy = value;
			}
		}
		public DateTime AttendanceRecordReportDate
		{
			get 
			{
				return _AttendanceRecordReportDate;
			}
			set 
			{
				_AttendanceRecordReportDate = value;
			}
		}
		public int AttendanceRecordStatusID
		{
			get 
			{
				return _AttendanceRecordStatusID;
			}
			set 
			{
				_AttendanceRecordStatusID = value;
			}
		}

		public string AttendanceRecordStatus
		{
			get
			{
				return _AttendanceRecordStatus;
			}
			set
			{
				_AttendanceRecordStatus = value;
			}
		}
		#endregion
	}
}
