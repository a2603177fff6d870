using System;
using System.Data;

namespace EMSWS
{
    /// <summary>
    /// Item Status class with getter/setter.
    /// </summary>
    public class ItemStatus
    {
        #region Init function
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemStatus"/> class.
        /// </summary>
        public ItemStatus()
        {

        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemStatus"/> class.
        /// </summary>
        /// <param name="dr">The data row.</param>
        public ItemStatus(System.Data.DataRow dr)
        {
            // A DBNull or non-int is_id throws before the name is read, leaving both properties at
            // their defaults.
            try
            {
                this.ItemStatusID = (int)dr["is_id"];
                this.ItemStatusName = dr["is_status"].ToString();                
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the half-built object still reaches
                // the caller.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        #region Member function
		private int _ItemStatusID;
		private string _ItemStatusName;

        /// <summary>
        /// Get and set the item status ID.
        /// </summary>
        public int ItemStatusID
        {
            get
            {
                return _ItemStatusID;
            }
            set
            {
                _ItemStatusID = value;
            }
        }

        /// <summary>
        /// Get and set the item status name.
        /// </summary>
        public string ItemStatusName
        {
            get
            {
                return _ItemStatusName;
            }
            set
            {
                _ItemStatusName = value;
            }
        }
        #endregion
    }
}
