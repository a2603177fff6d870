using System.Data;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TELLERA
{
	/// <summary>
	/// Previews the classes of a grade compared in one subject: type 1 by average score, 2 by students
	/// with a score over Restriction, 3 by students under it.
	/// </summary>
	public class FrmPrintingClassScoreCompare : FrmPrintingScoreReport
	{
		private int GradeID = -1;
		private int SubjectID = -1;

		public FrmPrintingClassScoreCompare(DataLayer dl, int GID, int SID, int RES, int TP) : base(dl, RES, TP, "FrmReport.ClassCompare")
		{
			GradeID = GID;
			SubjectID = SID;
			this.PreViewReport("FrmReport.AverageScoreClassCompare", "FrmReport.HeaderScoreGT", "FrmReport.HeaderScoreLT");
		}

		protected override DataSet ReportData()
		{
			return m_DataLayer.ClassScoreCompareChart(GradeID, SubjectID, Restriction, type);
		}

		protected override ReportDocument NewReport()
		{
			ReportDocument rpt = new ReportDocument();
			string crystalPath = Application.StartupPath + Helper.GetValueByKey("ReportPath") + "rptClassScoreCompare.rpt";
			rpt.Load(crystalPath, OpenReportMethod.OpenReportByTempCopy);
			return rpt;
		}
	}
}
