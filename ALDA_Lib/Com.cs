/*
 * Builds service and page addresses, reads proxy settings, finds a local IPv4 address, counts
 * calendar days, checks whether a URL answers and makes random tokens. GetProxyClient reads its
 * settings again on every call, and IsInternetConnected uses it for each probe. Internet wraps
 * that probe with the Url.Google setting and a 10-second timeout.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace ALDA_Lib
{
	/// <summary>
	/// Addresses, proxy and network helpers shared by the programs.
	/// </summary>
	public static class Com
	{
		public static string GetURL(string server, string path, string serviceName)
		{
			return "http://" + Join(server, path, serviceName) + ".asmx";
		}

		public static string GetWebURL(string server, string path, string page, string ticket, string id)
		{
			return "http://" + Join(server, path, page) + ".aspx?TICKET=" + Uri.EscapeDataString(ticket ?? string.Empty) + "&xID=" + Uri.EscapeDataString(id ?? string.Empty);
		}

		private static string Join(params string[] parts)
		{
			string joined = string.Empty;
			foreach (string part in parts)
			{
				string trimmed = (part ?? string.Empty).Trim('/');
				if (trimmed.Length > 0)
					joined += (joined.Length > 0 ? "/" : string.Empty) + trimmed;
			}
			return joined;
		}

		/// <summary>
		/// The proxy of the Proxy.* settings, or null when none is to be used. They are read afresh from
		/// the program's configuration file, so a proxy just written there is used at once.
		/// </summary>
		public static WebProxy GetProxyClient()
		{
			Config config = new Config();
			config.cfgFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			// When the configuration file exists, only it is read, and a key it lacks gives an
			// empty string. Settings.Get is used only when the file is absent.
			Func<string, string> get = key => System.IO.File.Exists(config.cfgFile) ? config.GetValue("//appSettings//add[@key='" + key + "']") : Settings.Get(key);
			if (get("Proxy.UseProxyServer") != "1" || get("Proxy.ProxyServer") == string.Empty || get("Proxy.Port") == string.Empty)
				return null;
			WebProxy proxy = new WebProxy(get("Proxy.ProxyServer"), int.Parse(get("Proxy.Port")));
			if (get("Proxy.ProxyUsername") != string.Empty && get("Proxy.ProxyPassword") != string.Empty)
				proxy.Credentials = new NetworkCredential(get("Proxy.ProxyUsername"), get("Proxy.ProxyPassword"));
			return proxy;
		}

		public static string GetIP()
		{
			foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
				if (address.AddressFamily == AddressFamily.InterNetwork)
					return address.ToString();
			// If the host has no IPv4 address, the loopback address is returned.
			return "127.0.0.1";
		}

		public static int GetDaysBetweenDates(DateTime from, DateTime to)
		{
			// The time of day is dropped, so 23:59 to 00:01 the next day counts as 1. If to is
			// earlier than from, the result is negative.
			return (int)(to.Date - from.Date).TotalDays;
		}

		public static bool IsInternetConnected(string url, int timeoutSeconds)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Timeout = timeoutSeconds * 1000;
				WebProxy proxy = GetProxyClient();
				if (proxy != null)
					request.Proxy = proxy;
				using (request.GetResponse())
					return true;
			}
			catch (WebException ex)
			{
				// An HTTP error such as a 404 still counts as connected because a server answered.
				// Timeouts and name failures carry no response and give false.
				return ex.Response != null;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	public static class Internet
	{
		/// <summary>
		/// Whether the address of the Url.Google setting answers.
		/// </summary>
		public static bool IsConnectedToInternet()
		{
			return Com.IsInternetConnected(Settings.Get("Url.Google"), 10);
		}
	}

	public static class Password
	{
		private const string Characters = "abcdefghijkmnpqrstuvwxyz23456789";

		/// <summary>
		/// A random alphanumeric token of eight characters.
		/// </summary>
		public static string Generate()
		{
			byte[] random = new byte[8];
			using (System.Security.Cryptography.RandomNumberGenerator generator = System.Security.Cryptography.RandomNumberGenerator.Create())
				generator.GetBytes(random);
			char[] token = new char[random.Length];
			for (int i = 0; i < random.Length; i++)
				token[i] = Characters[random[i] % Characters.Length];
			return new string(token);
		}
	}
}
