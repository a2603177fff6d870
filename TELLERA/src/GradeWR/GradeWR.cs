/*
 * Suppresses the missing-XML-doc-comment warning for this file's public members. GradeWS is a SOAP
 * client for a grade web service: every operation sends the caller's ticket first, followed by its
 * own arguments, through Invoke (blocking) or a BeginInvoke/EndInvoke pair (asynchronous), and
 * casts the first reply element. Grade, MyGrade and GradeTemp are the XML-serialized records those
 * calls return. The only state a caller sets is the endpoint Url chosen in the constructor.
 */
#pragma warning disable 1591

namespace TELLERA.GradeWR {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The attributes have the same roles as on FeeWS: the debugger steps over these methods, the
    /// designer treats the class as code, and all operations share the GradeWSSoap binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GradeWSSoap", Namespace="http://www.torveZa.com")]
    public class GradeWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A null argument selects the default endpoint. Any other string, including an empty one,
        /// becomes the Url unchanged.
        /// </summary>
        public GradeWS(string theUrl) {
            if ((theUrl != null)) {
                this.Url = theUrl;
            }
            else {
                // Fallback endpoint for a null argument.
                this.Url = "http://localhost/EMSWS/GradeWS.asmx";
            }
        }
        
        /// <summary>
        /// Document/literal wrapped: the parameter names ticket and SemesterID become the request's
        /// element names. The reply is cast to Grade[] and may be empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetGradeListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Grade[] GetGradeListBySemester(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetGradeListBySemester", new object[] {
                        ticket,
                        SemesterID});
            return ((Grade[])(results[0]));
        }
        
        /// <summary>
        /// Begin methods locate their SOAP metadata through the method-name string, so they depend
        /// on the synchronous method of that name staying in this class.
        /// </summary>
        public System.IAsyncResult BeginGetGradeListBySemester(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGradeListBySemester", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the asynchronous call are rethrown here by EndInvoke, and the IAsyncResult
        /// must come from the matching Begin call.
        /// </summary>
        public Grade[] EndGetGradeListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Grade[])(results[0]));
        }
        
        /// <summary>
        /// Returns a single Grade for GradeID. It gives back the same record type as the list
        /// calls, so callers can treat the results alike.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetGradeDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Grade GetGradeDetails(string ticket, int GradeID) {
            object[] results = this.Invoke("GetGradeDetails", new object[] {
                        ticket,
                        GradeID});
            return ((Grade)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGradeDetails(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGradeDetails", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
        }
        
        public Grade EndGetGradeDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Grade)(results[0]));
        }
        
        /// <summary>
        /// status is sent as a plain int and filters GradeTemp entries on the service side. This
        /// client gives the values no meaning.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetGradeTempList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GradeTemp[] GetGradeTempList(string ticket, int status) {
            object[] results = this.Invoke("GetGradeTempList", new object[] {
                        ticket,
                        status});
            return ((GradeTemp[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetGradeTempList(string ticket, int status, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGradeTempList", new object[] {
                        ticket,
                        status}, callback, asyncState);
        }
        
        public GradeTemp[] EndGetGradeTempList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GradeTemp[])(results[0]));
        }
        
        /// <summary>
        /// The method and SOAPAction name is spelled GetAvaliableGradeTempList, and that exact
        /// spelling must match the service. It adds SemesterID to the status filter of
        /// GetGradeTempList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAvaliableGradeTempList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GradeTemp[] GetAvaliableGradeTempList(string ticket, int status, int SemesterID) {
            object[] results = this.Invoke("GetAvaliableGradeTempList", new object[] {
                        ticket,
                        status,
                        SemesterID});
            return ((GradeTemp[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvaliableGradeTempList(string ticket, int status, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvaliableGradeTempList", new object[] {
                        ticket,
                        status,
                        SemesterID}, callback, asyncState);
        }
        
        public GradeTemp[] EndGetAvaliableGradeTempList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GradeTemp[])(results[0]));
        }
        
        /// <summary>
        /// The int[] of GradeTemp IDs is serialized as a nested sequence inside the request,
        /// followed by SemesterID. Together with GetGradeTempIDByName this lets a caller go from
        /// template names to IDs and then create grades in one call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/AddGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddGrade(string ticket, int[] theGradeTempIDList, int SemesterID) {
            object[] results = this.Invoke("AddGrade", new object[] {
                        ticket,
                        theGradeTempIDList,
                        SemesterID});
            // The int reply is returned as is, and this client does not interpret it.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAddGrade(string ticket, int[] theGradeTempIDList, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddGrade", new object[] {
                        ticket,
                        theGradeTempIDList,
                        SemesterID}, callback, asyncState);
        }
        
        public int EndAddGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Looks up a GradeTemp ID from its name string. The result is a plain int, so callers
        /// cannot tell a "not found" reply from a real ID unless the service uses a value set aside
        /// for that.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetGradeTempIDByName", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetGradeTempIDByName(string ticket, string grade) {
            object[] results = this.Invoke("GetGradeTempIDByName", new object[] {
                        ticket,
                        grade});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGradeTempIDByName(string ticket, string grade, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGradeTempIDByName", new object[] {
                        ticket,
                        grade}, callback, asyncState);
        }
        
        public int EndGetGradeTempIDByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends GradeID and TeacherID. The name of the second element and Grade.GradeHeadTeacherID
        /// suggest the same value, but this client does not link them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateGrade(string ticket, int GradeID, int TeacherID) {
            object[] results = this.Invoke("UpdateGrade", new object[] {
                        ticket,
                        GradeID,
                        TeacherID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateGrade(string ticket, int GradeID, int TeacherID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateGrade", new object[] {
                        ticket,
                        GradeID,
                        TeacherID}, callback, asyncState);
        }
        
        public int EndUpdateGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The only argument is the ticket, so the service alone decides which semester counts as
        /// current.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetGradeListForCurrentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Grade[] GetGradeListForCurrentSemester(string ticket) {
            object[] results = this.Invoke("GetGradeListForCurrentSemester", new object[] {
                        ticket});
            return ((Grade[])(results[0]));
        }
        
        /// <summary>
        /// The request array has one element here, which matches the synchronous signature.
        /// </summary>
        public System.IAsyncResult BeginGetGradeListForCurrentSemester(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGradeListForCurrentSemester", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Grade[] EndGetGradeListForCurrentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Grade[])(results[0]));
        }
        
        /// <summary>
        /// Returns MyGrade records, a different shape from Grade: the head is a name string instead
        /// of a numeric ID, and a class count is included.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyGradeListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyGrade[] GetMyGradeListBySemester(string ticket, int SemesterID) {
            object[] results = this.Invoke("GetMyGradeListBySemester", new object[] {
                        ticket,
                        SemesterID});
            return ((MyGrade[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetMyGradeListBySemester(string ticket, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyGradeListBySemester", new object[] {
                        ticket,
                        SemesterID}, callback, asyncState);
        }
        
        public MyGrade[] EndGetMyGradeListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyGrade[])(results[0]));
        }
    }
    
    /// <summary>
    /// Returned by GetGradeListBySemester, GetGradeDetails and GetGradeListForCurrentSemester.
    /// GradeTempID ties each grade to the GradeTemp it was created from through AddGrade.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Grade {
        public int GradeID;
        
        public int GradeTempID;
        
        public string GradeName;
        
        public int GradeSemesterID;
        
        public int GradeHeadTeacherID;
    }
    
    /// <summary>
    /// Its field names overlap with Grade, but it is a separate XML type, so the two cannot be cast
    /// to each other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class MyGrade {
        public int GradeID;
        
        public int GradeTempID;
        
        public string GradeName;
        
        public string GradeHead;
        
        /// <summary>
        /// An int count filled from the reply element of the same name. It stays 0 if that element
        /// is absent.
        /// </summary>
        public int GradeNoClass;
    }
    
    /// <summary>
    /// A template entry, returned by the GradeTemp list calls. Its GradeTempID values are what
    /// AddGrade takes in its array.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class GradeTemp {
        public int GradeTempID;
        
        public string GradeTempName;
    }
}

#pragma warning restore 1591
