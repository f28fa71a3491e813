using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR04.rpt layout.
	/// </summary>
	public class ACAAR04 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR04()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR04.rpt";
			}
			set
			{
			}
		}
	}
}
