/*
 * Supplies the CrystalReport1 report to the Crystal Reports caching engine through ICachedReport.
 * CreateReport builds a new report and passes on this component's Site, while the other members
 * return fixed settings and ignore any value assigned to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Drawing.Design;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Project_AutoPoint.report
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public  class CachedCrystalReport1 : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedCrystalReport1()
		{
		}

		/// <summary>
		/// The getter always returns true and the setter discards its value, so assigning false has
		/// no effect.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// The timeout is the library's default constant, and assignments are ignored.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CrystalReport1 rpt = new CrystalReport1();
			rpt.Site = base.Site;
			return rpt;
		}

		/// <summary>
		/// The request is never read, and every call returns null.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
