/*
 * Holds one row of absence counts per type: the DataRow constructor copies as_id, as_status and
 * total into three properties, and the empty constructor leaves them at their defaults for the
 * caller to set.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for AbsentRecord.
	/// </summary>
	public class AbsentRecord
	{	
		#region Member Variables
		private int _AbsentTypeID;
		private string _AbsentType;
		private int _AbsentTotal;
		#endregion

		#region Constructor
		public AbsentRecord()
		{
		}

		public AbsentRecord(DataRow dr){
			try
			{
				// The (int) casts unbox directly, so as_id and total must hold Int32 values; a
				// DBNull or wider integer throws, is logged, and leaves the later properties
				// unset.
				AbsentTypeID = (int)dr["as_id"];
				AbsentType = dr["as_status"].ToString();
				AbsentTotal = (int)dr["total"];
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int AbsentTypeID
		{
			get 
			{
				return _AbsentTypeID;
			}
			set 
			{
				_AbsentTypeID = value;
			}
		}
		public string AbsentType
		{
			get 
			{
				return _AbsentType;
			}
			set 
			{
				_AbsentType = value;
			}
		}
		public int AbsentTotal
		{
			get 
			{
				return _AbsentTotal;
			}
			set 
			{
				_AbsentTotal = value;
			}
		}

		#endregion
	}
}
