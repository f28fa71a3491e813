using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded APRP27.rpt layout.
	/// </summary>
	public class APRP27 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public APRP27()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "APRP27.rpt";
			}
			set
			{
			}
		}
	}
}
