/*
 * Strongly typed Crystal report bound to the embedded rptPaymentsOverview.rpt layout, with six
 * named shortcuts into ReportDefinition.Sections that are read afresh on each access.
 */
namespace TELLERA.TELLERA_Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;

    public class rptPaymentsOverview : ReportClass
    {
        public rptPaymentsOverview()
        {
        }

        /// <summary>
        /// Name of the embedded layout resource that ReportClass loads; assigning to it has no
        /// effect.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPaymentsOverview.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section1 to Section5 match indexes 1 to 5 and are hidden from the designer's property
        /// grid and generated code; there is no Section6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Maps to index 0, the first section in the definition, despite its number.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
    }
}
