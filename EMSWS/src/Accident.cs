/*
 * Maps one accident row to a plain object: the DataRow constructor copies thirteen columns into
 * properties in order, and each property is a bare get/set over its field with no checks. Besides
 * the ad_ columns, the row must carry createdBy and ModifiedBy name columns, so it has to come
 * from a query that supplies them alongside the accident columns.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Accident.
	/// </summary>
	public class Accident
	{	
		#region Member Variables
		private int _AccidentID;
		private int _AccidentPersonID;
		private string _AccidentPersonType;
		private DateTime _AccidentDateTime;
		private string _AccidentDesc;
		private string _AccidentNote;
		private int _AccidentCreatedBy;
		private string _CreatedBy;
		private DateTime _AccidentCreateDate;
		private int _AccidentModifiedBy;
		private string _ModifiedBy;
		private DateTime _AccidentModifyDate;
		private int _AccidentStatus;
		#endregion

		#region Constructor
		public Accident()
		{
		}

		public Accident(DataRow dr){
			// The assignments run top to bottom inside one try, so the first failure stops the
			// rest: if ad_datetime is DBNull, for example, the cast throws, the error is logged,
			// and ad_desc through ad_status stay null or zero while the object is still returned.
			try
			{
				AccidentID = (int)dr["ad_id"];
				AccidentPersonID = (int)dr["ad_f_id"];
				// ToString returns the text of a string column and an empty string for DBNull, so
				// each string property reached by this point is set to a non-null value.
				AccidentPersonType = dr["ad_type"].ToString();
				AccidentDateTime = (DateTime)dr["ad_datetime"];
				AccidentDesc = dr["ad_desc"].ToString();
				AccidentNote = dr["ad_note"].ToString();
				AccidentCreatedBy = (int)dr["ad_createdBy"];
				CreatedBy = dr["createdBy"].ToString();
				AccidentCreateDate = (DateTime)dr["ad_createDate"];
				AccidentModifiedBy = (int)dr["ad_modifiedBy"];
				ModifiedBy = dr["ModifiedBy"].ToString();
				AccidentModifyDate = (DateTime)dr["ad_modifyDate"];
				AccidentStatus = (int)dr["ad_status"];
			}
			catch(Exception ex)
			{
				// Only the message and stack trace are written to the log and the exception is not
				// rethrown, so a caller cannot tell a partly filled object from a complete one.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int AccidentID
		{
			get 
			{
				return _AccidentID;
			}
			set 
			{
				_AccidentID = value;
			}
		}
		public int AccidentPersonID
		{
			get 
			{
				return _AccidentPersonID;
			}
			set 
			{
				_AccidentPersonID = value;
			}
		}
		public string AccidentPersonType
		{
			get 
			{
				return _AccidentPersonType;
			}
			set 
			{
				_AccidentPersonType = value;
			}
		}
		public DateTime AccidentDateTime
		{
			get 
			{
				return _AccidentDateTime;
			}
			set 
			{
				_AccidentDateTime = value;
			}
		}
		public string AccidentDesc
		{
			get 
			{
				return _AccidentDesc;
			}
			set 
			{
				_AccidentDesc = value;
			}
		}
		public string AccidentNote
		{
			get 
			{
				return _AccidentNote;
			}
			set 
			{
				_AccidentNote = value;
			}
		}
		public int AccidentCreatedBy
		{
			get 
			{
				return _AccidentCreatedBy;
			}
			set 
			{
				_AccidentCreatedBy = value;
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
		public DateTime AccidentCreateDate
		{
			get 
			{
				return _AccidentCreateDate;
			}
			set 
			{
				_AccidentCreateDate = value;
			}
		}
		public int AccidentModifiedBy
		{
			get 
			{
				return _AccidentModifiedBy;
			}
			set 
			{
				_AccidentModifiedBy = value;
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
		public DateTime AccidentModifyDate
		{
			get 
			{
				return _AccidentModifyDate;
			}
			set 
			{
				_AccidentModifyDate = value;
			}
		}
		public int AccidentStatus
		{
			get 
			{
				return _AccidentStatus;
			}
			set 
			{
				_AccidentStatus = value;
			}
		}

		#endregion
	}
}
