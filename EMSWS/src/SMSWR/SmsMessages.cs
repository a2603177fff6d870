using System;
using System.Web.Services;
using System.Xml.Serialization;

namespace EMSWS.SMSWR
{
	/// <remarks/>
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(TwoWaySmsMessage))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(BrandedSmsMessage))]
	[System.Xml.Serialization.SoapTypeAttribute("SmsMessage", "urn:SmsGateway")]
	public abstract class SmsMessage
	{
		/// <remarks/>
		public System.DateTime sendDate;

		/// <remarks/>
		public string[] mobiles;

		/// <remarks/>
		public string message;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("BrandedSmsMessage", "urn:SmsGateway")]
	public class BrandedSmsMessage : SmsMessage
	{
		/// <remarks/>
		public string senderId;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("TwoWaySmsMessage", "urn:SmsGateway")]
	public class TwoWaySmsMessage : SmsMessage
	{
		/// <remarks/>
		public string messageId;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("InboundSmsMessage", "urn:SmsGateway")]
	public class InboundSmsMessage
	{
		/// <remarks/>
		public long when;

		/// <remarks/>
		public string inboundNumber;

		/// <remarks/>
		public string mobile;

		/// <remarks/>
		public string message;
	}

	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("SmsReply", "urn:SmsGateway")]
	public class SmsReply
	{
		/// <remarks/>
		public long when;

		/// <remarks/>
		public string mobile;

		/// <remarks/>
		public string message;

		/// <remarks/>
		public string messageId;
	}
}
