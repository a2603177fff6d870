/*
 * Wraps one remote RPC-style SOAP operation that sends activation details and returns a string
 * reply. The constructor fixes the endpoint. Activation then blocks for the reply, while
 * BeginActivation and EndActivation split the same call for asynchronous use. All three share the
 * operation name and a thirteen-value argument order that must stay aligned with the method
 * signature.
 */
namespace EMSWS.SasWR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActivationCom.cfcSoapBinding", Namespace="http://ialda.com")]
    public partial class ActivationComService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ActivationComService(string theUrl) {
            // Null picks a built-in default address. Otherwise "ActivationCom.cfc" is appended
            // straight onto the given base, so the base must end with a path separator: a base
            // ending in "/assets/" gives ".../assets/ActivationCom.cfc".
            if ((theUrl == null)) {
                this.Url =  "http://ialda.com/sas/assets/ActivationCom.cfc";
            }
            else {
                this.Url = theUrl + "ActivationCom.cfc";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ialda.com", ResponseNamespace="http://ialda.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("ActivationReturn")]
        public string Activation(string ACode, string SchoolName, double SchoolType, string AdminUser, string AdminPass, string ServerIP, string Address1, string Address2, string PCode, string Phone, string Fax, string Email, string Web) {
            // Invoke matches these values to the method's parameters by position, so the array
            // must keep the exact declared order. SchoolType is encoded as a double.
            object[] results = this.Invoke("Activation", new object[] {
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
            // The reply element is named ActivationReturn by the return attribute, and its value
            // comes back in slot 0 as a string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginActivation(string ACode, string SchoolName, double SchoolType, string AdminUser, string AdminPass, string ServerIP, string Address1, string Address2, string PCode, string Phone, string Fax, string Email, string Web, System.AsyncCallback callback, object asyncState) {
            // Sends the same thirteen values as Activation without waiting. The callback fires
            // when the reply is ready.
            return this.BeginInvoke("Activation", new object[] {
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
        public string EndActivation(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from BeginActivation. It waits if needed and rethrows
            // any fault from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
