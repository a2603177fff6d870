/*
 * Generates batches of random 16-digit keys and inserts each as a new row of the xUnit table, on
 * MySQL or SQL Server as configured. AddUnit draws two numbers per key from a cryptographic
 * generator through NextKeyPart, left-pads each to eight digits and joins them. It counts the
 * inserts that report affected rows and returns that count, or -1 if anything throws. The
 * connection is closed in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Summary description for xUnitDB.
	/// </summary>
	public class xUnitDB
	{
        /// <summary>
        /// The exact string "MySQL" selects the MySQL client; any other value selects the SQL
        /// Server one, and only that client is created.
        /// </summary>
        string dbtype;
        SqlClient sql;
        MySqlClient msql;
       
        public xUnitDB()
		{
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Reads four random bytes as an unsigned 32-bit value and reduces it modulo maxValue,
        /// giving a result from 0 to maxValue - 1. A maxValue of 0 throws DivideByZeroException.
        /// </summary>
        private static int NextKeyPart(RandomNumberGenerator rng, int maxValue)
        {
            byte[] buffer = new byte[4];
            rng.GetBytes(buffer);
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
        }

        /// <summary>
        /// Returns the number of keys inserted. That number is 0 when total is zero or negative,
        /// because the loop never runs.
        /// </summary>
        public int AddUnit(int total)
        {
            try
            {
                string tsql = string.Empty;
                tsql = "INSERT INTO xUnit (";
                tsql += "unit_key ";
                tsql += ") VALUES ( ";
                tsql += "{0} ";
                tsql += ")";

                int result = -1;
                int inserted = 0;
                // One generator serves the whole batch.
                RandomNumberGenerator rng = RandomNumberGenerator.Create();
                for (int i = 0; i < total; i++)
                {
                    // With maxValue 99999999, each part lies between 0 and 99999998, so it never
                    // has more than eight digits.
                    int numb = NextKeyPart(rng, 99999999);
                    string keybatch1 = numb.ToString();

                    numb = NextKeyPart(rng, 99999999);
                    string keybatch2 = numb.ToString();

                    string keyBatch1Val = keybatch1.Length.ToString();
                    // Left-pads the first part to exactly eight characters: 4271 has length 4 and
                    // becomes 00004271. An eight-digit value matches no case and is kept as is.
                    switch (keyBatch1Val)
                    {
                        case "1":
                            keybatch1 = "0000000" + keybatch1;
                            break;
                        case "2":
                            keybatch1 = "000000" + keybatch1;
                            break;
                        case "3":
                            keybatch1 = "00000" + keybatch1;
                            break;
                        case "4":
                            keybatch1 = "0000" + keybatch1;
                            break;
                        case "5":
                            keybatch1 = "000" + keybatch1;
                            break;
                        case "6":
                            keybatch1 = "00" + keybatch1;
                            break;
                        case "7":
                            keybatch1 = "0" + keybatch1;
                            break;
                    }

                    string keyBatch2Val = keybatch2.Length.ToString();
                    // Applies the same eight-digit padding to the second part.
                    switch (keyBatch2Val)
                    {
                        case "1":
                            keybatch2 = "0000000" + keybatch2;
                            break;
                        case "2":
                            keybatch2 = "000000" + keybatch2;
                            break;
                        case "3":
                            keybatch2 = "00000" + keybatch2;
                            break;
                        case "4":
                            keybatch2 = "0000" + keybatch2;
                            break;
                        case "5":
                            keybatch2 = "000" + keybatch2;
                            break;
                        case "6":
                            keybatch2 = "00" + keybatch2;
                            break;
                        case "7":
                            keybatch2 = "0" + keybatch2;
                            break;
                    }
                    // Joining two eight-digit parts gives a 16-character key made only of digits.
                    string keycode = keybatch1 + keybatch2;

                    if (dbtype.Equals("MySQL"))
                    {
                        msql.Open();
                        result = msql.Execute(tsql, sql.Encode(keycode));
                    }
                    else
                    {
                        sql.Open();
                        // The key passes through Encode before it fills the {0} placeholder.
                        result = sql.Execute(tsql, sql.Encode(keycode));
                    }

                    // Only inserts that report at least one affected row are counted. A zero
                    // result is skipped without stopping the batch.
                    if (result > 0)
                        inserted += 1;
                }

                return inserted;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                // On an exception the partial count is dropped and -1 is returned, though rows
                // inserted before the failure remain in the table.
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }
	}
}
