/*
 * Acts as a client proxy for a SOAP web service that handles subjects, offers, student offers,
 * assignments, results, scores, gradings and teaching diaries. Each operation comes in three
 * forms: a blocking method that calls Invoke, and a Begin/End pair that calls BeginInvoke and
 * EndInvoke. Every call packs its arguments into an object array in signature order. The base
 * class serializes that array as document-literal wrapped XML, posts it to Url, and hands back an
 * array whose first element is cast to the operation's return type. Apart from what the base class
 * keeps, chiefly Url as set by the constructor, no state is shared between calls. Every operation
 * except GetAuthorizationTicket takes a ticket string as its first argument.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;


namespace TELLERA.SubjectWR
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them.
    /// DesignerCategory("code") keeps the designer from opening the class on a visual surface.
    /// WebServiceBinding names the SOAP binding and its namespace. The RequestNamespace and
    /// ResponseNamespace on each SoapDocumentMethod attribute repeat that same namespace, so
    /// changing it means editing every attribute as well as this one.
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "SubjectWSSoap", Namespace = "http://www.torveZa.com")]
    public class SubjectWS : SoapHttpClientProtocol
    {
        /// <summary>
        /// A null theUrl falls back to a built-in default endpoint. Any non-null value, including
        /// an empty string, is stored unchanged, so a caller that wants the default must pass null.
        /// Url is a public property of the base class and can still be reassigned after
        /// construction; every later call uses whatever value it holds at that moment.
        /// </summary>
        public SubjectWS(string theUrl)
        {
            if (theUrl != null)
            {
                this.Url = theUrl;
                // The early return keeps the default assignment below from overwriting the address
                // the caller supplied.
                return;
            }
            // Reached only when theUrl is null.
            this.Url = "http://localhost/EMSWS/SubjectWS.asmx";
        }

        //Get list of Subject
        [SoapDocumentMethod("http://www.torveZa.com/GetSubjectList", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject[] GetSubjectList(string ticket)
        {
            // Invoke finds the operation through this name string and the matching method's
            // SoapDocumentMethod attribute, so the string must equal the method name exactly. The
            // call blocks the current thread until the response arrives. A SOAP fault from the
            // server surfaces as a thrown SoapException, not as a returned value. results[0] holds
            // the unwrapped return value.
            object[] results = this.Invoke("GetSubjectList", new object[] { ticket });
            return (Subject[])results[0];
        }//end of GetSubjectList

        /// <summary>
        /// Starts the same operation without blocking. This method carries no attribute because
        /// BeginInvoke also finds the metadata by the name string, which leads to GetSubjectList's
        /// attribute. Renaming the synchronous method without updating these strings breaks both
        /// paths. callback runs when the call completes, and asyncState comes back through the
        /// returned IAsyncResult.
        /// </summary>
        public IAsyncResult BeginGetSubjectList(string ticket, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSubjectList", new object[] { ticket }, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult that BeginGetSubjectList returned. EndInvoke waits if the
        /// call is still running. Any failure, SOAP faults included, is rethrown here, so code that
        /// calls this from inside the callback needs its own exception handling.
        /// </summary>
        public Subject[] EndGetSubjectList(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            // Gives the same array the blocking GetSubjectList would have returned for an
            // identical request.
            return (Subject[])results[0];
        }

        //Get subject details
        [SoapDocumentMethod("http://www.torveZa.com/GetSubjectDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject GetSubjectDetails(string ticket, int SubjectID)
        {
            // The argument array is matched to the method's parameters by position, so ticket must
            // stay ahead of SubjectID, as in the signature. In the wrapped style both values
            // become child elements of one element named after the operation.
            object[] results = this.Invoke("GetSubjectDetails", new object[] { ticket, SubjectID });
            // If results[0] is null, the cast yields null instead of throwing, so a caller may
            // receive null even though no exception occurred.
            return (Subject)results[0];
        }//end of GetSubjectDetails

        /// <summary>
        /// SubjectID is boxed into the argument array just as in the blocking call. The order of
        /// ticket and SubjectID has to follow GetSubjectDetails's parameters, because the
        /// serializer uses that method's metadata for this request too.
        /// </summary>
        public IAsyncResult BeginGetSubjectDetails(string ticket, int SubjectID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSubjectDetails", new object[] { ticket, SubjectID }, callback, asyncState);
        }

        /// <summary>
        /// Returns the single Subject for the call started by BeginGetSubjectDetails; an
        /// IAsyncResult from another Begin method would not match this operation.
        /// </summary>
        public Subject EndGetSubjectDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Subject)results[0];
        }

        //insert subject
        [SoapDocumentMethod("http://www.torveZa.com/InsertSubject", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertSubject(string ticket, Subject aSubject)
        {
            // aSubject is written out whole as literal XML by the base class's XML serialization.
            // What gets sent is whatever its serializable members hold at the time of the call.
            object[] results = this.Invoke("InsertSubject", new object[] { ticket, aSubject });
            // The reply is unboxed from results[0] as an int. This client gives the number no
            // meaning of its own and passes it straight to the caller.
            return (int)results[0];
        }//end of InsertSubject

        /// <summary>
        /// Several calls can be started on one instance. Each returns its own IAsyncResult, and
        /// that object is the only link to the result of that particular call.
        /// </summary>
        public IAsyncResult BeginInsertSubject(string ticket, Subject aSubject, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("InsertSubject", new object[] { ticket, aSubject }, callback, asyncState);
        }

        /// <summary>
        /// Yields the same int the blocking InsertSubject would have returned, once the
        /// asynchronous call has finished.
        /// </summary>
        public int EndInsertSubject(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //update subject
        [SoapDocumentMethod("http://www.torveZa.com/UpdateSubject", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateSubject(string ticket, Subject aSubject)
        {
            // Shaped like InsertSubject. The whole Subject object is sent, not just the fields
            // that changed, and the server's int reply is returned unchanged.
            object[] results = this.Invoke("UpdateSubject", new object[] { ticket, aSubject });
            return (int)results[0];
        }//end of UpdateSubject

        public IAsyncResult BeginUpdateSubject(string ticket, Subject aSubject, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateSubject", new object[] { ticket, aSubject }, callback, asyncState);
        }

        public int EndUpdateSubject(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //get subject not in offered provided class id
        [SoapDocumentMethod("http://www.torveZa.com/GetSubjectListNoOffered", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject[] GetSubjectListNoOffered(string ticket, int ClassID)
        {
            // The key sent here is ClassID, not a subject key. The array from the response is
            // handed back with no filtering or sorting on the client side.
            object[] results = this.Invoke("GetSubjectListNoOffered", new object[] { ticket, ClassID });
            return (Subject[])results[0];
        }//end of GetSubjectListNoOffered

        public IAsyncResult BeginGetSubjectListNoOffered(string ticket, int ClassID, AsyncCallback callback, object asyncState)
        {
            // ClassID is the second array element, matching its position in
            // GetSubjectListNoOffered's signature.
            return this.BeginInvoke("GetSubjectListNoOffered", new object[] { ticket, ClassID }, callback, asyncState);
        }

        public Subject[] EndGetSubjectListNoOffered(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Subject[])results[0];
        }

        /// <summary>
        /// The SOAPAction string and the namespaces in this attribute must agree with the service's
        /// description of GetSubjectByOffer. The request wrapper and the response element are
        /// resolved from them together with the method name.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetSubjectByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject GetSubjectByOffer(string ticket, int OfferID)
        {
            // Only ticket and OfferID are sent; the Subject comes back from the first element of
            // the response.
            object[] results = this.Invoke("GetSubjectByOffer", new object[] { ticket, OfferID });
            return (Subject)results[0];
        }//end of GetSubjectByOffer

        public IAsyncResult BeginGetSubjectByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSubjectByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public Subject EndGetSubjectByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Subject)results[0];
        }

        /// <summary>
        /// type is sent as a string next to GradeID. Nothing here checks its value, so any string,
        /// null included, goes to the serializer as it is.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetSubjectListByGrade", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject[] GetSubjectListByGrade(string ticket, int GradeID, string type)
        {
            // The three arguments travel in the order ticket, GradeID, type. Reordering the
            // signature without reordering this array would put values under the wrong element
            // names.
            object[] results = this.Invoke("GetSubjectListByGrade", new object[] { ticket, GradeID, type });
            return (Subject[])results[0];
        }//end of GetSubjectListByGrade

        public IAsyncResult BeginGetSubjectListByGrade(string ticket, int GradeID, string type, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSubjectListByGrade", new object[] { ticket, GradeID, type }, callback, asyncState);
        }

        public Subject[] EndGetSubjectListByGrade(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Subject[])results[0];
        }


        /// <summary>
        /// Differs from GetSubjectListByGrade only in leaving out the type argument, so its request
        /// wrapper carries two child elements instead of three.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetAllSubjectByGrade", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Subject[] GetAllSubjectByGrade(string ticket, int GradeID)
        {
            object[] results = this.Invoke("GetAllSubjectByGrade", new object[] { ticket, GradeID });
            return (Subject[])results[0];
        }//end of GetAllSubjectByGrade

        /// <summary>
        /// The asynchronous form takes the same two leading arguments, followed by the callback and
        /// state that every Begin method in this class accepts.
        /// </summary>
        public IAsyncResult BeginGetAllSubjectByGrade(string ticket, int GradeID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAllSubjectByGrade", new object[] { ticket, GradeID }, callback, asyncState);
        }

        public Subject[] EndGetAllSubjectByGrade(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Subject[])results[0];
        }


        //get offer list by class ID
        [SoapDocumentMethod("http://www.torveZa.com/GetOfferListByClass", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Offer[] GetOfferListByClass(string ticket, int ClassID)
        {
            // Returns Offer elements instead of Subject ones. Each Offer-returning operation in
            // this class uses the same Invoke-then-cast pattern, only with a different operation
            // name.
            object[] results = this.Invoke("GetOfferListByClass", new object[] { ticket, ClassID });
            return (Offer[])results[0];
        }//end of GetOfferListByClass

        public IAsyncResult BeginGetOfferListByClass(string ticket, int ClassID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOfferListByClass", new object[] { ticket, ClassID }, callback, asyncState);
        }

        /// <summary>
        /// The cast to Offer[] must match the return type declared on GetOfferListByClass; the
        /// types are not cross-checked until run time.
        /// </summary>
        public Offer[] EndGetOfferListByClass(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Offer[])results[0];
        }

        //get offer list by timetable ID
        [SoapDocumentMethod("http://www.torveZa.com/GetOfferListByTimetable", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Offer[] GetOfferListByTimetable(string ticket, int TimetableID)
        {
            // TimetableID is the only key sent besides ticket. A class ID would also compile here
            // because both are int, so the caller has to make sure the right kind of ID is passed.
            object[] results = this.Invoke("GetOfferListByTimetable", new object[] { ticket, TimetableID });
            return (Offer[])results[0];
        }//end of GetOfferListByTimetable

        public IAsyncResult BeginGetOfferListByTimetable(string ticket, int TimetableID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOfferListByTimetable", new object[] { ticket, TimetableID }, callback, asyncState);
        }

        public Offer[] EndGetOfferListByTimetable(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Offer[])results[0];
        }

        //get offer details
        [SoapDocumentMethod("http://www.torveZa.com/GetOfferDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Offer GetOfferDetails(string ticket, int OfferID)
        {
            // Fetches one Offer by OfferID. As with the other single-object lookups, a response
            // without a value gives null after the cast.
            object[] results = this.Invoke("GetOfferDetails", new object[] { ticket, OfferID });
            return (Offer)results[0];
        }//end of GetOfferDetails

        public IAsyncResult BeginGetOfferDetails(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOfferDetails", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public Offer EndGetOfferDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Offer)results[0];
        }

        //insert an offer
        [SoapDocumentMethod("http://www.torveZa.com/InsertOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertOffer(string ticket, Offer aOffer)
        {
            // aOffer is serialized as a whole and sent with ticket. The int reply is returned as
            // the server gave it.
            object[] results = this.Invoke("InsertOffer", new object[] { ticket, aOffer });
            return (int)results[0];
        }//end of InsertOffer

        public IAsyncResult BeginInsertOffer(string ticket, Offer aOffer, AsyncCallback callback, object asyncState)
        {
            // The Offer reference goes into the argument array, so the object passed here is the
            // one the base class later serializes.
            return this.BeginInvoke("InsertOffer", new object[] { ticket, aOffer }, callback, asyncState);
        }

        public int EndInsertOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //update an offer
        [SoapDocumentMethod("http://www.torveZa.com/UpdateOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateOffer(string ticket, Offer aOffer)
        {
            // Sends the complete Offer again for the update; no partial or difference payload
            // exists in this proxy.
            object[] results = this.Invoke("UpdateOffer", new object[] { ticket, aOffer });
            return (int)results[0];
        }//end of UpdateOffer

        public IAsyncResult BeginUpdateOffer(string ticket, Offer aOffer, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateOffer", new object[] { ticket, aOffer }, callback, asyncState);
        }

        public int EndUpdateOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //delete an offer
        [SoapDocumentMethod("http://www.torveZa.com/DeleteOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int DeleteOffer(string ticket, int OfferID)
        {
            // Sends only the OfferID, not an Offer object, and returns the server's int reply
            // without checking it.
            object[] results = this.Invoke("DeleteOffer", new object[] { ticket, OfferID });
            return (int)results[0];
        }//end of DeleteOffer

        public IAsyncResult BeginDeleteOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("DeleteOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        /// <summary>
        /// The delete is not complete from the caller's point of view until this returns; any fault
        /// from the server is raised here.
        /// </summary>
        public int EndDeleteOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //get offer ID by assignment ID
        [SoapDocumentMethod("http://www.torveZa.com/GetOfferIDByAssignment", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetOfferIDByAssignment(string ticket, int AssignmentID)
        {
            // Returns an int identifier, not an Offer, so a caller that needs the full record must
            // make a second call, for example GetOfferDetails with this value.
            object[] results = this.Invoke("GetOfferIDByAssignment", new object[] { ticket, AssignmentID });
            return (int)results[0];
        }//end of GetOfferIDByAssignment

        public IAsyncResult BeginGetOfferIDByAssignment(string ticket, int AssignmentID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOfferIDByAssignment", new object[] { ticket, AssignmentID }, callback, asyncState);
        }

        public int EndGetOfferIDByAssignment(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }


        //Get Student Offer list by offer id
        [SoapDocumentMethod("http://www.torveZa.com/GetStudentOfferListByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public StudentOffer[] GetStudentOfferListByOffer(string ticket, int OfferID)
        {
            // Returns StudentOffer elements for one OfferID, the same type that
            // GetStudentOfferDetails and UpdateStudentOffer use.
            object[] results = this.Invoke("GetStudentOfferListByOffer", new object[] { ticket, OfferID });
            return (StudentOffer[])results[0];
        }//end of GetStudentOfferListByOffer

        public IAsyncResult BeginGetStudentOfferListByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetStudentOfferListByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public StudentOffer[] EndGetStudentOfferListByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (StudentOffer[])results[0];
        }


        //insert students into an offer
        [SoapDocumentMethod("http://www.torveZa.com/InsertStudentOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertStudentOffer(string ticket, int[] SIDList, int OfferID)
        {
            // SIDList is sent as a single XML array inside the wrapper, so one request covers many
            // students for one OfferID. The single int that comes back is one reply for the whole
            // batch, not one value per element.
            object[] results = this.Invoke("InsertStudentOffer", new object[] { ticket, SIDList, OfferID });
            return (int)results[0];
        }//end of InsertStudentOffer

        public IAsyncResult BeginInsertStudentOffer(string ticket, int[] SIDList, int OfferID, AsyncCallback callback, object asyncState)
        {
            // The int array reference is placed in the argument array with no copy made here, so
            // it should not be changed while the call is still running.
            return this.BeginInvoke("InsertStudentOffer", new object[] { ticket, SIDList, OfferID }, callback, asyncState);
        }

        public int EndInsertStudentOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //delete students from an offer
        [SoapDocumentMethod("http://www.torveZa.com/DeleteStudentOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int DeleteStudentOffer(string ticket, int[] SIDList, int OfferID)
        {
            // Mirrors InsertStudentOffer: the same SIDList-then-OfferID order and one int reply
            // for the whole batch.
            object[] results = this.Invoke("DeleteStudentOffer", new object[] { ticket, SIDList, OfferID });
            return (int)results[0];
        }//end of DeleteStudentOffer

        public IAsyncResult BeginDeleteStudentOffer(string ticket, int[] SIDList, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("DeleteStudentOffer", new object[] { ticket, SIDList, OfferID }, callback, asyncState);
        }

        public int EndDeleteStudentOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //update student offer
        [SoapDocumentMethod("http://www.torveZa.com/UpdateStudentOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateStudentOffer(string ticket, StudentOffer theStudentOffer)
        {
            // Takes one whole StudentOffer instead of an ID list, so it changes a single entry,
            // unlike the batch insert and delete above.
            object[] results = this.Invoke("UpdateStudentOffer", new object[] { ticket, theStudentOffer });
            return (int)results[0];
        }//end of UpdateStudentOffer

        public IAsyncResult BeginUpdateStudentOffer(string ticket, StudentOffer theStudentOffer, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateStudentOffer", new object[] { ticket, theStudentOffer }, callback, asyncState);
        }

        public int EndUpdateStudentOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //get student offer details
        [SoapDocumentMethod("http://www.torveZa.com/GetStudentOfferDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public StudentOffer GetStudentOfferDetails(string ticket, int SOID)
        {
            // SOID is passed as it stands in the second position; the reply is cast to a single
            // StudentOffer.
            object[] results = this.Invoke("GetStudentOfferDetails", new object[] { ticket, SOID });
            return (StudentOffer)results[0];
        }//end of GetStudentOfferDetails

        public IAsyncResult BeginGetStudentOfferDetails(string ticket, int SOID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetStudentOfferDetails", new object[] { ticket, SOID }, callback, asyncState);
        }

        public StudentOffer EndGetStudentOfferDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (StudentOffer)results[0];
        }


        //copy offers by class
        [SoapDocumentMethod("http://www.torveZa.com/CopyOffersByClass", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int CopyOffersByClass(string ticket, int TargetClassID, int ClassID)
        {
            // TargetClassID goes into the array ahead of ClassID, matching the signature. Because
            // both are int, swapping them at a call site still compiles but sends each ID under
            // the other's element.
            object[] results = this.Invoke("CopyOffersByClass", new object[] { ticket, TargetClassID, ClassID });
            return (int)results[0];
        }//end of CopyOffersByClass

        public IAsyncResult BeginCopyOffersByClass(string ticket, int TargetClassID, int ClassID, AsyncCallback callback, object asyncState)
        {
            // The asynchronous form keeps the same TargetClassID-then-ClassID order; changing one
            // form without the other would make them send different requests.
            return this.BeginInvoke("CopyOffersByClass", new object[] { ticket, TargetClassID, ClassID }, callback, asyncState);
        }

        public int EndCopyOffersByClass(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }


        //get compulsory offer list by class ID
        [SoapDocumentMethod("http://www.torveZa.com/GetCompulsoryOfferListByClass", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Offer[] GetCompulsoryOfferListByClass(string ticket, int ClassID, string type)
        {
            // Like GetSubjectListByGrade, this passes a free string named type after the ID, with
            // no check made on the client side.
            object[] results = this.Invoke("GetCompulsoryOfferListByClass", new object[] { ticket, ClassID, type });
            return (Offer[])results[0];
        }//end of GetCompulsoryOfferListByClass

        public IAsyncResult BeginGetCompulsoryOfferListByClass(string ticket, int ClassID, string type, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetCompulsoryOfferListByClass", new object[] { ticket, ClassID, type }, callback, asyncState);
        }

        public Offer[] EndGetCompulsoryOfferListByClass(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Offer[])results[0];
        }


        //get avaliable offer list by class ID
        [SoapDocumentMethod("http://www.torveZa.com/GetAvaliableOfferListByClass", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Offer[] GetAvaliableOfferListByClass(string ticket, int ClassID)
        {
            // The operation name is spelled exactly as the service expects it in the SOAPAction
            // and the wrapper element. Changing the spelling here or in the method name would stop
            // the call from matching the service.
            object[] results = this.Invoke("GetAvaliableOfferListByClass", new object[] { ticket, ClassID });
            return (Offer[])results[0];
        }//end of GetAvaliableOfferListByClass

        public IAsyncResult BeginGetAvaliableOfferListByClass(string ticket, int ClassID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAvaliableOfferListByClass", new object[] { ticket, ClassID }, callback, asyncState);
        }

        public Offer[] EndGetAvaliableOfferListByClass(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Offer[])results[0];
        }

        //methods for Assignment
        //get assignment list by offer id
        [SoapDocumentMethod("http://www.torveZa.com/GetAssignmentListByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Assignment[] GetAssignmentListByOffer(string ticket, int OfferID)
        {
            // Returns Assignment elements for one OfferID; the related lookups by ID and by
            // student follow below.
            object[] results = this.Invoke("GetAssignmentListByOffer", new object[] { ticket, OfferID });
            return (Assignment[])results[0];
        }//end of GetAssignmentListByOffer

        public IAsyncResult BeginGetAssignmentListByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAssignmentListByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public Assignment[] EndGetAssignmentListByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Assignment[])results[0];
        }

        //get assignment by id
        [SoapDocumentMethod("http://www.torveZa.com/GetAssignmentDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Assignment GetAssignmentDetails(string ticket, int AssignmentID)
        {
            // Single Assignment lookup by AssignmentID, cast from results[0] in the same way as
            // the other detail calls.
            object[] results = this.Invoke("GetAssignmentDetails", new object[] { ticket, AssignmentID });
            return (Assignment)results[0];
        }//end of GetAssignmentDetails

        public IAsyncResult BeginGetAssignmentDetails(string ticket, int AssignmentID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAssignmentDetails", new object[] { ticket, AssignmentID }, callback, asyncState);
        }

        public Assignment EndGetAssignmentDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Assignment)results[0];
        }

        //insert an assignment
        [SoapDocumentMethod("http://www.torveZa.com/InsertAssignment", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertAssignment(string ticket, Assignment aAssignment)
        {
            // aAssignment is serialized whole; the server's int reply is returned unchanged.
            object[] results = this.Invoke("InsertAssignment", new object[] { ticket, aAssignment });
            return (int)results[0];
        }//end of InsertAssignment

        public IAsyncResult BeginInsertAssignment(string ticket, Assignment aAssignment, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("InsertAssignment", new object[] { ticket, aAssignment }, callback, asyncState);
        }

        public int EndInsertAssignment(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //update an assignment
        [SoapDocumentMethod("http://www.torveZa.com/UpdateAssignment", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateAssignment(string ticket, Assignment aAssignment, bool weightChanged)
        {
            // weightChanged is sent as its own boolean element after the Assignment. This client
            // compares nothing itself, so the caller must set the flag to match what it changed.
            object[] results = this.Invoke("UpdateAssignment", new object[] { ticket, aAssignment, weightChanged });
            return (int)results[0];
        }//end of UpdateAssignment

        public IAsyncResult BeginUpdateAssignment(string ticket, Assignment aAssignment, bool weightChanged, AsyncCallback callback, object asyncState)
        {
            // The flag keeps its third position in the asynchronous array as well, matching
            // UpdateAssignment's parameters.
            return this.BeginInvoke("UpdateAssignment", new object[] { ticket, aAssignment, weightChanged }, callback, asyncState);
        }

        public int EndUpdateAssignment(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        /// <summary>
        /// Returns a bare int status for one OfferID; this proxy does not interpret the value.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetOfferAssignmentStatus", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetOfferAssignmentStatus(string ticket, int OfferID)
        {
            object[] results = this.Invoke("GetOfferAssignmentStatus", new object[] { ticket, OfferID });
            return (int)results[0];
        }

        public IAsyncResult BeginGetOfferAssignmentStatus(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOfferAssignmentStatus", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public int EndGetOfferAssignmentStatus(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        /// <summary>
        /// The total is typed as int on this side, so the response must deserialize as an integer
        /// for the cast to succeed.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetTotalWeightAssignmentByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetTotalWeightAssignmentByOffer(string ticket, int OfferID)
        {
            object[] results = this.Invoke("GetTotalWeightAssignmentByOffer", new object[] { ticket, OfferID });
            return (int)results[0];
        }

        public IAsyncResult BeginGetTotalWeightAssignmentByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetTotalWeightAssignmentByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public int EndGetTotalWeightAssignmentByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //get assignment list by stduent offer ID
        [SoapDocumentMethod("http://www.torveZa.com/GetMyAssignmentListByStudentOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public MyAssignment[] GetMyAssignmentListByStudentOffer(string ticket, int StudentID, int OfferID)
        {
            // Needs StudentID and OfferID in that order. It returns MyAssignment elements, a
            // different type from the Assignment arrays above.
            object[] results = this.Invoke("GetMyAssignmentListByStudentOffer", new object[] { ticket, StudentID, OfferID });
            return (MyAssignment[])results[0];
        }//end of GetMyAssignmentListByStudentOffer

        public IAsyncResult BeginGetMyAssignmentListByStudentOffer(string ticket, int StudentID, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetMyAssignmentListByStudentOffer", new object[] { ticket, StudentID, OfferID }, callback, asyncState);
        }

        public MyAssignment[] EndGetMyAssignmentListByStudentOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (MyAssignment[])results[0];
        }


        //methods for Result
        //get result list by assignment id
        [SoapDocumentMethod("http://www.torveZa.com/GetResultListByAssignment", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Result[] GetResultListByAssignment(string ticket, int AssignmentID)
        {
            // Result elements for one AssignmentID; GetResultListByOffer below returns the same
            // element type keyed by offer.
            object[] results = this.Invoke("GetResultListByAssignment", new object[] { ticket, AssignmentID });
            return (Result[])results[0];
        }//end of GetResultListByAssignment

        public IAsyncResult BeginGetResultListByAssignment(string ticket, int AssignmentID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetResultListByAssignment", new object[] { ticket, AssignmentID }, callback, asyncState);
        }

        public Result[] EndGetResultListByAssignment(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Result[])results[0];
        }

        //get result by id
        [SoapDocumentMethod("http://www.torveZa.com/GetResultDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Result GetResultDetails(string ticket, int ResultID)
        {
            // One Result by ResultID, cast directly from the first response element.
            object[] results = this.Invoke("GetResultDetails", new object[] { ticket, ResultID });
            return (Result)results[0];
        }//end of GetResultDetails

        public IAsyncResult BeginGetResultDetails(string ticket, int ResultID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetResultDetails", new object[] { ticket, ResultID }, callback, asyncState);
        }

        public Result EndGetResultDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Result)results[0];
        }

        //get result by student and assignment
        [SoapDocumentMethod("http://www.torveZa.com/GetResultDetailsByStudentAndAssignment", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Result GetResultDetailsByStudentAndAssignment(string ticket, int StudentID, int AssignmentID)
        {
            // StudentID comes before AssignmentID. Both are int, so the order of the arguments at
            // the call site decides which element each value fills.
            object[] results = this.Invoke("GetResultDetailsByStudentAndAssignment", new object[] { ticket, StudentID, AssignmentID });
            return (Result)results[0];
        }//end of GetResultDetailsByStudentAndAssignment

        public IAsyncResult BeginGetResultDetailsByStudentAndAssignment(string ticket, int StudentID, int AssignmentID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetResultDetailsByStudentAndAssignment", new object[] { ticket, StudentID, AssignmentID }, callback, asyncState);
        }

        public Result EndGetResultDetailsByStudentAndAssignment(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Result)results[0];
        }

        //insert a result
        [SoapDocumentMethod("http://www.torveZa.com/InsertResult", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertResult(string ticket, Result aResult)
        {
            // aResult is serialized whole and sent with ticket; the int reply comes straight back.
            object[] results = this.Invoke("InsertResult", new object[] { ticket, aResult });
            return (int)results[0];
        }//end of InsertResult

        public IAsyncResult BeginInsertResult(string ticket, Result aResult, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("InsertResult", new object[] { ticket, aResult }, callback, asyncState);
        }

        public int EndInsertResult(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //update a result
        [SoapDocumentMethod("http://www.torveZa.com/UpdateResult", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateResult(string ticket, Result aResult)
        {
            // Sends the full Result for the update; nothing on this side compares it with stored
            // data.
            object[] results = this.Invoke("UpdateResult", new object[] { ticket, aResult });
            return (int)results[0];
        }//end of UpdateResult

        public IAsyncResult BeginUpdateResult(string ticket, Result aResult, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateResult", new object[] { ticket, aResult }, callback, asyncState);
        }

        public int EndUpdateResult(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //methods for Scores
        //get result list by offer id
        [SoapDocumentMethod("http://www.torveZa.com/GetResultListByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Result[] GetResultListByOffer(string ticket, int OfferID)
        {
            // Uses the same Result type as GetResultListByAssignment, but the server selects the
            // rows by OfferID.
            object[] results = this.Invoke("GetResultListByOffer", new object[] { ticket, OfferID });
            return (Result[])results[0];
        }//end of GetResultListByOffer

        public IAsyncResult BeginGetResultListByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetResultListByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public Result[] EndGetResultListByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Result[])results[0];
        }


        //get score list by class
        [SoapDocumentMethod("http://www.torveZa.com/GetScoreListByClass", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Score[] GetScoreListByClass(string ticket, int ClassID)
        {
            // Score elements for a ClassID. The by-offer variant below returns the same type.
            object[] results = this.Invoke("GetScoreListByClass", new object[] { ticket, ClassID });
            return (Score[])results[0];
        }//end of GetScoreListByClass

        public IAsyncResult BeginGetScoreListByClass(string ticket, int ClassID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetScoreListByClass", new object[] { ticket, ClassID }, callback, asyncState);
        }

        public Score[] EndGetScoreListByClass(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Score[])results[0];
        }

        //get score list by offer
        [SoapDocumentMethod("http://www.torveZa.com/GetScoreListByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Score[] GetScoreListByOffer(string ticket, int OfferID)
        {
            // Only the key differs from GetScoreListByClass; the response is cast to Score[] in
            // the same way.
            object[] results = this.Invoke("GetScoreListByOffer", new object[] { ticket, OfferID });
            return (Score[])results[0];
        }//end of GetScoreListByOffer

        public IAsyncResult BeginGetScoreListByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetScoreListByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public Score[] EndGetScoreListByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (Score[])results[0];
        }

        //get my score list by student ID
        [SoapDocumentMethod("http://www.torveZa.com/GetMyScoreListByStudent", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public MyScore[] GetMyScoreListByStudent(string ticket, int StudentID, int ClassID)
        {
            // StudentID is sent before ClassID. The reply is MyScore elements, not Score.
            object[] results = this.Invoke("GetMyScoreListByStudent", new object[] { ticket, StudentID, ClassID });
            return (MyScore[])results[0];
        }//end of GetMyScoreListByStudent

        public IAsyncResult BeginGetMyScoreListByStudent(string ticket, int StudentID, int ClassID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetMyScoreListByStudent", new object[] { ticket, StudentID, ClassID }, callback, asyncState);
        }

        public MyScore[] EndGetMyScoreListByStudent(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (MyScore[])results[0];
        }


        //methods for teaching deprtment
        //get score exchange list
        [SoapDocumentMethod("http://www.torveZa.com/GetScoreExchangeList", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ScoreExchange[] GetScoreExchangeList(string ticket)
        {
            // Takes only the ticket, so the list is not narrowed by any ID sent from this client.
            object[] results = this.Invoke("GetScoreExchangeList", new object[] { ticket });
            return (ScoreExchange[])results[0];
        }//end of GetScoreExchangeList

        public IAsyncResult BeginGetScoreExchangeList(string ticket, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetScoreExchangeList", new object[] { ticket }, callback, asyncState);
        }

        public ScoreExchange[] EndGetScoreExchangeList(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (ScoreExchange[])results[0];
        }

        //insert a grading to make the editing available
        [SoapDocumentMethod("http://www.torveZa.com/InsertGrading", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertGrading(string ticket, ScoreExchange aGrading)
        {
            // aGrading is a ScoreExchange, the same type GetScoreExchangeList returns, so an item
            // from that list can be sent back here.
            object[] results = this.Invoke("InsertGrading", new object[] { ticket, aGrading });
            return (int)results[0];
        }//end of InsertGrading

        public IAsyncResult BeginInsertGrading(string ticket, ScoreExchange aGrading, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("InsertGrading", new object[] { ticket, aGrading }, callback, asyncState);
        }

        public int EndInsertGrading(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //UPDATE a grading to make the editing available
        [SoapDocumentMethod("http://www.torveZa.com/UpdateGrading", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateGrading(string ticket, ScoreExchange aGrading)
        {
            // Same payload type as InsertGrading, with the server's int reply returned as it
            // arrives.
            object[] results = this.Invoke("UpdateGrading", new object[] { ticket, aGrading });
            return (int)results[0];
        }//end of UpdateGrading

        public IAsyncResult BeginUpdateGrading(string ticket, ScoreExchange aGrading, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateGrading", new object[] { ticket, aGrading }, callback, asyncState);
        }

        public int EndUpdateGrading(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }


        //get teaching diaries
        [SoapDocumentMethod("http://www.torveZa.com/GetDiaryListByOffer", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TeachingDiary[] GetDiaryListByOffer(string ticket, int OfferID)
        {
            // TeachingDiary elements for one OfferID, with the same cast pattern as the other list
            // calls.
            object[] results = this.Invoke("GetDiaryListByOffer", new object[] { ticket, OfferID });
            return (TeachingDiary[])results[0];
        }//end of GetDiaryListByOffer

        public IAsyncResult BeginGetDiaryListByOffer(string ticket, int OfferID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetDiaryListByOffer", new object[] { ticket, OfferID }, callback, asyncState);
        }

        public TeachingDiary[] EndGetDiaryListByOffer(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (TeachingDiary[])results[0];
        }

        /// <summary>
        /// Single diary lookup; its attribute follows the same namespace and wrapped-literal
        /// settings as every other operation in this class.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetDiaryDetails", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TeachingDiary GetDiaryDetails(string ticket, int DiaryID)
        {
            object[] results = this.Invoke("GetDiaryDetails", new object[] { ticket, DiaryID });
            return (TeachingDiary)results[0];
        }

        public IAsyncResult BeginGetDiaryDetails(string ticket, int DiaryID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetDiaryDetails", new object[] { ticket, DiaryID }, callback, asyncState);
        }

        public TeachingDiary EndGetDiaryDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (TeachingDiary)results[0];
        }

        //insert a diary
        [SoapDocumentMethod("http://www.torveZa.com/InsertTeachingDiary", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int InsertTeachingDiary(string ticket, TeachingDiary aDiary)
        {
            // aDiary is serialized whole; the int reply is passed back unchanged.
            object[] results = this.Invoke("InsertTeachingDiary", new object[] { ticket, aDiary });
            return (int)results[0];
        }//end of InsertTeachingDiary

        public IAsyncResult BeginInsertTeachingDiary(string ticket, TeachingDiary aDiary, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("InsertTeachingDiary", new object[] { ticket, aDiary }, callback, asyncState);
        }

        public int EndInsertTeachingDiary(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }


        //update a diary
        [SoapDocumentMethod("http://www.torveZa.com/UpdateTeachingDiary", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UpdateTeachingDiary(string ticket, TeachingDiary aDiary)
        {
            // Sends the complete TeachingDiary for the update.
            object[] results = this.Invoke("UpdateTeachingDiary", new object[] { ticket, aDiary });
            return (int)results[0];
        }//end of UpdateTeachingDiary

        public IAsyncResult BeginUpdateTeachingDiary(string ticket, TeachingDiary aDiary, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("UpdateTeachingDiary", new object[] { ticket, aDiary }, callback, asyncState);
        }

        public int EndUpdateTeachingDiary(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        //delete a diary
        [SoapDocumentMethod("http://www.torveZa.com/DeleteTeachingDiary", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int DeleteTeachingDiary(string ticket, int DiaryID, int userID)
        {
            // Besides DiaryID, this sends a separate userID. Both are int and both are positional,
            // so their order at the call site matters.
            object[] results = this.Invoke("DeleteTeachingDiary", new object[] { ticket, DiaryID, userID });
            return (int)results[0];
        }//end of DeleteTeachingDiary

        public IAsyncResult BeginDeleteTeachingDiary(string ticket, int DiaryID, int userID, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("DeleteTeachingDiary", new object[] { ticket, DiaryID, userID }, callback, asyncState);
        }

        public int EndDeleteTeachingDiary(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (int)results[0];
        }

        /// <summary>
        /// The only operation whose arguments do not begin with a ticket. userName and password go
        /// into the SOAP body like any other argument, and the string reply is cast from
        /// results[0], which may be null.
        /// </summary>
        [SoapDocumentMethod("http://www.torveZa.com/GetAuthorizationTicket", RequestNamespace = "http://www.torveZa.com", ResponseNamespace = "http://www.torveZa.com", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetAuthorizationTicket(string userName, string password)
        {
            object[] results = this.Invoke("GetAuthorizationTicket", new object[] { userName, password });
            return (string)results[0];
        }//end of GetAuthorizationTicket

        /// <summary>
        /// Starts the ticket request without blocking. The credentials are held in the argument
        /// array until the base class writes the request.
        /// </summary>
        public IAsyncResult BeginGetAuthorizationTicket(string userName, string password, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAuthorizationTicket", new object[] { userName, password }, callback, asyncState);
        }

        /// <summary>
        /// Returns the string produced by the call that BeginGetAuthorizationTicket started;
        /// failures are raised here, not at the Begin call.
        /// </summary>
        public string EndGetAuthorizationTicket(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (string)results[0];
        }

    }//end of SubjectWS
}
