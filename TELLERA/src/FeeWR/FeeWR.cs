/*
 * Suppresses compiler warning 1591 (missing XML doc comments) for the public members below, and is
 * re-enabled at the end of the file. FeeWS is a synchronous and asynchronous SOAP client for a fee
 * web service: each operation packs the caller's ticket and arguments into an object array, sends
 * it with Invoke or BeginInvoke, and casts the first reply element to the declared return type.
 * Fee, Collection, Cashier and FeeDetail are the XML-serialized shapes that travel in those
 * requests and replies. No state is shared between calls except the Url set by the constructor and
 * the settings inherited from SoapHttpClientProtocol.
 */
#pragma warning disable 1591

namespace TELLERA.FeeWR {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy bodies.
    /// DesignerCategory("code") keeps Visual Studio from opening the class in the component
    /// designer. The binding name groups every SoapDocumentMethod below under one SOAP binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FeeWSSoap", Namespace="http://www.torveZa.com")]
    public class FeeWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is fixed at construction. Any non-null string, including an empty one, is
        /// stored as given, and only a null argument falls back to the built-in default.
        /// </summary>
        public FeeWS(string theUrl) {
            if ((theUrl != null)) {
                this.Url = theUrl;
            }
            else {
                // Default endpoint, used when the caller passes null.
                this.Url = "http://localhost/EMSWS/FeeWS.asmx";
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction header and selects document/literal wrapped style, so
        /// each parameter name becomes the name of a child element of the request wrapper. Renaming
        /// a parameter therefore changes what the service receives. Invoke blocks until the reply
        /// arrives and throws a SoapException when the service returns a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFeeByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Fee GetFeeByGrade(string ticket, int GID) {
            // The array is matched by position to this method's parameters, so its order must
            // follow the signature exactly: ticket first, then GID.
            object[] results = this.Invoke("GetFeeByGrade", new object[] {
                        ticket,
                        GID});
            // results[0] holds the deserialized return element, and the cast to Fee fails if the
            // reply carries a different type.
            return ((Fee)(results[0]));
        }
        
        /// <summary>
        /// BeginInvoke finds its serialization metadata through the name string "GetFeeByGrade",
        /// which points at the synchronous method above. Renaming or removing that method breaks
        /// this call too. callback and asyncState are passed through unchanged to the asynchronous
        /// pattern.
        /// </summary>
        public System.IAsyncResult BeginGetFeeByGrade(string ticket, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFeeByGrade", new object[] {
                        ticket,
                        GID}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult returned by BeginGetFeeByGrade. EndInvoke blocks if the call is
        /// still running and rethrows any fault or transport error here, not in Begin.
        /// </summary>
        public Fee EndGetFeeByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Fee)(results[0]));
        }
        
        /// <summary>
        /// Sends ticket, SID and GID in that order and returns the single Fee the service picks for
        /// that pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFeeBySemesterGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Fee GetFeeBySemesterGrade(string ticket, int SID, int GID) {
            object[] results = this.Invoke("GetFeeBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID});
            return ((Fee)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFeeBySemesterGrade(string ticket, int SID, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFeeBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID}, callback, asyncState);
        }
        
        public Fee EndGetFeeBySemesterGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Fee)(results[0]));
        }
        
        /// <summary>
        /// The parameter is spelled SemeseterID, and that spelling is the element name sent to the
        /// service, so it must stay as it is to match the service contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTotalFeeBySemesterClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetTotalFeeBySemesterClass(string ticket, int SemeseterID, int ClassID) {
            object[] results = this.Invoke("GetTotalFeeBySemesterClass", new object[] {
                        ticket,
                        SemeseterID,
                        ClassID});
            // The reply is unboxed straight to double, so the service must return a double and not
            // a decimal or an integer.
            return ((double)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTotalFeeBySemesterClass(string ticket, int SemeseterID, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTotalFeeBySemesterClass", new object[] {
                        ticket,
                        SemeseterID,
                        ClassID}, callback, asyncState);
        }
        
        public double EndGetTotalFeeBySemesterClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((double)(results[0]));
        }
        
        /// <summary>
        /// Returns whatever array the service serializes for the FID, which may be empty. Callers
        /// should check the length before indexing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFeeDetailListByFee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FeeDetail[] GetFeeDetailListByFee(string ticket, int FID) {
            object[] results = this.Invoke("GetFeeDetailListByFee", new object[] {
                        ticket,
                        FID});
            return ((FeeDetail[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFeeDetailListByFee(string ticket, int FID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFeeDetailListByFee", new object[] {
                        ticket,
                        FID}, callback, asyncState);
        }
        
        public FeeDetail[] EndGetFeeDetailListByFee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FeeDetail[])(results[0]));
        }
        
        /// <summary>
        /// The whole FeeDetail object is serialized as one element. The int that comes back is the
        /// service's own result code or value, and nothing in this class interprets it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertFeeDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertFeeDetail(string ticket, FeeDetail aFeeDetail) {
            object[] results = this.Invoke("InsertFeeDetail", new object[] {
                        ticket,
                        aFeeDetail});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertFeeDetail(string ticket, FeeDetail aFeeDetail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFeeDetail", new object[] {
                        ticket,
                        aFeeDetail}, callback, asyncState);
        }
        
        public int EndInsertFeeDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Has the same shape as InsertFeeDetail, and only the SOAPAction and method name differ.
        /// The full FeeDetail is sent, not just the fields that changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateFeeDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateFeeDetail(string ticket, FeeDetail aFeeDetail) {
            object[] results = this.Invoke("UpdateFeeDetail", new object[] {
                        ticket,
                        aFeeDetail});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateFeeDetail(string ticket, FeeDetail aFeeDetail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFeeDetail", new object[] {
                        ticket,
                        aFeeDetail}, callback, asyncState);
        }
        
        public int EndUpdateFeeDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The whole FeeDetail is sent even for a delete. The service decides which fields identify
        /// the record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteFeeDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFeeDetail(string ticket, FeeDetail aFeeDetail) {
            object[] results = this.Invoke("DeleteFeeDetail", new object[] {
                        ticket,
                        aFeeDetail});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFeeDetail(string ticket, FeeDetail aFeeDetail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFeeDetail", new object[] {
                        ticket,
                        aFeeDetail}, callback, asyncState);
        }
        
        public int EndDeleteFeeDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends ticket and SemesterID and returns the Cashier rows the service reports for that
        /// semester.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetUncollectedCashierList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Cashier[] GetUncollectedCashierList(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetUncollectedCashierList", new object[] {
                        ticket,
                        SemesterID});
            return ((Cashier[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetUncollectedCashierList(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUncollectedCashierList", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public Cashier[] EndGetUncollectedCashierList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Cashier[])(results[0]));
        }
        
        /// <summary>
        /// Returns the Collection records for a semester. Each one carries a decimal total and a
        /// DateTime that XmlSerializer reads from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetCollectionListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Collection[] GetCollectionListBySemester(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetCollectionListBySemester", new object[] {
                        ticket,
                        SemesterID});
            return ((Collection[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCollectionListBySemester(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCollectionListBySemester", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public Collection[] EndGetCollectionListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Collection[])(results[0]));
        }
        
        /// <summary>
        /// Four arguments go out in signature order. The element names follow the parameter names,
        /// including CasherID as spelled, so reordering or renaming them changes the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/ProcessPaymentCollection", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessPaymentCollection(string ticket, int CollectorID, int CasherID, int SemesterID) {
            object[] results = this.Invoke("ProcessPaymentCollection", new object[] {
                        ticket,
                        CollectorID,
                        CasherID,
                        SemesterID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginProcessPaymentCollection(string ticket, int CollectorID, int CasherID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessPaymentCollection", new object[] {
                        ticket,
                        CollectorID,
                        CasherID,
                        SemesterID}, callback, asyncState);
        }
        
        /// <summary>
        /// Like the other End methods, this is where faults from the asynchronous
        /// ProcessPaymentCollection call surface.
        /// </summary>
        public int EndProcessPaymentCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
    
    /// <summary>
    /// XmlType places this type in the service namespace. XmlSerializer maps each public field to
    /// an element of the same name, so renaming a field changes the wire format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Fee {
        public int FeeID;
        
        public int FeeSemesterID;
        
        public int FeeGradeID;
        
        /// <summary>
        /// The fee total is a double, while Collection and Cashier carry their totals as decimal,
        /// so code that mixes them needs an explicit conversion.
        /// </summary>
        public double FeeTotal;
    }
    
    /// <summary>
    /// A collection record returned by GetCollectionListBySemester.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Collection {
        public int CollectionID;
        
        public string CollectionTransactionID;
        
        /// <summary>
        /// DateTime cannot be null, so an element missing from the reply leaves DateTime.MinValue
        /// here, not null.
        /// </summary>
        public System.DateTime CollectionDate;
        
        public int CollectionEmployeeID;
        
        public string CollectionEmployeeName;
        
        /// <summary>
        /// Holds an integer count alongside CollectionTotal, which has its own decimal type.
        /// </summary>
        public int CollectionTrans;
        
        public decimal CollectionTotal;
    }
    
    /// <summary>
    /// A row returned by GetUncollectedCashierList, with a count (TotalTrans) and a decimal amount
    /// (Total).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Cashier {
        public int CashierID;
        
        public string CashierNumber;
        
        /// <summary>
        /// The element name is CasherName, spelled that way, and it must match the service's reply
        /// for the value to be filled in.
        /// </summary>
        public string CasherName;
        
        public int TotalTrans;
        
        public decimal Total;
    }
    
    /// <summary>
    /// The record that InsertFeeDetail, UpdateFeeDetail and DeleteFeeDetail send, and that
    /// GetFeeDetailListByFee returns. FeeDetailFeeID links it to a Fee.FeeID.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class FeeDetail {
        public int FeeDetailID;
        
        public int FeeDetailFeeID;
        
        public string FeeDetailName;
        
        public string FeeDetailDesc;
        
        /// <summary>
        /// The amount is a double, the same type as Fee.FeeTotal.
        /// </summary>
        public double FeeDetailAmount;
        
        public System.DateTime FeeDetailCreateDate;
        
        public int FeeDetailCreatedBy;
        
        /// <summary>
        /// A name string is carried next to the numeric FeeDetailCreatedBy, and the two are
        /// separate elements with no link enforced here.
        /// </summary>
        public string CreatedBy;
        
        public System.DateTime FeeDetailModifyDate;
        
        public int FeeDetailModifiedBy;
        
        /// <summary>
        /// Pairs with FeeDetailModifiedBy in the same way as CreatedBy pairs with
        /// FeeDetailCreatedBy.
        /// </summary>
        public string ModifiedBy;
        
        /// <summary>
        /// The status is a plain int whose values are defined by the service, not by this type.
        /// </summary>
        public int FeeDetailStatus;
    }
}

#pragma warning restore 1591
