// Stand-in for AxSHDocVw.AxWebBrowser (Internet Explorer's WebBrowser ActiveX, Windows COM only):
// a read-only text box that fetches the page (http:// or a file path) and shows its text without markup.
using System;
using System.ComponentModel;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : TextBox, ISupportInitialize
	{
		private WebClient client;

		public ContainerControl ContainingControl;
		public AxHost.State OcxState;

		public AxWebBrowser()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Vertical;
		}

		public void BeginInit() { }

		public void EndInit() { }

		/// <summary>
		/// Flags, TargetFrameName, PostData and Headers are ignored here, unlike the WebBrowser
		/// control, which targets the named frame, posts PostData and sends Headers with the
		/// request.
		/// </summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			if (client != null) client.CancelAsync();
			client = new WebClient();
			client.Encoding = System.Text.Encoding.UTF8;
			client.DownloadStringCompleted += Loaded;
			Text = URL;
			try
			{
				client.DownloadStringAsync(new Uri(URL));
			}
			catch (Exception ex)
			{
				Text = URL + "\r\n" + ex.Message;
			}
		}

		private void Loaded(object sender, DownloadStringCompletedEventArgs e)
		{
			if (sender == client && !e.Cancelled) Text = e.Error != null ? e.Error.Message : ToText(e.Result);
		}

		private static string ToText(string html)
		{
			string text = Regex.Replace(html, @"<(script|style)[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<(br|/p|/div|/tr|/li|/h\d|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			text = Regex.Replace(text, @"[ \t\r]+", " ");
			return Regex.Replace(text, @"\s*\n\s*", "\r\n").Trim();
		}
	}
}
