/*
 * Holds a student ID with photo bytes, read from the sp_st_id and sp_photo columns of a DataRow.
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
    public class StudentPhoto
    {
        private int _SPStudentID;
        private byte[] _SPPhoto;

        public StudentPhoto()
        {
          
        }

        public StudentPhoto(DataRow dr)
        {
            try
            {
                this.SPStudentID=(int)dr["sp_st_id"];
                // The cast needs a byte array. A DBNull photo throws and the error is logged, so
                // SPStudentID is already set and SPPhoto stays null.
                this.SPPhoto=(byte[])dr["sp_photo"];
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int SPStudentID
        {
            get { return _SPStudentID; }
            set { _SPStudentID = value; }
        }
        public byte[] SPPhoto
        {
            get { return _SPPhoto; }
            set { _SPPhoto = value; }
        }
    }
}
