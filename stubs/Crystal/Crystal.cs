// Stand-in for Crystal Reports for .NET: the types the code names. Their members come with the
// report screens.
using System.ComponentModel;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
	}
}

namespace CrystalDecisions.Shared
{
	public class ExportOptions
	{
	}
}
