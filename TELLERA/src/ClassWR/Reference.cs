/*
 * Plain data types that XmlSerializer maps to and from SOAP message elements in the XML namespace
 * given by each XmlType attribute. They hold only public fields and no logic. Each field name
 * becomes an element name, so renaming a field changes the XML sent and expected. Being partial,
 * each class can be extended in another file without editing these declarations.
 */
namespace TELLERA.ClassWR {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class Class {
        
        /// <summary>
        /// Value-type fields such as this int are written even when unset, so a newly constructed
        /// Class sends 0 here; a reply that lacks the element also leaves 0.
        /// </summary>
        public int ClassID;
        
        public string ClassNumber;
        
        public string ClassName;
        
        public int ClassGradeID;
        
        public int ClassGradeTempID;
        
        public int ClassSemesterID;
        
        public int ClassRoomID;
        
        public int ClassHearTeacherID;
        
        public string ClassNote;
        
        /// <summary>
        /// Status is an int here but a string in MyClass, so values cannot be copied straight
        /// across between the two types.
        /// </summary>
        public int ClassStatus;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class MyClassAttendance {
        
        public int StudentID;
        
        public string StudentNumber;
        
        public string StudentName;
        
        public string StudentSex;
        
        /// <summary>
        /// An absent date element leaves DateTime.MinValue here, not null, because the field is a
        /// non-nullable DateTime.
        /// </summary>
        public System.DateTime StudentDOB;
        
        public string StudentAttendance;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class AttendanceRecordStatus {
        
        public int AttendanceRecordStatusID;
        
        public string AttendanceRecordStatusName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class AttendanceRecord {
        
        public int AttendanceRecordID;
        
        public int AttendanceRecordAttendanceID;
        
        public int AttendanceRecordStudentID;
        
        public string AttendanceRecordExplanation;
        
        public int AttendanceRecordEmployeeID;
        
        public string AttendanceRecordReportBy;
        
        public System.DateTime AttendanceRecordReportDate;
        
        /// <summary>
        /// The record carries both the numeric status and a status text in separate fields; nothing
        /// in this type keeps the two in step.
        /// </summary>
        public int AttendanceRecordStatusID;
        
        public string AttendanceRecordStatus;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class Attendance {
        
        public int AttendanceID;
        
        public System.DateTime AttendanceDate;
        
        public int AttendanceClassID;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public partial class MyClass {
        
        public int ClassID;
        
        public string ClassNumber;
        
        public string ClassName;
        
        /// <summary>
        /// MyClass carries display text, such as the head teacher as a string, where Class carries
        /// numeric IDs for the same facts.
        /// </summary>
        public string ClassHeadTeacher;
        
        public string ClassRoomNumber;
        
        public string ClassStatus;
        
        /// <summary>
        /// Both counts are plain ints with no link between them; nothing here checks the student
        /// count against the room maximum.
        /// </summary>
        public int ClassNoStudent;
        
        public int ClassRoomMax;
    }
}
