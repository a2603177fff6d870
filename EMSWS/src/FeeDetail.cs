using System;

namespace EMSWS
{
    public class FeeDetail
    {
        #region Property
        private int _FeeDetailID;
        private int _FeeDetailFeeID;
        private string _FeeDetailName;
        private string _FeeDetailDesc;
        private double _FeeDetailAmount;
        private DateTime _FeeDetailCreateDate;
        private int _FeeDetailCreatedBy;
        private string _CreatedBy;
        private DateTime _FeeDetailModifyDate;
        private int _FeeDetailModifiedBy;
        private string _ModifiedBy;
        private int _FeeDetailStatus;
        #endregion

        #region constructor
        public FeeDetail()
        {
        }

        public FeeDetail(System.Data.DataRow dr)
        {
            try
            {
                FeeDetailID = Int32.Parse(dr["fd_id"].ToString());
                // The fee ID is parsed before any optional column, so a detail row that lacks it
                // keeps only FeeDetailID.
                FeeDetailFeeID = Int32.Parse(dr["fd_fe_id"].ToString());
                FeeDetailName = dr["fd_name"].ToString();
                FeeDetailDesc = dr["fd_desc"].ToString();
                // The amount is converted from the boxed value rather than from text. A DBNull
                // amount throws InvalidCastException and stops the fill before the dates and audit
                // fields.
                FeeDetailAmount = Convert.ToDouble(dr["fd_amount"]);
                // Empty text means DBNull and leaves DateTime.MinValue. Other text is parsed with
                // Convert.ToDateTime in the current culture, the same culture ToString used to
                // write it.
                if (dr["fd_createDate"].ToString() != String.Empty)
                    FeeDetailCreateDate = Convert.ToDateTime(dr["fd_createDate"].ToString());
                // Unlike the dates, the creator and modifier IDs are required. DBNull prints as
                // empty, so Int32.Parse throws FormatException.
                FeeDetailCreatedBy = Int32.Parse(dr["fd_createdBy"].ToString());
                // CreatedBy and ModifiedBy come from unprefixed columns, so the row must carry
                // them besides the fd_ columns or the indexer throws.
                CreatedBy = dr["CreatedBy"].ToString();
                if (dr["fd_modifyDate"].ToString() != String.Empty)
                    FeeDetailModifyDate = Convert.ToDateTime(dr["fd_modifyDate"].ToString());
                FeeDetailModifiedBy = Int32.Parse(dr["fd_modifiedBy"].ToString());
                ModifiedBy = dr["ModifiedBy"].ToString();
                FeeDetailStatus = Int32.Parse(dr["fd_status"].ToString());
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion

        #region accessor
        public int FeeDetailID
        {
            get { return _FeeDetailID; }
            set { _FeeDetailID = value; }
        }

        public int FeeDetailFeeID
        {
            get { return _FeeDetailFeeID; }
            set { _FeeDetailFeeID = value; }
        }

        public string FeeDetailName
        {
            get { return _FeeDetailName; }
            set { _FeeDetailName = value; }
        }

        public string FeeDetailDesc
        {
            get { return _FeeDetailDesc; }
            set { _FeeDetailDesc = value; }
        }

        public double FeeDetailAmount
        {
            get { return _FeeDetailAmount; }
            set { _FeeDetailAmount = value; }
        }

        public DateTime FeeDetailCreateDate
        {
            get { return _FeeDetailCreateDate; }
            set { _FeeDetailCreateDate = value; }
        }

        public int FeeDetailCreatedBy
        {
            get { return _FeeDetailCreatedBy; }
            set { _FeeDetailCreatedBy = value; }
        }

        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public DateTime FeeDetailModifyDate
        {
            get { return _FeeDetailModifyDate; }
            set { _FeeDetailModifyDate = value; }
        }

        public int FeeDetailModifiedBy
        {
            get { return _FeeDetailModifiedBy; }
            set { _FeeDetailModifiedBy = value; }
        }

        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        public int FeeDetailStatus
        {
            get { return _FeeDetailStatus; }
            set { _FeeDetailStatus = value; }
        }
        #endregion
    }
}
