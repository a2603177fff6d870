/*
 * Defines the plain data records that XmlSerializer turns into XML and back, each a class of
 * public fields under one shared XML namespace. The serializer writes public fields as child
 * elements in declaration order and matches them by name and namespace. Renaming a field,
 * reordering fields, or changing the namespace therefore changes the XML shape. Records point to
 * each other through int id fields such as BehaviorStudentID or PaymentStudentID rather than
 * through nested objects.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Web.Services;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace TELLERA.StudentWR
{
    /// <summary>
    /// Every DateTime field here is a value type, so the serializer always writes it; a date never
    /// set goes out as DateTime.MinValue rather than being left out. A null string field is left
    /// out of the XML instead.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Student
	{
		public int StudentID;
		public string StudentNumber;
		public string StudentBarcode;
		public string StudentName;
		public string StudentSex;
		public System.DateTime StudentDOB;
		public System.DateTime StudentStartDate;
		public System.DateTime StudentEndDate;
		public System.DateTime StudentPGraduationDate;
		public System.DateTime StudentJGraduationDate;
		public System.DateTime StudentHGraduationDate;
		public int StudentFlag;
		public int StudentPrint;
		public System.DateTime StudentCreateDate;
		public System.DateTime StudentModifyDate;
		public int StudentCreatedBy;
		public string CreatedBy;
		public int StudentModifiedBy;
		public string ModifiedBy;
		public string StudentAddress1;
		public string StudentAddress2;
		public string StudentPostCode;
		public string StudentPhone;
		public string StudentMobile;
		public string StudentEmail;
		public string StudentNote;
		public int StudentStatus;
		public decimal StudentTotal;
		public string StudentPassword;
	}
    /// <summary>
    /// A behavior entry belongs to one student and one semester only through BehaviorStudentID and
    /// BehaviorSemesterID. BehaviorCreatedBy and BehaviorModifiedBy are ints, each sitting next to
    /// a string field (CreatedBy, ModifiedBy) that is serialized as its own element.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Behavior
	{
		public int BehaviorID;
		public int BehaviorSemesterID;
		public int BehaviorStudentID;
		public System.DateTime BehaviorDate;
		public string BehaviorDesc;
		public int BehaviorLevel;
		public string BehaviorNote;
		public int BehaviorCreatedBy;
		public string CreatedBy;
		public System.DateTime BehaviorCreateDate;
		public int BehaviorModifiedBy;
		public string ModifiedBy;
		public System.DateTime BehaviorModifyDate;
		public int BehaviorStatus;
	}
    /// <summary>
    /// Holds one absence type, given by both its id and its name, together with an int total for
    /// that type.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class AbsentRecord
	{
		public int AbsentTypeID;
		public string AbsentType;
		public int AbsentTotal;
	}
    /// <summary>
    /// Links a photo to a student only through SPStudentID.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class StudentPhoto
	{
		public int SPStudentID;
        /// <summary>
        /// The photo bytes travel as base64 text, which needs four characters for every three
        /// bytes; a 3000-byte photo becomes 4000 characters of XML. A null array is left out of the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "base64Binary")]
		public byte[] SPPhoto;
	}
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Relationship
	{
		public int RelationID;
		public string Relation;
	}
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Title
	{
		public int TitleID;
		public string TitleName;
	}
    /// <summary>
    /// PaymentTotal is a double, while StudentTotal on Student is a decimal, so code that moves
    /// amounts between the two converts between those types.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Payment
	{
		public int PaymentID; 
		public string PaymentTranID;
		public int PaymentStudentID;
		public int PaymentSemesterID;
		public double PaymentTotal; 
		public System.DateTime PaymentCreateDate;
		public int PaymentCreatedBy;
		public string CreatedBy;
		public System.DateTime PaymentModifyDate;
		public int PaymentModifiedBy;
		public int PaymentCollectionID;
	}
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Parent
	{
		public int ParentID;
		public string ParentTitle;
		public string ParentName;
        public int ParentPrimary;
		public string ParentOccupation;
		public string ParentRelation;
		public string ParentAddress1;
		public string ParentAddress2;
		public string ParentPCode;
		public string ParentCompany;
		public string ParentHomePhone;
		public string ParentWorkPhone;
		public string ParentMobile;
		public string ParentEmail;
		public string ParentNote;
		public int ParentStatus;
	}	
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class StudyStatus
	{
		public int StudyStatusID;
		public string StudyStatusName;
	}		
    /// <summary>
    /// Holds study details as text: semester, class name, head teacher and status are strings,
    /// where Study keeps a numeric StudyStatus and numeric class and room ids.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class MyStudy
	{
        public int StudyID;
		public string StudySemesterName;
		public int StudyClassID;
		public string StudyClassName;
		public string StudyClassHeaderTeacher;
		public string StudyStatus;
		public decimal TotalScore;
	}
    /// <summary>
    /// StudyStatus here is an int, while the field with the same name on MyStudy is a string. Both
    /// classes carry a decimal TotalScore.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class Study
	{
		public int StudyID;
		public int StudyStudentID;
        public int StudyClassID;
        public int StudyStatus;
        public int StudyFlag;
        public string StudyNote;
        public string StudyMessage;
        public int StudyPrint;
		public string StudyType;
		public int StudyRoomID;
		public double StudyDiscount;
		public int StudyReg;
		public System.DateTime StudyRegDate;
		public decimal TotalScore;
	}
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class StudentStatus
	{
		public int StudentStatusID;
		public string StudentStatusName;
	}		
    /// <summary>
    /// MyStudentReg is a string, while Study.StudyReg is an int. MyStudyID carries the related
    /// Study id as an int.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
	public class MyStudent
	{
		public int MyStudentID;
		public string MyStudentNumber;
		public string MyStudentName;
		public string MyStudentSex;
		public string MyStudentType;
		public string MyStudentReg;
		public string MyStudyStatus;
		public int MyStudyID;
		public double MyDiscount;
	}
    /// <summary>
    /// Holds StudentTempStudentID, StudentTempNewID and AutoID as three separate int fields, and
    /// StudentTempSemesterID ties the row to a semester. StudentTempTotal is a double.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class StudentTemp
    {
        public string StudentTempSchoolNumber;
        public int StudentTempStudentID;
        public int StudentTempSemesterID;
        public string StudentTempNumber;
        public string StudentTempBarcode;
        public string StudentTempName;
        public string StudentTempSex;
        public System.DateTime StudentTempDOB;
        public System.DateTime StudentTempPGraduationDate;
        public System.DateTime StudentTempJGraduationDate;
        public string StudentTempAddress1;
        public string StudentTempAddress2;
        public string StudentTempPostCode;
        public string StudentTempPhone;
        public string StudentTempMobile;
        public string StudentTempEmail;
        public double StudentTempTotal;
        public int StudentTempStatus;
        public int StudentTempNewID;
        public int AutoID;
    }
}
