/*
 * Counts sessions per subject and class for one grade, against MySQL or SQL Server depending on
 * the configured database type. The constructor builds only the matching client, and the query
 * method opens that client, runs its query and closes it in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Reflection;
using System.Security.Cryptography;

using System.Net.Mail;

namespace EMSWS
{
	public class SessionGroupDB
	{
		private string dbtype;
		/// <summary>
		/// Only one of sql and msql is created; the other stays null.
		/// </summary>
		private ALDA_Lib.SqlClient sql;
		private ALDA_Lib.MySqlClient msql;
		
		
		public SessionGroupDB()
		{
			dbtype = AssemblyConfiguration.DBType();
			// Any value other than "MySQL" selects the SQL Server client.
			if (dbtype.Equals("MySQL")) {
				msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			} else {
				sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			}
		}
		
		/// <summary>
		/// Returns null both for no matching rows and after any logged exception, so callers cannot
		/// tell them apart.
		/// </summary>
		public DataTable GetSessionGroupListByGrade(int GradeID)
		{
			string sqlstr;
			DataSet Ds;

			try {
				sqlstr = string.Empty;
				sqlstr += "Select of_su_id, cl_id, count(*) as total ";
				sqlstr += "From eSession ";
				sqlstr += "Left outer join eDay ON sn_dy_id = dy_id ";
				sqlstr += "Left outer join eOffer ON sn_of_id = of_id ";
				sqlstr += "Left outer join eClass ON of_cl_id = cl_id ";
				sqlstr += "Where cl_gr_id = {0} ";
				// Limits the count to days in timetables with ti_status = 1 for classes in the
				// same grade.
				sqlstr += "AND dy_ti_id IN ";
				sqlstr += "(Select ti_id FROM eTimetable ";
				sqlstr += "Left outer join eClass ON ti_cl_id = cl_id ";
				sqlstr += "Where cl_gr_id = {0} ";
				sqlstr += "AND ti_status = 1) ";
				// Gives one row per subject and class, with its session total.
				sqlstr += "Group By of_su_id, cl_id ";
				sqlstr += "Order By cl_id, of_su_id ";
				if (dbtype.Equals("MySQL")) {
					msql.Open();
					Ds =  msql.Query(sqlstr, GradeID);
				} else {
					sql.Open();
					Ds =  sql.Query(sqlstr,GradeID);
				}
				
				if (Ds.Tables[0].Rows.Count > 0) {
					return Ds.Tables[0];
				} else {
					return null;
				}
			} catch (Exception ex) { 
				ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace); 
				return null;
			} finally {
				// Closes the connection whether the query succeeded or threw.
				if (dbtype.Equals("MySQL")) {
					msql.Close();
				} else {
					sql.Close();
				}
			}
		}
		
	}
	
}
