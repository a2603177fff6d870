/*
 * Holds one grade read from a data row, with its gr_gt_id value, name, head and class count.
 * Reading stops at the first failing column, and that failure is logged.
 */
using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyGrade with getters/setters methods.
	/// </summary>
	public class MyGrade
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyGrade"/> class.
		/// </summary>
		public MyGrade()
		{
		}

		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The dr.</param>
		public MyGrade(System.Data.DataRow dr)
		{
			try
			{				
                GradeID = (int)dr["gr_id"];
                GradeTempID = (int)dr["gr_gt_id"];
                // Name and head use direct string casts, which throw on a database null where
                // ToString would give an empty string, so a grade without a head also leaves
                // GradeNoClass at 0.
                GradeName = (string)dr["gt_grade"];
                GradeHead = (string)dr["head"];
                // NoClass must be boxed as an int, so a long count column would throw.
                GradeNoClass = (int)dr["NoClass"];
			}
			catch(Exception ex)
			{                
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _GradeID;
		private int _GradeTempID;
		private string _GradeName;
		private string _GradeHead;
		private int _GradeNoClass;
		

		public int GradeID
		{
			
			get
			{
				return _GradeID;
			}

			set
			{
				_GradeID = value;
			}
		}
		

		public int GradeTempID
		{
			
			get
			{
				return _GradeTempID;
			}

			set
			{
				_GradeTempID = value;
			}
		}
		

		public string GradeName
		{
			
			get
			{
				return _GradeName;
			}

			set
			{
				_GradeName = value;
			}
		}
		

		public string GradeHead
		{
			
			get
			{
				return _GradeHead;
			}

			set
			{
				_GradeHead = value;
			}
		}
		

		public int GradeNoClass
		{
			
			get
			{
				return _GradeNoClass;
			}

			set
			{
				_GradeNoClass = value;
			}
		}
		#endregion
	}
}
