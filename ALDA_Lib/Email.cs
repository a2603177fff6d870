/*
 * Builds one message from the Email.* settings and sends it over SMTP. It returns 1 on success and
 * -1 after logging any failure, a bad setting included.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace ALDA_Lib
{
	/// <summary>
	/// Sends mail through the SMTP server of the Email.* settings.
	/// </summary>
	public static class Email
	{
		public static int sendMail(string fromName, string to, string cc, string bcc, string subject, string body)
		{
			try
			{
				string account = Settings.Get("Email.FromAccount");
				MailMessage message = new MailMessage(new MailAddress(account, fromName), new MailAddress(to));
				if (!string.IsNullOrEmpty(cc))
					message.CC.Add(cc);
				if (!string.IsNullOrEmpty(bcc))
					message.Bcc.Add(bcc);
				message.Subject = subject;
				message.Body = body;
				// Settings.Get gives an empty string for an unset Email.Port, so int.Parse throws
				// and the catch returns -1.
				SmtpClient client = new SmtpClient(Settings.Get("Email.SmtpServer"), int.Parse(Settings.Get("Email.Port")));
				client.EnableSsl = Settings.Get("Email.SSL").ToLower() == "true";
				// Credentials are set only when a password is configured, and the sender account
				// is also the login name.
				if (!string.IsNullOrEmpty(Settings.Get("Email.Password")))
					client.Credentials = new NetworkCredential(account, Settings.Get("Email.Password"));
				client.Send(message);
				return 1;
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
		}
	}
}
