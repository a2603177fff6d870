using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for relationship 
    /// </summary>
    public class Relationship
    {
        /// <summary>
        /// Lookup record pairing a relationship ID with its text.
        /// </summary>
        private int _RelationID;
        private string _Relation;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Relationship()
        { }

        /// <summary>
        /// Constructor to initial the Relationship class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Relationship</param>
        public Relationship(DataRow dr)
        {
            // A bad rs_id throws before Relation is set, leaving both at their defaults.
            try {
                this.RelationID=int.Parse(dr["rs_id"].ToString());
                this.Relation = dr["rs_relation"].ToString();
            }
            catch (Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int RelationID
        {
            get { return _RelationID; }
            set { _RelationID = value; }
        }
        public string Relation 
        {
            get { return _Relation;}
            set {_Relation = value;}
        }

    }
}
