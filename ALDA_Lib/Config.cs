using System.IO;
using System.Xml;

namespace ALDA_Lib
{
	/// <summary>
	/// Reads and writes the value attribute of the node an XPath selects in an XML settings file.
	/// </summary>
	public class Config
	{
		public string cfgFile;

		public string GetValue(string xpath)
		{
			XmlDocument document = new XmlDocument();
			document.Load(cfgFile);
			XmlElement node = document.SelectSingleNode(xpath) as XmlElement;
			return node == null ? string.Empty : node.GetAttribute("value");
		}

		public void SetValue(string xpath, string value)
		{
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			document.Load(cfgFile);
			XmlElement node = document.SelectSingleNode(xpath) as XmlElement;
			if (node == null)
				return;
			node.SetAttribute("value", value);
			document.Save(cfgFile);
		}
	}

	/// <summary>
	/// A setting of the program's own configuration, else of the web.config in the working
	/// folder (the one the setup wizard writes).
	/// </summary>
	internal static class Settings
	{
		internal static string Get(string key)
		{
			string value = System.Configuration.ConfigurationManager.AppSettings[key];
			if (value == null && File.Exists("web.config"))
			{
				Config config = new Config();
				config.cfgFile = "web.config";
				value = config.GetValue("//appSettings//add[@key='" + key + "']");
			}
			return value ?? string.Empty;
		}
	}
}
