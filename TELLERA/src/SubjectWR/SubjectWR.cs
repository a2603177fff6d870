/*
 * Defines plain data classes that carry records as public fields and have no methods or logic.
 * Each class is marked with the same XmlType namespace, so XmlSerializer writes and reads its
 * elements under that one namespace. Records refer to one another only through integer fields
 * whose names end in ID. Nothing here checks ranges, required values or consistency between those
 * IDs.
 */
using System;
namespace TELLERA.SubjectWR
{
    /// <summary>
    /// XmlSerializer takes each element name from the field name, and this attribute supplies the
    /// namespace. Renaming a field or changing this string in any class alters the XML that other
    /// parties must match. Every class relies on the implicit public parameterless constructor that
    /// the serializer needs.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class Subject
    {
        public Int32 SubjectID;
        public string SubjectName;
        public Int32 SubjectHeadTeacherID;
        public string SubjectHeadTeacher;
    }
    
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class TeachingDiary
    {
        public Int32 DiaryID;
        /// <summary>
        /// DateTime fields are not nullable. When an element is absent on deserialization, the
        /// field keeps DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DiaryDate;
        public string DiaryDesc;
        public string DiaryBody;
        public string DiaryFilePath;
        public string DiaryFileName;
        public Int32 DiaryOfferID;
        public Int32 DiaryStatus;
        public DateTime DiaryCreateDate;
        public Int32 DiaryCreatedBy;
        public string CreatedBy;
        public DateTime DiaryModifyDate;
        public Int32 DiaryModifiedBy;
        public string ModifiedBy;

    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class ScoreExchange
    {
        /// <summary>
        /// The Min and Max fields are separate integers. No ordering between them is enforced here.
        /// </summary>
        public Int32	ExchangeID;
        public Int32 ExchangeMin;
        public Int32 ExchangeMax;
        public string ExchangeText;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class MyScore
    {
        /// <summary>
        /// Subject here is a name string, not an ID, and both scores are text. This shape suits
        /// display rather than joins or arithmetic.
        /// </summary>
        public string Subject;
        public Int32 OfferID;
        public string OfferType;
        public string ScoreSemiFinal;
        public string ScoreFinal;
        public string ScoreTotalText;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class Score
    {
        public Int32 ScoreID;
        public Int32 ScoreStudentID;
        public Int32 ScoreOfferID;
        public string ScoreSemiFinal;
        public string ScoreFinal;
        /// <summary>
        /// ScoreTotal is a double while ScoreSemiFinal and ScoreFinal are strings. Any total
        /// computed from them requires parsing that text first.
        /// </summary>
        public double ScoreTotal;
        public string ScoreTotalText;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class Result
    {
        public Int32 ResultID;
        public Int32 ResultStudentID;
        public Int32 ResultAssignmentID;
        public double ResultScore;
        public DateTime ResultCreateDate;
        public DateTime ResultModifyDate;
        public Int32 ResultCreatedBy;
        public Int32 ResultModifiedBy;
    	public DateTime		SubmitDate;
    	public Int32 Receiver;
    	public string Comments;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class MyAssignment
    {
        public string Assignment;
        public string OfferType;
        public Int32 Weight;
        public double Score;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class Assignment
    {
        public Int32 AssignmentID;
        /// <summary>
        /// The field name is used exactly as written, because the serialized element name depends
        /// on it.
        /// </summary>
        public Int32 AssignemtntOfferID;
        public string AssignmentName;
        public DateTime AssignmentDate;
        public String AssignmentFilePath;
        public String AssignmentFileName;
        public Int32    AssignmentWeight;
        public string   AssignmentNote;
    	public Int32    AssignmentType;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class StudentOffer
    {
        public Int32 StudentOfferID;
        public Int32 StudentOfferStudentID;
        public Int32 StudentOfferOfferID;
        public Int32 StudentOfferStatus;
        public Int32 StudentOfferComplete;
    }
    [System.Xml.Serialization.XmlType(Namespace = "http://www.torveZa.com")]
    public class Offer
    {
        /// <summary>
        /// Offer stores both subject and teacher IDs and their names. Consumers can display them
        /// without a lookup, but the two can drift apart.
        /// </summary>
        public Int32 OfferID;
        public Int32 OfferClassID;
        public Int32 OfferSubjectID;
        public string OfferSubjectName;
        public Int32 OfferTeacherID;
        public string OfferTeacherName;
        public Int32 OfferMinHour;
        public string OfferNote;
        public Int32 OfferStatus;
        public String OfferFilePath;
        public String OfferFileName;
        public Int32 OfferAlert;
        public Int32 OfferAlertLevel;
        public string OfferType;
        public Int32 OfferCompulsory;
    }
}
