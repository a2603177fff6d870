/*
 * Gives DbClient the SqlConnection and SqlDataAdapter of System.Data.SqlClient. It has no
 * post-open or post-fill step, so results keep their native column types.
 */
using System.Data.Common;

namespace ALDA_Lib
{
	/// <summary>
	/// Microsoft SQL Server client.
	/// </summary>
	public class SqlClient : DbClient
	{
		public SqlClient(string connectionString) : base(connectionString) { }

		/// <summary>
		/// The server string goes to DataSource unchanged, so a named instance or a comma port form
		/// passes through as written; login is by SQL user and password.
		/// </summary>
		public static string GetSQLServerConnectionString(string server, string database, string username, string password)
		{
			System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
			builder.DataSource = server;
			builder.InitialCatalog = database;
			builder.UserID = username;
			builder.Password = password;
			return builder.ConnectionString;
		}

		protected override DbConnection CreateConnection(string connectionString)
		{
			return new System.Data.SqlClient.SqlConnection(connectionString);
		}

		protected override DbDataAdapter CreateAdapter(DbCommand command)
		{
			return new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)command);
		}
	}
}
