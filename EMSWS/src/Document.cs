/*
 * Carries one stored document, including its body as a byte array, and fills it from a DataRow of
 * do_ columns. Every column is read with a direct cast and no DBNull check, so each one must hold
 * a value of exactly the cast type. A failure is logged through ALDA_Lib.LogError.Write and
 * swallowed. The properties read before the failing column stay set, and the rest keep their
 * defaults.
 */
using System;

namespace EMSWS
{
    public class Document
    {
        #region Property
        private int _DocumentID;
        private string _DocumentTitle;
        private byte[] _DocumentBody;
        private string _DocumentType;
        private int _DocumentCreatedBy;
        private DateTime _DocumentCreateDate;
        private int _DocumentModifiedBy;
        private DateTime _DocumentModifyDate;
        private int _DocumentSemesterID;
        private int _DocumentGradeID;
        private int _DocumentClassID;
        private int _DocumentOfferID;
        private int _DocumentSubjectID;
        private int _DocumentStatus;
        #endregion

        #region constructor
        public Document()
        {
        }

        public Document(System.Data.DataRow dr)
        {
            try
            {
                // The order of these casts decides how much of the object survives a failure. If
                // do_type is DBNull, for example, ID, title and body are already set, while the
                // creator, the dates and every ID after them stay zero or DateTime.MinValue.
                DocumentID = (Int32)dr["do_id"];
                DocumentTitle = (String)dr["do_title"];
                // The body column must hold binary data. A DBNull body throws InvalidCastException
                // here, so a document without content also loses its type, dates and link IDs.
                DocumentBody = (byte[])dr["do_doc"];
                DocumentType = (String)dr["do_type"];
                DocumentCreatedBy = (Int32)dr["do_createdBy"];
                // The dates are cast straight from the column rather than parsed from text. No
                // culture is involved, but an empty date is not tolerated.
                DocumentCreateDate = (DateTime)dr["do_createDate"];
                DocumentModifiedBy = (Int32)dr["do_modifiedBy"];
                DocumentModifyDate = (DateTime)dr["do_modifyDate"];
                DocumentSemesterID = (Int32)dr["do_se_id"];
                DocumentGradeID = (Int32)dr["do_gr_id"];
                DocumentClassID = (Int32)dr["do_cl_id"];
                DocumentOfferID = (Int32)dr["do_of_id"];
                DocumentSubjectID = (Int32)dr["do_su_id"];
                DocumentStatus = (Int32)dr["do_status"];
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion

        #region accessor
        public int DocumentID
        {
            get { return _DocumentID; }
            set { _DocumentID = value; }
        }

        public string DocumentTitle
        {
            get { return _DocumentTitle; }
            set { _DocumentTitle = value; }
        }

        public byte[] DocumentBody
        {
            get { return _DocumentBody; }
            set { _DocumentBody = value; }
        }

        public string DocumentType
        {
            get { return _DocumentType; }
            set { _DocumentType = value; }
        }

        public int DocumentCreatedBy
        {
            get { return _DocumentCreatedBy; }
            set { _DocumentCreatedBy = value; }
        }

        public DateTime DocumentCreateDate
        {
            get { return _DocumentCreateDate; }
            set { _DocumentCreateDate = value; }
        }

        public int DocumentModifiedBy
        {
            get { return _DocumentModifiedBy; }
            set { _DocumentModifiedBy = value; }
        }

        public DateTime DocumentModifyDate
        {
            get { return _DocumentModifyDate; }
            set { _DocumentModifyDate = value; }
        }

        public int DocumentSemesterID
        {
            get { return _DocumentSemesterID; }
            set { _DocumentSemesterID = value; }
        }

        public int DocumentGradeID
        {
            get { return _DocumentGradeID; }
            set { _DocumentGradeID = value; }
        }

        public int DocumentClassID
        {
            get { return _DocumentClassID; }
            set { _DocumentClassID = value; }
        }

        public int DocumentOfferID
        {
            get { return _DocumentOfferID; }
            set { _DocumentOfferID = value; }
        }

        public int DocumentSubjectID
        {
            get { return _DocumentSubjectID; }
            set { _DocumentSubjectID = value; }
        }

        public int DocumentStatus
        {
            get { return _DocumentStatus; }
            set { _DocumentStatus = value; }
        }
        #endregion
    }
}
