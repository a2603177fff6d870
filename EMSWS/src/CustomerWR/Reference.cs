/*
 * Provides a SOAP client for a customer web service, plus the Customer record it exchanges.
 * CustomerWS inherits HTTP transport, XML serialization and fault handling from
 * SoapHttpClientProtocol. Each remote operation appears three times: as a blocking call, and as a
 * Begin/End pair for asynchronous use. Every method packs its arguments into an object array in
 * the same order as its parameters, and reads the single return value from slot 0 of the result
 * array. Customer is a plain set of public fields that XmlSerializer maps element by element to
 * and from the service's namespace.
 */
namespace EMSWS.CustomerWR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CustomerWSSoap", Namespace="http://www.selvanex.cjb.net")]
    public partial class CustomerWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public CustomerWS(string theUrl) {
            // A null argument selects the built-in local endpoint. Any other value, including an
            // empty string, becomes the Url unchanged with no suffix added, so callers must pass
            // the full address of the service page.
            if ((theUrl == null)) {
                this.Url =  "http://localhost/EMSWS/CustomerWS.asmx";
            }
            else {
                this.Url = theUrl;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selvanex.cjb.net/GetCustomerList", RequestNamespace="http://www.selvanex.cjb.net", ResponseNamespace="http://www.selvanex.cjb.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer[] GetCustomerList(string ticket) {
            // Invoke finds the SOAP attributes through the method named in this string, so the
            // string must stay equal to the method's name. In wrapped document style the single
            // string argument travels inside a GetCustomerList request element.
            object[] results = this.Invoke("GetCustomerList", new object[] {
                        ticket});
            // Slot 0 holds the deserialized return value, and the cast passes a null through
            // unchanged, so callers should be ready for a null array.
            return ((Customer[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCustomerList(string ticket, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback runs when the reply arrives,
            // and asyncState is available from the returned IAsyncResult.
            return this.BeginInvoke("GetCustomerList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <remarks/>
        public Customer[] EndGetCustomerList(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginGetCustomerList. EndInvoke waits if
            // the call is still running and rethrows any SOAP fault or transport error from the
            // request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Customer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selvanex.cjb.net/CustomerActivation", RequestNamespace="http://www.selvanex.cjb.net", ResponseNamespace="http://www.selvanex.cjb.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CustomerActivation(Customer aCustomer) {
            // The whole Customer object is serialized as one parameter, so every public field goes
            // into the request body, including unset DateTime fields at their default value.
            object[] results = this.Invoke("CustomerActivation", new object[] {
                        aCustomer});
            // The int result is unboxed from slot 0, so a reply that did not deserialize to an int
            // would throw here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCustomerActivation(Customer aCustomer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CustomerActivation", new object[] {
                        aCustomer}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCustomerActivation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selvanex.cjb.net/UpdateCustomerUserPass", RequestNamespace="http://www.selvanex.cjb.net", ResponseNamespace="http://www.selvanex.cjb.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCustomerUserPass(string code, string user, string pass) {
            // The three strings are matched to the parameters code, user and pass by position, so
            // reordering the array would send each value under the wrong element name.
            object[] results = this.Invoke("UpdateCustomerUserPass", new object[] {
                        code,
                        user,
                        pass});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateCustomerUserPass(string code, string user, string pass, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateCustomerUserPass", new object[] {
                        code,
                        user,
                        pass}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateCustomerUserPass(System.IAsyncResult asyncResult) {
            // Must pair with BeginUpdateCustomerUserPass; any fault from the call surfaces here
            // rather than in the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selvanex.cjb.net")]
    public partial class Customer {
        
        /// <remarks/>
        public string CustomerCode;
        
        /// <remarks/>
        public int CustomerLicense;
        
        /// <remarks/>
        public int CustomerLicenseType;
        
        /// <remarks/>
        public System.DateTime CustomerCreateDate;
        
        /// <remarks/>
        public int CustomerCreatedBy;
        
        /// <remarks/>
        public System.DateTime CustomerModifyDate;
        
        /// <remarks/>
        public int CustomerModifiedBy;
        
        /// <remarks/>
        public string CustomerName;
        
        /// <remarks/>
        public string CustomerAdminUser;
        
        /// <remarks/>
        public string CustomerAdminPass;
        
        /// <remarks/>
        public string CustomerServerIP;
        
        /// <remarks/>
        public string CustomerAddress1;
        
        /// <remarks/>
        public string CustomerAddress2;
        
        /// <remarks/>
        public string CustomerPostCode;
        
        /// <remarks/>
        public string CustomerPhone;
        
        /// <remarks/>
        public string CustomerFax;
        
        /// <remarks/>
        public string CustomerEmail;
        
        /// <remarks/>
        public string CustomerWeb;
        
        /// <remarks/>
        public System.DateTime CustomerActivateDate;
        
        /// <remarks/>
        public System.DateTime CustomerActivateModifyDate;
        
        /// <remarks/>
        public int CustomerStatus;
    }
}
