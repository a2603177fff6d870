/*
 * Holds the parameters of a collector-transaction report as five properties, each a plain read and
 * write of a private field with no checks, and keeps fields typed for a web-service proxy and the
 * transaction records it returns. Unset values keep C# defaults: zero for both IDs,
 * DateTime.MinValue for the posting date, and null for both student strings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ALDA_Lib;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
    public class reportCollectorTransaction : Reporting
    {
        #region ReportProperty
        private int  m_CollectorTransactionID;
        private int m_CollectorID;
        private DateTime m_DatePosted ;
        private string m_StudentName;
        private string m_StudentID;
        #endregion

        #region ReportObjects
        private TELLERA.reportCollectorTransactionWR.CollectorTransaction[] m_oData;
        private reportCollectorTransactionWR.reportCollectorTransactionWS m_WsReportData;
        #endregion

        /// <summary>
        /// Does no setup, so every field starts at its default until a setter runs.
        /// </summary>
        public reportCollectorTransaction()
        {
        }

        #region ReportPropertySetter/Getter
        /// <summary>
        /// Browsable(true) keeps the property visible in a property grid, and Category groups it
        /// with the other four under Parameter.
        /// </summary>
        [Browsable(true), Category("Parameter"), DisplayName("Collector Transaction ID"), Description("Collector  Transaction ID")]
        public int  theCollectorTransactionID
        {
            get
            {
                return m_CollectorTransactionID;
            }
            set
            {
                m_CollectorTransactionID = value;
            }
        }
        [Browsable(true), Category("Parameter"), DisplayName("Collector ID"), Description("Collector ID")]
        public int theCollectorID
        {
            get
            {
                return m_CollectorID;
            }
            set
            {
                m_CollectorID = value;
            }
        }

        [Browsable(true), Category("Parameter"), DisplayName(" Collector Date Posted"), Description(" Collector Date Posted")]
        public DateTime theDatePosted
        {
            get
            {
                return m_DatePosted;
            }
            set
            {
                m_DatePosted = value;
            }
        }

        [Browsable(true), Category("Parameter"), DisplayName("Student Name"), Description("Student Name")]
        public string theStudentName
        {
            get
            {
                return m_StudentName;
            }
            set
            {
                m_StudentName = value;
            }
        }

        /// <summary>
        /// Stored as a string, unlike the integer collector IDs, and kept exactly as given, null or
        /// empty included.
        /// </summary>
        [Browsable(true), Category("Parameter"), DisplayName("Student ID"), Description("Student ID")]
        public string theStudentId
        {
            get
            {
                return m_StudentID;
            }
            set
            {
                m_StudentID = value;
            }
        }
       #endregion
    }
}
