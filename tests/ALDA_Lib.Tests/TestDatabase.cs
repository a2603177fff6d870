using System;
using ALDA_Lib;

namespace ALDA_Lib.Tests
{
	/// <summary>
	/// The MariaDB that scripts/db-start.sh starts (scripts/env.sh holds the same defaults).
	/// </summary>
	public static class TestDatabase
	{
		static string Env(string name, string fallback)
		{
			return Environment.GetEnvironmentVariable(name) ?? fallback;
		}

		public static string ConnectionString
		{
			get
			{
				return MySqlClient.GetMySQLConnectionString("127.0.0.1:" + Env("EMS_DB_PORT", "13306"),
					Env("EMS_DB_NAME", "ems"), Env("EMS_DB_USER", "ems"), Env("EMS_DB_PASS", "ems"));
			}
		}
	}
}
