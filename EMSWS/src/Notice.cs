/*
 * Holds one notice read from a data row: its text fields, start and end date, create and modify
 * dates, creator and modifier as both ids and names, status and priority. The row constructor
 * copies columns in order, and the first failing read is logged while all properties after it keep
 * their defaults.
 */
using System;
using System.Data;

namespace EMSWS
{
	public class Notice
	{
		#region Init function
		public Notice()
		{

		}

		#endregion

		/// <param name="dr">The data row.</param>
		public Notice(System.Data.DataRow dr)
		{
			try
			{
                NoticeID = (int)dr["no_id"];
                NoticeTitle = dr["no_title"].ToString();
                NoticeDescription = dr["no_desc"].ToString();
                NoticeBody = dr["no_body"].ToString();
                // Each date uses a direct DateTime cast, so a null start or end date throws and
                // leaves every later date at DateTime.MinValue and every later id at 0.
                NoticeStartDate = (DateTime)dr["no_staDate"];
                NoticeEndDate = (DateTime)dr["no_endDate"];
                NoticeCreateDate = (DateTime)dr["no_createDate"];
                // The modify date is stored under the property name MoticeModifyDate, and that is
                // the name callers must use.
                MoticeModifyDate = (DateTime)dr["no_modifyDate"];
                // Creator and modifier each come as a pair: the int id from the no_ column and the
                // name text from a column named CreatedBy or ModifiedBy. The names use ToString,
                // so a null name becomes an empty string, while a null id throws.
                NoticeCreatedBy = (int)dr["no_createdBy"];
                CreatedBy = dr["CreatedBy"].ToString();
                NoticeModifiedBy = (int)dr["no_modifiedBy"];
                ModifiedBy = dr["ModifiedBy"].ToString();
                NoticeStatus = (int)dr["no_status"];
                // Status and priority are kept as raw ints, and no range is checked here.
                NoticePriority = (int)dr["no_priority"];
			}
			catch(Exception ex)
			{                
                // After logging, the constructor ends normally, so a partly filled notice still
                // reaches the caller.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _NoticeID;
		private string _NoticeTitle;
		private string _NoticeDescription;
		private string _NoticeBody;
        private DateTime _NoticeStartDate;
        private DateTime _NoticeEndDate;
        private DateTime _NoticeCreateDate;
        private DateTime _MoticeModifyDate;
		private int _NoticeCreatedBy;
		private string _CreatedBy;
		private int _NoticeModifiedBy;
		private string _ModifiedBy;
		private int _NoticeStatus;
		private int _NoticePriority;

		public int NoticeID
		{
			
			get
			{
				return _NoticeID;
			}

			set
			{
				_NoticeID = value;
			}
		}
		

		public string NoticeTitle
		{
			
			get
			{
				return _NoticeTitle;
			}

			set
			{
				_NoticeTitle = value;
			}
		}
		

		public string NoticeDescription
		{
			
			get
			{
				return _NoticeDescription;
			}

			set
			{
				_NoticeDescription = value;
			}
		}
		

		public string NoticeBody
		{
			
			get
			{
				return _NoticeBody;
			}

			set
			{
				_NoticeBody = value;
			}
		}
		

		public DateTime NoticeStartDate
		{
			
			get
			{
				return _NoticeStartDate;
			}

			set
			{
				_NoticeStartDate = value;
			}
		}
		

		public DateTime NoticeEndDate
		{
			
			get
			{
				return _NoticeEndDate;
			}

			set
			{
				_NoticeEndDate = value;
			}
		}
		

		public DateTime NoticeCreateDate
		{
			
			get
			{
				return _NoticeCreateDate;
			}

			set
			{
				_NoticeCreateDate = value;
			}
		}
		

		public DateTime MoticeModifyDate
		{
			
			get
			{
				return _MoticeModifyDate;
			}

			set
			{
				_MoticeModifyDate = value;
			}
		}
		

		public int NoticeCreatedBy
		{
			
			get
			{
				return _NoticeCreatedBy;
			}

			set
			{
				_NoticeCreatedBy = value;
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
		

		public int NoticeModifiedBy
		{
			
			get
			{
				return _NoticeModifiedBy;
			}

			set
			{
				_NoticeModifiedBy = value;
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
		

		public int NoticeStatus
		{
			
			get
			{
				return _NoticeStatus;
			}

			set
			{
				_NoticeStatus = value;
			}
		}
		

		public int NoticePriority
		{
			
			get
			{
				return _NoticePriority;
			}

			set
			{
				_NoticePriority = value;
			}
		}
		#endregion
	}
}
