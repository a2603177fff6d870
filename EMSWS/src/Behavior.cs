/*
 * Maps one behavior row to an object: the DataRow constructor copies fourteen columns in order
 * into properties that are plain get/set wrappers. Apart from the be_ columns, the row must supply
 * CreatedBy and ModifiedBy name columns, so it has to come from a query that returns those names
 * too.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Behavior.
	/// </summary>
	public class Behavior
	{	
		#region Member Variables
		private int _BehaviorID;
		private int _BehaviorSemesterID;
		private int _BehaviorStudentID;
		private DateTime _BehaviorDate;
		private string _BehaviorDesc;
		private int _BehaviorLevel;
		private string _BehaviorNote;
		private int _BehaviorCreatedBy;
		private string _CreatedBy;
		private DateTime _BehaviorCreateDate;
		private int _BehaviorModifiedBy;
		private string _ModifiedBy;
		private DateTime _BehaviorModifyDate;
		private int _BehaviorStatus;
		#endregion

		#region Constructor
		public Behavior()
		{
		}

		public Behavior(DataRow dr){
			try
			{
				// Ids, level and status are unboxed with (int), so each column must be exactly
				// Int32; an Int16 level or a DBNull status throws an InvalidCastException.
				BehaviorID = (int)dr["be_id"];
				BehaviorSemesterID = (int)dr["be_se_id"];
				BehaviorStudentID = (int)dr["be_st_id"];
				// Dates are unboxed too: if be_date, be_createDate or be_modifyDate is DBNull the
				// cast throws, and every property after that point keeps its default, such as
				// DateTime.MinValue for the remaining dates and 0 for BehaviorStatus.
				BehaviorDate = (DateTime)dr["be_date"];
				BehaviorDesc = dr["be_desc"].ToString();
				BehaviorLevel = (int)dr["be_level"];
				BehaviorNote = dr["be_note"].ToString();
				BehaviorCreatedBy = (int)dr["be_createdBy"];
				// Both the numeric creator id and the creator's name text are stored, and the same
				// pair is kept for the modifier.
				CreatedBy = dr["CreatedBy"].ToString();
				BehaviorCreateDate = (DateTime)dr["be_createDate"];
				BehaviorModifiedBy = (int)dr["be_modifiedBy"];
				ModifiedBy = dr["ModifiedBy"].ToString();
				BehaviorModifyDate = (DateTime)dr["be_modifyDate"];
				BehaviorStatus = (int)dr["be_status"];
			}
			catch(Exception ex)
			{
				// The exception is logged with its stack trace and swallowed, so a half-filled
				// Behavior is still returned to whoever constructed it.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int BehaviorID
		{
			get 
			{
				return _BehaviorID;
			}
			set 
			{
				_BehaviorID = value;
			}
		}
		public int BehaviorSemesterID
		{
			get 
			{
				return _BehaviorSemesterID;
			}
			set 
			{
				_BehaviorSemesterID = value;
			}
		}
		public int BehaviorStudentID
		{
			get 
			{
				return _BehaviorStudentID;
			}
			set 
			{
				_BehaviorStudentID = value;
			}
		}
		public DateTime BehaviorDate
		{
			get 
			{
				return _BehaviorDate;
			}
			set 
			{
				_BehaviorDate = value;
			}
		}
		public string BehaviorDesc
		{
			get 
			{
				return _BehaviorDesc;
			}
			set 
			{
				_BehaviorDesc = value;
			}
		}
		public int BehaviorLevel
		{
			get 
			{
				return _BehaviorLevel;
			}
			set 
			{
				_BehaviorLevel = value;
			}
		}
		public string BehaviorNote
		{
			get 
			{
				return _BehaviorNote;
			}
			set 
			{
				_BehaviorNote = value;
			}
		}
		public int BehaviorCreatedBy
		{
			get 
			{
				return _BehaviorCreatedBy;
			}
			set 
			{
				_BehaviorCreatedBy = value;
			}
		}
		public string CreatedBy
		{
			get 
			{
				return _CreatedBy;
			}
			set 
			{
				_CreatedBy = value;
			}
		}
		public DateTime BehaviorCreateDate
		{
			get 
			{
				return _BehaviorCreateDate;
			}
			set 
			{
				_BehaviorCreateDate = value;
			}
		}
		public int BehaviorModifiedBy
		{
			get 
			{
				return _BehaviorModifiedBy;
			}
			set 
			{
				_BehaviorModifiedBy = value;
			}
		}
		public string ModifiedBy
		{
			get 
			{
				return _ModifiedBy;
			}
			set 
			{
				_ModifiedBy = value;
			}
		}
		public DateTime BehaviorModifyDate
		{
			get 
			{
				return _BehaviorModifyDate;
			}
			set 
			{
				_BehaviorModifyDate = value;
			}
		}
		public int BehaviorStatus
		{
			get 
			{
				return _BehaviorStatus;
			}
			set 
			{
				_BehaviorStatus = value;
			}
		}

		#endregion
	}
}
