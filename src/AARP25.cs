using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded AARP25.rpt layout.
	/// </summary>
	public class AARP25 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public AARP25()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "AARP25.rpt";
			}
			set
			{
			}
		}
	}
}
