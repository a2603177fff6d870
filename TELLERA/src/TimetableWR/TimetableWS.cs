/*
 * Wraps a remote SOAP timetable service so that callers can make each operation as an ordinary
 * method call, with all transport inherited from SoapHttpClientProtocol. Each operation comes in
 * three forms. A blocking method passes its arguments, in signature order, to Invoke and unboxes
 * or casts the first element of the returned array. A Begin method starts the same request through
 * BeginInvoke. An End method collects that request's result through EndInvoke and casts it the
 * same way. The ticket string is the first argument of every operation and is forwarded unchanged.
 * The only shared state is held by the base class, chiefly the endpoint Url chosen in the
 * constructor, which applies to every call made through the instance.
 */
namespace TELLERA.TimetableWR {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The binding name and namespace here must match the service description, together with each
    /// method's SOAPAction and its request and response namespaces; if they differ, the server
    /// cannot match requests to its operations. DebuggerStepThrough makes the debugger step over
    /// these members unless a breakpoint is set inside one, and the designer category keeps the
    /// class opening in code view.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TimetableWSSoap", Namespace="http://www.torveZa.com")]
    public class TimetableWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The address is not checked or contacted here. It is only used when an operation runs, so
        /// an unreachable or wrong endpoint surfaces as a WebException from the first Invoke or
        /// EndInvoke rather than from this constructor.
        /// </summary>
        public TimetableWS(string theUrl) {
            // Any non-null theUrl is taken as the endpoint as given. Only a null argument reaches
            // the built-in fallback.
            if ((theUrl != null)) {
                this.Url = theUrl;
            }
            else {
                // This default points at the local machine, so a client talking to a service on
                // another host has to pass an explicit address instead of null.
                this.Url = "http://localhost/EMSWS/TimetableWS.asmx";
            }
        }
        
        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation, with ticket and ClassID as its children in that order. The attribute's
        /// first argument is sent as the SOAPAction header, and the response is read from the
        /// matching wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimetableListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Timetable[] GetTimetableListByClass(string ticket, int ClassID) {
            // Invoke finds this method's SOAP metadata by the name string, so renaming the C#
            // method without changing the string, or the reverse, breaks the call at run time. A
            // SOAP fault from the server is thrown here as a SoapException, and network failures
            // are thrown as a WebException.
            object[] results = this.Invoke("GetTimetableListByClass", new object[] {
                        ticket,
                        ClassID});
            // results[0] holds the deserialized return element. If the response carries no list,
            // it is null, and the array cast passes that null through, so callers should check for
            // null as well as for an empty array.
            return ((Timetable[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking the caller. callback runs when the reply
        /// arrives, possibly on another thread, and asyncState comes back through the returned
        /// IAsyncResult. That IAsyncResult must later be handed to EndGetTimetableListByClass on
        /// this same instance.
        /// </summary>
        public System.IAsyncResult BeginGetTimetableListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimetableListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits for the request begun by BeginGetTimetableListByClass if it is still
        /// running. Any fault or transport error from that request is thrown here, not from the
        /// Begin call.
        /// </summary>
        public Timetable[] EndGetTimetableListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Timetable[])(results[0]));
        }
        
        /// <summary>
        /// Same wrapped literal shape as the list call, but the operation name and SOAPAction
        /// differ. The request element therefore carries ticket and TimetableID, and the reply is a
        /// single element rather than a sequence.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimetableDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Timetable GetTimetableDetails(string ticket, int TimetableID) {
            // TimetableID is boxed into the argument array. Its position after ticket is what
            // places it second in the request, because the serializer pairs array elements with
            // the method's parameters by position.
            object[] results = this.Invoke("GetTimetableDetails", new object[] {
                        ticket,
                        TimetableID});
            // If the response element is absent or nil, results[0] is null and the reference cast
            // returns null rather than throwing. Callers must therefore be ready for a null
            // Timetable.
            return ((Timetable)(results[0]));
        }
        
        /// <summary>
        /// Pairs with EndGetTimetableDetails. Calling End with an IAsyncResult from a different
        /// Begin method, or from another proxy instance, does not yield this operation's result.
        /// </summary>
        public System.IAsyncResult BeginGetTimetableDetails(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimetableDetails", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// The cast matches the synchronous GetTimetableDetails, so a missing element gives null
        /// here too, and a server fault is rethrown from this call.
        /// </summary>
        public Timetable EndGetTimetableDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Timetable)(results[0]));
        }
        
        /// <summary>
        /// The reply for this operation is a single integer element. The meaning of the number,
        /// whether an id or a status, is decided by the service and is not interpreted on this
        /// side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMainTimetableByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMainTimetableByClass(string ticket, int ClassID) {
            // The argument order ticket, ClassID must follow the method signature. Both values are
            // forwarded without any local check on ClassID's range.
            object[] results = this.Invoke("GetMainTimetableByClass", new object[] {
                        ticket,
                        ClassID});
            // The (int) is an unboxing, not a numeric conversion. It succeeds because the
            // serializer builds results[0] as the int declared by this method's return type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking; EndGetMainTimetableByClass on this instance returns
        /// the integer.
        /// </summary>
        public System.IAsyncResult BeginGetMainTimetableByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMainTimetableByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request started by BeginGetMainTimetableByClass has finished, then
        /// unboxes its integer result the same way as the synchronous method.
        /// </summary>
        public int EndGetMainTimetableByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// aTimetable travels as a serialized child element of the InsertTimetable wrapper. The
        /// object itself is not sent by reference, so nothing the server does changes the caller's
        /// instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTimetable(string ticket, Timetable aTimetable) {
            // No null check is made on aTimetable here; whatever the argument is goes to the
            // serializer as is. Serialization happens within Invoke, so changes made to the object
            // after this call returns are never sent.
            object[] results = this.Invoke("InsertTimetable", new object[] {
                        ticket,
                        aTimetable});
            // The inserted record's identity, if any, is only known to the caller through this
            // returned integer. This proxy keeps no copy of it.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Serialization of aTimetable happens inside the asynchronous request. The object is best
        /// left unchanged until EndInsertTimetable returns, to be sure of what was sent.
        /// </summary>
        public System.IAsyncResult BeginInsertTimetable(string ticket, Timetable aTimetable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTimetable", new object[] {
                        ticket,
                        aTimetable}, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault raised by the server while processing the insert appears here as a
        /// SoapException, not in BeginInsertTimetable.
        /// </summary>
        public int EndInsertTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same request shape as InsertTimetable, a ticket followed by one serialized Timetable,
        /// but it goes to the UpdateTimetable operation through its own SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateTimetable(string ticket, Timetable aTimetable) {
            // The whole aTimetable object is serialized, so every field it carries is sent. This
            // proxy offers no way to send only the changed fields.
            object[] results = this.Invoke("UpdateTimetable", new object[] {
                        ticket,
                        aTimetable});
            // Returns the service's integer reply unchanged; any convention for success or failure
            // belongs to the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of UpdateTimetable; the result and any error come from
        /// EndUpdateTimetable.
        /// </summary>
        public System.IAsyncResult BeginUpdateTimetable(string ticket, Timetable aTimetable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTimetable", new object[] {
                        ticket,
                        aTimetable}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and unboxes the integer reply of the update begun by BeginUpdateTimetable.
        /// </summary>
        public int EndUpdateTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends only the ticket and the id of the record to delete. No object state is
        /// transmitted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTimetable(string ticket, int TimetableID) {
            // Nothing is cached on the client, so after this call other instances and earlier
            // results fetched through this proxy may still hold the deleted timetable's data.
            object[] results = this.Invoke("DeleteTimetable", new object[] {
                        ticket,
                        TimetableID});
            // The integer reply is passed back as is; nothing here checks it for success.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking delete; pair with EndDeleteTimetable to learn the outcome.
        /// </summary>
        public System.IAsyncResult BeginDeleteTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Any server or network error from the delete surfaces here.
        /// </summary>
        public int EndDeleteTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The lookup key is a SessionID rather than a TimetableID, but the reply is decoded into
        /// the same Timetable type as GetTimetableDetails.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimetableDetailsBySession", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Timetable GetTimetableDetailsBySession(string ticket, int SessionID) {
            // Both arguments are forwarded in signature order, as the serializer requires.
            object[] results = this.Invoke("GetTimetableDetailsBySession", new object[] {
                        ticket,
                        SessionID});
            // An absent or nil reply element yields null instead of an exception, as with
            // GetTimetableDetails.
            return ((Timetable)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTimetableDetailsBySession(string ticket, int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimetableDetailsBySession", new object[] {
                        ticket,
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error of the request begun by BeginGetTimetableDetailsBySession and casts
        /// the reply like the synchronous form.
        /// </summary>
        public Timetable EndGetTimetableDetailsBySession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Timetable)(results[0]));
        }
        
        /// <summary>
        /// Takes the id of an existing timetable; the work of copying is done on the server, and
        /// only the integer reply comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/CopyTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CopyTimetable(string ticket, int TimetableID) {
            // No Timetable object is sent, only its id, so the copy reflects the server's stored
            // record, not any unsaved edits held by the caller.
            object[] results = this.Invoke("CopyTimetable", new object[] {
                        ticket,
                        TimetableID});
            // The integer returned is whatever the service reports for the copy; it is unboxed
            // without interpretation.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCopyTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a copy begun by BeginCopyTimetable and returns its integer reply.
        /// </summary>
        public int EndCopyTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends just an id to the SetCurrentTimetable operation. Any effect on other timetables is
        /// decided by the server, not by this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SetCurrentTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetCurrentTimetable(string ticket, int TimetableID) {
            object[] results = this.Invoke("SetCurrentTimetable", new object[] {
                        ticket,
                        TimetableID});
            // Unboxes the service's integer reply.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetCurrentTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCurrentTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the integer result of the request started by BeginSetCurrentTimetable.
        /// </summary>
        public int EndSetCurrentTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Looks up an integer by TimetableID; the reply is a single int element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterIDByTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSemesterIDByTimetable(string ticket, int TimetableID) {
            object[] results = this.Invoke("GetSemesterIDByTimetable", new object[] {
                        ticket,
                        TimetableID});
            // Because the return type is a non-nullable int, this method cannot report "no value"
            // as null to its caller.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSemesterIDByTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterIDByTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the semester lookup begun by BeginGetSemesterIDByTimetable and unboxes its
        /// result.
        /// </summary>
        public int EndGetSemesterIDByTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The request carries three children in the order ticket, SemesterID, TeacherID. Both ids
        /// are ints, so swapping them still compiles and is sent without complaint, but it asks the
        /// server about a different pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimetableForTeacher", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyTimetable[] GetTimetableForTeacher(string ticket, int SemesterID, int TeacherID) {
            // The array order here must equal the parameter order in the signature, since elements
            // are matched to parameters by position, not by name.
            object[] results = this.Invoke("GetTimetableForTeacher", new object[] {
                        ticket,
                        SemesterID,
                        TeacherID});
            // The reply is decoded as MyTimetable, not Timetable, and a missing list comes back as
            // null.
            return ((MyTimetable[])(results[0]));
        }
        
        /// <summary>
        /// callback and asyncState come after the three operation arguments, and only the operation
        /// arguments are sent to the server.
        /// </summary>
        public System.IAsyncResult BeginGetTimetableForTeacher(string ticket, int SemesterID, int TeacherID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimetableForTeacher", new object[] {
                        ticket,
                        SemesterID,
                        TeacherID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the completed reply to MyTimetable[]; a null element passes through as null.
        /// </summary>
        public MyTimetable[] EndGetTimetableForTeacher(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyTimetable[])(results[0]));
        }
        
        /// <summary>
        /// Although it takes a single TimetableID, this operation returns an array of MyTimetable
        /// rather than one Timetable as GetTimetableDetails does.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimetableDetailsByTID", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyTimetable[] GetTimetableDetailsByTID(string ticket, int TimetableID) {
            object[] results = this.Invoke("GetTimetableDetailsByTID", new object[] {
                        ticket,
                        TimetableID});
            // Callers should handle both null and zero-length arrays, because the cast does not
            // turn null into an empty array.
            return ((MyTimetable[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTimetableDetailsByTID(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimetableDetailsByTID", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous form and casts the result the same way as the synchronous
        /// method.
        /// </summary>
        public MyTimetable[] EndGetTimetableDetailsByTID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyTimetable[])(results[0]));
        }
        
        /// <summary>
        /// Keyed by ClassID. Which timetable counts as current is determined on the server, for
        /// example after SetCurrentTimetable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetCurrentTimetableDetailsByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyTimetable[] GetCurrentTimetableDetailsByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetCurrentTimetableDetailsByClass", new object[] {
                        ticket,
                        ClassID});
            // Returns the detail rows as MyTimetable[], or null when the reply holds no list.
            return ((MyTimetable[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentTimetableDetailsByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentTimetableDetailsByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows faults from the request begun by BeginGetCurrentTimetableDetailsByClass.
        /// </summary>
        public MyTimetable[] EndGetCurrentTimetableDetailsByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyTimetable[])(results[0]));
        }
        
        /// <summary>
        /// Takes only the ticket. The server alone decides which records are returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimeSheet", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TimeSheet[] GetTimeSheet(string ticket) {
            object[] results = this.Invoke("GetTimeSheet", new object[] {
                        ticket});
            // The reply is cast to TimeSheet[]; a null element becomes a null result.
            return ((TimeSheet[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTimeSheet(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimeSheet", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginGetTimeSheet and casts its reply the same way.
        /// </summary>
        public TimeSheet[] EndGetTimeSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TimeSheet[])(results[0]));
        }
        
        /// <summary>
        /// aTimeSheet is serialized whole into the request, in the same way as the Timetable
        /// argument of InsertTimetable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertTimeSheet", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTimeSheet(string ticket, TimeSheet aTimeSheet) {
            object[] results = this.Invoke("InsertTimeSheet", new object[] {
                        ticket,
                        aTimeSheet});
            // The integer reply is passed through without interpretation.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTimeSheet(string ticket, TimeSheet aTimeSheet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTimeSheet", new object[] {
                        ticket,
                        aTimeSheet}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces the outcome or error of the insert begun by BeginInsertTimeSheet.
        /// </summary>
        public int EndInsertTimeSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same shape as InsertTimeSheet but sent to the UpdateTimeSheet operation; there is no
        /// local check that the object refers to an existing record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateTimeSheet", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateTimeSheet(string ticket, TimeSheet aTimeSheet) {
            object[] results = this.Invoke("UpdateTimeSheet", new object[] {
                        ticket,
                        aTimeSheet});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTimeSheet(string ticket, TimeSheet aTimeSheet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTimeSheet", new object[] {
                        ticket,
                        aTimeSheet}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the update's integer reply once the asynchronous request completes.
        /// </summary>
        public int EndUpdateTimeSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other deletes, this operation takes no id, so the request names no particular
        /// record, and what it removes is decided entirely by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteTimeSheet", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTimeSheet(string ticket) {
            object[] results = this.Invoke("DeleteTimeSheet", new object[] {
                        ticket});
            // The integer reply is handed back unchanged.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTimeSheet(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTimeSheet", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginDeleteTimeSheet and rethrows any error from it.
        /// </summary>
        public int EndDeleteTimeSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Lists eDay entries for one timetable. Their ids are the DayID values that GetDayDetails,
        /// GetSessionListByDay and GetMySessionListByDay take.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetDayListByTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDay[] GetDayListByTimetable(string ticket, int TimetableID) {
            object[] results = this.Invoke("GetDayListByTimetable", new object[] {
                        ticket,
                        TimetableID});
            // A missing list arrives as null, not as an empty array.
            return ((eDay[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDayListByTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDayListByTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the completed reply to eDay[].
        /// </summary>
        public eDay[] EndGetDayListByTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDay[])(results[0]));
        }
        
        /// <summary>
        /// Fetches a single eDay by DayID; an absent reply element comes back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetDayDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDay GetDayDetails(string ticket, int DayID) {
            object[] results = this.Invoke("GetDayDetails", new object[] {
                        ticket,
                        DayID});
            return ((eDay)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDayDetails(string ticket, int DayID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDayDetails", new object[] {
                        ticket,
                        DayID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginGetDayDetails and casts its reply to eDay.
        /// </summary>
        public eDay EndGetDayDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDay)(results[0]));
        }
        
        /// <summary>
        /// Takes only the ticket and returns the DayTemp list. DayTempID parameters elsewhere, as
        /// in GetTeacherStatusByDaySession and GetMySessionListByClassDay, are of the same int
        /// type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetDayTempList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DayTemp[] GetDayTempList(string ticket) {
            object[] results = this.Invoke("GetDayTempList", new object[] {
                        ticket});
            // Null passes through the cast unchanged when the reply has no list.
            return ((DayTemp[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDayTempList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDayTempList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public DayTemp[] EndGetDayTempList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DayTemp[])(results[0]));
        }
        
        /// <summary>
        /// Keyed by DayID, the same id used by GetDayDetails, and returns the Session records for
        /// that day.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSessionListByDay", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Session[] GetSessionListByDay(string ticket, int DayID) {
            object[] results = this.Invoke("GetSessionListByDay", new object[] {
                        ticket,
                        DayID});
            return ((Session[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetSessionListByDay(string ticket, int DayID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSessionListByDay", new object[] {
                        ticket,
                        DayID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginGetSessionListByDay and casts its reply to
        /// Session[].
        /// </summary>
        public Session[] EndGetSessionListByDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Session[])(results[0]));
        }
        
        /// <summary>
        /// Returns one Session by id, or null if the reply element is absent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSessionDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Session GetSessionDetails(string ticket, int SessionID) {
            object[] results = this.Invoke("GetSessionDetails", new object[] {
                        ticket,
                        SessionID});
            return ((Session)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSessionDetails(string ticket, int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSessionDetails", new object[] {
                        ticket,
                        SessionID}, callback, asyncState);
        }
        
        public Session EndGetSessionDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Session)(results[0]));
        }
        
        /// <summary>
        /// aSession is serialized whole; the returned integer is the service's reply, passed on
        /// without checks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateSession", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSession(string ticket, Session aSession) {
            // Argument order ticket, aSession must stay aligned with the signature for the
            // serializer's positional matching.
            object[] results = this.Invoke("UpdateSession", new object[] {
                        ticket,
                        aSession});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateSession(string ticket, Session aSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSession", new object[] {
                        ticket,
                        aSession}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the update begun by BeginUpdateSession.
        /// </summary>
        public int EndUpdateSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Keyed by TimetableID instead of DayID, returning sessions across the whole timetable
        /// rather than one day.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSessionListByTimetable", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Session[] GetSessionListByTimetable(string ticket, int TimetableID) {
            object[] results = this.Invoke("GetSessionListByTimetable", new object[] {
                        ticket,
                        TimetableID});
            return ((Session[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetSessionListByTimetable(string ticket, int TimetableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSessionListByTimetable", new object[] {
                        ticket,
                        TimetableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the completed reply to Session[]; null passes through.
        /// </summary>
        public Session[] EndGetSessionListByTimetable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Session[])(results[0]));
        }
        
        /// <summary>
        /// The request has five children in a fixed order: ticket, DayTempID, SessionTempID,
        /// EmployeeID, SemesterID. All four ids are ints, so the compiler cannot catch a
        /// transposition.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTeacherStatusByDaySession", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTeacherStatusByDaySession(string ticket, int DayTempID, int SessionTempID, int EmployeeID, int SemesterID) {
            // Keep this array in exactly the signature's order; moving one element silently sends
            // a value under another parameter's name.
            object[] results = this.Invoke("GetTeacherStatusByDaySession", new object[] {
                        ticket,
                        DayTempID,
                        SessionTempID,
                        EmployeeID,
                        SemesterID});
            // The reply is a single integer whose values are defined by the service; it is unboxed
            // without mapping to any enum.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The same five operation arguments precede callback and asyncState, and only the
        /// operation arguments are transmitted.
        /// </summary>
        public System.IAsyncResult BeginGetTeacherStatusByDaySession(string ticket, int DayTempID, int SessionTempID, int EmployeeID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTeacherStatusByDaySession", new object[] {
                        ticket,
                        DayTempID,
                        SessionTempID,
                        EmployeeID,
                        SemesterID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the status lookup begun by BeginGetTeacherStatusByDaySession and returns its
        /// integer.
        /// </summary>
        public int EndGetTeacherStatusByDaySession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes ClassID and then DayTempID, both ints, so their order must be kept at every call
        /// site.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMySessionListByClassDay", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MySession[] GetMySessionListByClassDay(string ticket, int ClassID, int DayTempID) {
            object[] results = this.Invoke("GetMySessionListByClassDay", new object[] {
                        ticket,
                        ClassID,
                        DayTempID});
            // Returns MySession records rather than Session, or null when the reply has no list.
            return ((MySession[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetMySessionListByClassDay(string ticket, int ClassID, int DayTempID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMySessionListByClassDay", new object[] {
                        ticket,
                        ClassID,
                        DayTempID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginGetMySessionListByClassDay and casts its reply the
        /// same way.
        /// </summary>
        public MySession[] EndGetMySessionListByClassDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MySession[])(results[0]));
        }
        
        /// <summary>
        /// Same MySession result type, but keyed by a DayID from GetDayListByTimetable rather than
        /// by class and DayTempID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMySessionListByDay", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MySession[] GetMySessionListByDay(string ticket, int DayID) {
            object[] results = this.Invoke("GetMySessionListByDay", new object[] {
                        ticket,
                        DayID});
            return ((MySession[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetMySessionListByDay(string ticket, int DayID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMySessionListByDay", new object[] {
                        ticket,
                        DayID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the request begun by BeginGetMySessionListByDay.
        /// </summary>
        public MySession[] EndGetMySessionListByDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MySession[])(results[0]));
        }
        
        /// <summary>
        /// Keyed by GradeID and returns SessionGroup records; a missing list gives null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSessionGroupListByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SessionGroup[] GetSessionGroupListByGrade(string ticket, int GradeID) {
            object[] results = this.Invoke("GetSessionGroupListByGrade", new object[] {
                        ticket,
                        GradeID});
            return ((SessionGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetSessionGroupListByGrade(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSessionGroupListByGrade", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the completed reply to SessionGroup[].
        /// </summary>
        public SessionGroup[] EndGetSessionGroupListByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SessionGroup[])(results[0]));
        }
        
        /// <summary>
        /// Takes only the ticket; the server decides which Week records are returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetWeekList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Week[] GetWeekList(string ticket) {
            object[] results = this.Invoke("GetWeekList", new object[] {
                        ticket});
            return ((Week[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetWeekList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWeekList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginGetWeekList; null passes through the cast.
        /// </summary>
        public Week[] EndGetWeekList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Week[])(results[0]));
        }
        
        /// <summary>
        /// NoWeek is sent as an int with no local range check, so zero or negative values reach the
        /// server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertWeeks", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertWeeks(string ticket, int NoWeek) {
            object[] results = this.Invoke("InsertWeeks", new object[] {
                        ticket,
                        NoWeek});
            // The integer reply is returned as is.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertWeeks(string ticket, int NoWeek, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertWeeks", new object[] {
                        ticket,
                        NoWeek}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply of the request started by BeginInsertWeeks once it completes.
        /// </summary>
        public int EndInsertWeeks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Unlike InsertWeeks, this sends no count, only the ticket, so any details of the week
        /// created are chosen by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertWeek", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertWeek(string ticket) {
            object[] results = this.Invoke("InsertWeek", new object[] {
                        ticket});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertWeek(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertWeek", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the request begun by BeginInsertWeek and unboxes its integer reply.
        /// </summary>
        public int EndInsertWeek(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends only the ticket, so the request identifies no particular week. Which records are
        /// deleted is up to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteWeek", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteWeek(string ticket) {
            object[] results = this.Invoke("DeleteWeek", new object[] {
                        ticket});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteWeek(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteWeek", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the delete begun by BeginDeleteWeek and otherwise returns its
        /// integer reply.
        /// </summary>
        public int EndDeleteWeek(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}
