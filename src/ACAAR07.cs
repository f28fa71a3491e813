using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR07.rpt layout.
	/// </summary>
	public class ACAAR07 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR07()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR07.rpt";
			}
			set
			{
			}
		}
	}
}
