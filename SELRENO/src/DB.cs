/*
 * Gives the setup wizard its database operations: reading levels and row counts, storing the
 * school record and license, and creating or clearing user accounts. The constructor reads the
 * server, database, credentials and engine from web.config once and keeps a single client. Each
 * method then opens that client, runs one statement and closes it in finally, so the methods can
 * be called in any order. Failures are logged and become -1 for counts and writes, or null for the
 * level table.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace SELRENO
{
	/// <summary>
	/// The wizard's database calls, on the database named in the web.config it has just written.
	/// </summary>
	public class DB
	{
		ALDA_Lib.DbClient client;

		public DB()
		{
			Config config = new Config();
			config.cfgFile = "web.config";
			string server = config.GetValue("//appSettings//add[@key='DATABASE.Server']");
			string database = config.GetValue("//appSettings//add[@key='DATABASE.Database']");
			string username = config.GetValue("//appSettings//add[@key='DATABASE.Username']");
			string password = config.GetValue("//appSettings//add[@key='DATABASE.Password']");
			// Only the exact text MySQL selects the MySQL client; any other value falls back to
			// SQL Server.
			if (config.GetValue("//appSettings//add[@key='RDBMS']").Equals("MySQL"))
				client = new MySqlClient(MySqlClient.GetMySQLConnectionString(server, database, username, password));
			else
				client = new SqlClient(SqlClient.GetSQLServerConnectionString(server, database, username, password));
		}

		public DataTable GetLevelList()
		{
			try
			{
				client.Open();
				DataSet theData = client.Query("select * from eLevel");
				// An empty level table is returned as null, the same value a failure returns.
				if (theData.Tables[0].Rows.Count > 0)
					return theData.Tables[0];
				else
					return null;
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return null;
			}
			finally
			{
				client.Close();
			}
		}

		public int GetCounterByTable(string tblName)
		{
			try
			{
				client.Open();
				DataSet theData = client.Query("select count(*) from " + tblName);
				return (int)theData.Tables[0].Rows[0][0];
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
			finally
			{
				client.Close();
			}
		}

		public int UpdateSchoolLicense(string days, string users)
		{
			// Both values pass through DataProtection.ProtectData before they are stored. The
			// statement has no WHERE, so every syscon row gets them along with a new start date.
			return Execute("UPDATE syscon SET co_license = @p0, co_license2 = @p1, co_staDate = @p2", DataProtection.ProtectData(days), DataProtection.ProtectData(users), DateTime.Now);
		}

		public int UnlockSchoolLicense()
		{
			return Execute("UPDATE syscon SET co_lock = 0, co_checkDate = NULL");
		}

		public int CreateAdminUserAccount(string user, string pass)
		{
			// @p2 is the current time, reused for the start, create and modify dates, and @p3 ends
			// the account twelve months later. The account gets type 1, every access flag set and
			// status 1.
			return Execute("INSERT INTO eUser (us_type, us_f_id, us_loginName, us_loginPass, us_staDate, us_endDate, us_passLength, us_passLife, us_earlyRenew, us_forceChange, "
				+ "us_accessTeaching, us_accessHR, us_accessStudent, us_accessAccounting, us_accessAdmin, us_accessOffice, us_status, us_CreatedBy, us_modifiedBy, us_createDate, us_modifyDate, us_online, us_count) "
				+ "VALUES (1, 0, @p0, @p1, @p2, @p3, 6, 90, 14, 0, 1, 1, 1, 1, 1, 1, 1, 0, 0, @p2, @p2, 0, 0)", user, pass, DateTime.Now, DateTime.Now.AddMonths(12));
		}

		public int DeleteAllUserAccount()
		{
			return Execute("DELETE FROM eUser");
		}

		public int AddSchool(School theSchool)
		{
			return Execute("INSERT INTO syscon (co_name, co_address1, co_address2, co_pcode, co_phone1, co_fax, co_email, co_web, co_license, co_license2, co_type, co_ShowSemesters, co_emailEnable, co_smsEnable, co_staDate) "
				+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, 0, 0, 0, @p11)",
				theSchool.SchoolName, theSchool.SchoolAddress1, theSchool.SchoolAddress2, theSchool.SchoolPostCode, theSchool.SchoolPhone1, theSchool.SchoolFax, theSchool.SchoolEmail, theSchool.SchoolWeb,
				DataProtection.ProtectData(theSchool.SchoolLicense), DataProtection.ProtectData(theSchool.SchoolLicense2), theSchool.SchoolType, DateTime.Now);
		}

		private int Execute(string strSQL, params object[] args)
		{
			try
			{
				client.Open();
				return client.Execute(strSQL, args);
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
			finally
			{
				client.Close();
			}
		}
	}
}
