/*
 * Gives DbClient the MySqlConnector connection, adapter and connection-string builder. It adds two
 * steps of its own: each newly opened connection gets NO_BACKSLASH_ESCAPES in its session, and
 * each filled DataSet has its long columns narrowed to int, so that callers see the same types as
 * on SQL Server.
 */
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace ALDA_Lib
{
	/// <summary>
	/// MySQL / MariaDB client (MySqlConnector).
	/// </summary>
	public class MySqlClient : DbClient
	{
		public MySqlClient(string connectionString) : base(connectionString) { }

		public static string GetMySQLConnectionString(string server, string database, string username, string password)
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
			// A "host:port" form is split, so "dbhost:3307" gives Server dbhost and Port 3307.
			// Without a colon only Server is set, and a non-numeric port throws from uint.Parse.
			string[] hostPort = (server ?? string.Empty).Split(':');
			builder.Server = hostPort[0];
			if (hostPort.Length > 1)
				builder.Port = uint.Parse(hostPort[1]);
			builder.Database = database;
			builder.UserID = username;
			builder.Password = password;
			builder.CharacterSet = "utf8mb4";
			builder.AllowUserVariables = true;
			builder.TreatTinyAsBoolean = false;
			builder.ConvertZeroDateTime = true;
			builder.NoBackslashEscapes = true;
			return builder.ConnectionString;
		}

		protected override DbConnection CreateConnection(string connectionString)
		{
			return new MySqlConnection(connectionString);
		}

		protected override DbDataAdapter CreateAdapter(DbCommand command)
		{
			return new MySqlDataAdapter((MySqlCommand)command);
		}

		protected override void Opened(DbConnection openConnection)
		{
			using (DbCommand command = openConnection.CreateCommand())
			{
				// The mode is appended to the session's current sql_mode rather than replacing it,
				// so the other modes stay on. Backslashes then read as plain characters, which
				// Encode's doubled-quote literals rely on.
				command.CommandText = "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')";
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// COUNT(*) comes back as BIGINT from MariaDB; the callers read counts with (int).
		/// </summary>
		protected override void Filled(DataSet data)
		{
			// The tables are taken out and the collection cleared first. Each table is then cloned
			// empty so that its long columns can switch to int before any row exists, and its rows
			// are imported, which converts each value.
			DataTable[] tables = new DataTable[data.Tables.Count];
			data.Tables.CopyTo(tables, 0);
			data.Tables.Clear();
			foreach (DataTable table in tables)
			{
				DataTable narrow = table.Clone();
				foreach (DataColumn column in narrow.Columns)
					if (column.DataType == typeof(long))
						column.DataType = typeof(int);
				foreach (DataRow row in table.Rows)
					narrow.ImportRow(row);
				data.Tables.Add(narrow);
			}
		}
	}
}
