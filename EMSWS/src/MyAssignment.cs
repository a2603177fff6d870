/*
 * Builds an assignment result from one data row: the name and offer type are read as text, and the
 * weight and score by direct casts. A read that fails is logged, and everything after it keeps its
 * default.
 */
using System;
using System.Data;

namespace EMSWS
{
	public class MyAssignment
	{
		#region Init function
		public MyAssignment()
		{

		}

		#endregion

		/// <param name="dr">The data row.</param>
		public MyAssignment(System.Data.DataRow dr)
		{
			try
			{				
                Assignment = dr["as_name"].ToString();
                OfferType = dr["of_type"].ToString();
                Weight = (int)dr["as_weight"];
                // The cast only unboxes a boxed double, so a decimal, float or null score column
                // throws here and Score stays 0.
                Score = (double)dr["score"];
			}
			catch(Exception ex)
			{                
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private string _Assignment;
		private string _OfferType;
		private int _Weight;
		private double _Score;
		

		public string Assignment
		{
			
			get
			{
				return _Assignment;
			}

			set
			{
				_Assignment = value;
			}
		}
		

		public string OfferType
		{
			
			get
			{
				return _OfferType;
			}

			set
			{
				_OfferType = value;
			}
		}
		

		public int Weight
		{
			
			get
			{
				return _Weight;
			}

			set
			{
				_Weight = value;
			}
		}
		

		public double Score
		{
			
			get
			{
				return _Score;
			}

			set
			{
				_Score = value;
			}
		}
		#endregion
	}
}
