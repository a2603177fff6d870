/*
 * Builds the database connection string from appSettings: DBType reads the RDBMS key, and
 * ConnectionString takes that name and passes the server, database, user and password settings to
 * the matching ALDA_Lib builder.
 */
using System;
using ALDA_Lib;
namespace EMSWS
{

	/// <summary>
	/// Summary description for AssemblyConfiguration.
	/// </summary>
	public sealed class AssemblyConfiguration
	{
		public AssemblyConfiguration()
		{
		}
		public static string DBType()
		{
			return System.Configuration.ConfigurationSettings.AppSettings["RDBMS"];
		}

		public static string ConnectionString(string dbtype)
		{
			string connectionstring = string.Empty;

			// Get Database connection information from the configuration file
			string server = System.Configuration.ConfigurationSettings.AppSettings["DATABASE.Server"];
			string database = System.Configuration.ConfigurationSettings.AppSettings["DATABASE.Database"];
			string username = System.Configuration.ConfigurationSettings.AppSettings["DATABASE.Username"];
			string password = System.Configuration.ConfigurationSettings.AppSettings["DATABASE.Password"];  
			
			// The match is exact and case-sensitive, so only "MySQL" selects the MySQL builder;
			// "mysql", an empty value or any other text goes to SQL Server, and a null dbtype
			// throws.
			if(dbtype.Equals("MySQL"))
                connectionstring=MySqlClient.GetMySQLConnectionString(server,database,username,password);
			else
                connectionstring=SqlClient.GetSQLServerConnectionString(server,database,username,password);

			// Return connectionstring
			return connectionstring;	
		}		
	}//end class
}//end namespace
