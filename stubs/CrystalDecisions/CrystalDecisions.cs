// Stand-in for Crystal Reports (CrystalDecisions.*), not a renderer: ReportDocument loads the report file it is
// given and keeps the parameters and table logons set on it; the viewer shows an empty page, prints nothing and
// exports an empty file to the path the user picks.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
	public enum PaperSize { PaperLetter = 1, PaperA4 = 9 }

	public class ConnectionInfo
	{
		public string ServerName { get; set; }
		public string DatabaseName { get; set; }
		public string UserID { get; set; }
		public string Password { get; set; }
	}

	public class TableLogOnInfo
	{
		public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
	}

	public class ParameterDiscreteValue
	{
		public object Value { get; set; }
	}

	public class ParameterValues : List<ParameterDiscreteValue> { }
}

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		public DataDefinition DataDefinition { get; } = new DataDefinition();
		public PrintOptions PrintOptions { get; } = new PrintOptions();
		public Database Database { get; } = new Database();

		/// <summary>
		/// Only checks that the file exists and reads nothing from it, so Database.Tables stays
		/// empty and parameters exist only once asked for by name. Crystal Reports' Load reads the
		/// report's tables and parameters from the file.
		/// </summary>
		public void Load(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException("Report file not found", filename);
		}
	}

	public class PrintOptions
	{
		public PaperSize PaperSize { get; set; }
	}

	public class Database
	{
		public Tables Tables { get; } = new Tables();
	}

	public class Tables : List<Table> { }

	public class Table
	{
		public string Location { get; set; } = "";
		public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

		public void ApplyLogOnInfo(TableLogOnInfo logonInfo) { LogOnInfo = logonInfo; }
	}

	public class DataDefinition
	{
		public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
	}

	// The report's parameters are not read from its file, so each name asked for is made on first use.
	public class ParameterFieldDefinitions
	{
		readonly Dictionary<string, ParameterFieldDefinition> items = new Dictionary<string, ParameterFieldDefinition>();

		public ParameterFieldDefinition this[string name]
		{
			get
			{
				ParameterFieldDefinition p;
				if (!items.TryGetValue(name, out p))
					items[name] = p = new ParameterFieldDefinition();
				return p;
			}
		}
	}

	public class ParameterFieldDefinition
	{
		public ParameterValues CurrentValues { get; private set; } = new ParameterValues();

		public void ApplyCurrentValues(ParameterValues values) { CurrentValues = values; }
	}
}

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : Control
	{
		public CrystalReportViewer() { BackColor = System.Drawing.Color.White; }

		public object ReportSource { get; set; }
		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public bool DisplayToolbar { get; set; }
		public bool EnableDrillDown { get; set; }
		public bool ShowCloseButton { get; set; }
		public bool ShowGotoPageButton { get; set; }
		public bool ShowGroupTreeButton { get; set; }
		public bool ShowRefreshButton { get; set; }
		public bool ShowTextSearchButton { get; set; }

		public void Zoom(int zoomLevel) { }
		public void PrintReport() { }
		public void ShowNextPage() { }
		public void ShowPreviousPage() { }

		public void ExportReport()
		{
			using (SaveFileDialog d = new SaveFileDialog())
				if (ReportSource != null && d.ShowDialog(this) == DialogResult.OK)
					File.WriteAllBytes(d.FileName, new byte[0]);
		}
	}
}
