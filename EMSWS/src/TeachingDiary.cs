/*
 * Holds one teaching-diary record as get/set properties, filled by hand through the empty
 * constructor or from a DataRow through the other one. The DataRow constructor fixes the column
 * names it reads. Besides the td_ columns, the row must also carry CreatedBy and ModifiedBy
 * columns, so it has to come from a query that supplies them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using ALDA_Lib;

namespace EMSWS {
    public class TeachingDiary {
        /// <summary>
        /// Backing fields are written only through the properties, and no property validates its
        /// value.
        /// </summary>
        private int _DiaryID;
        private DateTime _DiaryDate;
        private string _DiaryDesc;
        private string _DiaryBody;
        private string _DiaryFilePath;
        private string _DiaryFileName;
        private int _DiaryOfferID;
        private int _DiaryStatus;
        private DateTime _DiaryCreateDate;
        private int _DiaryCreatedBy;
        private string _CreatedBy;
        private DateTime _DiaryModifyDate;
        private int _DiaryModifiedBy;
        private string _ModifiedBy;



        public TeachingDiary() {

        }

        /// <summary>
        /// Numeric and date columns are unboxed with direct casts, so a DBNull or a value of
        /// another type throws; text columns go through ToString, so a DBNull becomes an empty
        /// string. Any exception is logged and swallowed: properties set before the failing column
        /// keep their values and the rest stay at defaults, e.g. a null td_of_id leaves
        /// DiaryOfferID and every later property at 0, DateTime.MinValue or null.
        /// </summary>
        public TeachingDiary(DataRow dr) {
            try {
                DiaryID = (int)dr["td_id"];
                DiaryDate = (DateTime)dr["td_date"];
                DiaryDesc = (string)dr["td_desc"].ToString();
                DiaryBody = (string)dr["td_body"].ToString();
                DiaryFilePath = (string)dr["td_filePath"].ToString();
                DiaryFileName = (string)dr["td_fileName"].ToString();
                DiaryOfferID = (int)dr["td_of_id"];
                DiaryStatus = (int)dr["td_status"];
                DiaryCreateDate = (DateTime)dr["td_createDate"];
                // DiaryCreatedBy holds the numeric id from td_createdBy, while CreatedBy below
                // holds the text of a separate CreatedBy column; the modified pair is split the
                // same way.
                DiaryCreatedBy = (int)dr["td_createdBy"];
                CreatedBy = (string)dr["CreatedBy"].ToString();
                DiaryModifyDate = (DateTime)dr["td_modifyDate"];
                DiaryModifiedBy = (int)dr["td_modifiedBy"];
                ModifiedBy = (string)dr["ModifiedBy"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int DiaryID {
            get { return _DiaryID; }
            set { _DiaryID = value; }
        }

        public DateTime DiaryDate {
            get { return _DiaryDate; }
            set { _DiaryDate = value; }
        }

        public string DiaryDesc {
            get { return _DiaryDesc; }
            set { _DiaryDesc = value; }
        }

        public string DiaryBody {
            get { return _DiaryBody; }
            set { _DiaryBody = value; }
        }

        public string DiaryFilePath {
            get { return _DiaryFilePath; }
            set { _DiaryFilePath = value; }
        }

        public string DiaryFileName {
            get { return _DiaryFileName; }
            set { _DiaryFileName = value; }
        }

        public int DiaryOfferID {
            get { return _DiaryOfferID; }
            set { _DiaryOfferID = value; }
        }

        public int DiaryStatus {
            get { return _DiaryStatus; }
            set { _DiaryStatus = value; }
        }

        public DateTime DiaryCreateDate {
            get { return _DiaryCreateDate; }
            set { _DiaryCreateDate = value; }
        }

        public int DiaryCreatedBy {
            get { return _DiaryCreatedBy; }
            set { _DiaryCreatedBy = value; }
        }

        public string CreatedBy {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public DateTime DiaryModifyDate {
            get { return _DiaryModifyDate; }
            set { _DiaryModifyDate = value; }
        }

        public int DiaryModifiedBy {
            get { return _DiaryModifiedBy; }
            set { _DiaryModifiedBy = value; }
        }

        public string ModifiedBy {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }
    }
}
