using System.Data;

using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	/// <summary>
	/// Previews a ranked or filtered list of the scores of one offer in a class. type picks the filter
	/// and Restriction is its number.
	/// </summary>
	public class FrmPrintingTopNStudentScoreByOffer : FrmPrintingScoreReport
	{
		private int OfferID = -1;
		private int ClassID = -1;

		public FrmPrintingTopNStudentScoreByOffer(DataLayer dl, int OID, int RES, int TP, int CID) : base(dl, RES, TP, "FrmReport.Report4Class")
		{
			OfferID = OID;
			ClassID = CID;
			this.PreViewReport("FrmReport.HeaderTop", "FrmReport.HeaderButton", "FrmReport.HeaderAll", "FrmReport.HeaderScoreGT", "FrmReport.HeaderScoreLT");
		}

		protected override DataSet ReportData()
		{
			return m_DataLayer.TopNStudentScoreByOffer(OfferID, Restriction, type, ClassID);
		}

		protected override ReportDocument NewReport()
		{
			return new TELLERA_Reports.rptTopNStudentByClass();
		}
	}
}
