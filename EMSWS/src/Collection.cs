/*
 * Maps one collection row, identified by id and transaction id, together with the collecting
 * employee's name and an aggregated transaction count and total, to an object.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Collection.
	/// </summary>
	public class Collection
	{	
		#region Member Variables
		private int _CollectionID;
		private string _CollectionTransactionID;
		private DateTime _CollectionDate;
		private int _CollectionEmployeeID;
		private string _CollectionEmployeeName;
		private int _CollectionTrans;
		private decimal _CollectionTotal;
		#endregion

		#region Constructor
		public Collection()
		{
		}

		public Collection(DataRow dr){
			try
			{
				// The row must carry em_name, TotalTrans and Total as well as the cn_ columns, so
				// it has to come from a query that returns the employee name and those totals.
				CollectionID = (int)dr["cn_id"];
				// The transaction id is kept as text, so its format is whatever the column holds.
				CollectionTransactionID = dr["cn_transID"].ToString();
				CollectionDate = (DateTime)dr["cn_date"];
				CollectionEmployeeID = (int)dr["cn_em_id"];
				CollectionEmployeeName = dr["em_name"].ToString();
				// TotalTrans is unboxed as Int32 and Total as Decimal; an aggregate returned as
				// Int64 or Double fails the cast, is logged, and leaves the value at 0.
				CollectionTrans = (int)dr["TotalTrans"];
				CollectionTotal = (decimal)dr["Total"];
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
			}

		}
		#endregion
		#region Public Properties
		public int CollectionID
		{
			get 
			{
				return _CollectionID;
			}
			set 
			{
				_CollectionID = value;
			}
		}
		public string CollectionTransactionID
		{
			get 
			{
				return _CollectionTransactionID;
			}
			set 
			{
				_CollectionTransactionID = value;
			}
		}
		public DateTime CollectionDate
		{
			get 
			{
				return _CollectionDate;
			}
			set 
			{
				_CollectionDate = value;
			}
		}
		public int CollectionEmployeeID
		{
			get 
			{
				return _CollectionEmployeeID;
			}
			set 
			{
				_CollectionEmployeeID = value;
			}
		}
		public string CollectionEmployeeName
		{
			get 
			{
				return _CollectionEmployeeName;
			}
			set 
			{
				_CollectionEmployeeName = value;
			}
		}
		public int CollectionTrans
		{
			get 
			{
				return _CollectionTrans;
			}
			set 
			{
				_CollectionTrans = value;
			}
		}
		public decimal CollectionTotal
		{
			get 
			{
				return _CollectionTotal;
			}
			set 
			{
				_CollectionTotal = value;
			}
		}
		#endregion
	}
}
