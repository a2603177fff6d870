using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace ALDA_Lib
{
	/// <summary>
	/// The part of SqlClient and MySqlClient that does not depend on the engine: the format
	/// places {n} are filled as the given SQL expects, and every argument is also bound as @pN.
	/// </summary>
	public abstract class DbClient
	{
		private readonly string connectionString;
		private DbConnection connection;

		protected DbClient(string connectionString)
		{
			this.connectionString = connectionString;
		}

		protected abstract DbConnection CreateConnection(string connectionString);
		protected abstract DbDataAdapter CreateAdapter(DbCommand command);
		protected virtual void Opened(DbConnection openConnection) { }
		protected virtual void Filled(DataSet data) { }

		public void Open()
		{
			if (connection == null)
				connection = CreateConnection(connectionString);
			if (connection.State != ConnectionState.Open)
			{
				connection.Open();
				Opened(connection);
			}
		}

		public void Close()
		{
			if (connection != null)
				connection.Close();
		}

		public DataSet Query(string format, params object[] args)
		{
			DataSet data = new DataSet();
			using (DbCommand command = Command(format, args))
				CreateAdapter(command).Fill(data);
			Filled(data);
			return data;
		}

		public int Execute(string format, params object[] args)
		{
			using (DbCommand command = Command(format, args))
				return command.ExecuteNonQuery();
		}

		private DbCommand Command(string format, object[] args)
		{
			Open();
			DbCommand command = connection.CreateCommand();
			command.CommandText = args != null && args.Length > 0
				? string.Format(CultureInfo.InvariantCulture, format, args) : format;
			for (int i = 0; args != null && i < args.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = args[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}

/// <summary>
/// In the global namespace, so that it is in scope where a file names the client types in full.
/// </summary>
public static class DbClientExtensions
{
	/// <summary>
	/// A complete quoted SQL literal. An extension method, so that it also answers on a client
	/// field that was never created (the given classes call sql.Encode on the MySQL path too);
	/// MySqlClient sessions run with NO_BACKSLASH_ESCAPES, so the literal reads back unchanged
	/// on both engines.
	/// </summary>
	public static string Encode(this ALDA_Lib.DbClient client, string value)
	{
		return value == null ? "NULL" : "'" + value.Replace("'", "''") + "'";
	}
}
