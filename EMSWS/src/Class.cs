/*
 * Maps one class row to an object, parsing its numeric ids and status from column text and copying
 * the number, name and note as strings.
 */
using System;
using System.Data;
using ALDA_Lib;
namespace EMSWS
{
	/// <summary>
	/// Summary description for Class.
	/// </summary>
	public class Class
	{	
		#region Member Variables
		private int _ClassID;
		private string _ClassNumber;
		private string _ClassName;
		private int _ClassGradeID;
		private int _ClassGradeTempID;
		private int _ClassSemesterID;
		private int _ClassRoomID;
		private int _ClassHearTeacherID;
		private string _ClassNote;
		private int _ClassStatus;
		#endregion


		#region Constructor
		public Class()
		{
		}

		public Class(DataRow dr){
			try
			{
				// Each integer is read through int.Parse of the column text, so numeric columns of
				// any width work, but DBNull turns into an empty string and makes int.Parse throw.
				ClassID = int.Parse(dr["cl_id"].ToString());
				ClassNumber = dr["cl_number"].ToString();
				ClassName = dr["cl_name"].ToString();
				ClassGradeID = int.Parse(dr["cl_gr_id"].ToString());
				ClassGradeTempID = int.Parse(dr["cl_gt_id"].ToString());
				ClassSemesterID = int.Parse(dr["cl_se_id"].ToString());
				ClassRoomID = int.Parse(dr["cl_ro_id"].ToString());
				// The cl_em_id column is the only one allowed to be empty: DBNull.ToString() gives
				// an empty string, so a class with no value there keeps ClassHearTeacherID at 0
				// instead of throwing. For example, a cl_em_id of 7 sets 7, while DBNull leaves 0.
				if(dr["cl_em_id"].ToString()!=string.Empty)
					ClassHearTeacherID = int.Parse(dr["cl_em_id"].ToString());
				ClassNote = dr["cl_note"].ToString();
				ClassStatus = int.Parse(dr["cl_status"].ToString());
			}
			catch(Exception ex)
			{
				// A failure on any earlier column, such as a DBNull cl_ro_id, is logged here and
				// skips the rest, so ClassNote stays null and ClassStatus 0.
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}

		#endregion

		#region Public Properties

		public int ClassID
		{
			get 
			{
				return _ClassID;
			}
			set 
			{
				_ClassID = value;
			}
		}
		public string ClassNumber
		{
			get 
			{
				return _ClassNumber;
			}
			set 
			{
				_ClassNumber = value;
			}
		}
		public string ClassName
		{
			get 
			{
				return _ClassName;
			}
			set 
			{
				_ClassName = value;
			}
		}
		public int ClassGradeID
		{
			get 
			{
				return _ClassGradeID;
			}
			set 
			{
				_ClassGradeID = value;
			}
		}
		public int ClassGradeTempID
		{
			get 
			{
				return _ClassGradeTempID;
			}
			set 
			{
				_ClassGradeTempID = value;
			}
		}
		public int ClassSemesterID
		{
			get 
			{
				return _ClassSemesterID;
			}
			set 
			{
				_ClassSemesterID = value;
			}
		}
		public int ClassRoomID
		{
			get 
			{
				return _ClassRoomID;
			}
			set 
			{
				_ClassRoomID = value;
			}
		}
		public int ClassHearTeacherID
		{
			get 
			{
				return _ClassHearTeacherID;
			}
			set 
			{
				_ClassHearTeacherID = value;
			}
		}
		public string ClassNote
		{
			get 
			{
				return _ClassNote;
			}
			set 
			{
				_ClassNote = value;
			}
		}
		public int ClassStatus
		{
			get 
			{
				return _ClassStatus;
			}
			set 
			{
				_ClassStatus = value;
			}
		}
		#endregion
	}
}
