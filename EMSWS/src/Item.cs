using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// Item with getter/setter methods.
	/// </summary>
	public class Item
	{
		#region Init function
		/// <summary>
		/// Parameterless constructor leaves every field at its default (0, null,
		/// DateTime.MinValue), so the object can be filled through its properties instead of from a
		/// row.
		/// </summary>
		public Item()
		{

		}
		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The dr.</param>
		public Item(System.Data.DataRow dr)
		{
			// Fields are assigned in order, and any failure jumps to the catch. Properties set
			// before the failing column keep their values; later ones stay at their defaults. A
			// partly filled object is still returned.
			try
			{
                // Unboxing casts need the column to hold exactly that type. A DBNull or a
                // differently typed number (such as a long) throws InvalidCastException.
                this.ItemID = (int)dr["it_id"];
                // ToString turns a DBNull into an empty string, so text properties never throw
                // here and hold "" rather than null for missing values.
                this.ItemNumber = dr["it_number"].ToString();
                this.ItemBarcode = dr["it_barcode"].ToString();
                this.ItemName = dr["it_name"].ToString();
                this.ItemDesc = dr["it_desc"].ToString();
                // The length test skips the cast when the column is DBNull, whose ToString is
                // empty. The purchase date then stays DateTime.MinValue.
                if(dr["it_purchaseDate"].ToString().Length > 0)
                    this.ItemPurchaseDate = (DateTime)dr["it_purchaseDate"];
                // A null price throws here, which leaves every later field, including status and
                // room, unset.
                this.ItemPurchasePrice = (decimal)dr["it_purchasePrice"];
                this.ItemCurrentValue = (decimal)dr["it_currentValue"];
                this.ItemNote = dr["it_note"].ToString();
                this.ItemStatusID = (int)dr["it_status"];
                // The status name and room number come from joined columns (is_status, ro_number),
                // so the query must return them alongside the it_ columns.
                this.ItemStatus = dr["is_status"].ToString();
                this.ItemCategoryID = (int)dr["it_ca_id"];
                this.ItemRoomID = (int)dr["it_ro_id"];
                this.ItemRoom = dr["ro_number"].ToString();
                // Same DBNull guard as the purchase date. An item never checked keeps
                // DateTime.MinValue.
                if(dr["it_lastCheckDate"].ToString().Length > 0)
                    this.ItemLastCheckDate = (DateTime)dr["it_lastCheckDate"];         
			}
			catch(Exception ex)
			{                                
                // Errors are logged with message and stack trace and then swallowed, so callers
                // cannot tell a failed row from a complete one.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);                
			}
		}

		#region Member function
		private int _ItemID;
		private string _ItemNumber;
		private string _ItemBarcode;
		private string _ItemName;
		private string _ItemDesc;
		private DateTime _ItemPurchaseDate;
        private decimal _ItemPurchasePrice;
        private decimal _ItemCurrentValue;
		private string _ItemNote;
		private int _ItemStatusID;
		private string _ItemStatus;
		private int _ItemCategoryID;
		private int _ItemRoomID;
		private string _ItemRoom;
		private DateTime _ItemLastCheckDate;

		/// <summary>
		/// Get and Set ItemID. Item ID [int]
		/// </summary>
		public int ItemID
		{
			/// <summary>
			/// Get ItemID. Item ID [int]
			/// </summary>
			get
			{
				return _ItemID;
			}
			/// <summary>
			/// Set ItemID. Item ID [int]
			/// </summary>
			set
			{
				_ItemID = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemNumber. Item Number [string]
		/// </summary>
		public string ItemNumber
		{
			/// <summary>
			/// Get ItemNumber. Item Number [string]
			/// </summary>
			get
			{
				return _ItemNumber;
			}
			/// <summary>
			/// Set ItemNumber. Item Number [string]
			/// </summary>
			set
			{
				_ItemNumber = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemBarcode. Item Barcode [string]
		/// </summary>
		public string ItemBarcode
		{
			/// <summary>
			/// Get ItemBarcode. Item Barcode [string]
			/// </summary>
			get
			{
				return _ItemBarcode;
			}
			/// <summary>
			/// Set ItemBarcode. Item Barcode [string]
			/// </summary>
			set
			{
				_ItemBarcode = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemName. Item Name [string]
		/// </summary>
		public string ItemName
		{
			/// <summary>
			/// Get ItemName. Item Name [string]
			/// </summary>
			get
			{
				return _ItemName;
			}
			/// <summary>
			/// Set ItemName. Item Name [string]
			/// </summary>
			set
			{
				_ItemName = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemDesc. Item Description [string]
		/// </summary>
		public string ItemDesc
		{
			/// <summary>
			/// Get ItemDesc. Item Description [string]
			/// </summary>
			get
			{
				return _ItemDesc;
			}
			/// <summary>
			/// Set ItemDesc. Item Description [string]
			/// </summary>
			set
			{
				_ItemDesc = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemPurchaseDate. Item Purchase Date [DateTime]
		/// </summary>
		public DateTime ItemPurchaseDate
		{
			/// <summary>
			/// Get ItemPurchaseDate. Item Purchase Date [DateTime]
			/// </summary>
			get
			{
				return _ItemPurchaseDate;
			}
			/// <summary>
			/// Set ItemPurchaseDate. Item Purchase Date [DateTime]
			/// </summary>
			set
			{
				_ItemPurchaseDate = value;
			}
		}

        /// <summary>
        /// Get and Set ItemPurchasePrice. Item Purchase Price [decimal]
        /// </summary>
        public decimal ItemPurchasePrice
        {
            /// <summary>
            /// Get ItemPurchasePrice. Item Purchase Price [decimal]
            /// </summary>
            get
            {
                return _ItemPurchasePrice;
            }
            /// <summary>
            /// Set ItemPurchasePrice. Item Purchase Price [decimal]
            /// </summary>
            set
            {
                _ItemPurchasePrice = value;
            }
        }

        /// <summary>
        /// Get and Set ItemCurrentValue. Item Current Price [decimal]
        /// </summary>
        public decimal ItemCurrentValue
        {
            /// <summary>
            /// Get ItemCurrentValue. Item Current Price [decimal]
            /// </summary>
            get
            {
                return _ItemCurrentValue;
            }
            /// <summary>
            /// Set ItemCurrentValue. Item Current Price [decimal]
            /// </summary>
            set
            {
                _ItemCurrentValue = value;
            }
        }
		

		/// <summary>
		/// Get and Set ItemNote. Item Note [string]
		/// </summary>
		public string ItemNote
		{
			/// <summary>
			/// Get ItemNote. Item Note [string]
			/// </summary>
			get
			{
				return _ItemNote;
			}
			/// <summary>
			/// Set ItemNote. Item Note [string]
			/// </summary>
			set
			{
				_ItemNote = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemStatusID. Item Status ID [int]
		/// </summary>
		public int ItemStatusID
		{
			/// <summary>
			/// Get ItemStatusID. Item Status ID [int]
			/// </summary>
			get
			{
				return _ItemStatusID;
			}
			/// <summary>
			/// Set ItemStatusID. Item Status ID [int]
			/// </summary>
			set
			{
				_ItemStatusID = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemStatus. Item Status [string]
		/// </summary>
		public string ItemStatus
		{
			/// <summary>
			/// Get ItemStatus. Item Status [string]
			/// </summary>
			get
			{
				return _ItemStatus;
			}
			/// <summary>
			/// Set ItemStatus. Item Status [string]
			/// </summary>
			set
			{
				_ItemStatus = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemCategoryID. Item Category ID [int]
		/// </summary>
		public int ItemCategoryID
		{
			/// <summary>
			/// Get ItemCategoryID. Item Category ID [int]
			/// </summary>
			get
			{
				return _ItemCategoryID;
			}
			/// <summary>
			/// Set ItemCategoryID. Item Category ID [int]
			/// </summary>
			set
			{
				_ItemCategoryID = value;
			}
		}

		/// <summary>
		/// Get and Set ItemRoomID. Item Room ID [int]
		/// </summary>
		public int ItemRoomID
		{
			/// <summary>
			/// Get ItemRoomID. Item Room ID [int]
			/// </summary>
			get
			{
				return _ItemRoomID;
			}
			/// <summary>
			/// Set ItemRoomID. Item Room ID [int]
			/// </summary>
			set
			{
				_ItemRoomID = value;
			}
		}

		/// <summary>
		/// Get and Set ItemRoom. Room Number [string]
		/// </summary>
		public string ItemRoom
		{
			/// <summary>
			/// Get ItemRoom. Room Number [string]
			/// </summary>
			get
			{
				return _ItemRoom;
			}
			/// <summary>
			/// Set ItemRoom. Room Number [string]
			/// </summary>
			set
			{
				_ItemRoom = value;
			}
		}
		

		/// <summary>
		/// Get and Set ItemLastCheckDate. Item Last Check Date [DateTime]
		/// </summary>
		public DateTime ItemLastCheckDate
		{
			/// <summary>
			/// Get ItemLastCheckDate. Item Last Check Date [DateTime]
			/// </summary>
			get
			{
				return _ItemLastCheckDate;
			}
			/// <summary>
			/// Set ItemLastCheckDate. Item Last Check Date [DateTime]
			/// </summary>
			set
			{
				_ItemLastCheckDate = value;
			}
		}
		#endregion
	}
}
