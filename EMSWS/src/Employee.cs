using System;

namespace EMSWS
{
    public class Employee
    {
        #region Property
        private int _EmployeeID;
        private string _EmployeeNumber;
        private string _EmployeeBarcode;
        private string _EmployeeName;
        private string _EmployeeSex;
        private DateTime _EmployeeDOB;
        private DateTime _EmployeeStartDate;
        private DateTime _EmployeeEndDate;
        private string _EmployeeQualification;
        private string _EmployeeUni;
        private string _EmployeeGraduationDate;
        private DateTime _EmployeeCreateDate;
        private DateTime _EmployeeModifyDate;
        private int _EmployeeCreatedBy;
        private string _CreatedBy;
        private int _EmployeeModifiedBy;
        private string _ModifiedBy;
        private string _EmployeeAddress1;
        private string _EmployeeAddress2;
        private string _EmployeePostcode;
        private string _EmployeeHomePhone;
        private string _EmployeeMobilePhone;
        private string _EmployeeEmail;
        private string _EmployeeNote;
        private int _EmployeeStatus;
        private int _EmployeeRoomID;
        private double _EmployeeWage;
        private int _EmployeePositionID;
        private string _EmployeePosition;
        private string _EmployeeRegNumber;
        #endregion

        #region constructor
        public Employee()
        {
        }

        public Employee(System.Data.DataRow dr)
        {
            try
            {
                // Parsing the text form accepts any column whose text is an integer, such as a
                // smallint or a numeric string. DBNull prints as empty, so it throws
                // FormatException.
                EmployeeID = Int32.Parse(dr["em_id"].ToString());
                EmployeeNumber = dr["em_number"].ToString();
                EmployeeBarcode = dr["em_barcode"].ToString();
                EmployeeName = dr["em_name"].ToString();
                EmployeeSex = dr["em_sex"].ToString();
                // A DBNull date prints as empty and is skipped, which leaves DateTime.MinValue. A
                // present value must be boxed as DateTime, because this date and the start date
                // are cast rather than parsed.
                if (dr["em_dob"].ToString() != String.Empty)
                    EmployeeDOB = (DateTime)dr["em_dob"];
                if (dr["em_staDate"].ToString() != String.Empty)
                    EmployeeStartDate = (DateTime)dr["em_staDate"];
                // The end, create and modify dates are parsed from their text with DateTime.Parse.
                // It reads the text in the current culture, the same culture that ToString used to
                // write it.
                if (dr["em_endDate"].ToString() != String.Empty)
                    EmployeeEndDate = DateTime.Parse(dr["em_endDate"].ToString());
                EmployeeQualification = dr["em_qualification"].ToString();
                EmployeeUni = dr["em_uni"].ToString();
                // The graduation date stays a string, so any text the column holds is kept without
                // date checking. A DBNull becomes an empty string.
                EmployeeGraduationDate = dr["em_gdate"].ToString();
                if (dr["em_createDate"].ToString() != String.Empty)
                    EmployeeCreateDate = DateTime.Parse(dr["em_createDate"].ToString());
                if (dr["em_modifyDate"].ToString() != String.Empty)
                    EmployeeModifyDate = DateTime.Parse(dr["em_modifyDate"].ToString());
                // The required columns start here. If em_createdBy is DBNull, Int32.Parse throws
                // and everything from CreatedBy to EmployeeRegNumber stays null or zero. The
                // names, dates and qualifications above are already set.
                EmployeeCreatedBy = Int32.Parse(dr["em_createdBy"].ToString());
                // This column is unprefixed and the row must carry it. If it is missing, the
                // indexer throws ArgumentException, which the catch below handles.
                CreatedBy = dr["CreatedBy"].ToString();
                EmployeeModifiedBy = Int32.Parse(dr["em_modifiedBy"].ToString());
                ModifiedBy = dr["ModifiedBy"].ToString();
                EmployeeAddress1 = dr["em_address1"].ToString();
                EmployeeAddress2 = dr["em_address2"].ToString();
                EmployeePostcode = dr["em_pcode"].ToString();
                EmployeeHomePhone = dr["em_hphone"].ToString();
                EmployeeMobilePhone = dr["em_mphone"].ToString();
                EmployeeEmail = dr["em_email"].ToString();
                EmployeeNote = dr["em_note"].ToString();
                // EmployeeStatus and EmployeeRoomID follow the same parse rule, so a row with a
                // null room ID stops the fill at this point.
                EmployeeStatus = Int32.Parse(dr["em_status"].ToString());
                EmployeeRoomID = Int32.Parse(dr["em_ro_id"].ToString());
                EmployeeWage = Convert.ToDouble(dr["em_wage"]);
                EmployeePositionID = Int32.Parse(dr["em_po_id"].ToString());
                // Position holds the name text and is read from a different column than
                // EmployeePositionID.
                EmployeePosition = dr["Position"].ToString();
                EmployeeRegNumber = dr["em_regNumber"].ToString();
            }
            catch (Exception exc)
            {
                // After logging, the exception is swallowed. Callers can tell a partly filled
                // Employee only by its defaults, for example an EmployeeID of zero when em_id
                // itself failed.
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion

        #region accessor
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }

        public string EmployeeNumber
        {
            get { return _EmployeeNumber; }
            set { _EmployeeNumber = value; }
        }

        public string EmployeeBarcode
        {
            get { return _EmployeeBarcode; }
            set { _EmployeeBarcode = value; }
        }

        public string EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }

        public string EmployeeSex
        {
            get { return _EmployeeSex; }
            set { _EmployeeSex = value; }
        }

        public DateTime EmployeeDOB
        {
            get { return _EmployeeDOB; }
            set { _EmployeeDOB = value; }
        }

        public DateTime EmployeeStartDate
        {
            get { return _EmployeeStartDate; }
            set { _EmployeeStartDate = value; }
        }

        public DateTime EmployeeEndDate
        {
            get { return _EmployeeEndDate; }
            set { _EmployeeEndDate = value; }
        }

        public string EmployeeQualification
        {
            get { return _EmployeeQualification; }
            set { _EmployeeQualification = value; }
        }

        public string EmployeeUni
        {
            get { return _EmployeeUni; }
            set { _EmployeeUni = value; }
        }

        public string EmployeeGraduationDate
        {
            get { return _EmployeeGraduationDate; }
            set { _EmployeeGraduationDate = value; }
        }

        public DateTime EmployeeCreateDate
        {
            get { return _EmployeeCreateDate; }
            set { _EmployeeCreateDate = value; }
        }

        public DateTime EmployeeModifyDate
        {
            get { return _EmployeeModifyDate; }
            set { _EmployeeModifyDate = value; }
        }

        public int EmployeeCreatedBy
        {
            get { return _EmployeeCreatedBy; }
            set { _EmployeeCreatedBy = value; }
        }

        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public int EmployeeModifiedBy
        {
            get { return _EmployeeModifiedBy; }
            set { _EmployeeModifiedBy = value; }
        }

        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        public string EmployeeAddress1
        {
            get { return _EmployeeAddress1; }
            set { _EmployeeAddress1 = value; }
        }

        public string EmployeeAddress2
        {
            get { return _EmployeeAddress2; }
            set { _EmployeeAddress2 = value; }
        }

        public string EmployeePostcode
        {
            get { return _EmployeePostcode; }
            set { _EmployeePostcode = value; }
        }

        public string EmployeeHomePhone
        {
            get { return _EmployeeHomePhone; }
            set { _EmployeeHomePhone = value; }
        }

        public string EmployeeMobilePhone
        {
            get { return _EmployeeMobilePhone; }
            set { _EmployeeMobilePhone = value; }
        }

        public string EmployeeEmail
        {
            get { return _EmployeeEmail; }
            set { _EmployeeEmail = value; }
        }

        public string EmployeeNote
        {
            get { return _EmployeeNote; }
            set { _EmployeeNote = value; }
        }

        public int EmployeeStatus
        {
            get { return _EmployeeStatus; }
            set { _EmployeeStatus = value; }
        }

        public int EmployeeRoomID
        {
            get { return _EmployeeRoomID; }
            set { _EmployeeRoomID = value; }
        }

        public double EmployeeWage
        {
            get { return _EmployeeWage; }
            set { _EmployeeWage = value; }
        }

        public int EmployeePositionID
        {
            get { return _EmployeePositionID; }
            set { _EmployeePositionID = value; }
        }

        public string EmployeePosition
        {
            get { return _EmployeePosition; }
            set { _EmployeePosition = value; }
        }

        public string EmployeeRegNumber
        {
            get { return _EmployeeRegNumber; }
            set { _EmployeeRegNumber = value; }
        }
        #endregion
    }
}
