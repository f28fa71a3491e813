/*
 * Wraps creation of the ACAAR07 report for a report cache via ICachedReport. The properties report
 * it as cacheable, as not sharing database logon info, and as using the default timeout.
 * CreateReport builds a fresh report each time.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.ComponentModel;

namespace AC
{
	/// <summary>
	/// Summary description for CachedACAAR07.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedACAAR07 : Component, ICachedReport
	{
		public      CachedACAAR07()
		{
		}

		#region ICachedReport methods
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// The setter discards the value, so IsCacheable stays true whatever a designer or
			// caller assigns.
			set {}
			get { return true; }
		}
        
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			set {}
			get { return false; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			set {}
			get { return CachedReportConstants.DEFAULT_TIMEOUT ; }
		}
        
		public virtual ReportDocument CreateReport()
		{
			ACAAR07 rpt = new ACAAR07();
			// Passes this component's site on to the new report so it shares the same container
			// context.
			rpt.Site = this.Site;
			return rpt;
		}
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returns null for every request, so no customized cache key is supplied.
			string key = null;
			return key;

		}

		#endregion
	}
}
