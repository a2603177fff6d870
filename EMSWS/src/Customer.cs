/*
 * Holds one customer record as public fields and fills them from a DataRow whose columns use the
 * Cu prefix. The row constructor reads each column by name, parses integers from their text and
 * converts dates with Convert.ToDateTime. It has no exception handling, so a missing column or an
 * unparsable value goes to the caller and no object is returned. The parameterless constructor
 * leaves strings null, integers zero and dates at DateTime.MinValue for the caller to set.
 */
using System;

namespace EMSWS
{
    public class Customer
    {
        public string CustomerCode;
        public string CustomerLicense;
        public int CustomerLicenseType;
        public DateTime CustomerCreateDate;
        public int CustomerCreatedBy;
        public DateTime CustomerModifyDate;
        public int CustomerModifiedBy;
        public string CustomerName;
        public string CustomerAdminUser;
        public string CustomerAdminPass;
        public string CustomerServerIP;
        public string CustomerAddress1;
        public string CustomerAddress2;
        public string CustomerPostCode;
        public string CustomerPhone;
        public string CustomerFax;
        public string CustomerEmail;
        public string CustomerWeb;
        public DateTime CustomerActivateDate;
        public DateTime CustomerActivateModifyDate;
        public int CustomerStatus;

        public Customer()
        {
        }

        public Customer(System.Data.DataRow dr)
        {
            CustomerCode = dr["CuCode"].ToString();
            CustomerLicense = dr["CuLicense"].ToString().ToString();
            // int.Parse works on the column's text, and a DBNull value prints as an empty string,
            // so a null license type throws FormatException here. CuCreatedBy, CuModifiedBy and
            // CuStatus follow the same rule.
            CustomerLicenseType = int.Parse(dr["CuLicenseType"].ToString());
            // A DBNull date prints as an empty string and is skipped, which leaves
            // CustomerCreateDate at DateTime.MinValue. The other three date columns are handled
            // the same way.
            if (!dr["CuCreateDate"].ToString().Equals(String.Empty))
                CustomerCreateDate = System.Convert.ToDateTime(dr["CuCreateDate"]);
            CustomerCreatedBy = int.Parse(dr["CuCreatedBy"].ToString());
            if (!dr["CuModifyDate"].ToString().Equals(String.Empty))
                CustomerModifyDate = System.Convert.ToDateTime(dr["CuModifyDate"]);
            CustomerModifiedBy = int.Parse(dr["CuModifiedBy"].ToString());
            CustomerName = dr["CuName"].ToString();
            CustomerAdminUser = dr["CuAdminUser"].ToString();
            CustomerAdminPass = dr["CuAdminPass"].ToString();
            CustomerServerIP = dr["CuServerIP"].ToString();
            CustomerAddress1 = dr["CuAddress1"].ToString();
            CustomerAddress2 = dr["CuAddress2"].ToString();
            CustomerPostCode = dr["CuPostCode"].ToString();
            CustomerPhone = dr["CuPhone"].ToString();
            CustomerFax = dr["CuFax"].ToString();
            CustomerEmail = dr["CuEmail"].ToString();
            CustomerWeb = dr["CuWeb"].ToString();
            if (!dr["CuActivateDate"].ToString().Equals(String.Empty))
                CustomerActivateDate = System.Convert.ToDateTime(dr["CuActivateDate"]);
            if (!dr["CuActivateModifyDate"].ToString().Equals(String.Empty))
                CustomerActivateModifyDate = System.Convert.ToDateTime(dr["CuActivateModifyDate"]);
            CustomerStatus = int.Parse(dr["CuStatus"].ToString());
        }
    }
}
