/*
 * Wraps one remote RPC-style SOAP operation that submits a license activation request and returns
 * a string reply. The constructor fixes the endpoint. After that, LicenseActivation blocks for the
 * reply, while BeginLicenseActivation and EndLicenseActivation split the same call for
 * asynchronous use. All three share the operation name and a thirteen-value argument order that
 * must match the method signature.
 */
namespace EMSWS.LAComWR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LACom.cfcSoapBinding", Namespace="http://ialda.com")]
    public partial class LAComService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public LAComService(string theUrl) {
            // Null picks a built-in default address. Otherwise the endpoint file name is appended
            // directly to the supplied base, so the base must already end in a path separator: a
            // base ending in "/assets/" gives ".../assets/LACom.cfc".
            if ((theUrl == null)) {
                this.Url =  "http://ialda.com/sas/assets/LACom.cfc";
            }
            else {
                this.Url = theUrl + "LACom.cfc";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ialda.com", ResponseNamespace="http://ialda.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("LicenseActivationReturn")]
        public string LicenseActivation(string ACode, string SchoolName, double SchoolType, string AdminUser, string AdminPass, string ServerIP, string Address1, string Address2, string PCode, string Phone, string Fax, string Email, string Web) {
            // Values go into the array in declared parameter order because Invoke pairs them with
            // the method's parameters by position. Under RPC encoding, SchoolType is sent as a
            // double.
            object[] results = this.Invoke("LicenseActivation", new object[] {
                        ACode,
                        SchoolName,
                        SchoolType,
                        AdminUser,
                        AdminPass,
                        ServerIP,
                        Address1,
                        Address2,
                        PCode,
                        Phone,
                        Fax,
                        Email,
                        Web});
            // The return attribute names the reply element LicenseActivationReturn, and its value
            // arrives in slot 0 as a string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLicenseActivation(string ACode, string SchoolName, double SchoolType, string AdminUser, string AdminPass, string ServerIP, string Address1, string Address2, string PCode, string Phone, string Fax, string Email, string Web, System.AsyncCallback callback, object asyncState) {
            // Builds exactly the same thirteen-value array as the blocking call; the callback and
            // state ride alongside it.
            return this.BeginInvoke("LicenseActivation", new object[] {
                        ACode,
                        SchoolName,
                        SchoolType,
                        AdminUser,
                        AdminPass,
                        ServerIP,
                        Address1,
                        Address2,
                        PCode,
                        Phone,
                        Fax,
                        Email,
                        Web}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndLicenseActivation(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginLicenseActivation. It blocks until the reply
            // arrives and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
