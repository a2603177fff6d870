/*
 * Builds a payment record from one data row. IDs are parsed as integers and the total as a double.
 * The create and modify dates are converted only when their columns have text. The creator's name
 * is read from em_name, so the row is expected to come from a query that joins that column. Any
 * error is logged and swallowed, and later properties stay at their defaults.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    public class Payment
    {
        private int _PaymentID;
        private string _PaymentTranID;
        private int _PaymentStudentID;
        private int _PaymentSemesterID;
        private double _PaymentTotal;
        private DateTime _PaymentCreateDate;
        private int _PaymentCreatedBy;
        private string _CreatedBy;
        private DateTime _PaymentModifyDate;
        private int _PaymentModifiedBy;
        private int _PaymentCollectionID;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Payment()
        { }

        /// <summary>
        /// Constructor to initial Payment class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of payment</param>
        public Payment(DataRow dr)
        {
            try
            {
                this.PaymentID = int.Parse(dr["pm_id"].ToString());
                this.PaymentTranID = dr["pm_tranID"].ToString();
                this.PaymentStudentID = int.Parse(dr["pm_st_id"].ToString());
                this.PaymentSemesterID = int.Parse(dr["pm_se_id"].ToString());
                this.PaymentTotal = Convert.ToDouble(dr["pm_total"]);
                // A null date has an empty string form, so this check skips the conversion.
                // PaymentCreateDate then stays at DateTime.MinValue instead of throwing.
                if (dr["pm_createDate"].ToString() != string.Empty)
                {
                    this.PaymentCreateDate = Convert.ToDateTime(dr["pm_createDate"]);
                }
                this.PaymentCreatedBy = int.Parse(dr["pm_createdBy"].ToString());
                // CreatedBy holds the joined name text, while PaymentCreatedBy above holds the
                // numeric ID from the same row.
                this.CreatedBy = dr["em_name"].ToString();
                // This uses the same empty check as the create date, so a row with no modify date
                // leaves PaymentModifyDate at DateTime.MinValue. However, pm_modifiedBy below must
                // still parse as an integer.
                if (dr["pm_modifyDate"].ToString() != string.Empty)
                {
                    this.PaymentModifyDate = Convert.ToDateTime(dr["pm_modifyDate"]);
                }
                this.PaymentModifiedBy = int.Parse(dr["pm_modifiedBy"].ToString());
                this.PaymentCollectionID = int.Parse(dr["pm_cn_id"].ToString());
            }
            catch (Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int PaymentID
        {
            get { return _PaymentID; }
            set { _PaymentID = value; }
        }
        public string PaymentTranID
        {
            get { return _PaymentTranID; }
            set { _PaymentTranID = value; }
        }
        public int PaymentStudentID
        {
            get { return _PaymentStudentID; }
            set { _PaymentStudentID = value; }
        }
        public int PaymentSemesterID
        {
            get { return _PaymentSemesterID; }
            set { _PaymentSemesterID = value; }
        }
        public double PaymentTotal
        {
            get { return _PaymentTotal; }
            set { _PaymentTotal = value; }
        }
        /// <summary>
        /// DateTime.MinValue here means the row had no create date, because the constructor skips
        /// empty values.
        /// </summary>
        public DateTime PaymentCreateDate
        {
            get { return _PaymentCreateDate; }
            set { _PaymentCreateDate = value; }
        }
        public int PaymentCreatedBy
        {
            get { return _PaymentCreatedBy; }
            set { _PaymentCreatedBy = value; }
        }
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        public DateTime PaymentModifyDate
        {
            get { return _PaymentModifyDate; }
            set { _PaymentModifyDate = value; }
        }
        public int PaymentModifiedBy
        {
            get { return _PaymentModifiedBy; }
            set { _PaymentModifiedBy = value; }
        }
        public int PaymentCollectionID
        {
            get { return _PaymentCollectionID; }
            set { _PaymentCollectionID = value; }
        }
    }
}
