/*
 * Holds one cashier's transaction count and total from an aggregated row, with the employee id,
 * number and name alongside.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Cashier.
	/// </summary>
	public class Cashier
	{
		#region Member Variables
		private int _CashierID;
		private string _CashierNumber;
		private string _CasherName;
		private int _TotalTrans;
		private decimal _Total;
		#endregion
		#region Constructor
		public Cashier()
		{
		}
		public Cashier(DataRow dr)
		{
			try
			{
				// Only em_id is checked for DBNull; when it is null, CashierID stays 0 and the
				// other columns are still read.
				if (dr["em_id"] != DBNull.Value)
					CashierID = (int)dr["em_id"];
				CashierNumber = dr["em_number"].ToString();
				CasherName = dr["em_name"].ToString();
				// TotalTrans must be an Int32 and Total a Decimal column; a Total of type Double,
				// for example, fails the unboxing cast, is logged, and leaves Total at 0.
				TotalTrans = (int)dr["TotalTrans"];
				Total = (decimal)dr["Total"];
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int CashierID
		{
			get 
			{
				return _CashierID;
			}
			set 
			{
				_CashierID = value;
			}
		}

		public string CashierNumber
		{
			get 
			{
				return _CashierNumber;
			}
			set 
			{
				_CashierNumber = value;
			}
		}

		public string CasherName
		{
			get 
			{
				return _CasherName;
			}
			set 
			{
				_CasherName = value;
			}
		}

		public int TotalTrans
		{
			get 
			{
				return _TotalTrans;
			}
			set 
			{
				_TotalTrans = value;
			}
		}

		public decimal Total
		{
			get 
			{
				return _Total;
			}
			set 
			{
				_Total = value;
			}
		}

		#endregion
	}
}
