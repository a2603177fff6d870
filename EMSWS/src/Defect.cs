/*
 * Carries one defect record, filled from a DataRow through its properties. The row constructor
 * reads de_ columns plus CreatedBy and ModifiedBy, casts integer columns directly and parses dates
 * from their text. Any exception is logged through ALDA_Lib.LogError.Write and swallowed, so the
 * caller gets an object rather than an exception, and that object may be only partly filled.
 */
using System;

namespace EMSWS
{
    public class Defect
    {
        #region Property
        private int _DefectID;
        private string _DefectDescription;
        private string _DefectFixReport;
        private DateTime _DefectCreateDate;
        private int _DefectCreatedBy;
        private string _CreatedBy;
        private DateTime _DefectModifyDate;
        private int _DefectModifiedBy;
        private string _ModifiedBy;
        private int _DefectPriority;
        private int _DefectStatus;
        #endregion

        #region constructor
        public Defect()
        {
        }

        public Defect(System.Data.DataRow dr)
        {
            try
            {
                // The direct cast needs the boxed value to be exactly Int32. A DBNull, or a value
                // of another numeric type, throws InvalidCastException, which jumps to the catch
                // and leaves every later property at its default.
                DefectID = (Int32)dr["de_id"];
                DefectDescription = dr["de_desc"].ToString();
                DefectFixReport = dr["de_fixReport"].ToString();
                // Empty text means DBNull, so the date is skipped and stays DateTime.MinValue. Any
                // other text form of the value is parsed back with Convert.ToDateTime in the
                // current culture.
                if (dr["de_createDate"].ToString() != String.Empty)
                    DefectCreateDate = Convert.ToDateTime(dr["de_createDate"].ToString());
                DefectCreatedBy = (Int32)dr["de_createdBy"];
                // CreatedBy and ModifiedBy are read from unprefixed columns, so the row must carry
                // them alongside the de_ columns. If one is missing, the indexer throws and the
                // catch stops the fill at that point.
                CreatedBy = dr["CreatedBy"].ToString();
                if (dr["de_modifyDate"].ToString() != String.Empty)
                    DefectModifyDate = Convert.ToDateTime(dr["de_modifyDate"].ToString());
                DefectModifiedBy = (Int32)dr["de_modifiedBy"];
                ModifiedBy = dr["ModifiedBy"].ToString();
                DefectPriority = (Int32)dr["de_priority"];
                DefectStatus = (Int32)dr["de_status"];
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion

        #region accessor
        public int DefectID
        {
            get { return _DefectID; }
            set { _DefectID = value; }
        }

        public string DefectDescription
        {
            get { return _DefectDescription; }
            set { _DefectDescription = value; }
        }

        public string DefectFixReport
        {
            get { return _DefectFixReport; }
            set { _DefectFixReport = value; }
        }

        public DateTime DefectCreateDate
        {
            get { return _DefectCreateDate; }
            set { _DefectCreateDate = value; }
        }

        public int DefectCreatedBy
        {
            get { return _DefectCreatedBy; }
            set { _DefectCreatedBy = value; }
        }

        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public DateTime DefectModifyDate
        {
            get { return _DefectModifyDate; }
            set { _DefectModifyDate = value; }
        }

        public int DefectModifiedBy
        {
            get { return _DefectModifiedBy; }
            set { _DefectModifiedBy = value; }
        }

        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        public int DefectPriority
        {
            get { return _DefectPriority; }
            set { _DefectPriority = value; }
        }

        public int DefectStatus
        {
            get { return _DefectStatus; }
            set { _DefectStatus = value; }
        }
        #endregion
    }
}
