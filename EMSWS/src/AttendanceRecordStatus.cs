/*
 * Pairs a status id with its name, read from the as_id and as_status columns, the same columns
 * AbsentRecord reads for its type id and name.
 */
using System;
using System.Data;
using ALDA_Lib;
namespace EMSWS
{
	/// <summary>
	/// Summary description for AttendanceRecordStatus.
	/// </summary>
	public class AttendanceRecordStatus
	{	
		#region Member Variables
		private int _AttendanceRecordStatusID;
		private string _AttendanceRecordStatusName;
		#endregion

		#region Constructor
		public AttendanceRecordStatus()
		{
		}

		public AttendanceRecordStatus(DataRow dr){
			try
			{
				// The id is unboxed, so as_id must be an Int32; if it is not, the error is logged
				// and the name stays null.
				AttendanceRecordStatusID = (int)dr["as_id"];
				AttendanceRecordStatusName = dr["as_status"].ToString();
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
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
		public string AttendanceRecordStatusName
		{
			get 
			{
				return _AttendanceRecordStatusName;
			}
			set 
			{
				_AttendanceRecordStatusName = value;
			}
		}


		#endregion
	}
}
