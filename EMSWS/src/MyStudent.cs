/*
 * Holds one student's enrolment as read from a data row: identity, sex, type, registration text,
 * study status, the sd_id study id and a discount. The constructor copies columns in order inside
 * one try block, and the first failing read is logged while every property after it keeps its
 * default.
 */
using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyStudent with getter/setter methods.
	/// </summary>
	public class MyStudent
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyStudent"/> class.
		/// </summary>
		public MyStudent()
		{
		}

		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The data row.</param>
		public MyStudent(System.Data.DataRow dr)
		{
			try
			{				
                // st_id is cast first, so a null id leaves the whole object at its defaults.
                MyStudentID = (int)dr["st_id"];
                MyStudentNumber = dr["st_number"].ToString();
                MyStudentName = dr["st_name"].ToString();
                MyStudentSex = dr["st_sex"].ToString();
                MyStudentType = dr["sd_type"].ToString();
                // reg is computed and never null; ys_status is null when the study status has no
                // matching row, and reads as "".
                MyStudentReg = dr["reg"].ToString();
                MyStudyStatus = dr["ys_status"].ToString();
                // The last two reads are direct casts, so a null sd_id also leaves the discount
                // unset.
                MyStudyID = (int)dr["sd_id"];
                // The cast needs a boxed double, so a decimal, float or null discount throws here;
                // MyDiscount then stays 0 while every other property is already set.
                MyDiscount = (double)dr["sd_discount"];
			}
			catch(Exception ex)
			{                
                // Logging swallows the exception, so callers receive the object with whatever was
                // set before the failure.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _MyStudentID;
		private string _MyStudentNumber;
		private string _MyStudentName;
		private string _MyStudentSex;
		private string _MyStudentType;
		private string _MyStudentReg;
		private string _MyStudyStatus;
		private int _MyStudyID;
		private double _MyDiscount;
		

		public int MyStudentID
		{
			
			get
			{
				return _MyStudentID;
			}

			set
			{
				_MyStudentID = value;
			}
		}
		

		public string MyStudentNumber
		{
			
			get
			{
				return _MyStudentNumber;
			}

			set
			{
				_MyStudentNumber = value;
			}
		}
		

		public string MyStudentName
		{
			
			get
			{
				return _MyStudentName;
			}

			set
			{
				_MyStudentName = value;
			}
		}
		

		public string MyStudentSex
		{
			
			get
			{
				return _MyStudentSex;
			}

			set
			{
				_MyStudentSex = value;
			}
		}
		

		public string MyStudentType
		{
			
			get
			{
				return _MyStudentType;
			}

			set
			{
				_MyStudentType = value;
			}
		}
		

		public string MyStudentReg
		{
			
			get
			{
				return _MyStudentReg;
			}

			set
			{
				_MyStudentReg = value;
			}
		}
		

		public string MyStudyStatus
		{
			
			get
			{
				return _MyStudyStatus;
			}

			set
			{
				_MyStudyStatus = value;
			}
		}
		

		public int MyStudyID
		{
			
			get
			{
				return _MyStudyID;
			}

			set
			{
				_MyStudyID = value;
			}
		}
		

		public double MyDiscount
		{
			
			get
			{
				return _MyDiscount;
			}

			set
			{
				_MyDiscount = value;
			}
		}
		#endregion
	}
}
