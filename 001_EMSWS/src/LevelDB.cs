using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Safety levels (eLevel) used by the behaviour records.
    /// </summary>
    public class LevelDB
    {
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public LevelDB()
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

        DataTable Select(string strSQL, params object[] args)
        {
            try
            {
                Db.Open();
                DataTable theTable = Db.Query(strSQL, args).Tables[0];
                return theTable.Rows.Count > 0 ? theTable : null;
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

        int Run(string strSQL, params object[] args)
        {
            try
            {
                Db.Open();
                return Db.Execute(strSQL, args);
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

        public DataTable GetLevelList()
        {
            return Select("select * from eLevel ORDER BY lv_id");
        }

        public DataRow GetLevelDetails(int LevelID)
        {
            DataTable theTable = Select("select * from eLevel WHERE lv_id = @p0", LevelID);
            return theTable != null ? theTable.Rows[0] : null;
        }

        public int AddLevel(Level aLevel)
        {
            return Run("INSERT INTO eLevel (lv_level) VALUES (@p0)", aLevel.LevelName);
        }

        public int UpdateLevel(Level theLevel)
        {
            return Run("UPDATE eLevel SET lv_level = @p1 WHERE lv_id = @p0", theLevel.LevelID, theLevel.LevelName);
        }

        public int DeleteLevel(int LevelID)
        {
            return Run("DELETE FROM eLevel WHERE lv_id = @p0", LevelID);
        }
    }
}
