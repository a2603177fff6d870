/*
 * A SOAP client for an employee web service, plus the data types its messages carry. EmployeeWS
 * inherits from SoapHttpClientProtocol, and each remote operation comes in three forms: a blocking
 * method built on Invoke, and a Begin/End pair built on BeginInvoke/EndInvoke. Every operation
 * sends a ticket string as its first argument, followed by its own parameters in a fixed order.
 * Replies are read from the first slot of the result array and cast to the declared return type.
 * The target endpoint comes from the constructor and is held in the inherited Url property, which
 * every call on the instance shares.
 */
namespace TELLERA.EmployeeWR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EmployeeWSSoap", Namespace="http://www.torveZa.com")]
    public partial class EmployeeWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the endpoint before any call is made; every later Invoke goes to this Url unless it
        /// is reassigned.
        /// </summary>
        public EmployeeWS(string theUrl) {
            // Only null selects the built-in local default; an empty or malformed string is stored
            // as given and fails only when a call is made.
            if (theUrl != null)
	    {
	       this.Url = theUrl;
	    }
	    else
	    {
               this.Url = "http://localhost/EMSWS/EmployeeWS.asmx";
	    };
        }
        
        /// <summary>
        /// Document/literal, wrapped style: the parameter names ticket and the rest become child
        /// element names of the request, so renaming a parameter changes the message the service
        /// receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetEmployeeList(string ticket) {
            // Invoke finds this method's SOAP attribute by the name passed here, so the string
            // must match the method name exactly. It serializes the array in parameter order and
            // throws SoapException when the service returns a fault.
            object[] results = this.Invoke("GetEmployeeList", new object[] {
                        ticket});
            // Slot 0 holds the deserialized return element; a reply without it leaves null, which
            // the array cast returns without error.
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// BeginInvoke returns at once; callback runs when the reply arrives, and asyncState is
        /// handed back unchanged through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetEmployeeList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished and rethrows any fault or transport error,
        /// so exceptions from the asynchronous path surface here rather than in Begin.
        /// </summary>
        public Employee[] EndGetEmployeeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// The wire order is ticket then SubjectID; the array order below must match the parameter
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeListBySubject", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetEmployeeListBySubject(string ticket, int SubjectID) {
            // The int is boxed into the argument array and serialized as an XML integer element.
            object[] results = this.Invoke("GetEmployeeListBySubject", new object[] {
                        ticket,
                        SubjectID});
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Same argument order as the blocking form; the result must be collected with
        /// EndGetEmployeeListBySubject.
        /// </summary>
        public System.IAsyncResult BeginGetEmployeeListBySubject(string ticket, int SubjectID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeListBySubject", new object[] {
                        ticket,
                        SubjectID}, callback, asyncState);
        }
        
        public Employee[] EndGetEmployeeListBySubject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Takes only the ticket; any filtering is left to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeNotInSubjectGroupList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetEmployeeNotInSubjectGroupList(string ticket) {
            object[] results = this.Invoke("GetEmployeeNotInSubjectGroupList", new object[] {
                        ticket});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmployeeNotInSubjectGroupList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeNotInSubjectGroupList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult returned by the matching Begin method; one from another
        /// operation does not produce this result type.
        /// </summary>
        public Employee[] EndGetEmployeeNotInSubjectGroupList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Same single-ticket shape as GetEmployeeList, differing only in the operation name and
        /// SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoOfficeEmployeeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetNoOfficeEmployeeList(string ticket) {
            object[] results = this.Invoke("GetNoOfficeEmployeeList", new object[] {
                        ticket});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetNoOfficeEmployeeList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoOfficeEmployeeList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Employee[] EndGetNoOfficeEmployeeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Another ticket-only list query; the reply is an Employee array like the other list
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoUserAccountEmployeeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetNoUserAccountEmployeeList(string ticket) {
            object[] results = this.Invoke("GetNoUserAccountEmployeeList", new object[] {
                        ticket});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetNoUserAccountEmployeeList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoUserAccountEmployeeList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Employee[] EndGetNoUserAccountEmployeeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// RoomID is sent as-is; no range check happens on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeListByRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetEmployeeListByRoom(string ticket, int RoomID) {
            object[] results = this.Invoke("GetEmployeeListByRoom", new object[] {
                        ticket,
                        RoomID});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmployeeListByRoom(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeListByRoom", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }
        
        public Employee[] EndGetEmployeeListByRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Sends the whole Employee object, serialized field by field, along with an int flag. The
        /// int reply is returned unchanged, and its meaning is set by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertEmployee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertEmployee(string ticket, Employee aEmployee, int GenerateBarcode) {
            object[] results = this.Invoke("InsertEmployee", new object[] {
                        ticket,
                        aEmployee,
                        GenerateBarcode});
            // The reply is unboxed straight to int; a missing value would throw on the cast
            // instead of yielding 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The Employee object is only serialized when the request is sent, so changing it between
        /// Begin and that point may alter what goes out.
        /// </summary>
        public System.IAsyncResult BeginInsertEmployee(string ticket, Employee aEmployee, int GenerateBarcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEmployee", new object[] {
                        ticket,
                        aEmployee,
                        GenerateBarcode}, callback, asyncState);
        }
        
        public int EndInsertEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns one Employee rather than an array; a null reply element passes through as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee GetEmployeeDetails(string ticket, int EmployeeID) {
            object[] results = this.Invoke("GetEmployeeDetails", new object[] {
                        ticket,
                        EmployeeID});
            return ((Employee)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmployeeDetails(string ticket, int EmployeeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeDetails", new object[] {
                        ticket,
                        EmployeeID}, callback, asyncState);
        }
        
        public Employee EndGetEmployeeDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee)(results[0]));
        }
        
        /// <summary>
        /// Sends the full Employee even though the operation name refers to office data; every
        /// public field goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateEmployeeOffice", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateEmployeeOffice(string ticket, Employee aEmployee) {
            object[] results = this.Invoke("UpdateEmployeeOffice", new object[] {
                        ticket,
                        aEmployee});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateEmployeeOffice(string ticket, Employee aEmployee, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEmployeeOffice", new object[] {
                        ticket,
                        aEmployee}, callback, asyncState);
        }
        
        public int EndUpdateEmployeeOffice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// ClassID goes second, after the ticket, like the other ID-filtered list queries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetEmployeeListByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetEmployeeListByClass", new object[] {
                        ticket,
                        ClassID});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmployeeListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public Employee[] EndGetEmployeeListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Sends the full Employee and returns the service's int reply without reading it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateEmployee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateEmployee(string ticket, Employee aEmployee) {
            object[] results = this.Invoke("UpdateEmployee", new object[] {
                        ticket,
                        aEmployee});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateEmployee(string ticket, Employee aEmployee, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEmployee", new object[] {
                        ticket,
                        aEmployee}, callback, asyncState);
        }
        
        public int EndUpdateEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The only list query here that pairs a ClassID with its ticket; its reply shape matches
        /// the other employee lists.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoHeadTeacherEmployeeList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Employee[] GetNoHeadTeacherEmployeeList(string ticket, int ClassID) {
            object[] results = this.Invoke("GetNoHeadTeacherEmployeeList", new object[] {
                        ticket,
                        ClassID});
            return ((Employee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetNoHeadTeacherEmployeeList(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoHeadTeacherEmployeeList", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        public Employee[] EndGetNoHeadTeacherEmployeeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Employee[])(results[0]));
        }
        
        /// <summary>
        /// Three arguments in the order ticket, SubjectID, SemesterID. The reply is MyEmployee, a
        /// narrower type carrying a session total instead of the full Employee record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetEmployeeTotalSessionPWList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyEmployee[] GetEmployeeTotalSessionPWList(string ticket, int SubjectID, int SemesterID) {
            object[] results = this.Invoke("GetEmployeeTotalSessionPWList", new object[] {
                        ticket,
                        SubjectID,
                        SemesterID});
            return ((MyEmployee[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmployeeTotalSessionPWList(string ticket, int SubjectID, int SemesterID, System.AsyncCallback callback, object asyncState) {
            // The argument order must match the blocking form, or the service reads the two IDs
            // swapped.
            return this.BeginInvoke("GetEmployeeTotalSessionPWList", new object[] {
                        ticket,
                        SubjectID,
                        SemesterID}, callback, asyncState);
        }
        
        public MyEmployee[] EndGetEmployeeTotalSessionPWList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyEmployee[])(results[0]));
        }
        
        /// <summary>
        /// Sends an EmployeeSubject pair that links one employee to one subject.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertEmployeeSubject", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertEmployeeSubject(string ticket, EmployeeSubject aEmployeeSubject) {
            object[] results = this.Invoke("InsertEmployeeSubject", new object[] {
                        ticket,
                        aEmployeeSubject});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertEmployeeSubject(string ticket, EmployeeSubject aEmployeeSubject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEmployeeSubject", new object[] {
                        ticket,
                        aEmployeeSubject}, callback, asyncState);
        }
        
        public int EndInsertEmployeeSubject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes only an EmployeeID, with no subject ID; which link rows the service removes is
        /// decided on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteEmployeeSubject", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteEmployeeSubject(string ticket, int EmployeeID) {
            object[] results = this.Invoke("DeleteEmployeeSubject", new object[] {
                        ticket,
                        EmployeeID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteEmployeeSubject(string ticket, int EmployeeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEmployeeSubject", new object[] {
                        ticket,
                        EmployeeID}, callback, asyncState);
        }
        
        public int EndDeleteEmployeeSubject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Position operations share this client and ticket scheme with the employee operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetPositionList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Position[] GetPositionList(string ticket) {
            object[] results = this.Invoke("GetPositionList", new object[] {
                        ticket});
            return ((Position[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPositionList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPositionList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        public Position[] EndGetPositionList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Position[])(results[0]));
        }
        
        /// <summary>
        /// Sends a whole Position object; the int reply is passed back as received.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertPosition", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertPosition(string ticket, Position aPosition) {
            object[] results = this.Invoke("InsertPosition", new object[] {
                        ticket,
                        aPosition});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertPosition(string ticket, Position aPosition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertPosition", new object[] {
                        ticket,
                        aPosition}, callback, asyncState);
        }
        
        public int EndInsertPosition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same shape as InsertPosition; only the operation name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdatePosition", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePosition(string ticket, Position aPosition) {
            object[] results = this.Invoke("UpdatePosition", new object[] {
                        ticket,
                        aPosition});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdatePosition(string ticket, Position aPosition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePosition", new object[] {
                        ticket,
                        aPosition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginUpdatePosition and rethrows any error raised during the call.
        /// </summary>
        public int EndUpdatePosition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class Employee {
        
        /// <summary>
        /// Value-type fields such as this ID are always serialized, so an unset one is sent as 0.
        /// </summary>
        public int EmployeeID;
        
        public string EmployeeNumber;
        
        public string EmployeeBarcode;
        
        public string EmployeeName;
        
        public string EmployeeSex;
        
        /// <summary>
        /// The DateTime fields go out even when unset, as DateTime.MinValue, because they are not
        /// nullable.
        /// </summary>
        public System.DateTime EmployeeDOB;
        
        public System.DateTime EmployeeStartDate;
        
        public System.DateTime EmployeeEndDate;
        
        public string EmployeeQualification;
        
        public string EmployeeUni;
        
        /// <summary>
        /// Unlike the other dates, this one is a string, so it is sent as free text and never
        /// parsed or checked here.
        /// </summary>
        public string EmployeeGraduationDate;
        
        public System.DateTime EmployeeCreateDate;
        
        public System.DateTime EmployeeModifyDate;
        
        /// <summary>
        /// Each audit pair holds a numeric ID and a separate name string; the client does not link
        /// the two.
        /// </summary>
        public int EmployeeCreatedBy;
        
        public string CreatedBy;
        
        public int EmployeeModifiedBy;
        
        public string ModifiedBy;
        
        public string EmployeeAddress1;
        
        public string EmployeeAddress2;
        
        public string EmployeePostcode;
        
        public string EmployeeHomePhone;
        
        public string EmployeeMobilePhone;
        
        public string EmployeeEmail;
        
        public string EmployeeNote;
        
        public int EmployeeStatus;
        
        public int EmployeeRoomID;
        
        /// <summary>
        /// Wage is a double, so amounts are carried as binary floating point values.
        /// </summary>
        public double EmployeeWage;
        
        /// <summary>
        /// Position is carried both as an ID and as text; these fields are independent on the
        /// client.
        /// </summary>
        public int EmployeePositionID;
        
        public string EmployeePosition;
        
        public string EmployeeRegNumber;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class Position {
        
        public int PositionID;
        
        public string PositionName;
        
        public string PositionDescription;
        
        /// <summary>
        /// The element name on the wire follows this field name exactly as spelled, so renaming it
        /// breaks matching with the service.
        /// </summary>
        public double PositionMiaxmum;
        
        public double PositionMinimum;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class EmployeeSubject {
        
        /// <summary>
        /// Holds only the two IDs, subject and employee, for use by InsertEmployeeSubject.
        /// </summary>
        public int ESSubjectID;
        
        public int ESEmployeeID;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class MyEmployee {
        
        public int EmployeeID;
        
        public string EmployeeNumber;
        
        public string EmployeeName;
        
        /// <summary>
        /// Filled only from GetEmployeeTotalSessionPWList replies; an absent element leaves 0.
        /// </summary>
        public int TotalSessionPW;
    }
}
