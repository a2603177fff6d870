/*
 * Maps one category row, with its id, code, name, note and status, to an object through the
 * DataRow constructor.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Category.
	/// </summary>
	public class Category
	{	
		#region Member Variables
		private int _CategoryID;
		private string _CategoryCode;
		private string _CategoryName;
		private string _CategoryNote;
		private int _CategoryStatus;
		#endregion
		#region Constructor
		public Category()
		{
		}

		public Category(DataRow dr){
			try
			{
				// Id and status are unboxed directly, so both columns must be Int32; a DBNull id
				// throws before any other property is set, leaving code, name and note null.
				CategoryID = (int)dr["ca_id"];
				CategoryCode = dr["ca_code"].ToString();
				CategoryName = dr["ca_name"].ToString();
				CategoryNote = dr["ca_note"].ToString();
				CategoryStatus = (int)dr["ca_status"];
			}
			catch(Exception ex)
			{
				// The error is logged and not rethrown, so the caller still receives the object.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}

		#endregion
		#region Public Properties
		public int CategoryID
		{
			get 
			{
				return _CategoryID;
			}
			set 
			{
				_CategoryID = value;
			}
		}
		public string CategoryCode
		{
			get 
			{
				return _CategoryCode;
			}
			set 
			{
				_CategoryCode = value;
			}
		}
		public string CategoryName
		{
			get 
			{
				return _CategoryName;
			}
			set 
			{
				_CategoryName = value;
			}
		}
		public string CategoryNote
		{
			get 
			{
				return _CategoryNote;
			}
			set 
			{
				_CategoryNote = value;
			}
		}
		public int CategoryStatus
		{
			get 
			{
				return _CategoryStatus;
			}
			set 
			{
				_CategoryStatus = value;
			}
		}
		#endregion
	}
}
