using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR03.rpt layout.
	/// </summary>
	public class ACAAR03 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR03()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR03.rpt";
			}
			set
			{
			}
		}
	}
}
