/*
 * Reads payment totals per employee for one semester from ePayment, using either a MySQL or SQL
 * Server client chosen from configuration; it returns null both when nothing matches and when the
 * query fails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Holds its own database client, chosen in the constructor in the same way as the other DB
    /// classes.
    /// </summary>
    public class CashierDB
    {
        string dbtype;
        ALDA_Lib.SqlClient sql = null;
        ALDA_Lib.MySqlClient msql = null;

        public CashierDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Get a list of cashiers and their total uncollected money 
        /// </summary>
        /// <param name="SemesterID">The unique ID of the semester</param>
        /// <returns>The DataTable of the all uncollected cashier money list of the selected semester</returns>
        public DataTable GetUncollectedCashierList(int SemesterID)
        {
            string strSQL = string.Empty;
            DataSet ds;
            try
            {
                strSQL = string.Empty;
                // Each result row is one employee, with the number of matching payments they
                // created in TotalTrans and the sum of pm_total in Total.
                strSQL += "Select em_id, em_number, em_name, count(*) as TotalTrans, sum(pm_total) as Total ";
                strSQL += "From ePayment ";
                // The left outer join keeps payments whose creator has no eEmployee row; these are
                // grouped together under null em_id, em_number and em_name.
                strSQL += "Left outer join eEmployee ON pm_createdBy = em_id ";
                // Only payments whose pm_cn_id is -1 are counted, and pm_se_id must match the
                // semester passed in.
                strSQL += "Where pm_cn_id = -1 ";
                strSQL += "AND pm_se_id = {0} ";
                strSQL += "Group By em_id, em_number, em_name ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID);
                }

                // No matching payments gives null, the same value returned after a logged failure.
                if (ds.Tables[0].Rows.Count > 0)
                    return (ds.Tables[0]);
                else
                    return (null);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return (null);
            }
            finally
            {
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }
    }
}
