using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR02.rpt layout.
	/// </summary>
	public class ACAAR02 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR02()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR02.rpt";
			}
			set
			{
			}
		}
	}
}
