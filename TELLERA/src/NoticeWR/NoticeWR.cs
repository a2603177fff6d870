/*
 * Plain data holders shaped for System.Xml.Serialization: each class is a set of public fields
 * with no behaviour, tagged with one shared XML namespace so that a serializer reads and writes
 * them as elements of that namespace. XmlSerializer maps each public field to an element named
 * after the field, so renaming any field changes the XML it expects and produces. Value-type
 * fields start at 0 or DateTime.MinValue, while string fields start null and are left out of the
 * output while still null.
 */
using System;

namespace TELLERA.NoticeWR
{
    /// <summary>
    /// Its dates default to DateTime.MinValue, which a reader cannot tell apart from a real minimum
    /// date. The creator and modifier each appear twice, as an Int32 and as a string, and nothing
    /// here keeps each pair in step.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Notice
    {
        public Int32 NoticeID = 0;
        public string NoticeTitle;
        public string NoticeDescription;
        public string NoticeBody;
        public DateTime NoticeStartDate = System.DateTime.MinValue;
        public DateTime NoticeEndDate = System.DateTime.MinValue;
        public DateTime NoticeCreateDate = System.DateTime.MinValue;
        /// <summary>
        /// The name stays exactly as written because it is the element name the serializer matches.
        /// </summary>
        public DateTime MoticeModifyDate = System.DateTime.MinValue;
        public Int32 NoticeCreatedBy = 0;
        public string CreatedBy;
        public Int32 NoticeModifiedBy = 0;
        public string ModifiedBy;
        public Int32 NoticeStatus = 0;
        public Int32 NoticePriority = 0;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Level
    {
        public Int32 LevelID = 0;
        public string LevelName;
    }

    /// <summary>
    /// AccidentPersonID is an Int32 paired with the string AccidentPersonType, and no code here
    /// ties the two together.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Accident
    {
        public Int32 AccidentID = 0;
        public Int32 AccidentPersonID = 0;
        public string AccidentPersonType;
        public DateTime AccidentDateTime = System.DateTime.MinValue;
        public string AccidentDesc;
        public string AccidentNote;
        public Int32 AccidentCreatedBy = 0;
        public string CreatedBy;
        public DateTime AccidentCreateDate = System.DateTime.MinValue;
        public Int32 AccidentModifiedBy = 0;
        public string ModifiedBy;
        public DateTime AccidentModifyDate = System.DateTime.MinValue;
        public Int32 AccidentStatus = 0;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class ItemStatus
    {
        public Int32 ItemStatusID = 0;
        public string ItemStatusName;
    }

    /// <summary>
    /// ItemStatusID sits beside the ItemStatus string, and ItemRoomID beside ItemRoom. These are
    /// independent fields, so a caller that sets one of a pair must set the other itself.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Item
    {
        public Int32 ItemID = 0;
        public string ItemNumber;
        public string ItemBarcode;
        public string ItemName;
        public string ItemDesc;
        public DateTime ItemPurchaseDate = System.DateTime.MinValue;
        /// <summary>
        /// Money uses decimal, which is base ten, so a value such as 0.10 is held exactly rather
        /// than rounded as a double would be.
        /// </summary>
        public decimal ItemPurchasePrice = 0;
        public decimal ItemCurrentValue = 0;
        public string ItemNote;
        public Int32 ItemStatusID = 0;
        public string ItemStatus;
        public Int32 ItemCategoryID = 0;
        public Int32 ItemRoomID = 0;
        public string ItemRoom;
        public DateTime ItemLastCheckDate = System.DateTime.MinValue;
    }

    /// <summary>
    /// The count and the two totals are stored values only, and nothing in this class sums them
    /// from Item records.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class MyCategory
    {
        public Int32 CategoryID = 0;
        public string CategoryCode;
        public string CategoryName;
        public Int32 CategoryNoOfItems = 0;
        public decimal CategoryTotalPurchasePrice = 0;
        public decimal CategoryTotalCurrentValue = 0;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Category
    {
        public Int32 CategoryID = 0;
        public string CategoryCode;
        public string CategoryName;
        public string CategoryNote;
        public Int32 CategoryStatus = 0;
    }

    /// <summary>
    /// Unlike Document, the creator and modifier here are strings rather than Int32 IDs, and there
    /// is no body, so no file bytes travel with it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class MyDocument
    {
        public Int32 DocumentID = 0;
        public string DocumentTitle;
        public string DocumentType;
        public string DocumentCreatedBy;
        public DateTime DocumentCreateDate = System.DateTime.MinValue;
        public string DocumentModifiedBy;
        public DateTime DocumentModifyDate = System.DateTime.MinValue;
        public Int32 DocumentStatus = 0;
        public Int32 DocumentOwnerID = 0;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class Document
    {
        public Int32 DocumentID = 0;
        public string DocumentTitle;
        /// <summary>
        /// The DataType setting writes the byte array as base64 text inside one element. If the
        /// array is left null, the element is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] DocumentBody = null;
        public string DocumentType;
        public Int32 DocumentCreatedBy = 0;
        public DateTime DocumentCreateDate = System.DateTime.MinValue;
        public Int32 DocumentModifiedBy = 0;
        public DateTime DocumentModifyDate = System.DateTime.MinValue;
        public Int32 DocumentSemesterID = 0;
        public Int32 DocumentGradeID = 0;
        public Int32 DocumentClassID = 0;
        public Int32 DocumentOfferID = 0;
        public Int32 DocumentSubjectID = 0;
        public Int32 DocumentStatus = 0;
    }

    /// <summary>
    /// Holds a grade ID and a relative-school ID, and repeats that school's name as a string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class GradeSchool
    {
        public Int32 GSID = 0;
        public Int32 GSGradeID = 0;
        public Int32 GSRelativeSchoolID = 0;
        public string GSRelativeSchoolName;
    }

    /// <summary>
    /// All contact details are free strings with no format checks, and RelativeSchoolStatus
    /// defaults to 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class RelativeSchool
    {
        public Int32 RelativeSchoolID = 0;
        public string RelativeSchoolNumber;
        public string RelativeSchoolName;
        public string RelativeSchoolAddress1;
        public string RelativeSchoolAddress2;
        public string RelativeSchoolPostCode;
        public string RelativeSchoolPhone;
        public string RelativeSchoolFax;
        public string RelativeSchoolEmail;
        public string RelativeSchoolWeb;
        public string RelativeSchoolContact;
        public string RelativeSchoolCPhone;
        public string RelativeSchoolNote;
        public Int32 RelativeSchoolStatus = 0;
    }

    /// <summary>
    /// Unlike the other classes, School has no ID field. Its Int32 settings such as
    /// SchoolEmailEnable and SchoolSMSEnable are plain integers, and the code here gives 0 no
    /// meaning beyond being the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.noticeservice.example")]
    public class School
    {
        public string SchoolName;
        public string SchoolAddress1;
        public string SchoolAddress2;
        public string SchoolPostCode;
        public string SchoolPhone1;
        public string SchoolPhone2;
        public string SchoolFax;
        public string SchoolEmail;
        public string SchoolWeb;
        public string SchoolLicense;
        public string SchoolLicense2;
        public Int32 SchoolType = 0;
        public Int32 SchoolShowSemesters = 0;
        public Int32 SchoolEmailEnable = 0;
        public Int32 SchoolSMSEnable = 0;
        public string SchoolPrinciple;
    }
}
