// Stand-in for Crystal Reports for .NET (CrystalDecisions.*), which can't be had: a report here holds
// only its data sources and formula values (no .rpt file is read); CrystalReportViewer shows them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
	public enum OpenReportMethod { OpenReportByDefault, OpenReportByTempCopy }

	public class ExportOptions { }

	public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report: its name (the loaded path or sub-report name), tables, formula fields and sub-reports.
	/// </summary>
	public class ReportDocument : Component
	{
		private Database database = new Database();
		private DataDefinition dataDefinition = new DataDefinition();
		private Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>();

		public string FileName;

		public Database Database { get { return database; } }

		public DataDefinition DataDefinition { get { return dataDefinition; } }

		public ICollection<ReportDocument> Subreports { get { return subreports.Values; } }

		public void Load(string filename, OpenReportMethod openMethod)
		{
			FileName = filename;
		}

		public void SetDataSource(object dataSource)
		{
			database.Tables[0].SetDataSource(dataSource);
		}

		public ReportDocument OpenSubreport(string subreportName)
		{
			ReportDocument report;
			if (!subreports.TryGetValue(subreportName, out report))
			{
				report = new ReportDocument();
				report.FileName = subreportName;
				subreports[subreportName] = report;
			}
			return report;
		}
	}

	/// <summary>
	/// Base of the typed reports; their layout (ResourceName) is not read.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		private ReportDefinition reportDefinition = new ReportDefinition();

		public virtual string ResourceName { get; set; }

		public ReportDefinition ReportDefinition { get { return reportDefinition; } }
	}

	public class Database
	{
		private Tables tables = new Tables();

		public Tables Tables { get { return tables; } }
	}

	/// <summary>
	/// Tables by index; a table is made the first time its index is asked for.
	/// </summary>
	public class Tables : List<Table>
	{
		public new Table this[int index]
		{
			get
			{
				while (Count <= index) Add(new Table());
				return base[index];
			}
		}
	}

	public class Table
	{
		public object DataSource;

		public void SetDataSource(object dataSource)
		{
			DataSource = dataSource;
		}
	}

	public class DataDefinition
	{
		private FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();

		public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
	}

	public class FormulaFieldDefinitions : Dictionary<string, FormulaFieldDefinition>
	{
		public new FormulaFieldDefinition this[string name]
		{
			get
			{
				FormulaFieldDefinition field;
				if (!TryGetValue(name, out field)) Add(name, field = new FormulaFieldDefinition());
				return field;
			}
		}
	}

	public class FormulaFieldDefinition
	{
		public string Text;
	}

	public class ReportDefinition
	{
		private Sections sections = new Sections();

		public Sections Sections { get { return sections; } }
	}

	public class Sections : List<Section>
	{
		public new Section this[int index]
		{
			get
			{
				while (Count <= index) Add(new Section());
				return base[index];
			}
		}
	}

	public class Section { }
}
