using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eItemStatus: the names of the item states. The SQL is the same on both engines.
    /// </summary>
    public class ItemStatusDB
    {
        ALDA_Lib.DbClient db;

        public ItemStatusDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public DataTable GetItemStatusList()
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eItemStatus order by is_id");
                return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0] : null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                db.Close();
            }
        }

        public int AddItemStatus(string Status)
        {
            try
            {
                db.Open();
                return db.Execute("INSERT INTO eItemStatus (is_status) VALUES (@p0)", Status);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                db.Close();
            }
        }

        public int UpdateItemStatus(ItemStatus aItemStatus)
        {
            try
            {
                db.Open();
                return db.Execute("UPDATE eItemStatus SET is_status = @p1 WHERE is_id = @p0", aItemStatus.ItemStatusID, aItemStatus.ItemStatusName);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                db.Close();
            }
        }
    }
}
