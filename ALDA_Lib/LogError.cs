using System;
using System.IO;

namespace ALDA_Lib
{
	/// <summary>
	/// Appends error messages to the log file (setting Log.File.Path, else error.log beside the program).
	/// </summary>
	public static class LogError
	{
		private static readonly object fileLock = new object();

		public static void Write(string message)
		{
			try
			{
				string path = System.Configuration.ConfigurationManager.AppSettings["Log.File.Path"];
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
				lock (fileLock)
					File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
			}
			catch
			{
			}
		}
	}
}
