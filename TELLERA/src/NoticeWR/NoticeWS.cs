/*
 * Wraps a remote SOAP service as a typed client. Every public method packs its arguments into an
 * object array and passes it, with the operation name, to the inherited SoapHttpClientProtocol.
 * That base class serializes a document/literal wrapped request, posts it to Url and deserializes
 * the reply. Each operation comes in three forms: a blocking call, a Begin method that starts the
 * same request and returns an IAsyncResult, and an End method that finishes it and casts the first
 * result element. The only state kept here is the endpoint set in the constructor. Every operation
 * except IsServerInternetConnected sends a ticket string as its first argument.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TELLERA.NoticeWR
{
	/// <summary>
	/// DebuggerStepThrough makes the debugger step over these proxy methods rather than into them,
	/// and DesignerCategory("code") keeps design tools opening the class as code. The binding name
	/// and namespace on the next attribute, together with the per-method attributes, become the
	/// namespaces and SOAPAction headers of each message, so they must agree with what the service
	/// expects.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="NoticeWSSoap", Namespace="http://www.noticeservice.example")]
	public class NoticeWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// Sets the endpoint, the one per-instance setting this class manages. A null argument
		/// falls back to a fixed local default. Any other string, including an empty one, is stored
		/// in Url unchanged and is not checked here.
		/// </summary>
		public NoticeWS(string theUrl) {
            // Only null selects the default; an empty string passes this test and becomes the Url
            // as it is.
            if (theUrl != null)
            {
                this.Url = theUrl;
            }
            else
            {
                // Fallback endpoint when the caller gives no URL; every later call on this
                // instance then goes to this local service path.
                this.Url = "http://localhost/EMSWS/NoticeWS.asmx";
            }
		}
		
		/// <summary>
		/// SOAPAction and namespaces for GetNoticeList. Wrapped/Literal means the arguments travel
		/// as child elements of a request element named after the operation, each named after its
		/// parameter, so renaming ticket would change the XML that is sent. The Begin and End
		/// methods below carry no attribute because they reuse this method's metadata.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetNoticeList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Notice[] GetNoticeList(string ticket) {
			// Invoke looks up the operation's metadata by this string, so it must equal the
			// method's own name exactly. The array must list the arguments in signature order,
			// because they are matched by position.
			object[] results = this.Invoke("GetNoticeList", new object[] {
                        ticket});
			// The return value of the reply is the first element of results; a null passes through
			// as null, and a reply of any other type makes the cast throw InvalidCastException.
			return ((Notice[])(results[0]));
		}
		
		/// <summary>
		/// Starts the same GetNoticeList request without blocking. The callback runs when the reply
		/// arrives, and asyncState comes back through the returned IAsyncResult.
		/// </summary>
		public System.IAsyncResult BeginGetNoticeList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetNoticeList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Needs the IAsyncResult from BeginGetNoticeList. EndInvoke waits for the reply if it has
		/// not yet arrived and throws here any failure of the call, such as a SOAP fault.
		/// </summary>
		public Notice[] EndGetNoticeList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// Same cast as the blocking version, so both paths yield the same type and the same
			// null handling.
			return ((Notice[])(results[0]));
		}
		
		/// <summary>
		/// A separate server operation with its own SOAPAction. Like GetNoticeList it sends only
		/// the ticket and returns a Notice array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetActivateNoticeList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Notice[] GetActivateNoticeList(string ticket) {
			// The name string selects GetActivateNoticeList's metadata, not GetNoticeList's, even
			// though the argument list is the same.
			object[] results = this.Invoke("GetActivateNoticeList", new object[] {
                        ticket});
			return ((Notice[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous start of GetActivateNoticeList; the returned handle must later go to
		/// EndGetActivateNoticeList.
		/// </summary>
		public System.IAsyncResult BeginGetActivateNoticeList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetActivateNoticeList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Passing a handle from a different Begin method would return that operation's result, and
		/// the cast below would then fail.
		/// </summary>
		public Notice[] EndGetActivateNoticeList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Notice[])(results[0]));
		}
		
		/// <summary>
		/// Sends two wrapped elements, ticket and NoticeID, with the int written as an XML integer,
		/// and expects a single Notice back.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetNoticeDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Notice GetNoticeDetails(string ticket, int NoticeID) {
			// Order ticket, NoticeID mirrors the signature; swapping them would misalign the
			// values with the element names.
			object[] results = this.Invoke("GetNoticeDetails", new object[] {
                        ticket,
                        NoticeID});
			// A single object, not an array; null is possible if the reply carries no Notice.
			return ((Notice)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetNoticeDetails; the NoticeID element is encoded from the synchronous
		/// method's metadata.
		/// </summary>
		public System.IAsyncResult BeginGetNoticeDetails(string ticket, int NoticeID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetNoticeDetails", new object[] {
                        ticket,
                        NoticeID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetNoticeDetails and returns the one Notice from the reply.
		/// </summary>
		public Notice EndGetNoticeDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Notice)(results[0]));
		}
		
		/// <summary>
		/// Sends aNotice as XML built from its serializable members, after the ticket, and returns
		/// the integer the service sends back. Its meaning is set by the service.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertNotice", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertNotice(string ticket, Notice aNotice) {
			object[] results = this.Invoke("InsertNotice", new object[] {
                        ticket,
                        aNotice});
			// Unboxing cast: results[0] must be a boxed int, and anything else throws.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertNotice; aNotice is serialized when the request is sent, so later
		/// changes to that object do not affect a request already sent.
		/// </summary>
		public System.IAsyncResult BeginInsertNotice(string ticket, Notice aNotice, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertNotice", new object[] {
                        ticket,
                        aNotice}, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the same integer as the blocking InsertNotice once the reply is in.
		/// </summary>
		public int EndInsertNotice(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same argument shape as InsertNotice but a distinct operation; the server tells insert
		/// from update by the SOAPAction and request element.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateNotice", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateNotice(string ticket, Notice aNotice) {
			// The name string here is what routes the call to the update operation.
			object[] results = this.Invoke("UpdateNotice", new object[] {
                        ticket,
                        aNotice});
			// Integer result of the update, unboxed from results[0].
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateNotice; pair it with EndUpdateNotice.
		/// </summary>
		public System.IAsyncResult BeginUpdateNotice(string ticket, Notice aNotice, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateNotice", new object[] {
                        ticket,
                        aNotice}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateNotice and unboxes its integer result.
		/// </summary>
		public int EndUpdateNotice(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends only the ticket and returns a single School object.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetSchoolInfo", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public School GetSchoolInfo(string ticket) {
			object[] results = this.Invoke("GetSchoolInfo", new object[] {
                        ticket});
			// The cast yields null if the reply holds no School element.
			return ((School)(results[0]));
		}
		
		/// <summary>
		/// Non-blocking start of GetSchoolInfo.
		/// </summary>
		public System.IAsyncResult BeginGetSchoolInfo(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetSchoolInfo", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetSchoolInfo; any transport or SOAP error is thrown here rather than at
		/// Begin.
		/// </summary>
		public School EndGetSchoolInfo(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((School)(results[0]));
		}
		
		/// <summary>
		/// Sends theSchool as XML and returns the service's integer result. The parameter name
		/// theSchool becomes the element name on the wire.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateSchool", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateSchool(string ticket, School theSchool) {
			object[] results = this.Invoke("UpdateSchool", new object[] {
                        ticket,
                        theSchool});
			// The result must be a boxed int for the unboxing cast to succeed.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous UpdateSchool; the callback, if given, runs when the reply arrives.
		/// </summary>
		public System.IAsyncResult BeginUpdateSchool(string ticket, School theSchool, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateSchool", new object[] {
                        ticket,
                        theSchool}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateSchool and returns its integer.
		/// </summary>
		public int EndUpdateSchool(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request returning a RelativeSchool array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetRelativeSchoolList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public RelativeSchool[] GetRelativeSchoolList(string ticket) {
			object[] results = this.Invoke("GetRelativeSchoolList", new object[] {
                        ticket});
			// The array is cast directly from the deserialized reply.
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetRelativeSchoolList.
		/// </summary>
		public System.IAsyncResult BeginGetRelativeSchoolList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetRelativeSchoolList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetRelativeSchoolList.
		/// </summary>
		public RelativeSchool[] EndGetRelativeSchoolList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Sends RelativeSchoolID after the ticket and expects one RelativeSchool.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetRelativeSchoolDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public RelativeSchool GetRelativeSchoolDetails(string ticket, int RelativeSchoolID) {
			// Argument order ticket, RelativeSchoolID follows the signature.
			object[] results = this.Invoke("GetRelativeSchoolDetails", new object[] {
                        ticket,
                        RelativeSchoolID});
			return ((RelativeSchool)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetRelativeSchoolDetails.
		/// </summary>
		public System.IAsyncResult BeginGetRelativeSchoolDetails(string ticket, int RelativeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetRelativeSchoolDetails", new object[] {
                        ticket,
                        RelativeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the single RelativeSchool, or null if the reply has none.
		/// </summary>
		public RelativeSchool EndGetRelativeSchoolDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((RelativeSchool)(results[0]));
		}
		
		/// <summary>
		/// Sends GradeID and returns a RelativeSchool array. It is a separate operation from
		/// GetRelativeSchoolListByGrade, which takes the same arguments.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetActiveRelativeSchoolListByGrade", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public RelativeSchool[] GetActiveRelativeSchoolListByGrade(string ticket, int GradeID) {
			// The name string is the only thing that tells this call apart from
			// GetRelativeSchoolListByGrade, since both send ticket and GradeID.
			object[] results = this.Invoke("GetActiveRelativeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID});
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetActiveRelativeSchoolListByGrade.
		/// </summary>
		public System.IAsyncResult BeginGetActiveRelativeSchoolListByGrade(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetActiveRelativeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes it; the End method must match, or the other grade list operation's result
		/// would be returned.
		/// </summary>
		public RelativeSchool[] EndGetActiveRelativeSchoolListByGrade(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Sends aRelativeSchool as XML and returns the service's integer.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertRelativeSchool", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertRelativeSchool(string ticket, RelativeSchool aRelativeSchool) {
			object[] results = this.Invoke("InsertRelativeSchool", new object[] {
                        ticket,
                        aRelativeSchool});
			// Unboxes an int; a null result throws.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertRelativeSchool.
		/// </summary>
		public System.IAsyncResult BeginInsertRelativeSchool(string ticket, RelativeSchool aRelativeSchool, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertRelativeSchool", new object[] {
                        ticket,
                        aRelativeSchool}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertRelativeSchool.
		/// </summary>
		public int EndInsertRelativeSchool(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same shape as InsertRelativeSchool but routed to the update operation by its name and
		/// SOAPAction.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateRelativeSchool", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateRelativeSchool(string ticket, RelativeSchool aRelativeSchool) {
			object[] results = this.Invoke("UpdateRelativeSchool", new object[] {
                        ticket,
                        aRelativeSchool});
			// Integer result of the update.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateRelativeSchool.
		/// </summary>
		public System.IAsyncResult BeginUpdateRelativeSchool(string ticket, RelativeSchool aRelativeSchool, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateRelativeSchool", new object[] {
                        ticket,
                        aRelativeSchool}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateRelativeSchool.
		/// </summary>
		public int EndUpdateRelativeSchool(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Grade-filtered RelativeSchool list, distinct on the server from the Active variant
		/// above.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetRelativeSchoolListByGrade", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public RelativeSchool[] GetRelativeSchoolListByGrade(string ticket, int GradeID) {
			// Name string selects this operation's metadata.
			object[] results = this.Invoke("GetRelativeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID});
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetRelativeSchoolListByGrade.
		/// </summary>
		public System.IAsyncResult BeginGetRelativeSchoolListByGrade(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetRelativeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetRelativeSchoolListByGrade.
		/// </summary>
		public RelativeSchool[] EndGetRelativeSchoolListByGrade(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((RelativeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Sends one GradeID together with an array of RelativeSchool IDs in a single request. The
		/// int array is serialized as one element holding a child element per entry, and the
		/// request returns one integer for the whole batch.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertGradeSchool", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertGradeSchool(string ticket, int GradeID, int[] RelativeSchoolIDList) {
			// Three arguments in signature order: ticket, GradeID, then the ID array.
			object[] results = this.Invoke("InsertGradeSchool", new object[] {
                        ticket,
                        GradeID,
                        RelativeSchoolIDList});
			// A single int comes back for the whole array, not one per ID.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertGradeSchool; the ID array is serialized when the request is sent.
		/// </summary>
		public System.IAsyncResult BeginInsertGradeSchool(string ticket, int GradeID, int[] RelativeSchoolIDList, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertGradeSchool", new object[] {
                        ticket,
                        GradeID,
                        RelativeSchoolIDList}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertGradeSchool and unboxes its integer.
		/// </summary>
		public int EndInsertGradeSchool(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Unlike InsertGradeSchool, this takes a single RelativeSchoolID rather than an array, so
		/// removing several links takes one call each.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/DeleteGradeSchool", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteGradeSchool(string ticket, int GradeID, int RelativeSchoolID) {
			// Order ticket, GradeID, RelativeSchoolID; both IDs are ints, so a swap would still
			// serialize without error but under the wrong element names.
			object[] results = this.Invoke("DeleteGradeSchool", new object[] {
                        ticket,
                        GradeID,
                        RelativeSchoolID});
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of DeleteGradeSchool.
		/// </summary>
		public System.IAsyncResult BeginDeleteGradeSchool(string ticket, int GradeID, int RelativeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteGradeSchool", new object[] {
                        ticket,
                        GradeID,
                        RelativeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes DeleteGradeSchool.
		/// </summary>
		public int EndDeleteGradeSchool(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends GradeID and returns a GradeSchool array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetGradeSchoolListByGrade", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public GradeSchool[] GetGradeSchoolListByGrade(string ticket, int GradeID) {
			object[] results = this.Invoke("GetGradeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID});
			// The cast to GradeSchool[] matches the element type the service reply deserializes
			// into.
			return ((GradeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetGradeSchoolListByGrade.
		/// </summary>
		public System.IAsyncResult BeginGetGradeSchoolListByGrade(string ticket, int GradeID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetGradeSchoolListByGrade", new object[] {
                        ticket,
                        GradeID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetGradeSchoolListByGrade.
		/// </summary>
		public GradeSchool[] EndGetGradeSchoolListByGrade(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((GradeSchool[])(results[0]));
		}
		
		/// <summary>
		/// Sends GradeSchoolID and returns one GradeSchool.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetGradeSchoolDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public GradeSchool GetGradeSchoolDetails(string ticket, int GradeSchoolID) {
			object[] results = this.Invoke("GetGradeSchoolDetails", new object[] {
                        ticket,
                        GradeSchoolID});
			// Null if the reply contains no GradeSchool.
			return ((GradeSchool)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetGradeSchoolDetails.
		/// </summary>
		public System.IAsyncResult BeginGetGradeSchoolDetails(string ticket, int GradeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetGradeSchoolDetails", new object[] {
                        ticket,
                        GradeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetGradeSchoolDetails.
		/// </summary>
		public GradeSchool EndGetGradeSchoolDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((GradeSchool)(results[0]));
		}
		
		/// <summary>
		/// Sends an array of student IDs with one GradeSchoolID. Note the order: the array comes
		/// before the single ID, the reverse of InsertGradeSchool.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertFutureStudy", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertFutureStudy(string ticket, int[] StudentIDList, int GradeSchoolID) {
			// Array first, then GradeSchoolID, exactly as declared; the positions must line up
			// with the parameter names.
			object[] results = this.Invoke("InsertFutureStudy", new object[] {
                        ticket,
                        StudentIDList,
                        GradeSchoolID});
			// One integer for the whole batch.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertFutureStudy.
		/// </summary>
		public System.IAsyncResult BeginInsertFutureStudy(string ticket, int[] StudentIDList, int GradeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertFutureStudy", new object[] {
                        ticket,
                        StudentIDList,
                        GradeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertFutureStudy.
		/// </summary>
		public int EndInsertFutureStudy(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Batch removal counterpart of InsertFutureStudy with the same argument order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/DeleteFutureStudy", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteFutureStudy(string ticket, int[] StudentIDList, int GradeSchoolID) {
			object[] results = this.Invoke("DeleteFutureStudy", new object[] {
                        ticket,
                        StudentIDList,
                        GradeSchoolID});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of DeleteFutureStudy.
		/// </summary>
		public System.IAsyncResult BeginDeleteFutureStudy(string ticket, int[] StudentIDList, int GradeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteFutureStudy", new object[] {
                        ticket,
                        StudentIDList,
                        GradeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes DeleteFutureStudy.
		/// </summary>
		public int EndDeleteFutureStudy(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Single-student form of DeleteFutureStudy: StudentID is one int instead of an array, and
		/// it is sent under its own element name.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/DeleteFutureStudyOneByOne", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteFutureStudyOneByOne(string ticket, int StudentID, int GradeSchoolID) {
			// Order ticket, StudentID, GradeSchoolID; both are ints, so a swap would not be caught
			// by serialization.
			object[] results = this.Invoke("DeleteFutureStudyOneByOne", new object[] {
                        ticket,
                        StudentID,
                        GradeSchoolID});
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of DeleteFutureStudyOneByOne.
		/// </summary>
		public System.IAsyncResult BeginDeleteFutureStudyOneByOne(string ticket, int StudentID, int GradeSchoolID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteFutureStudyOneByOne", new object[] {
                        ticket,
                        StudentID,
                        GradeSchoolID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes DeleteFutureStudyOneByOne.
		/// </summary>
		public int EndDeleteFutureStudyOneByOne(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The byte array is marked base64Binary, so the bytes travel as base64 text inside the
		/// content element, followed by the type string. The Begin form has no such attribute, but
		/// it still encodes the same way because serialization follows this method's metadata.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertLogo", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertLogo(string ticket, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, string type) {
			// content is passed as the array itself; its bytes are encoded when the request is
			// written.
			object[] results = this.Invoke("InsertLogo", new object[] {
                        ticket,
                        content,
                        type});
			// Integer result of the upload.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertLogo; keep content unchanged until the request has been sent.
		/// </summary>
		public System.IAsyncResult BeginInsertLogo(string ticket, byte[] content, string type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertLogo", new object[] {
                        ticket,
                        content,
                        type}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertLogo.
		/// </summary>
		public int EndInsertLogo(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same parameters and encoding as InsertLogo, routed to the update operation.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateLogo", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateLogo(string ticket, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, string type) {
			object[] results = this.Invoke("UpdateLogo", new object[] {
                        ticket,
                        content,
                        type});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateLogo.
		/// </summary>
		public System.IAsyncResult BeginUpdateLogo(string ticket, byte[] content, string type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateLogo", new object[] {
                        ticket,
                        content,
                        type}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateLogo.
		/// </summary>
		public int EndUpdateLogo(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Returns a DataSet rather than a typed object; the DataSet is rebuilt from the XML in the
		/// reply by its own XML reading support.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetLogo", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet GetLogo(string ticket) {
			object[] results = this.Invoke("GetLogo", new object[] {
                        ticket});
			// The cast expects a DataSet; null if the reply carries none.
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetLogo.
		/// </summary>
		public System.IAsyncResult BeginGetLogo(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetLogo", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetLogo and returns the DataSet.
		/// </summary>
		public System.Data.DataSet EndGetLogo(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Sends theDocument as XML and returns the service's integer.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UploadDocument", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UploadDocument(string ticket, Document theDocument) {
			object[] results = this.Invoke("UploadDocument", new object[] {
                        ticket,
                        theDocument});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UploadDocument.
		/// </summary>
		public System.IAsyncResult BeginUploadDocument(string ticket, Document theDocument, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UploadDocument", new object[] {
                        ticket,
                        theDocument}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UploadDocument.
		/// </summary>
		public int EndUploadDocument(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Unlike UploadDocument, this also sends an int named type after the document; the client
		/// passes it through without interpreting it.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateDocument", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateDocument(string ticket, Document theDocument, int type) {
			// Order ticket, theDocument, type as declared.
			object[] results = this.Invoke("UpdateDocument", new object[] {
                        ticket,
                        theDocument,
                        type});
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous UpdateDocument.
		/// </summary>
		public System.IAsyncResult BeginUpdateDocument(string ticket, Document theDocument, int type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateDocument", new object[] {
                        ticket,
                        theDocument,
                        type}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateDocument.
		/// </summary>
		public int EndUpdateDocument(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends ClassID and EmployeeID and returns MyDocument objects, a different type from the
		/// Document used by upload and update.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetDocListByClass", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public MyDocument[] GetDocListByClass(string ticket, int ClassID, int EmployeeID) {
			// Two int IDs in signature order; a swap would not be detected.
			object[] results = this.Invoke("GetDocListByClass", new object[] {
                        ticket,
                        ClassID,
                        EmployeeID});
			return ((MyDocument[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetDocListByClass.
		/// </summary>
		public System.IAsyncResult BeginGetDocListByClass(string ticket, int ClassID, int EmployeeID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetDocListByClass", new object[] {
                        ticket,
                        ClassID,
                        EmployeeID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetDocListByClass.
		/// </summary>
		public MyDocument[] EndGetDocListByClass(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((MyDocument[])(results[0]));
		}
		
		/// <summary>
		/// Returns a single MyDocument for DocumentID; GetDocumentDetails below takes the same
		/// argument but returns a Document.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetMyDocumentDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public MyDocument GetMyDocumentDetails(string ticket, int DocumentID) {
			object[] results = this.Invoke("GetMyDocumentDetails", new object[] {
                        ticket,
                        DocumentID});
			// Null if the reply has no MyDocument.
			return ((MyDocument)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetMyDocumentDetails.
		/// </summary>
		public System.IAsyncResult BeginGetMyDocumentDetails(string ticket, int DocumentID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetMyDocumentDetails", new object[] {
                        ticket,
                        DocumentID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetMyDocumentDetails.
		/// </summary>
		public MyDocument EndGetMyDocumentDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((MyDocument)(results[0]));
		}
		
		/// <summary>
		/// Same DocumentID argument as GetMyDocumentDetails but a separate operation returning the
		/// Document type.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetDocumentDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Document GetDocumentDetails(string ticket, int DocumentID) {
			object[] results = this.Invoke("GetDocumentDetails", new object[] {
                        ticket,
                        DocumentID});
			// The cast is to Document, so the End method and the blocking form must both stay in
			// step with this type.
			return ((Document)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetDocumentDetails.
		/// </summary>
		public System.IAsyncResult BeginGetDocumentDetails(string ticket, int DocumentID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetDocumentDetails", new object[] {
                        ticket,
                        DocumentID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetDocumentDetails.
		/// </summary>
		public Document EndGetDocumentDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Document)(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request returning a Category array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetCategoryList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Category[] GetCategoryList(string ticket) {
			object[] results = this.Invoke("GetCategoryList", new object[] {
                        ticket});
			// Direct cast of the deserialized array.
			return ((Category[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetCategoryList.
		/// </summary>
		public System.IAsyncResult BeginGetCategoryList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetCategoryList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetCategoryList.
		/// </summary>
		public Category[] EndGetCategoryList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Category[])(results[0]));
		}
		
		/// <summary>
		/// Sends CategoryID and returns one Category.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetCategoryDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Category GetCategoryDetails(string ticket, int CategoryID) {
			object[] results = this.Invoke("GetCategoryDetails", new object[] {
                        ticket,
                        CategoryID});
			// Null if the reply carries no Category.
			return ((Category)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetCategoryDetails.
		/// </summary>
		public System.IAsyncResult BeginGetCategoryDetails(string ticket, int CategoryID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetCategoryDetails", new object[] {
                        ticket,
                        CategoryID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetCategoryDetails.
		/// </summary>
		public Category EndGetCategoryDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Category)(results[0]));
		}
		
		/// <summary>
		/// Sends aCategory as XML and returns the service's integer.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertCategory", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertCategory(string ticket, Category aCategory) {
			object[] results = this.Invoke("InsertCategory", new object[] {
                        ticket,
                        aCategory});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertCategory.
		/// </summary>
		public System.IAsyncResult BeginInsertCategory(string ticket, Category aCategory, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertCategory", new object[] {
                        ticket,
                        aCategory}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertCategory.
		/// </summary>
		public int EndInsertCategory(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same shape as InsertCategory, routed to the update operation.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateCategory", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateCategory(string ticket, Category aCategory) {
			object[] results = this.Invoke("UpdateCategory", new object[] {
                        ticket,
                        aCategory});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateCategory.
		/// </summary>
		public System.IAsyncResult BeginUpdateCategory(string ticket, Category aCategory, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateCategory", new object[] {
                        ticket,
                        aCategory}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateCategory.
		/// </summary>
		public int EndUpdateCategory(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Deletes by ID alone: only the ticket and CategoryID are sent, not a Category object.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/DeleteCategory", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteCategory(string ticket, int CategoryID) {
			object[] results = this.Invoke("DeleteCategory", new object[] {
                        ticket,
                        CategoryID});
			// Integer result of the delete.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous DeleteCategory.
		/// </summary>
		public System.IAsyncResult BeginDeleteCategory(string ticket, int CategoryID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteCategory", new object[] {
                        ticket,
                        CategoryID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes DeleteCategory.
		/// </summary>
		public int EndDeleteCategory(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request returning MyCategory objects, a different type from Category.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetMyCategoryList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public MyCategory[] GetMyCategoryList(string ticket) {
			object[] results = this.Invoke("GetMyCategoryList", new object[] {
                        ticket});
			// Cast to MyCategory[], not Category[].
			return ((MyCategory[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetMyCategoryList.
		/// </summary>
		public System.IAsyncResult BeginGetMyCategoryList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetMyCategoryList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetMyCategoryList.
		/// </summary>
		public MyCategory[] EndGetMyCategoryList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((MyCategory[])(results[0]));
		}
		
		/// <summary>
		/// Sends CategoryID and returns an Item array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetItemListByCategory", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Item[] GetItemListByCategory(string ticket, int CategoryID) {
			object[] results = this.Invoke("GetItemListByCategory", new object[] {
                        ticket,
                        CategoryID});
			// Direct cast of the deserialized array.
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetItemListByCategory.
		/// </summary>
		public System.IAsyncResult BeginGetItemListByCategory(string ticket, int CategoryID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetItemListByCategory", new object[] {
                        ticket,
                        CategoryID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetItemListByCategory.
		/// </summary>
		public Item[] EndGetItemListByCategory(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Sends ItemID and returns one Item.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetItemDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Item GetItemDetails(string ticket, int ItemID) {
			object[] results = this.Invoke("GetItemDetails", new object[] {
                        ticket,
                        ItemID});
			// Null if no Item is in the reply.
			return ((Item)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetItemDetails.
		/// </summary>
		public System.IAsyncResult BeginGetItemDetails(string ticket, int ItemID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetItemDetails", new object[] {
                        ticket,
                        ItemID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetItemDetails.
		/// </summary>
		public Item EndGetItemDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Item)(results[0]));
		}
		
		/// <summary>
		/// Sends aItem plus an int named GenerateBarcode that UpdateItem does not take; the client
		/// passes it through without interpreting it.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertItem", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertItem(string ticket, Item aItem, int GenerateBarcode) {
			// Order ticket, aItem, GenerateBarcode as declared.
			object[] results = this.Invoke("InsertItem", new object[] {
                        ticket,
                        aItem,
                        GenerateBarcode});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertItem.
		/// </summary>
		public System.IAsyncResult BeginInsertItem(string ticket, Item aItem, int GenerateBarcode, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertItem", new object[] {
                        ticket,
                        aItem,
                        GenerateBarcode}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertItem.
		/// </summary>
		public int EndInsertItem(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Two arguments only; unlike InsertItem there is no GenerateBarcode value.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateItem", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateItem(string ticket, Item aItem) {
			object[] results = this.Invoke("UpdateItem", new object[] {
                        ticket,
                        aItem});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateItem.
		/// </summary>
		public System.IAsyncResult BeginUpdateItem(string ticket, Item aItem, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateItem", new object[] {
                        ticket,
                        aItem}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateItem.
		/// </summary>
		public int EndUpdateItem(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends RoomID and returns an Item array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetItemListByRoom", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Item[] GetItemListByRoom(string ticket, int RoomID) {
			object[] results = this.Invoke("GetItemListByRoom", new object[] {
                        ticket,
                        RoomID});
			// Direct cast of the deserialized array.
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetItemListByRoom.
		/// </summary>
		public System.IAsyncResult BeginGetItemListByRoom(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetItemListByRoom", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetItemListByRoom.
		/// </summary>
		public Item[] EndGetItemListByRoom(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Sends the barcode as a string, so leading zeros or letters are kept, and returns an
		/// integer set by the service.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/CheckItem", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int CheckItem(string ticket, string ItemBarcode) {
			object[] results = this.Invoke("CheckItem", new object[] {
                        ticket,
                        ItemBarcode});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of CheckItem.
		/// </summary>
		public System.IAsyncResult BeginCheckItem(string ticket, string ItemBarcode, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("CheckItem", new object[] {
                        ticket,
                        ItemBarcode}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes CheckItem.
		/// </summary>
		public int EndCheckItem(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The DateTime is written as an XML dateTime value by the serializer and returns an Item
		/// array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetItemListByCheckDate", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Item[] GetItemListByCheckDate(string ticket, System.DateTime theDateTime) {
			// theDateTime is boxed into the argument array like the int parameters elsewhere.
			object[] results = this.Invoke("GetItemListByCheckDate", new object[] {
                        ticket,
                        theDateTime});
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetItemListByCheckDate.
		/// </summary>
		public System.IAsyncResult BeginGetItemListByCheckDate(string ticket, System.DateTime theDateTime, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetItemListByCheckDate", new object[] {
                        ticket,
                        theDateTime}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetItemListByCheckDate.
		/// </summary>
		public Item[] EndGetItemListByCheckDate(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Item[])(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request returning an ItemStatus array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetItemStatusList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public ItemStatus[] GetItemStatusList(string ticket) {
			object[] results = this.Invoke("GetItemStatusList", new object[] {
                        ticket});
			// Direct cast of the deserialized array.
			return ((ItemStatus[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetItemStatusList.
		/// </summary>
		public System.IAsyncResult BeginGetItemStatusList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetItemStatusList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetItemStatusList.
		/// </summary>
		public ItemStatus[] EndGetItemStatusList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ItemStatus[])(results[0]));
		}
		
		/// <summary>
		/// Unlike UpdateItemStatus, this takes a plain Status string rather than an ItemStatus
		/// object.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertItemStatus", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertItemStatus(string ticket, string Status) {
			object[] results = this.Invoke("InsertItemStatus", new object[] {
                        ticket,
                        Status});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertItemStatus.
		/// </summary>
		public System.IAsyncResult BeginInsertItemStatus(string ticket, string Status, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertItemStatus", new object[] {
                        ticket,
                        Status}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertItemStatus.
		/// </summary>
		public int EndInsertItemStatus(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends a whole ItemStatus object, while InsertItemStatus sends only a string.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateItemStatus", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateItemStatus(string ticket, ItemStatus aItemStatus) {
			object[] results = this.Invoke("UpdateItemStatus", new object[] {
                        ticket,
                        aItemStatus});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateItemStatus.
		/// </summary>
		public System.IAsyncResult BeginUpdateItemStatus(string ticket, ItemStatus aItemStatus, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateItemStatus", new object[] {
                        ticket,
                        aItemStatus}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateItemStatus.
		/// </summary>
		public int EndUpdateItemStatus(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The only operation here without a ticket argument; the request element has no children.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/IsServerInternetConnected", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool IsServerInternetConnected() {
			// Invoke still requires an argument array, so an empty one is passed instead of null.
			object[] results = this.Invoke("IsServerInternetConnected", new object[0]);
			// Unboxing to bool: the reply must carry a boolean value, or the cast throws.
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous form, with an empty argument array as in the blocking call.
		/// </summary>
		public System.IAsyncResult BeginIsServerInternetConnected(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("IsServerInternetConnected", new object[0], callback, asyncState);
		}
		
		/// <summary>
		/// Completes IsServerInternetConnected and unboxes the bool.
		/// </summary>
		public bool EndIsServerInternetConnected(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Sends a string array of mobiles, then msg and sender, in one request, and returns one
		/// integer for the whole batch.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/SendSMS", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int SendSMS(string ticket, string[] mobiles, string msg, string sender) {
			// Four arguments in declared order; msg and sender are both strings, so swapping them
			// would not be caught.
			object[] results = this.Invoke("SendSMS", new object[] {
                        ticket,
                        mobiles,
                        msg,
                        sender});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous SendSMS; the mobiles array is serialized when the request is sent.
		/// </summary>
		public System.IAsyncResult BeginSendSMS(string ticket, string[] mobiles, string msg, string sender, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SendSMS", new object[] {
                        ticket,
                        mobiles,
                        msg,
                        sender}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes SendSMS.
		/// </summary>
		public int EndSendSMS(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request whose result is a double, not an int.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetSMSAccount", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public double GetSMSAccount(string ticket) {
			object[] results = this.Invoke("GetSMSAccount", new object[] {
                        ticket});
			// Unboxing requires a boxed double exactly; an int or decimal in results[0] would
			// throw InvalidCastException.
			return ((double)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetSMSAccount.
		/// </summary>
		public System.IAsyncResult BeginGetSMSAccount(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetSMSAccount", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetSMSAccount and unboxes the double.
		/// </summary>
		public double EndGetSMSAccount(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((double)(results[0]));
		}
		
		/// <summary>
		/// Sends an int named status as a filter value and returns an Accident array; the client
		/// attaches no meaning to status.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetAccidentList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Accident[] GetAccidentList(string ticket, int status) {
			object[] results = this.Invoke("GetAccidentList", new object[] {
                        ticket,
                        status});
			// Direct cast of the deserialized array.
			return ((Accident[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetAccidentList.
		/// </summary>
		public System.IAsyncResult BeginGetAccidentList(string ticket, int status, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetAccidentList", new object[] {
                        ticket,
                        status}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetAccidentList.
		/// </summary>
		public Accident[] EndGetAccidentList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Accident[])(results[0]));
		}
		
		/// <summary>
		/// Sends PersonID and a type string, in that order after the ticket, and returns an
		/// Accident array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetAccidentListByPerson", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Accident[] GetAccidentListByPerson(string ticket, int PersonID, string type) {
			// Order ticket, PersonID, type as declared.
			object[] results = this.Invoke("GetAccidentListByPerson", new object[] {
                        ticket,
                        PersonID,
                        type});
			return ((Accident[])(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetAccidentListByPerson.
		/// </summary>
		public System.IAsyncResult BeginGetAccidentListByPerson(string ticket, int PersonID, string type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetAccidentListByPerson", new object[] {
                        ticket,
                        PersonID,
                        type}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetAccidentListByPerson.
		/// </summary>
		public Accident[] EndGetAccidentListByPerson(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Accident[])(results[0]));
		}
		
		/// <summary>
		/// Sends AccidentID and returns one Accident.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetAccidentDetails", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Accident GetAccidentDetails(string ticket, int AccidentID) {
			object[] results = this.Invoke("GetAccidentDetails", new object[] {
                        ticket,
                        AccidentID});
			// Null if the reply carries no Accident.
			return ((Accident)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetAccidentDetails.
		/// </summary>
		public System.IAsyncResult BeginGetAccidentDetails(string ticket, int AccidentID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetAccidentDetails", new object[] {
                        ticket,
                        AccidentID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetAccidentDetails.
		/// </summary>
		public Accident EndGetAccidentDetails(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Accident)(results[0]));
		}
		
		/// <summary>
		/// Sends aAccident as XML and returns the service's integer.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertAccident", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertAccident(string ticket, Accident aAccident) {
			object[] results = this.Invoke("InsertAccident", new object[] {
                        ticket,
                        aAccident});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of InsertAccident.
		/// </summary>
		public System.IAsyncResult BeginInsertAccident(string ticket, Accident aAccident, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertAccident", new object[] {
                        ticket,
                        aAccident}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertAccident.
		/// </summary>
		public int EndInsertAccident(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same shape as InsertAccident, routed to the update operation.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateAccident", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateAccident(string ticket, Accident aAccident) {
			object[] results = this.Invoke("UpdateAccident", new object[] {
                        ticket,
                        aAccident});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous UpdateAccident.
		/// </summary>
		public System.IAsyncResult BeginUpdateAccident(string ticket, Accident aAccident, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateAccident", new object[] {
                        ticket,
                        aAccident}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateAccident.
		/// </summary>
		public int EndUpdateAccident(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Identifies the accident only by AccidentID; no Accident object is sent, and the result
		/// is an integer set by the service.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/ReEMailAndSMSAccident", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int ReEMailAndSMSAccident(string ticket, int AccidentID) {
			object[] results = this.Invoke("ReEMailAndSMSAccident", new object[] {
                        ticket,
                        AccidentID});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of ReEMailAndSMSAccident.
		/// </summary>
		public System.IAsyncResult BeginReEMailAndSMSAccident(string ticket, int AccidentID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ReEMailAndSMSAccident", new object[] {
                        ticket,
                        AccidentID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes ReEMailAndSMSAccident.
		/// </summary>
		public int EndReEMailAndSMSAccident(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Ticket-only request returning a Level array.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetLevelList", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Level[] GetLevelList(string ticket) {
			object[] results = this.Invoke("GetLevelList", new object[] {
                        ticket});
			// Direct cast of the deserialized array.
			return ((Level[])(results[0]));
		}
		
		/// <summary>
		/// Asynchronous GetLevelList.
		/// </summary>
		public System.IAsyncResult BeginGetLevelList(string ticket, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetLevelList", new object[] {
                        ticket}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetLevelList.
		/// </summary>
		public Level[] EndGetLevelList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Level[])(results[0]));
		}
		
		/// <summary>
		/// Sends LevelID and returns one Level; the operation name is GetLevelDetail, singular, and
		/// the string passed to Invoke must match that spelling.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/GetLevelDetail", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Level GetLevelDetail(string ticket, int LevelID) {
			object[] results = this.Invoke("GetLevelDetail", new object[] {
                        ticket,
                        LevelID});
			// Null if no Level is in the reply.
			return ((Level)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetLevelDetail.
		/// </summary>
		public System.IAsyncResult BeginGetLevelDetail(string ticket, int LevelID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetLevelDetail", new object[] {
                        ticket,
                        LevelID}, callback, asyncState);
		}
		
		/// <summary>
		/// Completes GetLevelDetail.
		/// </summary>
		public Level EndGetLevelDetail(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Level)(results[0]));
		}
		
		/// <summary>
		/// Sends aLevel as XML and returns the service's integer.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/InsertLevel", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int InsertLevel(string ticket, Level aLevel) {
			object[] results = this.Invoke("InsertLevel", new object[] {
                        ticket,
                        aLevel});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous InsertLevel.
		/// </summary>
		public System.IAsyncResult BeginInsertLevel(string ticket, Level aLevel, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("InsertLevel", new object[] {
                        ticket,
                        aLevel}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes InsertLevel.
		/// </summary>
		public int EndInsertLevel(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The parameter is named theLevel here, not aLevel as in InsertLevel, and that name is the
		/// element name sent on the wire.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/UpdateLevel", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateLevel(string ticket, Level theLevel) {
			object[] results = this.Invoke("UpdateLevel", new object[] {
                        ticket,
                        theLevel});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form of UpdateLevel.
		/// </summary>
		public System.IAsyncResult BeginUpdateLevel(string ticket, Level theLevel, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateLevel", new object[] {
                        ticket,
                        theLevel}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes UpdateLevel.
		/// </summary>
		public int EndUpdateLevel(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Deletes by LevelID alone, with no Level object sent.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.noticeservice.example/DeleteLevel", RequestNamespace="http://www.noticeservice.example", ResponseNamespace="http://www.noticeservice.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteLevel(string ticket, int LevelID) {
			object[] results = this.Invoke("DeleteLevel", new object[] {
                        ticket,
                        LevelID});
			// Unboxed integer result.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Asynchronous DeleteLevel.
		/// </summary>
		public System.IAsyncResult BeginDeleteLevel(string ticket, int LevelID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteLevel", new object[] {
                        ticket,
                        LevelID}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes DeleteLevel; as with every End method, failures of the request are thrown from
		/// here.
		/// </summary>
		public int EndDeleteLevel(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
	}
}
