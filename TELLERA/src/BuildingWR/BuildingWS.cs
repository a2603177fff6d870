/*
 * Acts as a client for one remote SOAP web service: each method sends a single operation over HTTP
 * and turns the reply into a typed value. Every operation comes in three forms: a blocking method,
 * a Begin method and an End method. All three pass the same operation name and the same ordered
 * argument array to the base class's Invoke or BeginInvoke, then read the return value from the
 * first slot of the result array. The only instance state set here is the endpoint Url, which the
 * constructor fixes and every call reads. A Begin call must be finished by passing its
 * IAsyncResult to the matching End method, which rebuilds the same typed result the blocking form
 * returns.
 */
#pragma warning disable 1591

namespace TELLERA.BuildingWR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them.
    /// DesignerCategory "code" opens the class in the code editor rather than on a designer
    /// surface. WebServiceBinding names the SOAP binding and its namespace. Every
    /// SoapDocumentMethod attribute below repeats that namespace for both request and response, so
    /// changing it in one place and not the others makes the messages disagree with what the
    /// service expects.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BuildingWSSoap", Namespace="http://www.torveZa.com")]
    public class BuildingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the endpoint that every later call uses. Only null selects the built-in fallback;
        /// any other string is stored as given, with no check here that it is a usable address. The
        /// class declares no parameterless constructor, so callers must pass a value, even if it is
        /// null. Url is a settable property of the base class, so an existing instance can be
        /// pointed elsewhere after construction, and later calls then use the new value.
        /// </summary>
        public BuildingWS(string theUrl) {
            if ((theUrl != null)) {
                this.Url = theUrl;
            }
            else {
                // Fallback used only when the caller passes null. It targets a service on the same
                // machine, so a client that relies on it works only where that service is
                // installed locally.
                this.Url = "http://localhost/EMSWS/BuildingWS.asmx";
            }
        }

        /// <summary>
        /// Blocking call. Invoke serializes the argument array into a wrapped, literal SOAP body
        /// named after the operation and posts it to Url with the SOAP action from this attribute.
        /// It then waits for the reply and deserializes it. The string given to Invoke must equal
        /// this method's own name, because the base class finds this attribute and the parameter
        /// list through that name. A SOAP fault from the service surfaces as a SoapException thrown
        /// from this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetBuildingList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Building[] GetBuildingList(string ticket) {
            // The array holds one element, the ticket, which every operation in this class sends
            // as its first value. The client passes it through without reading or checking it.
            object[] results = this.Invoke("GetBuildingList", new object[] {
                        ticket});
            // results[0] holds the deserialized return value; any later slots would hold out or
            // ref parameters, and this operation has none. If the deserialized value is null, a
            // reference cast passes it through, so callers should check for null before iterating.
            return ((Building[])(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking and returns at once. If callback is not null,
        /// it runs when the request completes. asyncState is not sent to the service; it comes back
        /// unchanged as the AsyncState of the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetBuildingList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBuildingList", new object[] {
                        ticket}, callback, asyncState);
        }

        /// <summary>
        /// Accepts only the IAsyncResult returned by BeginGetBuildingList. EndInvoke blocks until
        /// that request finishes, rethrows any fault or transport error it met, and returns the
        /// same result array the blocking form gets. The cast therefore mirrors the one in
        /// GetBuildingList.
        /// </summary>
        public Building[] EndGetBuildingList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Building[])(results[0]));
        }

        /// <summary>
        /// Has the same single-argument shape as GetBuildingList, but the reply is read as
        /// MyBuilding[]. The serializer builds the reply from this method's declared return type,
        /// so the casts here and in EndGetMyBuildingList must stay in step with that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyBuildingList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyBuilding[] GetMyBuildingList(string ticket) {
            object[] results = this.Invoke("GetMyBuildingList", new object[] {
                        ticket});
            // A mismatch between this cast and the declared return type would throw
            // InvalidCastException at run time, not fail at compile time.
            return ((MyBuilding[])(results[0]));
        }

        /// <summary>
        /// The operation name string is repeated here and in the blocking form; both must match the
        /// method name GetMyBuildingList for the base class to find its metadata.
        /// </summary>
        public System.IAsyncResult BeginGetMyBuildingList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyBuildingList", new object[] {
                        ticket}, callback, asyncState);
        }

        public MyBuilding[] EndGetMyBuildingList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyBuilding[])(results[0]));
        }

        /// <summary>
        /// Sends two values in parameter order: for example, GetBuildingDetails(t, 7) builds { t, 7
        /// }, with 7 boxed as an int. In the wrapped style each value travels as a child element
        /// named after its C# parameter, so renaming BuildingID changes the element name the
        /// service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetBuildingDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Building GetBuildingDetails(string ticket, int BuildingID) {
            object[] results = this.Invoke("GetBuildingDetails", new object[] {
                        ticket,
                        BuildingID});
            // Returns a single object, not an array. If the deserialized value is null, the cast
            // returns null rather than throwing.
            return ((Building)(results[0]));
        }

        /// <summary>
        /// Builds the same two-element array as the blocking form. callback and asyncState stay
        /// outside the array because they belong to the asynchronous machinery, not to the message.
        /// </summary>
        public System.IAsyncResult BeginGetBuildingDetails(string ticket, int BuildingID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBuildingDetails", new object[] {
                        ticket,
                        BuildingID}, callback, asyncState);
        }

        /// <summary>
        /// If the request is still running, this blocks the current thread until it completes, so
        /// calling it right after Begin gains no concurrency.
        /// </summary>
        public Building EndGetBuildingDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Building)(results[0]));
        }

        /// <summary>
        /// Sends the whole Building object, which the serializer writes out under an element named
        /// aBuilding. The service's int reply comes back boxed in results[0]. This client does not
        /// interpret that number, so what it means is decided by the service and whatever code
        /// reads it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertBuilding", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertBuilding(string ticket, Building aBuilding) {
            object[] results = this.Invoke("InsertBuilding", new object[] {
                        ticket,
                        aBuilding});
            // (int) is an unboxing conversion here. It succeeds only when results[0] is a boxed
            // int, and a null element would throw NullReferenceException rather than yield zero.
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginInsertBuilding(string ticket, Building aBuilding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertBuilding", new object[] {
                        ticket,
                        aBuilding}, callback, asyncState);
        }

        public int EndInsertBuilding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Matches InsertBuilding in shape and wire format. The Invoke string must track the C#
        /// method name, while the SOAP action in this attribute must track the service; the two
        /// happen to share the operation name here, but they serve different roles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateBuilding", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateBuilding(string ticket, Building aBuilding) {
            object[] results = this.Invoke("UpdateBuilding", new object[] {
                        ticket,
                        aBuilding});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends the Building as it stands when the request is serialized; the array holds a
        /// reference to the caller's object, not a snapshot taken here.
        /// </summary>
        public System.IAsyncResult BeginUpdateBuilding(string ticket, Building aBuilding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateBuilding", new object[] {
                        ticket,
                        aBuilding}, callback, asyncState);
        }

        /// <summary>
        /// Returns the same int the blocking UpdateBuilding would have returned, after rethrowing
        /// any fault raised while the request ran.
        /// </summary>
        public int EndUpdateBuilding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends only the identifier, never a Building object. The call is blocking, so the
        /// caller's thread waits until the service answers or the base class's Timeout expires.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteBuilding", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteBuilding(string ticket, int BuildingID) {
            // BuildingID is boxed into the array here; the value is copied, so the caller's
            // variable is no longer involved once the array is built.
            object[] results = this.Invoke("DeleteBuilding", new object[] {
                        ticket,
                        BuildingID});
            return ((int)(results[0]));
        }

        /// <summary>
        /// BuildingID is boxed when the array is built, so a later change to the caller's variable
        /// does not affect the request already started.
        /// </summary>
        public System.IAsyncResult BeginDeleteBuilding(string ticket, int BuildingID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteBuilding", new object[] {
                        ticket,
                        BuildingID}, callback, asyncState);
        }

        /// <summary>
        /// Like every End method here, it returns the int unchanged; any meaning is left to the
        /// caller.
        /// </summary>
        public int EndDeleteBuilding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Requests the floors of one building identified by BuildingID. The client does not detect
        /// an unknown id; the result is whatever the service returns, which may be an empty array
        /// or null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFloorListByBuilding", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Floor[] GetFloorListByBuilding(string ticket, int BuildingID) {
            object[] results = this.Invoke("GetFloorListByBuilding", new object[] {
                        ticket,
                        BuildingID});
            return ((Floor[])(results[0]));
        }

        /// <summary>
        /// Starts the floor-list request in the background; pair it with EndGetFloorListByBuilding
        /// to obtain the Floor[] result.
        /// </summary>
        public System.IAsyncResult BeginGetFloorListByBuilding(string ticket, int BuildingID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloorListByBuilding", new object[] {
                        ticket,
                        BuildingID}, callback, asyncState);
        }

        public Floor[] EndGetFloorListByBuilding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Floor[])(results[0]));
        }

        /// <summary>
        /// Uses the same request shape as GetFloorListByBuilding and differs only in the operation
        /// name and in the element type read back, MyFloor instead of Floor.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyFloorListByBuilding", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyFloor[] GetMyFloorListByBuilding(string ticket, int BuildingID) {
            object[] results = this.Invoke("GetMyFloorListByBuilding", new object[] {
                        ticket,
                        BuildingID});
            return ((MyFloor[])(results[0]));
        }

        /// <summary>
        /// Its End partner must be EndGetMyFloorListByBuilding. Passing this IAsyncResult to a
        /// different End method would cast the reply to the wrong type.
        /// </summary>
        public System.IAsyncResult BeginGetMyFloorListByBuilding(string ticket, int BuildingID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyFloorListByBuilding", new object[] {
                        ticket,
                        BuildingID}, callback, asyncState);
        }

        public MyFloor[] EndGetMyFloorListByBuilding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyFloor[])(results[0]));
        }

        /// <summary>
        /// Looks up one floor by FloorID and returns it as a single Floor, with the same null
        /// pass-through as GetBuildingDetails.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFloorDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Floor GetFloorDetails(string ticket, int FloorID) {
            object[] results = this.Invoke("GetFloorDetails", new object[] {
                        ticket,
                        FloorID});
            return ((Floor)(results[0]));
        }

        /// <summary>
        /// Carries FloorID as the second array element, matching the parameter order of the
        /// blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetFloorDetails(string ticket, int FloorID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloorDetails", new object[] {
                        ticket,
                        FloorID}, callback, asyncState);
        }

        public Floor EndGetFloorDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Floor)(results[0]));
        }

        /// <summary>
        /// Sends a complete Floor object under the aFloor element and returns the service's int
        /// reply unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertFloor(string ticket, Floor aFloor) {
            object[] results = this.Invoke("InsertFloor", new object[] {
                        ticket,
                        aFloor});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form of InsertFloor; the Floor reference goes into the array as given.
        /// </summary>
        public System.IAsyncResult BeginInsertFloor(string ticket, Floor aFloor, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFloor", new object[] {
                        ticket,
                        aFloor}, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply the same way as InsertFloor, so a non-int value would fail here.
        /// </summary>
        public int EndInsertFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Identical in shape to InsertFloor; only the operation name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateFloor(string ticket, Floor aFloor) {
            object[] results = this.Invoke("UpdateFloor", new object[] {
                        ticket,
                        aFloor});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginUpdateFloor(string ticket, Floor aFloor, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFloor", new object[] {
                        ticket,
                        aFloor}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginUpdateFloor.
        /// </summary>
        public int EndUpdateFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Deletes by id and sends no Floor object, the same pattern as DeleteBuilding and
        /// DeleteRoom.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteFloor(string ticket, int FloorID) {
            object[] results = this.Invoke("DeleteFloor", new object[] {
                        ticket,
                        FloorID});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginDeleteFloor(string ticket, int FloorID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFloor", new object[] {
                        ticket,
                        FloorID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the service's int unchanged after the asynchronous delete completes.
        /// </summary>
        public int EndDeleteFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends three values, ticket, FloorID and then type, and the array order must match the
        /// parameter order because the base class pairs slots with parameters by position. The
        /// client passes type through without checking its range; only the service decides what
        /// each value selects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRoomListByFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room[] GetRoomListByFloor(string ticket, int FloorID, int type) {
            // Swapping FloorID and type here would still compile, since both are int, but the
            // service would receive each value under the other's element name.
            object[] results = this.Invoke("GetRoomListByFloor", new object[] {
                        ticket,
                        FloorID,
                        type});
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Only the three service parameters go into the array, in the same order as in the
        /// blocking form; callback and asyncState are appended as separate arguments.
        /// </summary>
        public System.IAsyncResult BeginGetRoomListByFloor(string ticket, int FloorID, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoomListByFloor", new object[] {
                        ticket,
                        FloorID,
                        type}, callback, asyncState);
        }

        /// <summary>
        /// Casts to Room[], the same type the blocking form returns.
        /// </summary>
        public Room[] EndGetRoomListByFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Takes only the ticket and sends no filter, so any selection of rooms is made entirely by
        /// the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAllRoomList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room[] GetAllRoomList(string ticket) {
            object[] results = this.Invoke("GetAllRoomList", new object[] {
                        ticket});
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Begin form of GetAllRoomList, carrying only the ticket.
        /// </summary>
        public System.IAsyncResult BeginGetAllRoomList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllRoomList", new object[] {
                        ticket}, callback, asyncState);
        }

        public Room[] EndGetAllRoomList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Also sends only the ticket. The operation name alone distinguishes this request from
        /// GetAllRoomList, and both read the reply as Room[].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetBedroomList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room[] GetBedroomList(string ticket) {
            object[] results = this.Invoke("GetBedroomList", new object[] {
                        ticket});
            return ((Room[])(results[0]));
        }

        public System.IAsyncResult BeginGetBedroomList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBedroomList", new object[] {
                        ticket}, callback, asyncState);
        }

        /// <summary>
        /// Must be paired with BeginGetBedroomList.
        /// </summary>
        public Room[] EndGetBedroomList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Fetches one room by RoomID as a single Room object. A null reply value passes through
        /// the cast as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRoomDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room GetRoomDetails(string ticket, int RoomID) {
            object[] results = this.Invoke("GetRoomDetails", new object[] {
                        ticket,
                        RoomID});
            return ((Room)(results[0]));
        }

        /// <summary>
        /// RoomID is boxed when the array is built, like the other id-based Begin methods.
        /// </summary>
        public System.IAsyncResult BeginGetRoomDetails(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoomDetails", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }

        public Room EndGetRoomDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room)(results[0]));
        }

        /// <summary>
        /// Sends a complete Room object under the aRoom element and returns the service's int
        /// unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertRoom(string ticket, Room aRoom) {
            object[] results = this.Invoke("InsertRoom", new object[] {
                        ticket,
                        aRoom});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form of InsertRoom; the Room reference is placed in the array as given.
        /// </summary>
        public System.IAsyncResult BeginInsertRoom(string ticket, Room aRoom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertRoom", new object[] {
                        ticket,
                        aRoom}, callback, asyncState);
        }

        public int EndInsertRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Reads the list of room types with only the ticket as input; the reply is cast to
        /// RoomType[].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRoomTypeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoomType[] GetRoomTypeList(string ticket) {
            object[] results = this.Invoke("GetRoomTypeList", new object[] {
                        ticket});
            return ((RoomType[])(results[0]));
        }

        public System.IAsyncResult BeginGetRoomTypeList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoomTypeList", new object[] {
                        ticket}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginGetRoomTypeList.
        /// </summary>
        public RoomType[] EndGetRoomTypeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RoomType[])(results[0]));
        }

        /// <summary>
        /// Same wire shape as InsertRoom, sending the whole Room object; only the operation name
        /// and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRoom(string ticket, Room aRoom) {
            object[] results = this.Invoke("UpdateRoom", new object[] {
                        ticket,
                        aRoom});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginUpdateRoom(string ticket, Room aRoom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRoom", new object[] {
                        ticket,
                        aRoom}, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the int result after the asynchronous update finishes or rethrows its fault.
        /// </summary>
        public int EndUpdateRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends only RoomID and returns the service's int unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteRoom(string ticket, int RoomID) {
            object[] results = this.Invoke("DeleteRoom", new object[] {
                        ticket,
                        RoomID});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginDeleteRoom(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRoom", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }

        /// <summary>
        /// Must be paired with BeginDeleteRoom.
        /// </summary>
        public int EndDeleteRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Unlike GetRoomListByFloor, this sends no type value. The operation name alone
        /// distinguishes the request, and the reply is read as the same Room[] type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassRoomListByFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room[] GetClassRoomListByFloor(string ticket, int FloorID) {
            object[] results = this.Invoke("GetClassRoomListByFloor", new object[] {
                        ticket,
                        FloorID});
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Two-element array, ticket then FloorID, matching the blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetClassRoomListByFloor(string ticket, int FloorID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassRoomListByFloor", new object[] {
                        ticket,
                        FloorID}, callback, asyncState);
        }

        public Room[] EndGetClassRoomListByFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Sends SemesterID as a third element after FloorID. The operation name string must be
        /// kept exactly as written, because it has to match both this method's name and the action
        /// the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAvaliableClassRoomListByFloor", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Room[] GetAvaliableClassRoomListByFloor(string ticket, int FloorID, int SemesterID) {
            object[] results = this.Invoke("GetAvaliableClassRoomListByFloor", new object[] {
                        ticket,
                        FloorID,
                        SemesterID});
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// The three values must appear in the same order as in the blocking form: ticket, FloorID,
        /// SemesterID.
        /// </summary>
        public System.IAsyncResult BeginGetAvaliableClassRoomListByFloor(string ticket, int FloorID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvaliableClassRoomListByFloor", new object[] {
                        ticket,
                        FloorID,
                        SemesterID}, callback, asyncState);
        }

        /// <summary>
        /// Must be paired with BeginGetAvaliableClassRoomListByFloor.
        /// </summary>
        public Room[] EndGetAvaliableClassRoomListByFloor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Room[])(results[0]));
        }

        /// <summary>
        /// Returns a bare int for one room rather than a RoomType object. The unboxing casts here
        /// and in EndGetRoomType must stay int for as long as the declared return type is int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetRoomType", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRoomType(string ticket, int RoomID) {
            object[] results = this.Invoke("GetRoomType", new object[] {
                        ticket,
                        RoomID});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form of GetRoomType, sending the ticket and RoomID.
        /// </summary>
        public System.IAsyncResult BeginGetRoomType(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoomType", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }

        public int EndGetRoomType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Unlike UpdateRoomType, which sends a whole RoomType object, this sends only a string.
        /// The element is named after the parameter, so the capitalized name Type is part of the
        /// message the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertRoomType", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertRoomType(string ticket, string Type) {
            object[] results = this.Invoke("InsertRoomType", new object[] {
                        ticket,
                        Type});
            return ((int)(results[0]));
        }

        /// <summary>
        /// A null Type string is placed in the array as is; the client adds no check of its own.
        /// </summary>
        public System.IAsyncResult BeginInsertRoomType(string ticket, string Type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertRoomType", new object[] {
                        ticket,
                        Type}, callback, asyncState);
        }

        public int EndInsertRoomType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends a complete RoomType object under the aRoomType element and returns the service's
        /// int unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateRoomType", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRoomType(string ticket, RoomType aRoomType) {
            object[] results = this.Invoke("UpdateRoomType", new object[] {
                        ticket,
                        aRoomType});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginUpdateRoomType(string ticket, RoomType aRoomType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRoomType", new object[] {
                        ticket,
                        aRoomType}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginUpdateRoomType.
        /// </summary>
        public int EndUpdateRoomType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Reads every defect the service chooses to return, with only the ticket as input.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAllDefectList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Defect[] GetAllDefectList(string ticket) {
            object[] results = this.Invoke("GetAllDefectList", new object[] {
                        ticket});
            return ((Defect[])(results[0]));
        }

        public System.IAsyncResult BeginGetAllDefectList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllDefectList", new object[] {
                        ticket}, callback, asyncState);
        }

        public Defect[] EndGetAllDefectList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Defect[])(results[0]));
        }

        /// <summary>
        /// Same request shape as GetAllDefectList. Any narrowing to a subset happens in the
        /// service, not in this client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNewDefectList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Defect[] GetNewDefectList(string ticket) {
            object[] results = this.Invoke("GetNewDefectList", new object[] {
                        ticket});
            return ((Defect[])(results[0]));
        }

        public System.IAsyncResult BeginGetNewDefectList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewDefectList", new object[] {
                        ticket}, callback, asyncState);
        }

        public Defect[] EndGetNewDefectList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Defect[])(results[0]));
        }

        /// <summary>
        /// Also differs from GetAllDefectList only in the operation name; the reply is cast to
        /// Defect[] as before.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetFixedDefectList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Defect[] GetFixedDefectList(string ticket) {
            object[] results = this.Invoke("GetFixedDefectList", new object[] {
                        ticket});
            return ((Defect[])(results[0]));
        }

        public System.IAsyncResult BeginGetFixedDefectList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFixedDefectList", new object[] {
                        ticket}, callback, asyncState);
        }

        /// <summary>
        /// Must be paired with BeginGetFixedDefectList.
        /// </summary>
        public Defect[] EndGetFixedDefectList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Defect[])(results[0]));
        }

        /// <summary>
        /// Fetches one defect by DefectID as a single object, with the usual null pass-through on
        /// the cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetDefectDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Defect GetDefectDetails(string ticket, int DefectID) {
            object[] results = this.Invoke("GetDefectDetails", new object[] {
                        ticket,
                        DefectID});
            return ((Defect)(results[0]));
        }

        public System.IAsyncResult BeginGetDefectDetails(string ticket, int DefectID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDefectDetails", new object[] {
                        ticket,
                        DefectID}, callback, asyncState);
        }

        public Defect EndGetDefectDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Defect)(results[0]));
        }

        /// <summary>
        /// Sends a complete Defect object under the aDefect element and returns the service's int
        /// unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertDefect", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertDefect(string ticket, Defect aDefect) {
            object[] results = this.Invoke("InsertDefect", new object[] {
                        ticket,
                        aDefect});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginInsertDefect(string ticket, Defect aDefect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertDefect", new object[] {
                        ticket,
                        aDefect}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginInsertDefect.
        /// </summary>
        public int EndInsertDefect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same wire shape as InsertDefect; only the operation name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateDefect", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDefect(string ticket, Defect aDefect) {
            object[] results = this.Invoke("UpdateDefect", new object[] {
                        ticket,
                        aDefect});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginUpdateDefect(string ticket, Defect aDefect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDefect", new object[] {
                        ticket,
                        aDefect}, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the int reply from the asynchronous update.
        /// </summary>
        public int EndUpdateDefect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends theDate as a full DateTime. The serializer writes it as an XML dateTime that
        /// includes the time of day. This client neither truncates it to a date nor converts its
        /// time zone, so callers who mean a calendar day must pass a value the service reads that
        /// way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetReservationByRoomDate", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Reservation[] GetReservationByRoomDate(string ticket, int RoomID, System.DateTime theDate) {
            // The boxed DateTime keeps its Kind, which affects how the serializer writes the
            // value.
            object[] results = this.Invoke("GetReservationByRoomDate", new object[] {
                        ticket,
                        RoomID,
                        theDate});
            return ((Reservation[])(results[0]));
        }

        /// <summary>
        /// The DateTime is copied into the array when the Begin call is made, so later changes to
        /// the caller's variable do not alter the pending request.
        /// </summary>
        public System.IAsyncResult BeginGetReservationByRoomDate(string ticket, int RoomID, System.DateTime theDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReservationByRoomDate", new object[] {
                        ticket,
                        RoomID,
                        theDate}, callback, asyncState);
        }

        /// <summary>
        /// Casts to Reservation[], the same type as the blocking form.
        /// </summary>
        public Reservation[] EndGetReservationByRoomDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Reservation[])(results[0]));
        }

        /// <summary>
        /// Sends a complete Reservation object under the aReservation element and returns the
        /// service's int unboxed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertReservation", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReservation(string ticket, Reservation aReservation) {
            object[] results = this.Invoke("InsertReservation", new object[] {
                        ticket,
                        aReservation});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginInsertReservation(string ticket, Reservation aReservation, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertReservation", new object[] {
                        ticket,
                        aReservation}, callback, asyncState);
        }

        public int EndInsertReservation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same wire shape as InsertReservation; only the operation name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateReservation", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReservation(string ticket, Reservation aReservation) {
            object[] results = this.Invoke("UpdateReservation", new object[] {
                        ticket,
                        aReservation});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginUpdateReservation(string ticket, Reservation aReservation, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReservation", new object[] {
                        ticket,
                        aReservation}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginUpdateReservation.
        /// </summary>
        public int EndUpdateReservation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Identifies the reservation by id only, like the Delete operations, and returns the
        /// service's int unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/CancelReservation", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CancelReservation(string ticket, int ReservationID) {
            object[] results = this.Invoke("CancelReservation", new object[] {
                        ticket,
                        ReservationID});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginCancelReservation(string ticket, int ReservationID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelReservation", new object[] {
                        ticket,
                        ReservationID}, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the int reply after the asynchronous request completes or rethrows its fault.
        /// </summary>
        public int EndCancelReservation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Takes only the ticket and returns Time[] through the same cast used by the other list
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetTimeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Time[] GetTimeList(string ticket) {
            object[] results = this.Invoke("GetTimeList", new object[] {
                        ticket});
            return ((Time[])(results[0]));
        }

        /// <summary>
        /// Begin form of GetTimeList; the asyncState object is handed back through the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetTimeList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimeList", new object[] {
                        ticket}, callback, asyncState);
        }

        /// <summary>
        /// Must be paired with BeginGetTimeList. A null deserialized value passes through the cast
        /// as null.
        /// </summary>
        public Time[] EndGetTimeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Time[])(results[0]));
        }
    }
}

#pragma warning restore 1591
