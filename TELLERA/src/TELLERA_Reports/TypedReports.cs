/*
 * Eleven ReportClass subclasses, one per report layout, each overriding only ResourceName to
 * return the .rpt file name that matches its own class name.
 */
namespace TELLERA.TELLERA_Reports
{
    using CrystalDecisions.CrystalReports.Engine;

    // Typed reports that the Cached* wrappers create; each names its layout as rptPaymentsOverview does.

    public class rptItemsByRoom : ReportClass
    {
        /// <summary>
        /// This overrides the virtual base property with a getter that returns a constant, so every
        /// instance reports the same layout name.
        /// </summary>
        public override string ResourceName
        {
            get { return "rptItemsByRoom.rpt"; }
            // The empty setter discards any assignment, so setting ResourceName never changes what
            // the getter returns.
            set { }
        }
    }

    /// <summary>
    /// As in every class here, the string repeats the class name plus ".rpt", so renaming a class
    /// or its layout file means editing both.
    /// </summary>
    public class rptMakeStudentCardByClass : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptMakeStudentCardByClass.rpt"; }
            set { }
        }
    }

    public class rptOverdueStudentList : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptOverdueStudentList.rpt"; }
            set { }
        }
    }

    public class rptParentsByStudentS : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptParentsByStudentS.rpt"; }
            set { }
        }
    }

    public class rptPaymentDetails : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptPaymentDetails.rpt"; }
            set { }
        }
    }

    public class rptPaymentReceipt : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptPaymentReceipt.rpt"; }
            set { }
        }
    }

    public class rptPaymentsCollectionReceipt : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptPaymentsCollectionReceipt.rpt"; }
            set { }
        }
    }

    public class rptReportFooter : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptReportFooter.rpt"; }
            set { }
        }
    }

    public class rptTimetableForTeacher : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptTimetableForTeacher.rpt"; }
            set { }
        }
    }

    /// <summary>
    /// Like the rest, this class declares no member besides ResourceName, so all other behaviour
    /// comes from ReportClass.
    /// </summary>
    public class rptTopNStudentByClass : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptTopNStudentByClass.rpt"; }
            set { }
        }
    }

    public class rptTopNStudentByGradeSubject : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptTopNStudentByGradeSubject.rpt"; }
            set { }
        }
    }
}
