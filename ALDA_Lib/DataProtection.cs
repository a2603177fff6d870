/*
 * Turns text into base64 of DPAPI-protected bytes and back, bound to the machine through the
 * LocalMachine scope and with no extra entropy. Unprotect never throws: any failure is logged and
 * gives an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ALDA_Lib
{
	/// <summary>
	/// Machine-bound protection of stored values (the school licence), as base64 text.
	/// </summary>
	public static class DataProtection
	{
		public static string ProtectData(string data)
		{
			byte[] protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(data ?? string.Empty), null, DataProtectionScope.LocalMachine);
			return Convert.ToBase64String(protectedBytes);
		}

		public static string UnprotectData(string data)
		{
			try
			{
				// Bad base64, or bytes protected on another machine, throw here and end in the
				// catch.
				byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(data ?? string.Empty), null, DataProtectionScope.LocalMachine);
				return Encoding.UTF8.GetString(plain);
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return string.Empty;
			}
		}
	}
}
