using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net;

using ALDA_Lib;

namespace SELRENO {
    /// <summary>
    /// <para>The <c>Helper</c> class contains static section of 
    /// the methods which are frequently used in this project.</para>
    /// <example>
    /// The following example get the configuration from App.config file.
    /// <code>
    /// string msg = SELRENO.Helper.GetValueByKey("Log.File.Path");
    /// </code>
    /// </example>
    /// </summary>
    public sealed class Helper {
        /// <summary>
        /// Get additional title message.
        /// </summary>
        /// <param name="counter">
        /// Total number process of PDF file.
        /// </param>
        /// <returns></returns>
        public static string GetTitleMessage(int counter) {
            // Any failure while formatting, such as a missing key or a format string whose
            // placeholders do not match, is swallowed, so callers get an empty string rather than
            // an exception.
            string retVal = string.Empty;
            try {
                // The configured text is a composite format string, so {0} is replaced by the
                // counter; for example "Processed {0} files" with 12 gives "Processed 12 files".
                retVal = string.Format(ConfigurationSettings.AppSettings["FrmTELLERA.Message.msgLableTitle"], counter);
            } catch {
            }
            return retVal;
        }

        /// <summary>
        /// Get value by key
        /// </summary>
        /// <param name="key">
        /// Configuration key name
        /// </param>
        /// <returns>
        /// Value from App.config
        /// </returns>
        public static string GetValueByKey(string key) {
            // Starts as empty, but a key that is absent from appSettings yields null rather than
            // empty, because the indexer returns null without throwing.
            string retVal = string.Empty;
            try {
                retVal = ConfigurationSettings.AppSettings[key];
            } catch {
            }
            return retVal;
        }

        /// <summary>
        /// Get text by control from App.config.
        /// </summary>
        /// <param name="ctl">Control on form.</param>
        /// <returns></returns>
        public static string GetTextByControl(Control ctl) {
            string retVal = string.Empty;
            try {
                // The control's Tag must hold the configuration key; a control with a null Tag
                // throws here and the caught exception leaves the result empty.
                retVal = ConfigurationSettings.AppSettings[ctl.Tag.ToString()];
            } catch {
            }
            return retVal;
        }

        /// <summary>
        /// Set proxy configuration to web reference
        /// </summary>
        /// <returns>Returns WebProxy object</returns>
        public static WebProxy GetProxyClient() {
            // Get configuration setting from web.config and create WebProxy class
            Config appConfig = new Config();
            // Settings are read from "web.config" through Config, not from the application's own
            // configuration used by the other helpers.
            appConfig.cfgFile = "web.config";
            WebProxy wsProxy = null;
            try {
                string useProxy = appConfig.GetValue("//appSettings//add[@key='Proxy.UseProxyServer']");
                string proxyServer = appConfig.GetValue("//appSettings//add[@key='Proxy.ProxyServer']");
                string proxyPort = appConfig.GetValue("//appSettings//add[@key='Proxy.Port']");
                string proxyUsername = appConfig.GetValue("//appSettings//add[@key='Proxy.ProxyUsername']");
                string proxyPassword = appConfig.GetValue("//appSettings//add[@key='Proxy.ProxyPassword']");

                // Only the exact string "1" turns the proxy on; any other value, including "true",
                // leaves the result null.
                if (useProxy.Equals("1")) {
                    if (proxyServer.Length > 0) {
                        if (proxyPort.Length > 0) {
                            string proxyString = "http://" + proxyServer + ":" + proxyPort;
                            // The false argument sends local addresses through the proxy as well.
                            wsProxy = new WebProxy(proxyString, false);

                            // Credentials are attached only when both user name and password are
                            // non-empty; otherwise the proxy is used without them.
                            if (!proxyUsername.Equals(string.Empty)
                                    && !proxyPassword.Equals(string.Empty)) {
                                wsProxy.Credentials = new NetworkCredential(proxyUsername, proxyPassword);
                            }
                        }
                    }
                }
                return wsProxy;
            } catch {
                // Any failure, including a missing key that makes a value null and throws on
                // Equals or Length, gives null, the same result as no proxy.
                return null;
            }
        }
    }
}
