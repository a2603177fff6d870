/*
 * Wraps a remote SOAP web service for semester records as a typed client. Each public method packs
 * its arguments into an object array in parameter order, hands that array and an operation name to
 * the inherited Invoke or BeginInvoke, then casts the first element of the returned array to the
 * declared result type. Every operation comes in three forms: a blocking call, and a Begin/End
 * pair following the IAsyncResult pattern, where End must receive the object its matching Begin
 * returned. Semester and eYear define the XML shapes the serializer writes and reads for these
 * calls. A client instance holds no state of its own beyond the base protocol's settings, chiefly
 * the Url chosen in the constructor.
 */
namespace TELLERA.SemesterWR {


    /// <summary>
    /// Makes the debugger step over these proxy members instead of into them; the binding attribute
    /// names the SOAP binding and namespace that the class implements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemesterWSSoap", Namespace="http://www.torveZa.com")]
    public class SemesterWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// A null URL falls back to a fixed default endpoint on the local machine; any other value
        /// is stored in Url without checking, and every later Invoke and BeginInvoke sends its
        /// request there.
        /// </summary>
        public SemesterWS(string theUrl) {
            if ((theUrl != null)) {
                this.Url = theUrl;
            } else {
                this.Url = "http://localhost/EMSWS/SemesterWS.asmx";
            }
        }

        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation in the given namespace, with one child element per parameter named exactly
        /// like the C# parameter, so renaming the method or a parameter changes the message the
        /// server receives. The first string is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester[] GetSemesterList(string ticket) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name exactly; it serializes the arguments, posts them synchronously
            // to Url, and throws if the server replies with a SOAP fault.
            object[] results = this.Invoke("GetSemesterList", new object[] {
                        ticket});
            // Index 0 holds the deserialized return value; the cast throws InvalidCastException if
            // it is any other type, and a null value passes through as null.
            return ((Semester[])(results[0]));
        }
        
        /// <summary>
        /// No SOAP attribute is needed here because BeginInvoke reuses the metadata of the
        /// synchronous method named by the string. The call returns at once; callback runs when the
        /// reply arrives, and asyncState comes back unchanged on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetSemesterList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply for the given IAsyncResult arrives, then rethrows any fault or
        /// transport error raised during the call rather than at BeginGetSemesterList.
        /// </summary>
        public Semester[] EndGetSemesterList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester[])(results[0]));
        }
        
        /// <summary>
        /// X and SemesterID travel as child elements named exactly X and SemesterID after ticket;
        /// the client applies no range check to X, so any int, including zero or a negative value,
        /// reaches the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTopXSemesterList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester[] GetTopXSemesterList(string ticket, int X, int SemesterID) {
            // Values must stay in the same order as the method's parameters, since Invoke pairs
            // array entries with parameter elements by position.
            object[] results = this.Invoke("GetTopXSemesterList", new object[] {
                        ticket,
                        X,
                        SemesterID});
            return ((Semester[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the call above, sending the same three arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetTopXSemesterList(string ticket, int X, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTopXSemesterList", new object[] {
                        ticket,
                        X,
                        SemesterID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same Semester[] shape as the synchronous call once the pending request
        /// completes.
        /// </summary>
        public Semester[] EndGetTopXSemesterList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester[])(results[0]));
        }
        
        /// <summary>
        /// Unlike the list calls, this operation returns a single Semester element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester GetSemesterDetails(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetSemesterDetails", new object[] {
                        ticket,
                        SemesterID});
            // A null deserialized value casts to null without an exception, so callers must check
            // the result before reading fields.
            return ((Semester)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSemesterDetails(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterDetails", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public Semester EndGetSemesterDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester)(results[0]));
        }
        
        /// <summary>
        /// The lookup key here is ClassID, not a semester ID, yet the reply has the same Semester
        /// shape as GetSemesterDetails.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterDetailsByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester GetSemesterDetailsByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetSemesterDetailsByClass", new object[] {
                        ticket,
                        ClassID});
            return ((Semester)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSemesterDetailsByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterDetailsByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs only with an IAsyncResult from BeginGetSemesterDetailsByClass; passing one from
        /// another Begin method would read a reply of the wrong operation.
        /// </summary>
        public Semester EndGetSemesterDetailsByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester)(results[0]));
        }
        
        /// <summary>
        /// Takes a SemesterID like GetSemesterDetails but names a different operation, so the
        /// server chooses which record comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPreviousSemesterDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester GetPreviousSemesterDetails(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetPreviousSemesterDetails", new object[] {
                        ticket,
                        SemesterID});
            return ((Semester)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPreviousSemesterDetails(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPreviousSemesterDetails", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public Semester EndGetPreviousSemesterDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester)(results[0]));
        }
        
        /// <summary>
        /// The whole Semester object is serialized as one child element using the field layout of
        /// the Semester class below, so every public field is sent, including dates left at their
        /// defaults.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertSemester(string ticket, Semester aSemester) {
            object[] results = this.Invoke("InsertSemester", new object[] {
                        ticket,
                        aSemester});
            // The reply is unboxed from results[0] as an int; the client does not interpret the
            // number.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertSemester(string ticket, Semester aSemester, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertSemester", new object[] {
                        ticket,
                        aSemester}, callback, asyncState);
        }
        
        public int EndInsertSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends the full Semester object the same way InsertSemester does and returns the server's
        /// int unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSemester(string ticket, Semester aSemester) {
            object[] results = this.Invoke("UpdateSemester", new object[] {
                        ticket,
                        aSemester});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateSemester(string ticket, Semester aSemester, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSemester", new object[] {
                        ticket,
                        aSemester}, callback, asyncState);
        }
        
        public int EndUpdateSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Only the ID is sent, not a Semester object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteSemester(string ticket, int SemesterID) {
            object[] results = this.Invoke("DeleteSemester", new object[] {
                        ticket,
                        SemesterID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteSemester(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSemester", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public int EndDeleteSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns a plain string rather than a Semester, so no Semester deserialization takes
        /// place for this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterNameByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSemesterNameByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetSemesterNameByClass", new object[] {
                        ticket,
                        ClassID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSemesterNameByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterNameByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public string EndGetSemesterNameByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends only the ID; the int reply is returned uninterpreted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SetCurrentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetCurrentSemester(string ticket, int SemesterID) {
            object[] results = this.Invoke("SetCurrentSemester", new object[] {
                        ticket,
                        SemesterID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetCurrentSemester(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCurrentSemester", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public int EndSetCurrentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns eYear[] instead of Semester[], deserialized with the eYear layout at the end of
        /// the namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetYearList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eYear[] GetYearList(string ticket) {
            object[] results = this.Invoke("GetYearList", new object[] {
                        ticket});
            return ((eYear[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetYearList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetYearList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public eYear[] EndGetYearList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eYear[])(results[0]));
        }
        
        /// <summary>
        /// Keyed by GradeID, a third kind of key besides semester and class IDs; the reply is a
        /// single Semester.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPreviousSemesterDetailsByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Semester GetPreviousSemesterDetailsByGrade(string ticket, int GradeID) {
            object[] results = this.Invoke("GetPreviousSemesterDetailsByGrade", new object[] {
                        ticket,
                        GradeID});
            return ((Semester)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPreviousSemesterDetailsByGrade(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPreviousSemesterDetailsByGrade", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
        }
        
        /// <summary>
        /// Like the other End methods, this rethrows any error from the pending call and returns
        /// null when the server returned no value.
        /// </summary>
        public Semester EndGetPreviousSemesterDetailsByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Semester)(results[0]));
        }
    }

    /// <summary>
    /// Pure data carrier with no logic or validation. XmlSerializer writes each public field as an
    /// element of the same name in the service namespace, in declaration order, so renaming,
    /// reordering or removing a field changes the XML contract with the server.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Semester {
        
        public int SemesterID;
        
        public string SemesterName;
        
        public string SemesterYear;
        
        /// <summary>
        /// The four DateTime fields are value types, so they are always sent; one left unset goes
        /// out as DateTime.MinValue rather than being omitted.
        /// </summary>
        public System.DateTime SemesterStartDate;
        
        public System.DateTime SemesterEndDate;
        
        public System.DateTime SemesterRegStartDate;
        
        public System.DateTime SemesterRegEndDate;
        
        public string SemesterNote;
        
        public string SemesterMessage;
        
        /// <summary>
        /// A value type like the dates, so an unset status is sent as 0.
        /// </summary>
        public int SemesterStatus;
        
        /// <summary>
        /// Sent as an XML double; an unset value goes out as 0.
        /// </summary>
        public double SemesterRent;
        
        /// <summary>
        /// The field name is the XML element name, so it must keep exactly this spelling to match
        /// the server's element.
        /// </summary>
        public string SemesterWarnning;
    }
    
    /// <summary>
    /// Row shape returned by GetYearList; YearID and YearName map to elements of the same names, in
    /// this order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class eYear {
        
        public int YearID;
        
        public string YearName;
    }
}
