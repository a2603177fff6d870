/*
 * Turns local method calls into SOAP requests to a remote service whose arguments and results are
 * Student, Study, Parent, Payment, Title, Relationship, StudentPhoto, AbsentRecord and Behavior
 * objects, plus a few ints, strings, doubles and DataSets. Each remote operation appears as a
 * trio: a blocking method that packs its arguments into an object array for Invoke and casts
 * element 0 of the reply, and a Begin/End pair that does the same through BeginInvoke and
 * EndInvoke. The operation-name string given to the base class selects the blocking method's SOAP
 * attribute, so the Begin and End halves reuse its action, namespaces and parameter layout. The
 * calls share only the inherited client configuration, chiefly Url, which the constructor sets and
 * every call reads when it builds its HTTP request. Every operation sends the ticket string first,
 * unchanged.
 */
namespace TELLERA.StudentWR {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    /// <summary>
    /// Binds every operation below to the binding named StudentWSSoap. DebuggerStepThrough makes
    /// the debugger step over these members, and DesignerCategory("code") keeps the designer from
    /// treating the class as a visual component. The class declares no fields of its own: endpoint,
    /// timeout, credentials and proxy settings are inherited SoapHttpClientProtocol properties, so
    /// a caller adjusts them on the instance before making calls, and each change affects every
    /// later call on that instance.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StudentWSSoap", Namespace="http://www.torveZa.com")]
    public class StudentWS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Picks the endpoint for the whole instance. Only a null argument selects the built-in
        /// default; any other string, including one with no usable address, is assigned to Url
        /// without any check here and only takes effect when a call builds its request. Because
        /// Invoke and BeginInvoke read Url at call time, assigning Url later redirects all
        /// following calls on the same instance.
        /// </summary>
        public StudentWS(string theUrl) {
            if (theUrl != null) {
                this.Url = theUrl;
            } else {
                // Fallback taken only when theUrl is null, for example new StudentWS(null). The
                // address is fixed in code, so a caller that needs another host must pass it in or
                // set Url afterwards.
                this.Url = "http://localhost/EMSWS/StudentWS.asmx";
            }
        }
        
        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. Literal use with Wrapped
        /// style makes the request body one element named after the operation, whose children are
        /// the parameters in declaration order, serialized by XmlSerializer rather than by SOAP
        /// encoding. The reply is unwrapped the same way, which is why Invoke hands back an array
        /// whose element 0 is the return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByClass(string ticket, int ClassID) {
            // The string must equal this method's name, because Invoke finds the SOAP metadata by
            // name among the methods that carry the attribute; renaming the method without the
            // string, or the reverse, makes the lookup fail at run time. Invoke blocks until the
            // reply arrives. A SOAP fault surfaces as SoapException and transport or HTTP failures
            // raise exceptions such as WebException, so no results array exists on those paths.
            object[] results = this.Invoke("GetStudentListByClass", new object[] {
                        ticket,
                        ClassID});
            // Element 0 is the deserialized return value. A reference-type cast leaves a null
            // reference as it is, so when results[0] is null the caller gets null here, not an
            // empty array, and should test for both.
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same exchange without blocking and returns an IAsyncResult at once. The
        /// callback runs when the reply or a failure has arrived, and asyncState comes back to it
        /// through IAsyncResult.AsyncState. This method has no SOAP attribute: BeginInvoke resolves
        /// the operation name to GetStudentListByClass's metadata, so the two always send identical
        /// requests.
        /// </summary>
        public System.IAsyncResult BeginGetStudentListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginGetStudentListByClass completes, then rethrows any
        /// fault or transport error that occurred in the meantime. Pass only an IAsyncResult from
        /// the matching Begin method. EndInvoke deserializes according to the operation recorded in
        /// that result, so one from BeginGetStudentDetails yields a single Student, which the
        /// Student[] cast rejects with InvalidCastException.
        /// </summary>
        public Student[] EndGetStudentListByClass(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same array shape as Invoke, so the unpacking below matches the
            // blocking method line for line.
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Differs from the plain class query only by an extra SemesterID element after ClassID.
        /// Both are int, so a call written as (ticket, semesterId, classId) compiles and sends each
        /// value under the other's element name; the proxy has no way to detect the swap.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByClassFlagUp", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByClassFlagUp(string ticket, int ClassID, int SemesterID) {
            object[] results = this.Invoke("GetStudentListByClassFlagUp", new object[] {
                        ticket,
                        ClassID,
                        SemesterID});
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// The array order ticket, ClassID, SemesterID must match the blocking signature, because
        /// BeginInvoke maps the values by position onto that method's parameters.
        /// </summary>
        public System.IAsyncResult BeginGetStudentListByClassFlagUp(string ticket, int ClassID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByClassFlagUp", new object[] {
                        ticket,
                        ClassID,
                        SemesterID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentListByClassFlagUp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// RoomID is the only key after the ticket. The proxy forwards any int, zero and negative
        /// values included, without a range check, so validation has to happen before the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByRoom(string ticket, int RoomID) {
            object[] results = this.Invoke("GetStudentListByRoom", new object[] {
                        ticket,
                        RoomID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListByRoom(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByRoom", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }
        
        /// <summary>
        /// Shares the Student[] result handling of the other list operations. A reply with no value
        /// reaches the caller as null.
        /// </summary>
        public Student[] EndGetStudentListByRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Same two-element request shape as the room and class queries, with AssignmentID as the
        /// key. Only the operation name and action differ among these three, so copying one call to
        /// make another means changing both the attribute and the Invoke string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByAssignment", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByAssignment(string ticket, int AssignmentID) {
            object[] results = this.Invoke("GetStudentListByAssignment", new object[] {
                        ticket,
                        AssignmentID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListByAssignment(string ticket, int AssignmentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByAssignment", new object[] {
                        ticket,
                        AssignmentID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentListByAssignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Sends a whole Student object, which XmlSerializer writes as a child element built from
        /// its public fields and properties, followed by ClassID and GenerateBarcode.
        /// GenerateBarcode travels as a plain int with no range enforced here. The int reply is
        /// passed through as the server sent it; this proxy gives it no meaning.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertStudent(string ticket, Student aStudent, int ClassID, int GenerateBarcode) {
            object[] results = this.Invoke("InsertStudent", new object[] {
                        ticket,
                        aStudent,
                        ClassID,
                        GenerateBarcode});
            // This is an unboxing conversion, so it succeeds only because the serializer built
            // results[0] from the int return type declared above. Changing the declared return
            // type without this cast, or the cast without the declaration, compiles but fails at
            // run time with InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Four values go out by position in the order ticket, aStudent, ClassID, GenerateBarcode.
        /// aStudent is serialized when the request is written, not when this method returns, so
        /// changing the object from another thread while the request is being written can alter
        /// what is sent.
        /// </summary>
        public System.IAsyncResult BeginInsertStudent(string ticket, Student aStudent, int ClassID, int GenerateBarcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertStudent", new object[] {
                        ticket,
                        aStudent,
                        ClassID,
                        GenerateBarcode}, callback, asyncState);
        }
        
        public int EndInsertStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Key is ParentID. The reply is a list, since the request gives one parent and gets back a
        /// Student array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByParent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByParent(string ticket, int ParentID) {
            object[] results = this.Invoke("GetStudentListByParent", new object[] {
                        ticket,
                        ParentID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListByParent(string ticket, int ParentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByParent", new object[] {
                        ticket,
                        ParentID}, callback, asyncState);
        }
        
        /// <summary>
        /// Matches only BeginGetStudentListByParent; like every End method it may be called once
        /// per IAsyncResult and blocks the calling thread until the reply arrives.
        /// </summary>
        public Student[] EndGetStudentListByParent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// ClassID plus a sex string. The string is sent exactly as given, with no trimming or
        /// change of case, so any formatting the server expects has to be applied by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoRoomStudentListByClassSex", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetNoRoomStudentListByClassSex(string ticket, int ClassID, string sex) {
            object[] results = this.Invoke("GetNoRoomStudentListByClassSex", new object[] {
                        ticket,
                        ClassID,
                        sex});
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Arguments go out by position in the order ticket, ClassID, sex; the string and int
        /// cannot be swapped without a compile error, unlike the two-int operations.
        /// </summary>
        public System.IAsyncResult BeginGetNoRoomStudentListByClassSex(string ticket, int ClassID, string sex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoRoomStudentListByClassSex", new object[] {
                        ticket,
                        ClassID,
                        sex}, callback, asyncState);
        }
        
        public Student[] EndGetNoRoomStudentListByClassSex(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Mirrors the class-and-sex query but keys by GradeID. Both first keys are int, so passing
        /// a ClassID here is not caught by the compiler and simply sends a class number under the
        /// GradeID element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoRoomStudentListByGradeSex", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetNoRoomStudentListByGradeSex(string ticket, int GradeID, string sex) {
            object[] results = this.Invoke("GetNoRoomStudentListByGradeSex", new object[] {
                        ticket,
                        GradeID,
                        sex});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetNoRoomStudentListByGradeSex(string ticket, int GradeID, string sex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoRoomStudentListByGradeSex", new object[] {
                        ticket,
                        GradeID,
                        sex}, callback, asyncState);
        }
        
        public Student[] EndGetNoRoomStudentListByGradeSex(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Unlike the list queries, the reply is one Student object. A lookup that returns nothing
        /// reaches the caller as null because the cast leaves null as it is, so callers should test
        /// the result before reading members.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student GetStudentDetails(string ticket, int StudentID) {
            object[] results = this.Invoke("GetStudentDetails", new object[] {
                        ticket,
                        StudentID});
            return ((Student)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentDetails(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentDetails", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts to Student, not Student[]; pairing it with a list operation's IAsyncResult throws
        /// InvalidCastException here.
        /// </summary>
        public Student EndGetStudentDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// Only the ticket and the Student object are sent. There is no separate key argument, so
        /// whatever identifies the record to change has to travel inside aStudent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateStudent(string ticket, Student aStudent) {
            object[] results = this.Invoke("UpdateStudent", new object[] {
                        ticket,
                        aStudent});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateStudent(string ticket, Student aStudent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStudent", new object[] {
                        ticket,
                        aStudent}, callback, asyncState);
        }
        
        public int EndUpdateStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Looks up by a string rather than an int ID. StudentNumber is written to the XML exactly
        /// as supplied, so leading zeros or surrounding spaces reach the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentDetailsByNumber", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student GetStudentDetailsByNumber(string ticket, string StudentNumber) {
            object[] results = this.Invoke("GetStudentDetailsByNumber", new object[] {
                        ticket,
                        StudentNumber});
            return ((Student)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentDetailsByNumber(string ticket, string StudentNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentDetailsByNumber", new object[] {
                        ticket,
                        StudentNumber}, callback, asyncState);
        }
        
        public Student EndGetStudentDetailsByNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// Returns a single Student for a barcode string, whereas SearchStudentByBarcode further
        /// down returns a Student array for the same kind of input; pick the one whose result shape
        /// the caller expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentDetailsByBarcode", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student GetStudentDetailsByBarcode(string ticket, string Barcode) {
            object[] results = this.Invoke("GetStudentDetailsByBarcode", new object[] {
                        ticket,
                        Barcode});
            return ((Student)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentDetailsByBarcode(string ticket, string Barcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentDetailsByBarcode", new object[] {
                        ticket,
                        Barcode}, callback, asyncState);
        }
        
        public Student EndGetStudentDetailsByBarcode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// DOB is serialized as an xsd:dateTime value that includes the time of day and, depending
        /// on DateTime.Kind, may carry a time-zone offset. A date picked as local midnight can
        /// therefore reach the server as midnight with an offset attached rather than as a bare
        /// date.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentDetailsByNameDOB", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student GetStudentDetailsByNameDOB(string ticket, string StudentName, System.DateTime DOB) {
            object[] results = this.Invoke("GetStudentDetailsByNameDOB", new object[] {
                        ticket,
                        StudentName,
                        DOB});
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// The DateTime is copied into the argument array as a boxed value, so later changes to the
        /// caller's variable do not affect the request already started.
        /// </summary>
        public System.IAsyncResult BeginGetStudentDetailsByNameDOB(string ticket, string StudentName, System.DateTime DOB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentDetailsByNameDOB", new object[] {
                        ticket,
                        StudentName,
                        DOB}, callback, asyncState);
        }
        
        public Student EndGetStudentDetailsByNameDOB(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// Two int keys in the order StudentID, ClassID. Note that GetStudyDetailBySemesterStudent
        /// further down lists its semester first and its student second, so argument order differs
        /// between related operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentDetailsByStudy", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student GetStudentDetailsByStudy(string ticket, int StudentID, int ClassID) {
            object[] results = this.Invoke("GetStudentDetailsByStudy", new object[] {
                        ticket,
                        StudentID,
                        ClassID});
            return ((Student)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentDetailsByStudy(string ticket, int StudentID, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentDetailsByStudy", new object[] {
                        ticket,
                        StudentID,
                        ClassID}, callback, asyncState);
        }
        
        public Student EndGetStudentDetailsByStudy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student)(results[0]));
        }
        
        /// <summary>
        /// OfferID is the only key. The reply is a Student array; if results[0] is null the caller
        /// receives null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListByOffer", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListByOffer(string ticket, int OfferID) {
            object[] results = this.Invoke("GetStudentListByOffer", new object[] {
                        ticket,
                        OfferID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListByOffer(string ticket, int OfferID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListByOffer", new object[] {
                        ticket,
                        OfferID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentListByOffer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Five values go out by position: ticket, ClassID, gDate, EmployeeID, Type. gDate follows
        /// the same xsd:dateTime rules as the other DateTime arguments, and Type is a free string
        /// that the proxy does not limit to any set of values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SetupGraduationDate", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetupGraduationDate(string ticket, int ClassID, System.DateTime gDate, int EmployeeID, string Type) {
            object[] results = this.Invoke("SetupGraduationDate", new object[] {
                        ticket,
                        ClassID,
                        gDate,
                        EmployeeID,
                        Type});
            // The int reply is returned as the server sent it; this proxy attaches no meaning to
            // its value.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetupGraduationDate(string ticket, int ClassID, System.DateTime gDate, int EmployeeID, string Type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetupGraduationDate", new object[] {
                        ticket,
                        ClassID,
                        gDate,
                        EmployeeID,
                        Type}, callback, asyncState);
        }
        
        public int EndSetupGraduationDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// All eight criteria are sent on every call. The DateTime criteria dob, dobStart and
        /// dobEnd are value types, so each always carries a concrete date, even when the caller
        /// passes default(DateTime). Only the string criteria can be null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SearchStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] SearchStudent(string ticket, string number, string name, string sex, int type, System.DateTime dob, System.DateTime dobStart, System.DateTime dobEnd) {
            // Positional order matters: number, name and sex are all strings, so a call that
            // passes name where number belongs compiles and searches the wrong field.
            object[] results = this.Invoke("SearchStudent", new object[] {
                        ticket,
                        number,
                        name,
                        sex,
                        type,
                        dob,
                        dobStart,
                        dobEnd});
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// The last two parameters are the asynchronous plumbing. The object array must keep the
        /// same eight-value order as SearchStudent, because BeginInvoke maps it by position onto
        /// that method's parameters.
        /// </summary>
        public System.IAsyncResult BeginSearchStudent(string ticket, string number, string name, string sex, int type, System.DateTime dob, System.DateTime dobStart, System.DateTime dobEnd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchStudent", new object[] {
                        ticket,
                        number,
                        name,
                        sex,
                        type,
                        dob,
                        dobStart,
                        dobEnd}, callback, asyncState);
        }
        
        public Student[] EndSearchStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }

        /// <summary>
        /// Barcode search returning an array, unlike GetStudentDetailsByBarcode, which returns a
        /// single Student for the same kind of input. An empty match set comes back as an empty
        /// array or null, depending on the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SearchStudentByBarcode", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] SearchStudentByBarcode(string ticket, string barcode) {
            object[] results = this.Invoke("SearchStudentByBarcode", new object[] {
                        ticket,
                        barcode});
            return ((Student[])(results[0]));
        }

        public System.IAsyncResult BeginSearchStudentByBarcode(string ticket, string barcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchStudentByBarcode", new object[] {
                        ticket,
                        barcode}, callback, asyncState);
        }

        public Student[] EndSearchStudentByBarcode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }

        /// <summary>
        /// Takes only the ticket, so the set returned is chosen entirely by the server; the request
        /// has no filter or paging argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNewStudentListNotAssignToClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetNewStudentListNotAssignToClass(string ticket) {
            object[] results = this.Invoke("GetNewStudentListNotAssignToClass", new object[] {
                        ticket});
            return ((Student[])(results[0]));
        }

        /// <summary>
        /// The argument array holds only the ticket, so callback and asyncState are the sole extra
        /// inputs to this asynchronous call.
        /// </summary>
        public System.IAsyncResult BeginGetNewStudentListNotAssignToClass(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewStudentListNotAssignToClass", new object[] {
                        ticket}, callback, asyncState);
        }

        public Student[] EndGetNewStudentListNotAssignToClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }

        /// <summary>
        /// SemesterSchoolID is the only key. It is a separate int from the SemesterID used
        /// elsewhere, and the compiler will not flag one passed in place of the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListFutureStudy", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListFutureStudy(string ticket, int SemesterSchoolID) {
            object[] results = this.Invoke("GetStudentListFutureStudy", new object[] {
                        ticket,
                        SemesterSchoolID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListFutureStudy(string ticket, int SemesterSchoolID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListFutureStudy", new object[] {
                        ticket,
                        SemesterSchoolID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentListFutureStudy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Two int keys in the order ClassID, GradeSchoolID. Swapping them compiles, so call sites
        /// should be checked against this order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentNotInFutureStudyListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentNotInFutureStudyListByClass(string ticket, int ClassID, int GradeSchoolID) {
            object[] results = this.Invoke("GetStudentNotInFutureStudyListByClass", new object[] {
                        ticket,
                        ClassID,
                        GradeSchoolID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentNotInFutureStudyListByClass(string ticket, int ClassID, int GradeSchoolID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentNotInFutureStudyListByClass", new object[] {
                        ticket,
                        ClassID,
                        GradeSchoolID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentNotInFutureStudyListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Returns a DataSet instead of typed objects. It is rebuilt from the schema and rows
        /// carried in the reply, so its tables and columns are whatever the server sends; code
        /// reading it depends on names that no compile-time type checks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentOutputListForFutureStudy", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStudentOutputListForFutureStudy(string ticket, int SemesterSchoolID) {
            object[] results = this.Invoke("GetStudentOutputListForFutureStudy", new object[] {
                        ticket,
                        SemesterSchoolID});
            // The cast yields the deserialized DataSet, or null when results[0] is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentOutputListForFutureStudy(string ticket, int SemesterSchoolID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentOutputListForFutureStudy", new object[] {
                        ticket,
                        SemesterSchoolID}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetStudentOutputListForFutureStudy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends the whole StudentTemp array in one request, so request size grows with the array
        /// length; SchoolNumber and SemesterID follow it. The int reply is passed through
        /// unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertStudent2Temp", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertStudent2Temp(string ticket, StudentTemp[] StudentList, string SchoolNumber, int SemesterID) {
            object[] results = this.Invoke("InsertStudent2Temp", new object[] {
                        ticket,
                        StudentList,
                        SchoolNumber,
                        SemesterID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Upload in the background; the same array is placed in the argument list and serialized
        /// when the request is written, so it should not be modified until the call completes.
        /// </summary>
        public System.IAsyncResult BeginInsertStudent2Temp(string ticket, StudentTemp[] StudentList, string SchoolNumber, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertStudent2Temp", new object[] {
                        ticket,
                        StudentList,
                        SchoolNumber,
                        SemesterID}, callback, asyncState);
        }
        
        public int EndInsertStudent2Temp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Two semester ints in the order NewSemesterID, SemesterID. Because both are int and
        /// differ only by name, a reversed call such as (ticket, current, next) compiles and sends
        /// each value under the other element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Student[] GetStudentListBySemester(string ticket, int NewSemesterID, int SemesterID) {
            object[] results = this.Invoke("GetStudentListBySemester", new object[] {
                        ticket,
                        NewSemesterID,
                        SemesterID});
            return ((Student[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentListBySemester(string ticket, int NewSemesterID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentListBySemester", new object[] {
                        ticket,
                        NewSemesterID,
                        SemesterID}, callback, asyncState);
        }
        
        public Student[] EndGetStudentListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Student[])(results[0]));
        }
        
        /// <summary>
        /// Same key as GetStudentListByClass, but the reply is deserialized as MyStudent[], a
        /// different element type, so the results of the two operations are not interchangeable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyStudentListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyStudent[] GetMyStudentListByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetMyStudentListByClass", new object[] {
                        ticket,
                        ClassID});
            return ((MyStudent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetMyStudentListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyStudentListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public MyStudent[] EndGetMyStudentListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyStudent[])(results[0]));
        }
        
        /// <summary>
        /// Ticket-only lookup list; the reply is a StudentStatus array built by the server with no
        /// filter from the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentStatusList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudentStatus[] GetStudentStatusList(string ticket) {
            object[] results = this.Invoke("GetStudentStatusList", new object[] {
                        ticket});
            return ((StudentStatus[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentStatusList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentStatusList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public StudentStatus[] EndGetStudentStatusList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StudentStatus[])(results[0]));
        }
        
        /// <summary>
        /// gradeTempID selects which StudentTemp rows come back. AutoAssignNewStudentsToClasses
        /// takes the same key, so the two can be called with the same value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentTempList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudentTemp[] GetStudentTempList(string ticket, int gradeTempID) {
            object[] results = this.Invoke("GetStudentTempList", new object[] {
                        ticket,
                        gradeTempID});
            return ((StudentTemp[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentTempList(string ticket, int gradeTempID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentTempList", new object[] {
                        ticket,
                        gradeTempID}, callback, asyncState);
        }
        
        public StudentTemp[] EndGetStudentTempList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StudentTemp[])(results[0]));
        }
        
        /// <summary>
        /// The ticket is followed by seven int values and one int[], all positional. For example,
        /// (t, 5, ids, 1, 0, 2, 30, 1, 7) sends gradeTempID=5, StudentNumberOption=1,
        /// BarcodeOption=0, StudentSelectionOption=2, max=30, ClassSelectionOption=1 and
        /// TeacherID=7. Transposing any two scalar ints compiles unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/AutoAssignNewStudentsToClasses", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AutoAssignNewStudentsToClasses(string ticket, int gradeTempID, int[] theClassIDList, int StudentNumberOption, int BarcodeOption, int StudentSelectionOption, int max, int ClassSelectionOption, int TeacherID) {
            // theClassIDList is serialized as one array element with one child per ID, in array
            // order. The proxy does not remove duplicates, so repeated IDs are sent repeatedly.
            object[] results = this.Invoke("AutoAssignNewStudentsToClasses", new object[] {
                        ticket,
                        gradeTempID,
                        theClassIDList,
                        StudentNumberOption,
                        BarcodeOption,
                        StudentSelectionOption,
                        max,
                        ClassSelectionOption,
                        TeacherID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Eleven parameters, of which the last two are asynchronous plumbing. The object array
        /// mirrors the nine values of the blocking call in the same order.
        /// </summary>
        public System.IAsyncResult BeginAutoAssignNewStudentsToClasses(string ticket, int gradeTempID, int[] theClassIDList, int StudentNumberOption, int BarcodeOption, int StudentSelectionOption, int max, int ClassSelectionOption, int TeacherID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AutoAssignNewStudentsToClasses", new object[] {
                        ticket,
                        gradeTempID,
                        theClassIDList,
                        StudentNumberOption,
                        BarcodeOption,
                        StudentSelectionOption,
                        max,
                        ClassSelectionOption,
                        TeacherID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int reply of the automatic assignment unchanged; the proxy does not read it.
        /// </summary>
        public int EndAutoAssignNewStudentsToClasses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Class-keyed list whose elements are Study objects rather than students. Its request
        /// shape is identical to GetStudentListByClass, so only the operation name distinguishes
        /// them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Study[] GetStudyListByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetStudyListByClass", new object[] {
                        ticket,
                        ClassID});
            return ((Study[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public Study[] EndGetStudyListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Study[])(results[0]));
        }
        
        /// <summary>
        /// Sends only the ticket. No semester argument exists, so which records come back depends
        /// on the server alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyListByCurrentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Study[] GetStudyListByCurrentSemester(string ticket) {
            object[] results = this.Invoke("GetStudyListByCurrentSemester", new object[] {
                        ticket});
            return ((Study[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyListByCurrentSemester(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyListByCurrentSemester", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Study[] EndGetStudyListByCurrentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Study[])(results[0]));
        }
        
        /// <summary>
        /// One Study by its int StudyID. A null results[0] reaches the caller as null, as the cast
        /// leaves null as it is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Study GetStudyDetail(string ticket, int StudyID) {
            object[] results = this.Invoke("GetStudyDetail", new object[] {
                        ticket,
                        StudyID});
            return ((Study)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyDetail(string ticket, int StudyID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyDetail", new object[] {
                        ticket,
                        StudyID}, callback, asyncState);
        }
        
        public Study EndGetStudyDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Study)(results[0]));
        }
        
        /// <summary>
        /// IDList is sent as an array element followed by ClassID. The int reply is returned
        /// unchanged; the proxy attaches no meaning to it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertStudies", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertStudies(string ticket, int[] IDList, int ClassID) {
            object[] results = this.Invoke("InsertStudies", new object[] {
                        ticket,
                        IDList,
                        ClassID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertStudies(string ticket, int[] IDList, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertStudies", new object[] {
                        ticket,
                        IDList,
                        ClassID}, callback, asyncState);
        }
        
        public int EndInsertStudies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Identical argument shape to InsertStudies; only the operation name string and SOAP
        /// action differ. A call copied from one to make the other must change both, or it silently
        /// runs the wrong operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteStudies", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteStudies(string ticket, int[] IDList, int ClassID) {
            object[] results = this.Invoke("DeleteStudies", new object[] {
                        ticket,
                        IDList,
                        ClassID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteStudies(string ticket, int[] IDList, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteStudies", new object[] {
                        ticket,
                        IDList,
                        ClassID}, callback, asyncState);
        }
        
        public int EndDeleteStudies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Single Study keyed by StudentID then ClassID, the same order GetStudentDetailsByStudy
        /// uses.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyDetailByStudentAndClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Study GetStudyDetailByStudentAndClass(string ticket, int StudentID, int ClassID) {
            object[] results = this.Invoke("GetStudyDetailByStudentAndClass", new object[] {
                        ticket,
                        StudentID,
                        ClassID});
            return ((Study)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyDetailByStudentAndClass(string ticket, int StudentID, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyDetailByStudentAndClass", new object[] {
                        ticket,
                        StudentID,
                        ClassID}, callback, asyncState);
        }
        
        public Study EndGetStudyDetailByStudentAndClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Study)(results[0]));
        }
        
        /// <summary>
        /// The Study object is the whole payload besides the ticket, so any record key must be
        /// inside aStudy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateStudy", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateStudy(string ticket, Study aStudy) {
            object[] results = this.Invoke("UpdateStudy", new object[] {
                        ticket,
                        aStudy});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateStudy(string ticket, Study aStudy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStudy", new object[] {
                        ticket,
                        aStudy}, callback, asyncState);
        }
        
        public int EndUpdateStudy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Order here is SemesterID first, StudentID second, the reverse of
        /// GetAbsentByStudentSemester and the payment queries, which take the student first. Both
        /// are int, so copying a call from those operations without reordering compiles and swaps
        /// the values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyDetailBySemesterStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Study GetStudyDetailBySemesterStudent(string ticket, int SemesterID, int StudentID) {
            object[] results = this.Invoke("GetStudyDetailBySemesterStudent", new object[] {
                        ticket,
                        SemesterID,
                        StudentID});
            return ((Study)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyDetailBySemesterStudent(string ticket, int SemesterID, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyDetailBySemesterStudent", new object[] {
                        ticket,
                        SemesterID,
                        StudentID}, callback, asyncState);
        }
        
        public Study EndGetStudyDetailBySemesterStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Study)(results[0]));
        }
        
        /// <summary>
        /// ClassID alone drives this update. The request carries no list of students, so which rows
        /// it affects is left entirely to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SetStudentFlagUpByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetStudentFlagUpByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("SetStudentFlagUpByClass", new object[] {
                        ticket,
                        ClassID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetStudentFlagUpByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetStudentFlagUpByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public int EndSetStudentFlagUpByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns a bare int rather than a Study object, keyed by StudentID then ClassID. Unboxing
        /// requires the serializer to have produced an int, which the declared return type
        /// guarantees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyIDByStudentClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetStudyIDByStudentClass(string ticket, int StudentID, int ClassID) {
            object[] results = this.Invoke("GetStudyIDByStudentClass", new object[] {
                        ticket,
                        StudentID,
                        ClassID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyIDByStudentClass(string ticket, int StudentID, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyIDByStudentClass", new object[] {
                        ticket,
                        StudentID,
                        ClassID}, callback, asyncState);
        }
        
        public int EndGetStudyIDByStudentClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same ticket, int[], ClassID shape as InsertStudies and DeleteStudies. Only the operation
        /// name tells them apart on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/StudentsToStudy", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StudentsToStudy(string ticket, int[] IDList, int ClassID) {
            object[] results = this.Invoke("StudentsToStudy", new object[] {
                        ticket,
                        IDList,
                        ClassID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginStudentsToStudy(string ticket, int[] IDList, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StudentsToStudy", new object[] {
                        ticket,
                        IDList,
                        ClassID}, callback, asyncState);
        }
        
        public int EndStudentsToStudy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// StudentIDList is sent in full with one RoomID, so every listed ID is submitted for the
        /// same room in one request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/AssignStudentBedroom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AssignStudentBedroom(string ticket, int[] StudentIDList, int RoomID) {
            object[] results = this.Invoke("AssignStudentBedroom", new object[] {
                        ticket,
                        StudentIDList,
                        RoomID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAssignStudentBedroom(string ticket, int[] StudentIDList, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssignStudentBedroom", new object[] {
                        ticket,
                        StudentIDList,
                        RoomID}, callback, asyncState);
        }
        
        public int EndAssignStudentBedroom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// RoomID is the only key; the request sends no semester, so any semester this operation
        /// relies on has to come from the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/KeepSameAsLastSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int KeepSameAsLastSemester(string ticket, int RoomID) {
            object[] results = this.Invoke("KeepSameAsLastSemester", new object[] {
                        ticket,
                        RoomID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginKeepSameAsLastSemester(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("KeepSameAsLastSemester", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }
        
        public int EndKeepSameAsLastSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Student-keyed query whose reply is MyStudy[], a different element type from the Study[]
        /// returned by the class-keyed list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyListByStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyStudy[] GetStudyListByStudent(string ticket, int StudentID) {
            object[] results = this.Invoke("GetStudyListByStudent", new object[] {
                        ticket,
                        StudentID});
            return ((MyStudy[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyListByStudent(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyListByStudent", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        public MyStudy[] EndGetStudyListByStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyStudy[])(results[0]));
        }
        
        /// <summary>
        /// Ticket-only lookup list of StudyStatus objects; there is no argument to filter it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudyStatusList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudyStatus[] GetStudyStatusList(string ticket) {
            object[] results = this.Invoke("GetStudyStatusList", new object[] {
                        ticket});
            return ((StudyStatus[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudyStatusList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudyStatusList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public StudyStatus[] EndGetStudyStatusList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StudyStatus[])(results[0]));
        }
        
        /// <summary>
        /// Sends Status as a single string; the int reply is returned unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertStudyStatus", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertStudyStatus(string ticket, string Status) {
            object[] results = this.Invoke("InsertStudyStatus", new object[] {
                        ticket,
                        Status});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertStudyStatus(string ticket, string Status, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertStudyStatus", new object[] {
                        ticket,
                        Status}, callback, asyncState);
        }
        
        public int EndInsertStudyStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Unlike InsertStudyStatus, which sends only a string, this sends the whole StudyStatus
        /// object, so any key must be carried inside it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateStudyStatus", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateStudyStatus(string ticket, StudyStatus theStudyStatus) {
            object[] results = this.Invoke("UpdateStudyStatus", new object[] {
                        ticket,
                        theStudyStatus});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateStudyStatus(string ticket, StudyStatus theStudyStatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStudyStatus", new object[] {
                        ticket,
                        theStudyStatus}, callback, asyncState);
        }
        
        public int EndUpdateStudyStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Reverse direction of GetStudentListByParent: a StudentID in, a Parent array out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetParentListByStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Parent[] GetParentListByStudent(string ticket, int StudentID) {
            object[] results = this.Invoke("GetParentListByStudent", new object[] {
                        ticket,
                        StudentID});
            return ((Parent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetParentListByStudent(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetParentListByStudent", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        public Parent[] EndGetParentListByStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Parent[])(results[0]));
        }
        
        /// <summary>
        /// Sends the Parent object followed by the StudentID it is inserted for. The int reply is
        /// returned as the server sent it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertParent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertParent(string ticket, Parent aParent, int StudentID) {
            object[] results = this.Invoke("InsertParent", new object[] {
                        ticket,
                        aParent,
                        StudentID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertParent(string ticket, Parent aParent, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertParent", new object[] {
                        ticket,
                        aParent,
                        StudentID}, callback, asyncState);
        }
        
        public int EndInsertParent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// One Parent by ParentID; a null results[0] becomes a null Parent for the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetParentDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Parent GetParentDetail(string ticket, int ParentID) {
            object[] results = this.Invoke("GetParentDetail", new object[] {
                        ticket,
                        ParentID});
            return ((Parent)(results[0]));
        }
        
        public System.IAsyncResult BeginGetParentDetail(string ticket, int ParentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetParentDetail", new object[] {
                        ticket,
                        ParentID}, callback, asyncState);
        }
        
        public Parent EndGetParentDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Parent)(results[0]));
        }
        
        /// <summary>
        /// Only the Parent object travels with the ticket, so any key identifying the parent must
        /// be inside aParent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateParent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateParent(string ticket, Parent aParent) {
            object[] results = this.Invoke("UpdateParent", new object[] {
                        ticket,
                        aParent});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateParent(string ticket, Parent aParent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateParent", new object[] {
                        ticket,
                        aParent}, callback, asyncState);
        }
        
        public int EndUpdateParent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// PIDList is an int array sent with a single StudentID, so many parents are submitted for
        /// one student in one request. Duplicate IDs are sent as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertParentStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertParentStudent(string ticket, int[] PIDList, int StudentID) {
            object[] results = this.Invoke("InsertParentStudent", new object[] {
                        ticket,
                        PIDList,
                        StudentID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertParentStudent(string ticket, int[] PIDList, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertParentStudent", new object[] {
                        ticket,
                        PIDList,
                        StudentID}, callback, asyncState);
        }
        
        public int EndInsertParentStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Single pair removal, ParentID then StudentID. Both are int, so reversed arguments
        /// compile and send each value under the other's element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteParentStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteParentStudent(string ticket, int ParentID, int StudentID) {
            object[] results = this.Invoke("DeleteParentStudent", new object[] {
                        ticket,
                        ParentID,
                        StudentID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteParentStudent(string ticket, int ParentID, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteParentStudent", new object[] {
                        ticket,
                        ParentID,
                        StudentID}, callback, asyncState);
        }
        
        public int EndDeleteParentStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Payment list for a student across all semesters, since no SemesterID is sent;
        /// GetPaymentListByStudentSemester below narrows by semester.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaymentListByStudent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] GetPaymentListByStudent(string ticket, int StudentID) {
            object[] results = this.Invoke("GetPaymentListByStudent", new object[] {
                        ticket,
                        StudentID});
            return ((Payment[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentListByStudent(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentListByStudent", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        public Payment[] EndGetPaymentListByStudent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payment[])(results[0]));
        }
        
        /// <summary>
        /// Keys are ClassID then SemesterID. The reply is a Payment array that may come back null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaymentListByClassSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] GetPaymentListByClassSemester(string ticket, int ClassID, int SemesterID) {
            object[] results = this.Invoke("GetPaymentListByClassSemester", new object[] {
                        ticket,
                        ClassID,
                        SemesterID});
            return ((Payment[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentListByClassSemester(string ticket, int ClassID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentListByClassSemester", new object[] {
                        ticket,
                        ClassID,
                        SemesterID}, callback, asyncState);
        }
        
        public Payment[] EndGetPaymentListByClassSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payment[])(results[0]));
        }
        
        /// <summary>
        /// EmployeeID then SemesterID. GetPaymentsDetailsByEmployee takes the same two keys in the
        /// same order but returns a DataSet instead of typed Payment objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaymentListByEmployee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] GetPaymentListByEmployee(string ticket, int EmployeeID, int SemesterID) {
            object[] results = this.Invoke("GetPaymentListByEmployee", new object[] {
                        ticket,
                        EmployeeID,
                        SemesterID});
            return ((Payment[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentListByEmployee(string ticket, int EmployeeID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentListByEmployee", new object[] {
                        ticket,
                        EmployeeID,
                        SemesterID}, callback, asyncState);
        }
        
        public Payment[] EndGetPaymentListByEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payment[])(results[0]));
        }
        
        /// <summary>
        /// Returns a double, unboxed from results[0]. The unboxing needs a boxed Double, which the
        /// declared return type guarantees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaiedSumByStudentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetPaiedSumByStudentSemester(string ticket, int StudentID, int SemesterID) {
            object[] results = this.Invoke("GetPaiedSumByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID});
            return ((double)(results[0]));
        }
        
        /// <summary>
        /// Keys go by position as StudentID then SemesterID, matching the other
        /// student-and-semester operations.
        /// </summary>
        public System.IAsyncResult BeginGetPaiedSumByStudentSemester(string ticket, int StudentID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaiedSumByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID}, callback, asyncState);
        }
        
        public double EndGetPaiedSumByStudentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((double)(results[0]));
        }
        
        /// <summary>
        /// The only operation here whose reply is a string. The cast leaves null as it is, so a
        /// reply with no value reaches the caller as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/MakePayment", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MakePayment(string ticket, Payment thePayment) {
            object[] results = this.Invoke("MakePayment", new object[] {
                        ticket,
                        thePayment});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginMakePayment(string ticket, Payment thePayment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MakePayment", new object[] {
                        ticket,
                        thePayment}, callback, asyncState);
        }
        
        public string EndMakePayment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same two keys as GetPaymentListByEmployee, but the reply is a DataSet whose table layout
        /// is set by the server, so code reading columns relies on names that no compile-time type
        /// checks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaymentsDetailsByEmployee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentsDetailsByEmployee(string ticket, int EmployeeID, int SemesterID) {
            object[] results = this.Invoke("GetPaymentsDetailsByEmployee", new object[] {
                        ticket,
                        EmployeeID,
                        SemesterID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentsDetailsByEmployee(string ticket, int EmployeeID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentsDetailsByEmployee", new object[] {
                        ticket,
                        EmployeeID,
                        SemesterID}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetPaymentsDetailsByEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Student and semester keys in that order, narrowing GetPaymentListByStudent to one
        /// semester.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPaymentListByStudentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] GetPaymentListByStudentSemester(string ticket, int StudentID, int SemesterID) {
            object[] results = this.Invoke("GetPaymentListByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID});
            return ((Payment[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentListByStudentSemester(string ticket, int StudentID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentListByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID}, callback, asyncState);
        }
        
        public Payment[] EndGetPaymentListByStudentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payment[])(results[0]));
        }
        
        /// <summary>
        /// Ticket-only lookup list of Title objects, with no filter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTitleList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Title[] GetTitleList(string ticket) {
            object[] results = this.Invoke("GetTitleList", new object[] {
                        ticket});
            return ((Title[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTitleList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTitleList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Title[] EndGetTitleList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Title[])(results[0]));
        }
        
        /// <summary>
        /// One Title by TitleID; null passes through the cast unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTitleDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Title GetTitleDetail(string ticket, int TitleID) {
            object[] results = this.Invoke("GetTitleDetail", new object[] {
                        ticket,
                        TitleID});
            return ((Title)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTitleDetail(string ticket, int TitleID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTitleDetail", new object[] {
                        ticket,
                        TitleID}, callback, asyncState);
        }
        
        public Title EndGetTitleDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Title)(results[0]));
        }
        
        /// <summary>
        /// Sends a Title object; the int reply is returned as received.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertTitle", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTitle(string ticket, Title aTitle) {
            object[] results = this.Invoke("InsertTitle", new object[] {
                        ticket,
                        aTitle});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTitle(string ticket, Title aTitle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTitle", new object[] {
                        ticket,
                        aTitle}, callback, asyncState);
        }
        
        public int EndInsertTitle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same argument shape as InsertTitle; only the operation name and action differ, so a
        /// mistyped name string runs the other operation or fails the lookup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateTitle", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateTitle(string ticket, Title aTitle) {
            object[] results = this.Invoke("UpdateTitle", new object[] {
                        ticket,
                        aTitle});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTitle(string ticket, Title aTitle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTitle", new object[] {
                        ticket,
                        aTitle}, callback, asyncState);
        }
        
        public int EndUpdateTitle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Deletes by TitleID alone. The int reply is passed through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteTitle", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTitle(string ticket, int TitleID) {
            object[] results = this.Invoke("DeleteTitle", new object[] {
                        ticket,
                        TitleID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTitle(string ticket, int TitleID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTitle", new object[] {
                        ticket,
                        TitleID}, callback, asyncState);
        }
        
        public int EndDeleteTitle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Ticket-only list of Relationship objects, with no filter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRelationshipList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Relationship[] GetRelationshipList(string ticket) {
            object[] results = this.Invoke("GetRelationshipList", new object[] {
                        ticket});
            return ((Relationship[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRelationshipList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRelationshipList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Relationship[] EndGetRelationshipList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Relationship[])(results[0]));
        }
        
        /// <summary>
        /// The parameter is named RelationID, not RelationshipID. The element name in the request
        /// comes from the parameter name, so renaming the parameter changes what the server
        /// receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRelationshipDetail", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Relationship GetRelationshipDetail(string ticket, int RelationID) {
            object[] results = this.Invoke("GetRelationshipDetail", new object[] {
                        ticket,
                        RelationID});
            return ((Relationship)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRelationshipDetail(string ticket, int RelationID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRelationshipDetail", new object[] {
                        ticket,
                        RelationID}, callback, asyncState);
        }
        
        public Relationship EndGetRelationshipDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Relationship)(results[0]));
        }
        
        /// <summary>
        /// Insert and update for relationships share one shape, the ticket plus a Relationship
        /// object, just as the title operations do.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertRelationship", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertRelationship(string ticket, Relationship aRelationship) {
            object[] results = this.Invoke("InsertRelationship", new object[] {
                        ticket,
                        aRelationship});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertRelationship(string ticket, Relationship aRelationship, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertRelationship", new object[] {
                        ticket,
                        aRelationship}, callback, asyncState);
        }
        
        public int EndInsertRelationship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Any identifier for the relationship being changed has to travel inside aRelationship,
        /// since no separate key is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateRelationship", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRelationship(string ticket, Relationship aRelationship) {
            object[] results = this.Invoke("UpdateRelationship", new object[] {
                        ticket,
                        aRelationship});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateRelationship(string ticket, Relationship aRelationship, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRelationship", new object[] {
                        ticket,
                        aRelationship}, callback, asyncState);
        }
        
        public int EndUpdateRelationship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Removes by RelationID and returns the int reply unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteRelationship", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteRelationship(string ticket, int RelationID) {
            object[] results = this.Invoke("DeleteRelationship", new object[] {
                        ticket,
                        RelationID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteRelationship(string ticket, int RelationID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRelationship", new object[] {
                        ticket,
                        RelationID}, callback, asyncState);
        }
        
        public int EndDeleteRelationship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// content is sent as base64 text because of the base64Binary data type, so the request
        /// grows to roughly four characters for every three bytes; a 300 000-byte photo becomes
        /// about 400 000 characters of XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertStudentPhoto", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertStudentPhoto(string ticket, int StudentID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content) {
            // The whole byte array is serialized into memory-held XML before sending. Large photos
            // make the request correspondingly large, and the proxy sets no size limit.
            object[] results = this.Invoke("InsertStudentPhoto", new object[] {
                        ticket,
                        StudentID,
                        content});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This signature lacks the XmlElement attribute, but BeginInvoke takes parameter metadata
        /// from InsertStudentPhoto, so the bytes are still written as base64Binary.
        /// </summary>
        public System.IAsyncResult BeginInsertStudentPhoto(string ticket, int StudentID, byte[] content, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertStudentPhoto", new object[] {
                        ticket,
                        StudentID,
                        content}, callback, asyncState);
        }
        
        public int EndInsertStudentPhoto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same shape and encoding as InsertStudentPhoto; only the operation name differs, so the
        /// choice between insert and update rests entirely on which method is called.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateStudentPhoto", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateStudentPhoto(string ticket, int StudentID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content) {
            object[] results = this.Invoke("UpdateStudentPhoto", new object[] {
                        ticket,
                        StudentID,
                        content});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateStudentPhoto(string ticket, int StudentID, byte[] content, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStudentPhoto", new object[] {
                        ticket,
                        StudentID,
                        content}, callback, asyncState);
        }
        
        public int EndUpdateStudentPhoto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Only StudentID is sent; no photo identifier exists in this request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteStudentPhoto", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteStudentPhoto(string ticket, int StudentID) {
            object[] results = this.Invoke("DeleteStudentPhoto", new object[] {
                        ticket,
                        StudentID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteStudentPhoto(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteStudentPhoto", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        public int EndDeleteStudentPhoto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Reply is a StudentPhoto object rather than a raw byte array, so the image data the
        /// server sends is reached through that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentPhoto", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudentPhoto GetStudentPhoto(string ticket, int StudentID) {
            object[] results = this.Invoke("GetStudentPhoto", new object[] {
                        ticket,
                        StudentID});
            return ((StudentPhoto)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentPhoto(string ticket, int StudentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentPhoto", new object[] {
                        ticket,
                        StudentID}, callback, asyncState);
        }
        
        public StudentPhoto EndGetStudentPhoto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StudentPhoto)(results[0]));
        }
        
        /// <summary>
        /// StudentID then SemesterID, the same order as the payment and behavior queries and the
        /// reverse of GetStudyDetailBySemesterStudent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAbsentByStudentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AbsentRecord[] GetAbsentByStudentSemester(string ticket, int StudentID, int SemesterID) {
            object[] results = this.Invoke("GetAbsentByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID});
            return ((AbsentRecord[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAbsentByStudentSemester(string ticket, int StudentID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAbsentByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID}, callback, asyncState);
        }
        
        public AbsentRecord[] EndGetAbsentByStudentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AbsentRecord[])(results[0]));
        }
        
        /// <summary>
        /// Behavior list keyed by StudentID then SemesterID; a null results[0] reaches the caller
        /// as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetStudentBehaviorListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Behavior[] GetStudentBehaviorListBySemester(string ticket, int StudentID, int SemesterID) {
            object[] results = this.Invoke("GetStudentBehaviorListBySemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID});
            return ((Behavior[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStudentBehaviorListBySemester(string ticket, int StudentID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStudentBehaviorListBySemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID}, callback, asyncState);
        }
        
        public Behavior[] EndGetStudentBehaviorListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Behavior[])(results[0]));
        }
        
        /// <summary>
        /// One Behavior by BehaviorID, the same key that ReEmailAndSMSBehavior takes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetBehaviorDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Behavior GetBehaviorDetails(string ticket, int BehaviorID) {
            object[] results = this.Invoke("GetBehaviorDetails", new object[] {
                        ticket,
                        BehaviorID});
            return ((Behavior)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBehaviorDetails(string ticket, int BehaviorID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBehaviorDetails", new object[] {
                        ticket,
                        BehaviorID}, callback, asyncState);
        }
        
        public Behavior EndGetBehaviorDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Behavior)(results[0]));
        }

        /// <summary>
        /// Sends the whole Behavior object; the int reply is returned unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertBehavior", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertBehavior(string ticket, Behavior theBehavior) {
            object[] results = this.Invoke("InsertBehavior", new object[] {
                        ticket,
                        theBehavior});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginInsertBehavior(string ticket, Behavior theBehavior, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertBehavior", new object[] {
                        ticket,
                        theBehavior}, callback, asyncState);
        }

        public int EndInsertBehavior(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same shape as InsertBehavior, so any key for the behavior being changed has to be inside
        /// theBehavior.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateBehavior", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateBehavior(string ticket, Behavior theBehavior) {
            object[] results = this.Invoke("UpdateBehavior", new object[] {
                        ticket,
                        theBehavior});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateBehavior(string ticket, Behavior theBehavior, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateBehavior", new object[] {
                        ticket,
                        theBehavior}, callback, asyncState);
        }
        
        public int EndUpdateBehavior(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends only a BehaviorID. Calling it again sends an identical request, and the proxy does
        /// nothing to stop a repeated call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/ReEmailAndSMSBehavior", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReEmailAndSMSBehavior(string ticket, int BehaviorID) {
            object[] results = this.Invoke("ReEmailAndSMSBehavior", new object[] {
                        ticket,
                        BehaviorID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginReEmailAndSMSBehavior(string ticket, int BehaviorID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReEmailAndSMSBehavior", new object[] {
                        ticket,
                        BehaviorID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginReEmailAndSMSBehavior, rethrowing any fault, and
        /// returns the int reply as received.
        /// </summary>
        public int EndReEmailAndSMSBehavior(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}
