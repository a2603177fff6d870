// Stand-in for Crystal Reports' viewer control: instead of the laid-out report it lists the report's
// formula values and one grid per data table, for the report and each of its sub-reports.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private object reportSource;
		private FlowLayoutPanel panel = new FlowLayoutPanel();

		public int ActiveViewIndex;
		/// <summary>
		/// Both fields are plain and have no effect here, unlike Crystal's viewer, where
		/// DisplayGroupTree shows or hides the group tree panel.
		/// </summary>
		public bool DisplayGroupTree;

		public CrystalReportViewer()
		{
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.WrapContents = false;
			Controls.Add(panel);
		}

		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				panel.Controls.Clear();
				ReportDocument report = value as ReportDocument;
				if (report == null) return;
				ShowReport(report);
				foreach (ReportDocument sub in report.Subreports) ShowReport(sub);
			}
		}

		private void ShowReport(ReportDocument report)
		{
			AddLabel(report.FileName, true);
			foreach (KeyValuePair<string, FormulaFieldDefinition> f in report.DataDefinition.FormulaFields)
				AddLabel(f.Key + ": " + f.Value.Text, false);
			foreach (Table t in report.Database.Tables)
			{
				DataSet ds = t.DataSource as DataSet;
				if (ds != null)
					foreach (DataTable dt in ds.Tables) AddGrid(dt);
				else if (t.DataSource is DataTable)
					AddGrid((DataTable)t.DataSource);
			}
		}

		private void AddLabel(string text, bool bold)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Text = text;
			if (bold) label.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			panel.Controls.Add(label);
		}

		private void AddGrid(DataTable table)
		{
			DataGridView grid = new DataGridView();
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.Width = 600;
			grid.Height = 60 + 22 * System.Math.Min(table.Rows.Count, 12);
			grid.DataSource = table;
			panel.Controls.Add(grid);
		}
	}
}
