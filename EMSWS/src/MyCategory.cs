using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// A category row joined with aggregates: the item count and purchase and current value totals.
	/// </summary>
	public class MyCategory
	{
		#region Init function
		public MyCategory()
		{

		}
		#endregion

		/// <param name="dr">The dr.</param>
		public MyCategory(System.Data.DataRow dr)
        {
            try
            {
                CategoryID = (int)dr["ca_id"];
                CategoryCode = dr["ca_code"].ToString();
                CategoryName = dr["ca_name"].ToString();
                // NoOfItems and the two totals are aggregate columns. SUM over no rows yields
                // NULL, which fails these casts, so a category with no items may stop here.
                CategoryNoOfItems = (int)dr["NoOfItems"];
                // The totals must come back as decimal. A float or money column mapped to another
                // CLR type fails the cast.
                CategoryTotalPurchasePrice = (decimal)dr["TotalPurchasePrice"];
                CategoryTotalCurrentValue = (decimal)dr["TotalCurrentValue"];
			}
			catch(Exception ex)
			{                
                // On failure the totals stay 0, so an empty or failed category reports zero value
                // rather than an error.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _CategoryID;
		private string _CategoryCode;
		private string _CategoryName;
		private int _CategoryNoOfItems;
		private decimal _CategoryTotalPurchasePrice;
		private decimal _CategoryTotalCurrentValue;
		

		/// <summary>
        /// Get and Set CategoryID. Category ID [int]
		/// </summary>
		public int CategoryID
		{
			/// <summary>
			/// Get CategoryID. Category ID [int]
			/// </summary>
			get
			{
				return _CategoryID;
			}
			/// <summary>
			/// Set CategoryID. Category ID [int]
			/// </summary>
			set
			{
				_CategoryID = value;
			}
		}

        /// <summary>
        /// Get and set CategoryCode. Category Code [string]
        /// </summary>
		public string CategoryCode
		{
			/// <summary>
			/// Get CategoryCode. Category Code [string]
			/// </summary>
			get
			{
				return _CategoryCode;
			}
			/// <summary>
			/// Set CategoryCode. Category Code [string]
			/// </summary>
			set
			{
				_CategoryCode = value;
			}
		}

		/// <summary>
        /// Get and Set CategoryName. Category Name [string]
		/// </summary>
		public string CategoryName
		{
			/// <summary>
			/// Get CategoryName. Category Name [string]
			/// </summary>
			get
			{
				return _CategoryName;
			}
			/// <summary>
			/// Set CategoryName. Category Name [string]
			/// </summary>
			set
			{
				_CategoryName = value;
			}
		}

		/// <summary>
        /// Get and Set CategoryNoOfItems. Category Number of Items [int]
		/// </summary>
		public int CategoryNoOfItems
		{
			/// <summary>
			/// Get CategoryNoOfItems. Category Number of Items [int]
			/// </summary>
			get
			{
				return _CategoryNoOfItems;
			}
			/// <summary>
			/// Set CategoryNoOfItems. Category Number of Items [int]
			/// </summary>
			set
			{
				_CategoryNoOfItems = value;
			}
		}

		/// <summary>
        /// Get and Set CategoryTotalPurchasePrice. Category Total Purchase Price [decimal]
		/// </summary>
        public decimal CategoryTotalPurchasePrice
        {
			/// <summary>
			/// Get CategoryTotalPurchasePrice. Category Total Purchase Price [decimal]
			/// </summary>
			get
			{
				return _CategoryTotalPurchasePrice;
			}
			/// <summary>
			/// Set CategoryTotalPurchasePrice. Category Total Purchase Price [decimal]
			/// </summary>
			set
			{
				_CategoryTotalPurchasePrice = value;
			}
		}

        /// <summary>
        /// Get and set CategoryTotalCurrentValue. Category Total Current Value [decimal]
        /// </summary>
        public decimal CategoryTotalCurrentValue
        {
            /// <summary>
            /// Get CategoryTotalCurrentValue. Category Total Current Value [decimal]
            /// </summary>
            get
            {
                return _CategoryTotalCurrentValue;
            }
            /// <summary>
            /// Set CategoryTotalCurrentValue. Category Total Current Value [decimal]
            /// </summary>
            set
            {
                _CategoryTotalCurrentValue = value;
            }
        }
		#endregion
	}
}
