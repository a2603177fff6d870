/*
 * Integration tests that run MySqlClient against a live MySQL-compatible database, plus one test
 * of Config. xUnit builds a fresh ClientTests instance for each test. The constructor therefore
 * opens a client and creates a private table, and Dispose drops the table and closes the client
 * after each test. The tests compare {0} placeholders filled with Encode output against @p0 bound
 * parameters, round-trip awkward strings through Encode, call Encode through a null reference, and
 * check the type COUNT(*) comes back as.
 */
using System;
using System.Data;
using System.IO;
using ALDA_Lib;
using Xunit;

namespace ALDA_Lib.Tests
{
	public class ClientTests : IDisposable
	{
		readonly MySqlClient client = new MySqlClient(TestDatabase.ConnectionString);
		/// <summary>
		/// Eight hex digits of a new GUID give each instance its own table name, such as
		/// tLib3f2a9c1b, so tests run side by side don't share rows.
		/// </summary>
		readonly string table = "tLib" + Guid.NewGuid().ToString("N").Substring(0, 8);

		public ClientTests()
		{
			client.Open();
			client.Execute("CREATE TABLE " + table + " (t_id INT AUTO_INCREMENT PRIMARY KEY, t_text VARCHAR(200), t_count INT)");
		}

		public void Dispose()
		{
			client.Execute("DROP TABLE " + table);
			client.Close();
		}

		[Fact]
		public void FormatPlacesAndBoundParametersBothReachTheDatabase()
		{
			// Execute returns the affected row count, 1 for each single-row insert. The first call
			// splices Encode's quoted literal into {0} and 7 into {1}; the second passes "bound"
			// and 8 as values for @p0 and @p1.
			Assert.Equal(1, client.Execute("INSERT INTO " + table + " (t_text, t_count) VALUES ({0}, {1})", client.Encode("filled"), 7));
			Assert.Equal(1, client.Execute("INSERT INTO " + table + " (t_text, t_count) VALUES (@p0, @p1)", "bound", 8));

			DataSet filled = client.Query("SELECT t_count FROM " + table + " WHERE t_text = {0}", client.Encode("filled"));
			DataSet bound = client.Query("SELECT t_count FROM " + table + " WHERE t_text = @p0", "bound");

			Assert.Equal(7, (int)filled.Tables[0].Rows[0]["t_count"]);
			Assert.Equal(8, (int)bound.Tables[0].Rows[0]["t_count"]);
		}

		[Fact]
		public void EncodedStringsReadBackUnchanged()
		{
			// Each string would break a naively quoted literal in its own way: an embedded quote,
			// a trailing backslash, injection-shaped text, an already doubled quote, non-ASCII
			// characters, and empty. Reading them back in t_id order, which is insertion order
			// under AUTO_INCREMENT, must give each one unchanged.
			string[] awkward = { "O'Brien", @"C:\temp\", @"\'; DROP TABLE x; --", "it''s", "naïve 学校", "" };
			foreach (string text in awkward)
				client.Execute("INSERT INTO " + table + " (t_text) VALUES ({0})", client.Encode(text));

			DataSet data = client.Query("SELECT t_text FROM " + table + " ORDER BY t_id");
			for (int i = 0; i < awkward.Length; i++)
				Assert.Equal(awkward[i], data.Tables[0].Rows[i]["t_text"]);
		}

		[Fact]
		public void EncodeAnswersOnAClientThatWasNeverCreated()
		{
			SqlClient never = null;
			// Calling through a null SqlClient reference succeeds without a NullReferenceException
			// only if Encode is an extension method. Single quotes are doubled inside the quotes,
			// and null becomes the unquoted NULL keyword.
			Assert.Equal("'a''b'", never.Encode("a'b"));
			Assert.Equal("NULL", never.Encode(null));
		}

		[Fact]
		public void CountsComeBackAsInt32()
		{
			// One insert with two value lists reuses @p0 and adds 2 rows. MySQL types COUNT(*) as
			// BIGINT, so the unboxing (int) cast below passes only if the client hands the value
			// back as Int32.
			client.Execute("INSERT INTO " + table + " (t_text) VALUES (@p0), (@p0)", "x");
			DataSet data = client.Query("SELECT COUNT(*) AS total FROM " + table);
			Assert.Equal(2, (int)data.Tables[0].Rows[0]["total"]);
		}
	}

	public class ConfigTests
	{
		[Fact]
		public void ValueIsWrittenAndReadBackByXPath()
		{
			string file = Path.GetTempFileName();
			// Two entries are written so the test can see that SetValue changes only the node its
			// XPath matches and leaves Other as it was.
			File.WriteAllText(file, "<configuration><appSettings><add key=\"RDBMS\" value=\"SQL\" /><add key=\"Other\" value=\"kept\" /></appSettings></configuration>");
			Config config = new Config();
			config.cfgFile = file;

			config.SetValue("//appSettings//add[@key='RDBMS']", "MySQL");

			Assert.Equal("MySQL", config.GetValue("//appSettings//add[@key='RDBMS']"));
			Assert.Equal("kept", config.GetValue("//appSettings//add[@key='Other']"));
			// A key with no matching node reads as string.Empty, not null.
			Assert.Equal(string.Empty, config.GetValue("//appSettings//add[@key='Missing']"));
			File.Delete(file);
		}
	}
}
