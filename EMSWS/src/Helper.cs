/*
 * Reads one appSettings value by key, returning null when the key is absent and an empty string if
 * the read throws.
 */
using System.Configuration;

namespace EMSWS
{
	/// <summary>
	/// Summary description for Helper.
	/// </summary>
	public sealed class Helper
	{
		public Helper()
		{
	
		}

		public static string GetValueByKey(string key)
		{
			string retval = string.Empty;
			try
			{
				retval=System.Configuration.ConfigurationSettings.AppSettings[key];
			}
			catch
			{};
			return retval;
		}
	}
}
