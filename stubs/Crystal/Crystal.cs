// Stand-in for Crystal Reports for .NET, a report renderer: the members the code uses. A report
// keeps the data source it is given; the viewer shows that data source as one readable table per
// DataTable with its column names, and nothing when its ReportSource is null. No layout (.rpt) is
// rendered; the layouts the typed reports name are not loaded.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		private readonly ReportDefinition definition = new ReportDefinition();
		private readonly ExportOptions exportOptions = new ExportOptions();

		// The data the report was given (SetDataSource), or null.
		public DataSet DataSource { get; private set; }

		// The layout file named by Load, or null.
		public string FileName { get; private set; }

		public ReportDefinition ReportDefinition { get { return definition; } }

		public ExportOptions ExportOptions { get { return exportOptions; } }

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		public void Load(string filename)
		{
			FileName = filename;
		}

		// Writes the data source as XML: the one export format a stand-in without layouts can give.
		public void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			(DataSource ?? new DataSet()).WriteXml(fileName);
		}
	}

	public class ReportClass : ReportDocument
	{
		// The name of the layout a typed report carries.
		public virtual string ResourceName { get; set; }
	}

	public class ReportDefinition
	{
		private readonly Sections sections = new Sections();
		public Sections Sections { get { return sections; } }
	}

	// The sections of the layout; no layout is loaded, so there are none.
	public class Sections
	{
		private readonly List<Section> list = new List<Section>();
		public Section this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
	}

	public class Section
	{
	}
}

namespace CrystalDecisions.Shared
{
	public enum ExportDestinationType { NoDestination = 0, DiskFile = 1 }

	public enum ExportFormatType { NoFormat = 0, Excel = 1 }

	public class ExportOptions
	{
		public object DestinationOptions { get; set; }
		public ExportDestinationType ExportDestinationType { get; set; }
		public ExportFormatType ExportFormatType { get; set; }
	}

	public class DiskFileDestinationOptions
	{
		public string DiskFileName { get; set; }
	}

	public class TableLogOnInfos
	{
	}

	public class RequestContext
	{
	}
}

namespace CrystalDecisions.ReportSource
{
	using CrystalDecisions.CrystalReports.Engine;

	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
	}
}

namespace CrystalDecisions.Windows.Forms
{
	using CrystalDecisions.CrystalReports.Engine;

	// Shows the data source of its ReportSource: per DataTable a caption with the table's name and a
	// read-only grid with its columns and rows, one under the other.
	public class CrystalReportViewer : UserControl
	{
		private object reportSource;

		public CrystalReportViewer()
		{
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}

		public int ActiveViewIndex { get; set; }
		public string SelectionFormula { get; set; }
		public string ViewTimeSelectionFormula { get; set; }

		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; Show(value as ReportDocument); }
		}

		private void Show(ReportDocument report)
		{
			SuspendLayout();
			while (Controls.Count > 0)
				Controls[0].Dispose();
			int y = 4;
			if (report != null && report.DataSource != null)
			{
				foreach (DataTable table in report.DataSource.Tables)
				{
					Label caption = new Label { Text = table.TableName, AutoSize = true, Location = new Point(4, y), Font = new Font(Font, FontStyle.Bold) };
					Controls.Add(caption);
					y += caption.PreferredHeight + 2;
					DataGridView grid = new DataGridView
					{
						Name = table.TableName,
						ReadOnly = true,
						AllowUserToAddRows = false,
						AllowUserToDeleteRows = false,
						RowHeadersVisible = false,
						AutoGenerateColumns = false,
						Location = new Point(4, y),
						Width = Math.Max(ClientSize.Width - 28, 200),
						Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
					};
					// The cells are filled as text so the grid holds them without binding to the table.
					foreach (DataColumn c in table.Columns)
						grid.Columns.Add(c.ColumnName, c.ColumnName);
					foreach (DataRow r in table.Columns.Count > 0 ? table.Rows : new DataTable().Rows)
					{
						object[] cells = new object[table.Columns.Count];
						for (int i = 0; i < cells.Length; i++)
							cells[i] = Convert.ToString(r[i]);
						grid.Rows.Add(cells);
					}
					grid.Height = grid.ColumnHeadersHeight + grid.RowTemplate.Height * Math.Max(table.Rows.Count, 1) + 4;
					Controls.Add(grid);
					y += grid.Height + 10;
				}
			}
			ResumeLayout();
		}
	}
}
