/*
 * Loads a position row into a property bag. The ID is parsed as an integer, and the maximum and
 * minimum are parsed as doubles only when those columns are not empty. A null bound leaves its
 * property at 0. Any other failure is logged and leaves later properties unset.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for position
    /// </summary>
    public class Position
    {
        private int _PositionID;
        private string _PositionName;
        private string _PositionDescription;
        private double _PositionMiaxmum;
        private double _PositionMinimum;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Position()
        { }

        /// <summary>
        /// Constructor to initial the position class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Position</param>
        public Position(DataRow dr)
        {
            try 
            { 
                this.PositionID=int.Parse(dr["po_id"].ToString());
                this.PositionName = dr["po_name"].ToString();
                this.PositionDescription = dr["po_desc"].ToString();
                if (dr["po_max"].ToString() != string.Empty)
                {
                    this.PositionMiaxmum = Convert.ToDouble(dr["po_max"].ToString());
                }
                if (dr["po_min"].ToString() != string.Empty)
                {
                    this.PositionMinimum = Convert.ToDouble(dr["po_min"].ToString());
                }

            }
            catch (Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int PositionID
        {
            get { return _PositionID; }
            set { _PositionID = value; }
        }
        public string PositionName 
        {
            get { return _PositionName;}
            set {_PositionName = value;}
        }
        public string PositionDescription 
        {
            get { return _PositionDescription;}
            set {_PositionDescription = value;}
        }
        /// <summary>
        /// Holds 0 both when po_max was 0 and when it was null, so the two cases cannot be told
        /// apart afterwards.
        /// </summary>
        public double PositionMiaxmum 
        {
            get { return _PositionMiaxmum;}
            set {_PositionMiaxmum = value;}
        }
        public double PositionMinimum 
        {
            get { return _PositionMinimum;}
            set {_PositionMinimum = value;}
        }
    } // End class Position
}
