/*
 * Client proxy for a SOAP web service: each public method packs its arguments into an object array
 * and passes it, with the operation name, to the SoapHttpClientProtocol base class. The base class
 * serializes an RPC-encoded request, posts it over HTTP to Url and deserializes the reply, and the
 * method then casts the first result element to its declared return type. Each operation has three
 * forms: a blocking call, a Begin method that starts the same request asynchronously, and an End
 * method that waits for and unpacks it. Apart from the endpoint and settings inherited from the
 * base class the instance holds no state, and the only call order enforced here is pairing each
 * End with its Begin.
 */
namespace EMSWS.SMSWR {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Stepping in the debugger passes over these members instead of entering them. The binding
    /// name and urn:SmsGateway namespace are what the serializer uses for this service. The
    /// SoapInclude list registers three message types with the SOAP serializer up front, so values
    /// of those types can be encoded and decoded even where a declared parameter or return type
    /// does not name them directly.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SmsGatewaySoapBinding", Namespace="urn:SmsGateway")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(InboundSmsMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SmsReply))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SmsMessage))]
    public class SmsGatewayService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Points the proxy at a fixed plain-HTTP endpoint; because Url is a public property
        /// inherited from the base class, a caller can assign a different address after
        /// construction and before the first call.
        /// </summary>
        public SmsGatewayService() {
            this.Url = "http://api.directsms.com.au/s3/soap/SmsGateway";
        }
        
        /// <summary>
        /// The empty first argument makes the SOAPAction header empty. RPC style wraps the
        /// parameters, named in0 and in1 as they stand, inside an element named connect in
        /// urn:SmsGateway, and the reply value is read from the connectReturn element; every
        /// synchronous method below follows this same shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("connectReturn")]
        public string connect(string in0, string in1) {
            // Invoke blocks until the reply arrives or the request fails; a SOAP fault surfaces as
            // SoapException and a transport failure as WebException. The array order must match
            // the method signature, since Invoke maps arguments to parameters by position.
            object[] results = this.Invoke("connect", new object[] {
                        in0,
                        in1});
            // The results array holds the return value first, followed by any out parameters;
            // there are none here, so only index 0 is read, and a missing or nil reply leaves the
            // string null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns at once; the callback, if given, runs when the request completes, and asyncState
        /// comes back unchanged as the AsyncState of the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult Beginconnect(string in0, string in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("connect", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by Beginconnect on this same instance; it blocks
        /// until that request finishes and rethrows any failure from it.
        /// </summary>
        public string Endconnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("disconnectReturn")]
        public bool disconnect(string in0) {
            object[] results = this.Invoke("disconnect", new object[] {
                        in0});
            // Unboxing to bool means a nil reply value, which leaves results[0] null, throws
            // NullReferenceException here instead of returning false.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Begindisconnect(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disconnect", new object[] {
                        in0}, callback, asyncState);
        }
        
        public bool Enddisconnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("reconnectReturn")]
        public bool reconnect(string in0) {
            // Same request and reply shape as disconnect, differing only in the operation name and
            // the reconnectReturn element read from the reply.
            object[] results = this.Invoke("reconnect", new object[] {
                        in0});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Beginreconnect(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("reconnect", new object[] {
                        in0}, callback, asyncState);
        }
        
        public bool Endreconnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCurrentBalanceReturn")]
        public double getCurrentBalance(string in0) {
            object[] results = this.Invoke("getCurrentBalance", new object[] {
                        in0});
            // The reply is unboxed straight to double, so as with the bool methods a nil value
            // throws rather than yielding zero.
            return ((double)(results[0]));
        }
        
        public System.IAsyncResult BegingetCurrentBalance(string in0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCurrentBalance", new object[] {
                        in0}, callback, asyncState);
        }
        
        public double EndgetCurrentBalance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((double)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("sendBrandedSmsMessageReturn")]
        public string sendBrandedSmsMessage(string in0, BrandedSmsMessage in1) {
            // The message object is written as a SOAP-encoded struct built from its public fields
            // and properties, after the plain string in0.
            object[] results = this.Invoke("sendBrandedSmsMessage", new object[] {
                        in0,
                        in1});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginsendBrandedSmsMessage(string in0, BrandedSmsMessage in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sendBrandedSmsMessage", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public string EndsendBrandedSmsMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("sendTwoWaySmsMessageReturn")]
        public string sendTwoWaySmsMessage(string in0, TwoWaySmsMessage in1) {
            // Identical to the branded send apart from the operation name and the TwoWaySmsMessage
            // argument type.
            object[] results = this.Invoke("sendTwoWaySmsMessage", new object[] {
                        in0,
                        in1});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginsendTwoWaySmsMessage(string in0, TwoWaySmsMessage in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sendTwoWaySmsMessage", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public string EndsendTwoWaySmsMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("sendBrandedSmsMessagesReturn")]
        public string[] sendBrandedSmsMessages(string in0, BrandedSmsMessage[] in1) {
            // The whole array goes as one SOAP-encoded array argument in a single request, and the
            // string array reply is returned as is; it can be null if the reply carries no value,
            // so callers should check before indexing.
            object[] results = this.Invoke("sendBrandedSmsMessages", new object[] {
                        in0,
                        in1});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginsendBrandedSmsMessages(string in0, BrandedSmsMessage[] in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sendBrandedSmsMessages", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public string[] EndsendBrandedSmsMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("sendTwoWaySmsMessagesReturn")]
        public string[] sendTwoWaySmsMessages(string in0, TwoWaySmsMessage[] in1) {
            object[] results = this.Invoke("sendTwoWaySmsMessages", new object[] {
                        in0,
                        in1});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginsendTwoWaySmsMessages(string in0, TwoWaySmsMessage[] in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sendTwoWaySmsMessages", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public string[] EndsendTwoWaySmsMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllSmsMessageRepliesReturn")]
        public SmsReply[] getAllSmsMessageReplies(string in0, bool in1) {
            // The bool in1 is sent as an encoded boolean alongside in0; the SmsReply registration
            // on the class lets the serializer build the reply array's elements.
            object[] results = this.Invoke("getAllSmsMessageReplies", new object[] {
                        in0,
                        in1});
            return ((SmsReply[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAllSmsMessageReplies(string in0, bool in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllSmsMessageReplies", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        public SmsReply[] EndgetAllSmsMessageReplies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SmsReply[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSmsMessageRepliesReturn")]
        public SmsReply[] getSmsMessageReplies(string in0, string in1, bool in2) {
            // Three arguments go in the order in0, in1, in2, matching the RPC parameter order the
            // reply operation expects.
            object[] results = this.Invoke("getSmsMessageReplies", new object[] {
                        in0,
                        in1,
                        in2});
            return ((SmsReply[])(results[0]));
        }
        
        public System.IAsyncResult BegingetSmsMessageReplies(string in0, string in1, bool in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSmsMessageReplies", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs only with BegingetSmsMessageReplies; passing the result of any other Begin method
        /// fails when the results are cast.
        /// </summary>
        public SmsReply[] EndgetSmsMessageReplies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SmsReply[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("getInboundSmsMessagesReturn")]
        public InboundSmsMessage[] getInboundSmsMessages(string in0, string in1, bool in2) {
            // Same argument shape as getSmsMessageReplies, but the reply is read as an
            // InboundSmsMessage array.
            object[] results = this.Invoke("getInboundSmsMessages", new object[] {
                        in0,
                        in1,
                        in2});
            return ((InboundSmsMessage[])(results[0]));
        }
        
        public System.IAsyncResult BegingetInboundSmsMessages(string in0, string in1, bool in2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInboundSmsMessages", new object[] {
                        in0,
                        in1,
                        in2}, callback, asyncState);
        }
        
        public InboundSmsMessage[] EndgetInboundSmsMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InboundSmsMessage[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:SmsGateway", ResponseNamespace="urn:SmsGateway")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllInboundSmsMessagesReturn")]
        public InboundSmsMessage[] getAllInboundSmsMessages(string in0, bool in1) {
            // Two-argument form of the inbound query, with no in1 string between in0 and the bool.
            object[] results = this.Invoke("getAllInboundSmsMessages", new object[] {
                        in0,
                        in1});
            return ((InboundSmsMessage[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAllInboundSmsMessages(string in0, bool in1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllInboundSmsMessages", new object[] {
                        in0,
                        in1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching BegingetAllInboundSmsMessages request completes, then casts
        /// its first result to the InboundSmsMessage array, which is null if the reply held no
        /// value.
        /// </summary>
        public InboundSmsMessage[] EndgetAllInboundSmsMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InboundSmsMessage[])(results[0]));
        }
    }
}
