/*
 * Holds one row of st_ columns that adds st_rs_number, st_se_id, st_newID and AutoID to a subset
 * of the Student fields. Unlike Student, its constructor parses nearly every value from ToString
 * text, so it accepts columns of any type whose text parses. Only the two graduation dates may be
 * null. A failure is logged through ALDA_Lib.LogError.Write, and the remaining fields stay at
 * their defaults.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EMSWS
{
    public class StudentTemp
    {
        private string _StudentTempSchoolNumber;
        private int _StudentTempStudentID;
        private int _StudentTempSemesterID;
        private string _StudentTempNumber;
        private string _StudentTempBarcode;
        private string _StudentTempName;
        private string _StudentTempSex;
        private DateTime _StudentTempDOB;
        private DateTime _StudentTempPGraduationDate;
        private DateTime _StudentTempJGraduationDate;
        private string _StudentTempAddress1;
        private string _StudentTempAddress2;
        private string _StudentTempPostCode;
        private string _StudentTempPhone;
        private string _StudentTempMobile;
        private string _StudentTempEmail;
        /// <summary>
        /// This total is a double, while Student holds a decimal. The value passes through text, so
        /// st_total is parsed with double.Parse under the current culture.
        /// </summary>
        private double _StudentTempTotal;
        private int _StudentTempStatus;
        private int _StudentTempNewID;
        private int _AutoID;

        public StudentTemp()
        {
           
        }
        /// <summary>
        /// Field order matters because a failure stops the remaining reads. For example, an empty
        /// st_dob throws before the graduation dates, so StudentTempDOB and everything after it
        /// stay at their defaults.
        /// </summary>
        public StudentTemp(DataRow dr)
        {
            try
            {
                this.StudentTempSchoolNumber = dr["st_rs_number"].ToString();
                // int.Parse over text accepts int, long or numeric string columns, so a string
                // "42" becomes 42. A DBNull becomes "" and throws FormatException.
                this.StudentTempStudentID = int.Parse(dr["st_id"].ToString());
                this.StudentTempSemesterID = int.Parse(dr["st_se_id"].ToString());
                this.StudentTempNumber = dr["st_number"].ToString();
                this.StudentTempBarcode = dr["st_barcode"].ToString();
                this.StudentTempName = dr["st_name"].ToString();
                this.StudentTempSex = dr["st_sex"].ToString();
                // The date of birth is parsed without an emptiness check, so a null value throws
                // here.
                this.StudentTempDOB = DateTime.Parse(dr["st_dob"].ToString());
                // An empty text skips the parse and leaves the date at DateTime.MinValue.
                if (dr["st_pgDate"].ToString() != "")
                    this.StudentTempPGraduationDate = DateTime.Parse(dr["st_pgDate"].ToString());
                if (dr["st_jgDate"].ToString() != "")
                    this.StudentTempJGraduationDate = DateTime.Parse(dr["st_jgDate"].ToString());
                this.StudentTempAddress1 = dr["st_address1"].ToString();
                this.StudentTempAddress2 = dr["st_address2"].ToString();
                this.StudentTempPostCode = dr["st_pcode"].ToString();
                this.StudentTempPhone = dr["st_phone"].ToString();
                this.StudentTempMobile = dr["st_mphone"].ToString();
                this.StudentTempEmail = dr["st_email"].ToString();
                // ToString and double.Parse both use the current culture, so a decimal 12.5 turns
                // into text and back into 12.5 under any one culture.
                this.StudentTempTotal = double.Parse(dr["st_total"].ToString());
                this.StudentTempStatus = int.Parse(dr["st_status"].ToString());
                // st_newID and AutoID are required integers, and an empty value in either throws.
                // AutoID is read last, so it is the only field lost when it alone fails.
                this.StudentTempNewID = int.Parse(dr["st_newID"].ToString());
                this.AutoID = int.Parse(dr["AutoID"].ToString());
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public string StudentTempSchoolNumber
        {
            get { return _StudentTempSchoolNumber; }
            set { _StudentTempSchoolNumber = value; }
        }
        public int StudentTempStudentID
        {
            get { return _StudentTempStudentID; }
            set { _StudentTempStudentID = value; }
        }
        public int StudentTempSemesterID
        {
            get { return _StudentTempSemesterID; }
            set { _StudentTempSemesterID = value; }
        }
        public string StudentTempNumber
        {
            get { return _StudentTempNumber; }
            set { _StudentTempNumber = value; }
        }
        public string StudentTempBarcode
        {
            get { return _StudentTempBarcode; }
            set { _StudentTempBarcode = value; }
        }
        public string StudentTempName
        {
            get { return _StudentTempName; }
            set { _StudentTempName = value; }
        }
        public string StudentTempSex
        {
            get { return _StudentTempSex; }
            set { _StudentTempSex = value; }
        }
        public DateTime StudentTempDOB
        {
            get { return _StudentTempDOB; }
            set { _StudentTempDOB = value; }
        }
        public DateTime StudentTempPGraduationDate
        {
            get { return _StudentTempPGraduationDate; }
            set { _StudentTempPGraduationDate = value; }
        }
        public DateTime StudentTempJGraduationDate
        {
            get { return _StudentTempJGraduationDate; }
            set { _StudentTempJGraduationDate = value; }
        }
        public string StudentTempAddress1
        {
            get { return _StudentTempAddress1; }
            set { _StudentTempAddress1 = value; }
        }
        public string StudentTempAddress2
        {
            get { return _StudentTempAddress2; }
            set { _StudentTempAddress2 = value; }
        }
        public string StudentTempPostCode
        {
            get { return _StudentTempPostCode; }
            set { _StudentTempPostCode = value; }
        }
        public string StudentTempPhone
        {
            get { return _StudentTempPhone; }
            set { _StudentTempPhone = value; }
        }
        public string StudentTempMobile
        {
            get { return _StudentTempMobile; }
            set { _StudentTempMobile = value; }
        }
        public string StudentTempEmail
        {
            get { return _StudentTempEmail; }
            set { _StudentTempEmail = value; }
        }
        public double StudentTempTotal
        {
            get { return _StudentTempTotal; }
            set { _StudentTempTotal = value; }
        }
        public int StudentTempStatus
        {
            get { return _StudentTempStatus; }
            set { _StudentTempStatus = value; }
        }
        public int StudentTempNewID
        {
            get { return _StudentTempNewID; }
            set { _StudentTempNewID = value; }
        }
        public int AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }
    }
}
