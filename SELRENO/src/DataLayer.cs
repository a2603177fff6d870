/*
 * Sends activation details to the activation web service at the given URL, going through Helper's
 * proxy when it returns one, and gives back the service's string reply.
 */
using System;
using System.Net;

namespace SELRENO
{
	/// <summary>
	/// Calls the activation server through the server's SasWR proxy.
	/// </summary>
	public class DataLayer
	{
		public string Activation(string code, string name, int type, string user, string pass, string ip, string address1, string address2, string pcode, string phone1, string fax, string email, string web, string url)
		{
			EMSWS.SasWR.ActivationComService service = new EMSWS.SasWR.ActivationComService(url);
			WebProxy proxy = Helper.GetProxyClient();
			// With no proxy, the service client keeps its own default connection settings.
			if (proxy != null)
			{
				service.Proxy = proxy;
			}
			// url only picks the endpoint; every other argument is passed on in the same order.
			return service.Activation(code, name, type, user, pass, ip, address1, address2, pcode, phone1, fax, email, web);
		}
	}
}
