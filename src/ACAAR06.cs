/*
 * Wraps three embedded Crystal Reports layouts as typed ReportClass subclasses and adds a cache
 * helper for one of them. Each report class overrides ResourceName so the engine loads the named
 * .rpt resource. ACAAR08 also exposes its first five report sections as properties. CachedACAAR08
 * implements ICachedReport so a report cache can ask it for new ACAAR08 instances, using fixed
 * cache settings and the instance-based default key.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using EI;
using EF;
using System.Windows.Forms;

namespace AC
{
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR06.rpt layout.
	/// </summary>
	public class ACAAR06 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR06()
		{
		}
		/// <summary>
		/// The name is fixed: the setter discards any assigned value, so this property cannot point
		/// the class at a different layout.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ACAAR06.rpt";
			}
			set
			{
			}
		}
	}
	/// <summary>
	/// Typed Crystal Reports wrapper that loads the embedded ACAAR06_B.rpt layout.
	/// </summary>
	public class ACAAR06_B : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR06_B()
		{
		}
		/// <summary>
		/// Same fixed-name pattern as ACAAR06: the getter returns a constant and the setter ignores
		/// its value.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ACAAR06_B.rpt";
			}
			set
			{
			}
		}
	}
	/// <summary>
	/// Report wrapper for the embedded ACAAR08.rpt layout; unlike the two classes above, it also
	/// exposes named section accessors.
	/// </summary>
	public class ACAAR08 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public ACAAR08()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "ACAAR08.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Section1 to Section5 map to section indexes 0 to 4 of the loaded report definition. The
		/// attributes keep these properties out of the property grid and out of designer
		/// serialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	}
	#region Help class to implement the ICachedReport interface, required for the Cache Server Page (CSP)
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedACAAR08 :
		System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedACAAR08()
		{
		}

		/// <summary>
		/// Each of the three cache settings below is constant: the getter returns a fixed value and
		/// the setter ignores its value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				;
			}
		}

		/// <summary>
		/// Builds a new ACAAR08 whenever the cache needs one and gives it this component's Site, so
		/// the report sits in the same container as the helper.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			ACAAR08 rpt = new ACAAR08();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;

			// The key will default to the memory location of
			// the ICachedReport instance.  If you want to
			// modify that default, include code here to
			// return the right string.

			return key;
		}
	}
	#endregion
}
