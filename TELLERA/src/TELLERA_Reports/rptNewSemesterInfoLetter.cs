/*
 * Strongly typed Crystal report that loads its layout from the embedded
 * rptNewSemesterInfoLetter.rpt resource and exposes seven of its sections as named properties.
 * Each property reads directly from ReportDefinition.Sections, so it reflects the loaded layout on
 * every call.
 */
namespace TELLERA.TELLERA_Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;

    public class rptNewSemesterInfoLetter : ReportClass
    {
        public rptNewSemesterInfoLetter()
        {
        }

        /// <summary>
        /// ReportClass uses this name to find the embedded layout; the setter discards assignments,
        /// so the name cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptNewSemesterInfoLetter.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer-generated code, because these are
        /// read-only views rather than settings.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Property numbers do not follow index order: Section3 is index 3, Section4 index 5,
        /// Section5 index 6, Section6 index 2 and Section7 index 4, so check the index before
        /// relying on a property's name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Index 2 falls between Section2 and Section3 in the definition even though the property
        /// is named Section6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
