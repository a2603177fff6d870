using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// Document object with getter/setter methods.
	/// </summary>
	public class MyDocument
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyDocument"/> class.
		/// </summary>
		public MyDocument()
		{
		}
		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		public MyDocument(System.Data.DataRow dr)
		{
			// Failure at any column leaves it and all later properties at their defaults.
			try
			{				
                DocumentID = (int)dr["do_id"];
                // Direct string casts throw on DBNull, unlike ToString. A null title or type
                // stops construction here; a creator who is no employee has no name.
                DocumentTitle = (string)dr["do_title"];
                DocumentType = (string)dr["do_type"];
                // createdBy and modifiedBy are name columns, distinct from do_createdBy, which is
                // read below as the owner's integer id.
                DocumentCreatedBy = dr["createdBy"].ToString();
                DocumentCreateDate = (DateTime)dr["do_createDate"];
                DocumentModifiedBy = dr["modifiedBy"].ToString();
                // A document never modified must still carry a non-null do_modifyDate, or this
                // cast throws and leaves status and owner at 0.
                DocumentModifyDate = (DateTime)dr["do_modifyDate"];
                DocumentStatus = (int)dr["do_status"];
                // The owner id comes from the creator column, so owner and creator are the same
                // record.
                DocumentOwnerID = (int)dr["do_createdBy"];
			}
			catch(Exception ex)
			{                
                // Logged and swallowed, so callers must not take DocumentOwnerID 0 as a real
                // owner.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}
		#endregion

		#region Member function
		private int _DocumentID;
		private string _DocumentTitle;
		private string _DocumentType;
		private string _DocumentCreatedBy;
		private DateTime _DocumentCreateDate;
		private string _DocumentModifiedBy;
		private DateTime _DocumentModifyDate;
        private int _DocumentStatus;
        private int _DocumentOwnerID;

        /// <summary>
        /// Get and setter document id
        /// </summary>
        public int DocumentID
        {
            get
            {
                return _DocumentID;
            }

            set
            {
                _DocumentID = value;
            }
        }

        /// <summary>
        /// Get and setter document title
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                return _DocumentTitle;
            }
            set
            {
                _DocumentTitle = value;
            }
        }
        
        /// <summary>
        /// Get and setter document type
        /// </summary>
        public string DocumentType
        {
            get
            {
                return _DocumentType;
            }

            set
            {
                _DocumentType = value;
            }
        }
        
        /// <summary>
        /// Get and setter document created by
        /// </summary>
        public string DocumentCreatedBy
        {
            get
            {
                return _DocumentCreatedBy;
            }
            set
            {
                _DocumentCreatedBy = value;
            }
        }

        /// <summary>
        /// Get and set document created date
        /// </summary>
        public DateTime DocumentCreateDate
        {
            get
            {
                return _DocumentCreateDate;
            }

            set
            {
                _DocumentCreateDate = value;
            }
        }

        /// <summary>
        /// Get and set documnet modified by
        /// </summary>
        public string DocumentModifiedBy
        {
            get
            {
                return _DocumentModifiedBy;
            }

            set
            {
                _DocumentModifiedBy = value;
            }
        }

        /// <summary>
        /// Get and set document modify date
        /// </summary>
        public DateTime DocumentModifyDate
        {
            get
            {
                return _DocumentModifyDate;
            }

            set
            {
                _DocumentModifyDate = value;
            }
        }

        /// <summary>
        /// Get and set document status
        /// </summary>
        public int DocumentStatus
        {
            get
            {
                return _DocumentStatus;
            }

            set
            {
                _DocumentStatus = value;
            }
        }

        /// <summary>
        /// Get and set document owner ID
        /// </summary>
        public int DocumentOwnerID
        {
            get
            {
                return _DocumentOwnerID;
            }

            set
            {
                _DocumentOwnerID = value;
            }
        }
        #endregion
	}
}
