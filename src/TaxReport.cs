using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded TaxReport.rpt layout.
	/// </summary>
	public class TaxReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public TaxReport()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "TaxReport.rpt";
			}
			set
			{
			}
		}
	}
}
