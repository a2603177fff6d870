using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The school logo and signature images (single eLogo row). type "signature" selects
    /// lg_signature, any other type lg_logo.
    /// </summary>
    public class LogoDB
    {
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public LogoDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        DbClient Db
        {
            get { return dbtype.Equals("MySQL") ? (DbClient)msql : sql; }
        }

        static string Column(string type)
        {
            return type == "signature" ? "lg_signature" : "lg_logo";
        }

        int Run(string strSQL, byte[] content)
        {
            try
            {
                Db.Open();
                return Db.Execute(strSQL, content);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                Db.Close();
            }
        }

        public int StoreBlob2DataBase(byte[] content, string type)
        {
            return Run("INSERT INTO eLogo (" + Column(type) + ") VALUES (@p0)", content);
        }

        public int UpdateBlob2DataBase(byte[] content, string type)
        {
            return Run("UPDATE eLogo SET " + Column(type) + " = @p0", content);
        }

        public DataSet GetLogo()
        {
            try
            {
                Db.Open();
                DataSet theData = Db.Query("select * from eLogo");
                return theData.Tables[0].Rows.Count > 0 ? theData : null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                Db.Close();
            }
        }
    }
}
