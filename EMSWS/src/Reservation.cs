/*
 * Loads one reservation row by unboxing each column directly to its field type instead of parsing
 * text. The DataRow must therefore carry exactly the CLR types the casts expect. The booker's name
 * comes from em_name, so the row is expected to come from a query that joins that column. A cast
 * that fails is logged and swallowed, leaving that field and all later ones at their defaults.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for reservation 
    /// </summary>
    public class Reservation
    {
        private int _ReservationID;
        private string _ReservationCode;
        private int _ReservationRoomID;
        private int _ReservationEmployeeID;
        private string _ReservationBookBy;
        private DateTime _ReservationBookDate;
        private DateTime _ReservationStartDateTime;
        private DateTime _ReservationEndDateTime;
        private double _ReservationDuration;
        private string _ReservationType;
        private string _ReservationCustomer;
        private int _ReservationOffer;
        private decimal _ReservationRent;
        private string _ReservationNote;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Reservation()
        { }

        /// <summary>
        /// Constructor to initial the reservation class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of reservation</param>
        public Reservation(System.Data.DataRow dr)
        {
            // The constructor writes the backing fields directly. Every setter is a plain
            // assignment, so the result is the same as going through the properties.
            try
            {
                // Unboxing with (int) succeeds only when the column holds a boxed Int32. A DBNull,
                // a long or a short here throws InvalidCastException.
                this._ReservationID = (int)dr["rs_id"];
                this._ReservationCode = dr["rs_code"].ToString();
                this._ReservationRoomID = (int)dr["rs_ro_id"];
                this._ReservationEmployeeID = (int)dr["rs_em_id"];
                this._ReservationBookBy = dr["em_name"].ToString();
                // The three dates are cast without a null check, so a null book, start or end date
                // throws and ends the read.
                this._ReservationBookDate = (DateTime)dr["rs_bookDate"];
                this._ReservationStartDateTime = (DateTime)dr["rs_startDate"];
                this._ReservationEndDateTime = (DateTime)dr["rs_endDate"];
                // (double) needs a column of type Double. A decimal or float column throws, even
                // when the value is in range.
                this._ReservationDuration = (double)dr["rs_duration"];
                this._ReservationType = dr["rs_type"].ToString();
                this._ReservationCustomer =dr["rs_customer"].ToString();
                this._ReservationOffer = (int)dr["rs_of_id"];
                // Rent must arrive as a Decimal column to unbox, and the property keeps that exact
                // decimal value.
                this._ReservationRent = (decimal)dr["rs_rent"];
                // The other text columns are read with ToString, but the note is cast. A DBNull
                // note therefore throws InvalidCastException and leaves ReservationNote null.
                this._ReservationNote = (string)dr["rs_note"];
            }
            catch (Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int ReservationID 
        {
            get { return _ReservationID;}
            set { _ReservationID = value;}
        }
        public string ReservationCode 
        {
            get { return _ReservationCode;}
            set { _ReservationCode = value;}
        }
        public int ReservationRoomID 
        {
            get { return _ReservationRoomID;}
            set { _ReservationRoomID = value;}
        }
        public int ReservationEmployeeID 
        {
            get { return _ReservationEmployeeID;}
            set { _ReservationEmployeeID = value;}
        }
        public string ReservationBookBy 
        {
            get { return _ReservationBookBy;}
            set { _ReservationBookBy = value;}
        }
        public DateTime ReservationBookDate 
        {
            get { return _ReservationBookDate;}
            set { _ReservationBookDate = value;}
        }
        public DateTime ReservationStartDateTime 
        {
            get { return _ReservationStartDateTime;}
            set { _ReservationStartDateTime = value;}
        }
        public DateTime ReservationEndDateTime 
        {
            get { return _ReservationEndDateTime;}
            set { _ReservationEndDateTime = value;}
        }
        /// <summary>
        /// Holds rs_duration as read; nothing here derives it from the start and end times.
        /// </summary>
        public double ReservationDuration 
        {
            get { return _ReservationDuration;}
            set { _ReservationDuration = value;}
        }
        public string ReservationType 
        {
            get { return _ReservationType;}
            set { _ReservationType = value;}
        }
        public string ReservationCustomer 
        {
            get { return _ReservationCustomer;}
            set { _ReservationCustomer = value;}
        }
        public int ReservationOffer 
        {
            get { return _ReservationOffer;}
            set { _ReservationOffer = value;}
        }
        public decimal ReservationRent 
        {
            get { return _ReservationRent;}
            set { _ReservationRent = value;}
        }
        public string ReservationNote 
        {
            get { return _ReservationNote;}
            set { _ReservationNote = value;}
        }
    }
}
