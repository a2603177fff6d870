using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	/// <summary>
	/// Previews the overdue warning letters to the parents of the given students of a class, with the class's fee details:
	/// FrmPrintingOverdueStudentList with the letter's report.
	/// </summary>
	public class FrmPrintingOverdueWarnningLetter : FrmPrintingOverdueStudentList
	{
		public FrmPrintingOverdueWarnningLetter(DataLayer dl, int CID, int[] SIDs) : base(dl, CID, SIDs, "FrmTELLERA.contextMenuClassPayment.mItemPriningWarnningLetter")
		{
		}

		protected override ReportDocument NewReport()
		{
			ReportDocument rpt = new ReportDocument();
			rpt.Load(Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptWarnningLetter.rpt", OpenReportMethod.OpenReportByTempCopy);
			// The fee details go to the letter's second table.
			rpt.Database.Tables[1].SetDataSource(m_DataLayer.GetFeeDetailsByClass(ClassID));
			return rpt;
		}
	}
}
