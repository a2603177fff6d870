/*
 * Holds one student record with personal, contact, graduation-date and audit fields. The DataRow
 * constructor reads st_ columns in order, plus columns named CreatedBy and ModifiedBy. It uses
 * three strategies: direct unboxing for required ints, decimals and dates; an emptiness check
 * followed by DateTime.Parse for optional dates; and ToString for text. Any failure goes to
 * ALDA_Lib.LogError.Write, and the object is returned with the fields read so far.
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
    public class Student
    {
        private int _StudentID;
        private string _StudentNumber;
        private string _StudentBarcode;
        private string _StudentName;
        private string _StudentSex;
        private DateTime _StudentDOB;
        private DateTime _StudentStartDate;
        private DateTime _StudentEndDate;
        private DateTime _StudentPGraduationDate;
        private DateTime _StudentJGraduationDate;
        private DateTime _StudentHGraduationDate;
        private int _StudentFlag;
        private int _StudentPrint;
        private DateTime _StudentCreateDate;
        private DateTime _StudentModifyDate;
        private int _StudentCreatedBy;
        private string _CreatedBy;
        private int _StudentModifiedBy;
        private string _ModifiedBy;
        private string _StudentAddress1;
        private string _StudentAddress2;
        private string _StudentPostCode;
        private string _StudentPhone;
        private string _StudentMobile;
        private string _StudentEmail;
        private string _StudentNote;
        private int _StudentStatus;
        /// <summary>
        /// StudentTemp keeps its total as a double, but here the st_total column has to be a boxed
        /// decimal for the unbox to succeed.
        /// </summary>
        private decimal _StudentTotal;
        private string _StudentPassword;

        public Student()
        {
           
        }
        /// <summary>
        /// Column order matters because fields are set top to bottom and a failure stops the rest.
        /// For example, if st_flag is DBNull, everything up to StudentHGraduationDate is filled,
        /// and StudentFlag onward stays 0, null or DateTime.MinValue.
        /// </summary>
        public Student(DataRow dr)
        {
            try
            {
                this.StudentID=(int)dr["st_id"];
                this.StudentNumber=dr["st_number"].ToString();
                this.StudentBarcode = dr["st_barcode"].ToString();
                this.StudentName=dr["st_name"].ToString();
                this.StudentSex=dr["st_sex"].ToString();
                // The date of birth and start date are unboxed without a null check, so both must
                // be non-null DateTime values.
                this.StudentDOB=(DateTime)dr["st_dob"];
                this.StudentStartDate=(DateTime)dr["st_staDate"];
                // DBNull.ToString() is an empty string, so this check skips null dates and leaves
                // them at DateTime.MinValue. A non-null value is rebuilt from its current-culture
                // text, and the default format carries no fractions of a second.
                if (dr["st_endDate"].ToString() != "")
                    this.StudentEndDate = DateTime.Parse(dr["st_endDate"].ToString());
                if (dr["st_pgDate"].ToString() != "")
                    this.StudentPGraduationDate = DateTime.Parse(dr["st_pgDate"].ToString());
                if (dr["st_jgDate"].ToString() != "")
                    this.StudentJGraduationDate = DateTime.Parse(dr["st_jgDate"].ToString());
                if (dr["st_hgDate"].ToString() != "")
                    this.StudentHGraduationDate = DateTime.Parse(dr["st_hgDate"].ToString());
                // From here to st_total, every int, DateTime and decimal is unboxed directly, so
                // each column needs exactly that type.
                this.StudentFlag=(int)dr["st_flag"];
                this.StudentPrint=(int)dr["st_print"];
                this.StudentCreateDate=(DateTime)dr["st_createDate"];
                this.StudentModifyDate=(DateTime)dr["st_modifyDate"];
                this.StudentCreatedBy=(int)dr["st_createdBy"];
                // CreatedBy and ModifiedBy are read by bare column names, so the row must carry
                // them next to the st_ columns. A missing column throws ArgumentException, which
                // is logged.
                this.CreatedBy=dr["CreatedBy"].ToString();
                this.StudentModifiedBy=(int)dr["st_modifiedBy"];
                this.ModifiedBy=dr["ModifiedBy"].ToString();
                // Contact and note columns go through ToString, so a null gives an empty string.
                this.StudentAddress1=dr["st_address1"].ToString();
                this.StudentAddress2=dr["st_address2"].ToString();
                this.StudentPostCode=dr["st_pcode"].ToString();
                this.StudentPhone=dr["st_phone"].ToString();
                this.StudentMobile=dr["st_mphone"].ToString();
                this.StudentEmail=dr["st_email"].ToString();
                this.StudentNote=dr["st_note"].ToString();
                this.StudentStatus=(int)dr["st_status"];
                this.StudentTotal=(decimal)dr["st_total"];
                this.StudentPassword=dr["st_password"].ToString();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller can tell a partly filled Student from
                // a full one only by inspecting its fields.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int StudentID
        {
            get { return _StudentID; }
            set { _StudentID = value; }
        }
        public string StudentNumber
        {
            get { return _StudentNumber; }
            set { _StudentNumber = value; }
        }

        public string StudentBarcode
        {
            get { return _StudentBarcode; }
            set { _StudentBarcode = value; }
        }

        public string StudentName
        {
            get { return _StudentName; }
            set { _StudentName = value; }
        }
        public string StudentSex
        {
            get { return _StudentSex; }
            set { _StudentSex = value; }
        }
        public DateTime StudentDOB
        {
            get { return _StudentDOB; }
            set { _StudentDOB = value; }
        }
        public DateTime StudentStartDate
        {
            get { return _StudentStartDate; }
            set { _StudentStartDate = value; }
        }
        public DateTime StudentEndDate
        {
            get { return _StudentEndDate; }
            set { _StudentEndDate = value; }
        }
        public DateTime StudentPGraduationDate
        {
            get { return _StudentPGraduationDate; }
            set { _StudentPGraduationDate = value; }
        }
        public DateTime StudentJGraduationDate
        {
            get { return _StudentJGraduationDate; }
            set { _StudentJGraduationDate = value; }
        }
        public DateTime StudentHGraduationDate
        {
            get { return _StudentHGraduationDate; }
            set { _StudentHGraduationDate = value; }
        }
        public int StudentFlag
        {
            get { return _StudentFlag; }
            set { _StudentFlag = value; }
        }
        public int StudentPrint
        {
            get { return _StudentPrint; }
            set { _StudentPrint = value; }
        }
        public DateTime StudentCreateDate
        {
            get { return _StudentCreateDate; }
            set { _StudentCreateDate = value; }
        }
        public DateTime StudentModifyDate
        {
            get { return _StudentModifyDate; }
            set { _StudentModifyDate = value; }
        }
        public int StudentCreatedBy
        {
            get { return _StudentCreatedBy; }
            set { _StudentCreatedBy = value; }
        }
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        public int StudentModifiedBy
        {
            get { return _StudentModifiedBy; }
            set { _StudentModifiedBy = value; }
        }
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }
        public string StudentAddress1
        {
            get { return _StudentAddress1; }
            set { _StudentAddress1 = value; }
        }
        public string StudentAddress2
        {
            get { return _StudentAddress2; }
            set { _StudentAddress2 = value; }
        }
        public string StudentPostCode
        {
            get { return _StudentPostCode; }
            set { _StudentPostCode = value; }
        }
        public string StudentPhone
        {
            get { return _StudentPhone; }
            set { _StudentPhone = value; }
        }
        public string StudentMobile
        {
            get { return _StudentMobile; }
            set { _StudentMobile = value; }
        }
        public string StudentEmail
        {
            get { return _StudentEmail; }
            set { _StudentEmail = value; }
        }
        public string StudentNote
        {
            get { return _StudentNote; }
            set { _StudentNote = value; }
        }
        public int StudentStatus
        {
            get { return _StudentStatus; }
            set { _StudentStatus = value; }
        }
        public decimal StudentTotal
        {
            get { return _StudentTotal; }
            set { _StudentTotal = value; }
        }
        public string StudentPassword
        {
            get { return _StudentPassword; }
            set { _StudentPassword = value; }
        }
    }
}
