/*
 * Turns one assignment row into an object: the DataRow constructor fills nine properties, and the
 * empty constructor lets callers fill them by hand.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Assignment.
	/// </summary>
	public class Assignment
	{	
		#region Member Variables
		private int _AssignmentID;
		private int _AssignemtntOfferID;
		private string _AssignmentName;
		private DateTime _AssignmentDate;
		private string _AssignmentFilePath;
		private string _AssignmentFileName;
		private int _AssignmentWeight;
		private string _AssignmentNote;
		private int _AssignmentType;
		#endregion

		#region Constructor
		public Assignment()
		{
		}

		public Assignment(DataRow dr){
			try
			{
				// The integers are read through int.Parse of the column text rather than an
				// unboxing cast, so any numeric column type works: a value stored as Int64 12 or
				// as the string "12" both give 12, while DBNull becomes an empty string and throws
				// a FormatException.
				AssignmentID = int.Parse(dr["as_id"].ToString());
				AssignemtntOfferID = int.Parse(dr["as_of_id"].ToString());
				AssignmentName = dr["as_name"].ToString();
				// The date is unboxed directly, so as_date must be a DateTime; a DBNull here
				// throws, is logged, and the file, weight, note and type properties after it stay
				// unset.
				AssignmentDate = (DateTime)dr["as_date"];
				AssignmentFilePath = dr["as_filePath"].ToString();
				AssignmentFileName = dr["as_fileName"].ToString();
				AssignmentWeight = int.Parse(dr["as_weight"].ToString());
				AssignmentNote = dr["as_note"].ToString();
				AssignmentType = int.Parse(dr["as_type"].ToString());
			}
			catch(Exception ex)
			{
				// Failures are only logged; the constructor still completes, so the caller gets an
				// object holding whatever properties were filled before the error.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int AssignmentID
		{
			get 
			{
				return _AssignmentID;
			}
			set 
			{
				_AssignmentID = value;
			}
		}
		public int AssignemtntOfferID
		{
			get 
			{
				return _AssignemtntOfferID;
			}
			set 
			{
				_AssignemtntOfferID = value;
			}
		}
		public string AssignmentName
		{
			get 
			{
				return _AssignmentName;
			}
			set 
			{
				_AssignmentName = value;
			}
		}
		public DateTime AssignmentDate
		{
			get 
			{
				return _AssignmentDate;
			}
			set 
			{
				_AssignmentDate = value;
			}
		}
		public string AssignmentFilePath
		{
			get 
			{
				return _AssignmentFilePath;
			}
			set 
			{
				_AssignmentFilePath = value;
			}
		}
		public string AssignmentFileName
		{
			get 
			{
				return _AssignmentFileName;
			}
			set 
			{
				_AssignmentFileName = value;
			}
		}
		public int AssignmentWeight
		{
			get 
			{
				return _AssignmentWeight;
			}
			set 
			{
				_AssignmentWeight = value;
			}
		}
		public string AssignmentNote
		{
			get 
			{
				return _AssignmentNote;
			}
			set 
			{
				_AssignmentNote = value;
			}
		}
		public int AssignmentType
		{
			get 
			{
				return _AssignmentType;
			}
			set 
			{
				_AssignmentType = value;
			}
		}

		#endregion
	}
}
