using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for room type
    /// </summary>
    public class RoomType
    {
        /// <summary>
        /// Room type with its rent as a decimal.
        /// </summary>
        private int _RoomTypeID;
        private string _RoomTypeName;
        private decimal _RoomTypeRent;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public RoomType()
        { }

        /// <summary>
        /// Constructor to initial the rooltype class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Roomtype</param>
        public RoomType(DataRow dr)
        {
            try 
            {
            this.RoomTypeID = int.Parse(dr["rt_id"].ToString());
                this.RoomTypeName =dr["rt_type"].ToString();
                // Convert.ToDecimal accepts any numeric column type. A room type added without a
                // rent has a null rt_rent, which leaves the rent at 0.
                if (dr["rt_rent"] != DBNull.Value)
                    this.RoomTypeRent = Convert.ToDecimal(dr["rt_rent"]);
            }
            catch (Exception c)
            { 
                // A failure leaves the rent at 0 and is only logged.
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int RoomTypeID
        {
            get { return _RoomTypeID; }
            set { _RoomTypeID = value; }
        }
        public string RoomTypeName
        {
            get { return _RoomTypeName; }
            set { _RoomTypeName = value; }
        }
        public decimal RoomTypeRent
        {
            get { return _RoomTypeRent; }
            set { _RoomTypeRent = value; }
        }
    }
}
