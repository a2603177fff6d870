namespace TELLERA.ClassWR {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClassWSSoap", Namespace="http://www.torveZa.com")]
    public class ClassWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ClassWS(string theUrl) {
            if (theUrl != null)
            {
                this.Url = theUrl;
            }
            else
            {
                this.Url = "http://localhost/EMSWS/ClassWS.asmx";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassListBySemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassListBySemester(string ticket, int SID) {
            object[] results = this.Invoke("GetClassListBySemester", new object[] {
                        ticket,
                        SID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassListBySemester(string ticket, int SID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassListBySemester", new object[] {
                        ticket,
                        SID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetClassListBySemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassListByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassListByGrade(string ticket, int GID) {
            object[] results = this.Invoke("GetClassListByGrade", new object[] {
                        ticket,
                        GID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassListByGrade(string ticket, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassListByGrade", new object[] {
                        ticket,
                        GID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetClassListByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassListBySemesterGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassListBySemesterGrade(string ticket, int SID, int GID) {
            object[] results = this.Invoke("GetClassListBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassListBySemesterGrade(string ticket, int SID, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassListBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetClassListBySemesterGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassListByRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassListByRoom(string ticket, int RID) {
            object[] results = this.Invoke("GetClassListByRoom", new object[] {
                        ticket,
                        RID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassListByRoom(string ticket, int RID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassListByRoom", new object[] {
                        ticket,
                        RID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetClassListByRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetActiveClassListByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetActiveClassListByGrade(string ticket, int GID) {
            object[] results = this.Invoke("GetActiveClassListByGrade", new object[] {
                        ticket,
                        GID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActiveClassListByGrade(string ticket, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveClassListByGrade", new object[] {
                        ticket,
                        GID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetActiveClassListByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetActiveClassListBySemesterGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetActiveClassListBySemesterGrade(string ticket, int SID, int GID) {
            object[] results = this.Invoke("GetActiveClassListBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActiveClassListBySemesterGrade(string ticket, int SID, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveClassListBySemesterGrade", new object[] {
                        ticket,
                        SID,
                        GID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetActiveClassListBySemesterGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassListBySemesterEmployee", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassListBySemesterEmployee(string ticket, int SID, int EID) {
            object[] results = this.Invoke("GetClassListBySemesterEmployee", new object[] {
                        ticket,
                        SID,
                        EID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassListBySemesterEmployee(string ticket, int SID, int EID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassListBySemesterEmployee", new object[] {
                        ticket,
                        SID,
                        EID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetClassListBySemesterEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class GetClassDetails(string ticket, int ClassID) {
            object[] results = this.Invoke("GetClassDetails", new object[] {
                        ticket,
                        ClassID});
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassDetails(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassDetails", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class EndGetClassDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertClass(string ticket, Class aClass) {
            object[] results = this.Invoke("InsertClass", new object[] {
                        ticket,
                        aClass});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertClass(string ticket, Class aClass, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertClass", new object[] {
                        ticket,
                        aClass}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateClass(string ticket, Class aClass) {
            object[] results = this.Invoke("UpdateClass", new object[] {
                        ticket,
                        aClass});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateClass(string ticket, Class aClass, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateClass", new object[] {
                        ticket,
                        aClass}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteClass(string ticket, int ClassID) {
            object[] results = this.Invoke("DeleteClass", new object[] {
                        ticket,
                        ClassID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassIDByAssignment", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetClassIDByAssignment(string ticket, int AssignmentID) {
            object[] results = this.Invoke("GetClassIDByAssignment", new object[] {
                        ticket,
                        AssignmentID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassIDByAssignment(string ticket, int AssignmentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassIDByAssignment", new object[] {
                        ticket,
                        AssignmentID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetClassIDByAssignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClassDetailsByOffer", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class GetClassDetailsByOffer(string ticket, int OfferID) {
            object[] results = this.Invoke("GetClassDetailsByOffer", new object[] {
                        ticket,
                        OfferID});
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClassDetailsByOffer(string ticket, int OfferID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClassDetailsByOffer", new object[] {
                        ticket,
                        OfferID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class EndGetClassDetailsByOffer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetSemesterClassName", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSemesterClassName(string ticket, int ClassID) {
            object[] results = this.Invoke("GetSemesterClassName", new object[] {
                        ticket,
                        ClassID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSemesterClassName(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSemesterClassName", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetSemesterClassName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAvaliableClassListBySemesterGradeTemp", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetAvaliableClassListBySemesterGradeTemp(string ticket, int SemesterID, int GradeTempID, int GradeID) {
            object[] results = this.Invoke("GetAvaliableClassListBySemesterGradeTemp", new object[] {
                        ticket,
                        SemesterID,
                        GradeTempID,
                        GradeID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvaliableClassListBySemesterGradeTemp(string ticket, int SemesterID, int GradeTempID, int GradeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvaliableClassListBySemesterGradeTemp", new object[] {
                        ticket,
                        SemesterID,
                        GradeTempID,
                        GradeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class[] EndGetAvaliableClassListBySemesterGradeTemp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/CopyClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CopyClass(string ticket, int[] ClassIDList, int SemesterID, int GradeID) {
            object[] results = this.Invoke("CopyClass", new object[] {
                        ticket,
                        ClassIDList,
                        SemesterID,
                        GradeID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCopyClass(string ticket, int[] ClassIDList, int SemesterID, int GradeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyClass", new object[] {
                        ticket,
                        ClassIDList,
                        SemesterID,
                        GradeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCopyClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetClass1DetailsByOtherClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class GetClass1DetailsByOtherClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetClass1DetailsByOtherClass", new object[] {
                        ticket,
                        ClassID});
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClass1DetailsByOtherClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClass1DetailsByOtherClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Class EndGetClass1DetailsByOtherClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateClassRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateClassRoom(string ticket, int ClassID, int RoomID) {
            object[] results = this.Invoke("UpdateClassRoom", new object[] {
                        ticket,
                        ClassID,
                        RoomID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateClassRoom(string ticket, int ClassID, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateClassRoom", new object[] {
                        ticket,
                        ClassID,
                        RoomID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateClassRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyClassListByGrade", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyClass[] GetMyClassListByGrade(string ticket, int GID) {
            object[] results = this.Invoke("GetMyClassListByGrade", new object[] {
                        ticket,
                        GID});
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyClassListByGrade(string ticket, int GID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyClassListByGrade", new object[] {
                        ticket,
                        GID}, callback, asyncState);
        }
        
        /// <remarks/>
        public MyClass[] EndGetMyClassListByGrade(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyClassDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyClass GetMyClassDetails(string ticket, int ClassID) {
            object[] results = this.Invoke("GetMyClassDetails", new object[] {
                        ticket,
                        ClassID});
            return ((MyClass)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyClassDetails(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyClassDetails", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public MyClass EndGetMyClassDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyClass)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetNoRoomMyClassListInCurrentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyClass[] GetNoRoomMyClassListInCurrentSemester(string ticket) {
            object[] results = this.Invoke("GetNoRoomMyClassListInCurrentSemester", new object[] {
                        ticket});
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNoRoomMyClassListInCurrentSemester(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNoRoomMyClassListInCurrentSemester", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <remarks/>
        public MyClass[] EndGetNoRoomMyClassListInCurrentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyClassListByRoom", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyClass[] GetMyClassListByRoom(string ticket, int RoomID) {
            object[] results = this.Invoke("GetMyClassListByRoom", new object[] {
                        ticket,
                        RoomID});
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyClassListByRoom(string ticket, int RoomID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyClassListByRoom", new object[] {
                        ticket,
                        RoomID}, callback, asyncState);
        }
        
        /// <remarks/>
        public MyClass[] EndGetMyClassListByRoom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAttendanceListByClass", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Attendance[] GetAttendanceListByClass(string ticket, int ClassID) {
            object[] results = this.Invoke("GetAttendanceListByClass", new object[] {
                        ticket,
                        ClassID});
            return ((Attendance[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAttendanceListByClass(string ticket, int ClassID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttendanceListByClass", new object[] {
                        ticket,
                        ClassID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Attendance[] EndGetAttendanceListByClass(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Attendance[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertAttendance", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertAttendance(string ticket, Attendance theAttendance) {
            object[] results = this.Invoke("InsertAttendance", new object[] {
                        ticket,
                        theAttendance});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertAttendance(string ticket, Attendance theAttendance, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertAttendance", new object[] {
                        ticket,
                        theAttendance}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertAttendance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteAttendance", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAttendance(string ticket, int AttendanceID) {
            object[] results = this.Invoke("DeleteAttendance", new object[] {
                        ticket,
                        AttendanceID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteAttendance(string ticket, int AttendanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAttendance", new object[] {
                        ticket,
                        AttendanceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteAttendance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAttendanceRecordDetails", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttendanceRecord GetAttendanceRecordDetails(string ticket, int StudentID, int AttendanceID) {
            object[] results = this.Invoke("GetAttendanceRecordDetails", new object[] {
                        ticket,
                        StudentID,
                        AttendanceID});
            return ((AttendanceRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAttendanceRecordDetails(string ticket, int StudentID, int AttendanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttendanceRecordDetails", new object[] {
                        ticket,
                        StudentID,
                        AttendanceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public AttendanceRecord EndGetAttendanceRecordDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AttendanceRecord)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAttendanceRecordListByStudentSemester", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttendanceRecord[] GetAttendanceRecordListByStudentSemester(string ticket, int StudentID, int SemesterID, int StautsID) {
            object[] results = this.Invoke("GetAttendanceRecordListByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID,
                        StautsID});
            return ((AttendanceRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAttendanceRecordListByStudentSemester(string ticket, int StudentID, int SemesterID, int StautsID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttendanceRecordListByStudentSemester", new object[] {
                        ticket,
                        StudentID,
                        SemesterID,
                        StautsID}, callback, asyncState);
        }
        
        /// <remarks/>
        public AttendanceRecord[] EndGetAttendanceRecordListByStudentSemester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AttendanceRecord[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertAttendanceRecord", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord) {
            object[] results = this.Invoke("InsertAttendanceRecord", new object[] {
                        ticket,
                        theAttendanceRecord});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertAttendanceRecord", new object[] {
                        ticket,
                        theAttendanceRecord}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertAttendanceRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateAttendanceRecord", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord) {
            object[] results = this.Invoke("UpdateAttendanceRecord", new object[] {
                        ticket,
                        theAttendanceRecord});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateAttendanceRecord", new object[] {
                        ticket,
                        theAttendanceRecord}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateAttendanceRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/DeleteAttendanceRecord", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAttendanceRecord(string ticket, int AttendanceRecordID) {
            object[] results = this.Invoke("DeleteAttendanceRecord", new object[] {
                        ticket,
                        AttendanceRecordID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteAttendanceRecord(string ticket, int AttendanceRecordID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAttendanceRecord", new object[] {
                        ticket,
                        AttendanceRecordID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteAttendanceRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/SendEMailANDSMSAbsent", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendEMailANDSMSAbsent(string ticket, int StudentID, int AttendanceID) {
            this.Invoke("SendEMailANDSMSAbsent", new object[] {
                        ticket,
                        StudentID,
                        AttendanceID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendEMailANDSMSAbsent(string ticket, int StudentID, int AttendanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendEMailANDSMSAbsent", new object[] {
                        ticket,
                        StudentID,
                        AttendanceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendEMailANDSMSAbsent(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetAttendanceRecordStatusList", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttendanceRecordStatus[] GetAttendanceRecordStatusList(string ticket) {
            object[] results = this.Invoke("GetAttendanceRecordStatusList", new object[] {
                        ticket});
            return ((AttendanceRecordStatus[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAttendanceRecordStatusList(string ticket, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttendanceRecordStatusList", new object[] {
                        ticket}, callback, asyncState);
        }
        
        /// <remarks/>
        public AttendanceRecordStatus[] EndGetAttendanceRecordStatusList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AttendanceRecordStatus[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/InsertAttendanceRecordStatus", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus) {
            object[] results = this.Invoke("InsertAttendanceRecordStatus", new object[] {
                        ticket,
                        theAttendanceRecordStatus});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertAttendanceRecordStatus", new object[] {
                        ticket,
                        theAttendanceRecordStatus}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertAttendanceRecordStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/UpdateAttendanceRecordStatus", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus) {
            object[] results = this.Invoke("UpdateAttendanceRecordStatus", new object[] {
                        ticket,
                        theAttendanceRecordStatus});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateAttendanceRecordStatus", new object[] {
                        ticket,
                        theAttendanceRecordStatus}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateAttendanceRecordStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.torveZa.com/GetMyClassAttendanceListByAttendance", RequestNamespace="http://www.torveZa.com", ResponseNamespace="http://www.torveZa.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MyClassAttendance[] GetMyClassAttendanceListByAttendance(string ticket, int AttendanceID) {
            object[] results = this.Invoke("GetMyClassAttendanceListByAttendance", new object[] {
                        ticket,
                        AttendanceID});
            return ((MyClassAttendance[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMyClassAttendanceListByAttendance(string ticket, int AttendanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyClassAttendanceListByAttendance", new object[] {
                        ticket,
                        AttendanceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public MyClassAttendance[] EndGetMyClassAttendanceListByAttendance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MyClassAttendance[])(results[0]));
        }
    }
}
