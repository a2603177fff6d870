/*
 * Sends text messages and reads the account balance through a SOAP gateway proxy whose Url comes
 * from the SMS.Url setting when present. SendSMS and GetBalance each first connect with the
 * SMS.UserID and SMS.Password settings to get a connection id, then use it for one gateway
 * request.
 */
using System;
using System.Configuration;
using EMSWS.SMSWR;
using ALDA_Lib;

namespace EMSWS
{
    public class SMS
    {
        public EMSWS.SMSWR.SmsGatewayService gateway;

		//Constructor;
		public SMS()
		{
			gateway = new EMSWS.SMSWR.SmsGatewayService();
			// The ?? keeps the proxy's built-in Url when the setting is missing.
			gateway.Url = System.Configuration.ConfigurationSettings.AppSettings["SMS.Url"] ?? gateway.Url;
		}

		public void TestSMS()
		{
            string[] mobiles = new string[2];
            mobiles[0] = "0400000001";
            mobiles[1] = "0400000002";
            string message = "Hello, this SMS is sent by School Management System";
            string sender = "SMS";
			SendSMS(mobiles, message, sender);
		}

		public int SendSMS(string[] mobiles, string message, string sender)
		{
			string connectionID = GetConnectionID();
			// A null id means the connect failed and was already logged, so the send is skipped
			// and -1 is returned; 1 means the gateway calls completed without an exception.
			if (connectionID == null)
				return -1;
			try{
				
				BrandedSmsMessage smsMessage = new BrandedSmsMessage();
				smsMessage.message = message;
				smsMessage.mobiles = mobiles;
				smsMessage.senderId = sender;
				smsMessage.sendDate = System.DateTime.Today;
			    
				gateway.sendBrandedSmsMessage(connectionID, smsMessage);
				gateway.disconnect(connectionID);
				return 1;
			}
			catch(Exception ex){
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
		}

		public double GetBalance()
		{
			string connectionID = GetConnectionID();
			if (connectionID == null)
				return -1;

			try
			{
				//get the current balance
				double balance = gateway.getCurrentBalance(connectionID);
				return balance;
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// A failed connect yields -1, but a failed balance request yields 0.
				return 0;
			}
		}
		
		private string GetConnectionID()
		{
			try
			{
				string userID = System.Configuration.ConfigurationSettings.AppSettings["SMS.UserID"];
				string password = System.Configuration.ConfigurationSettings.AppSettings["SMS.Password"];	
								
				string connectionID = gateway.connect(userID, password);
				return connectionID;
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return null;
			}			
		}
	}
}
