using System;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR01.rpt layout.
	/// </summary>
	public class ACAAR01 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR01()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR01.rpt";
			}
			set
			{
			}
		}
	}
}
