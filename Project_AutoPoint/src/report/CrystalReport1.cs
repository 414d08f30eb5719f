/*
 * Defines the CrystalReport1 report, whose layout comes from an embedded .rpt resource named by
 * the fixed resource-name properties. The Section properties give typed access, by position, to
 * that layout's sections. Every overridden setter here is empty, so assigned values never take
 * effect.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Project_AutoPoint.report
{
   public  class CrystalReport1 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CrystalReport1()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CrystalReport1.rpt";
			}
			set
			{
			}
		}
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		/// <summary>
		/// This is the namespace plus the file name, so it must change if either the .rpt file or
		/// the namespace is renamed.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Project_AutoPoint.report.CrystalReport1.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Section1 through Section5 read indexes 0 through 4 of ReportDefinition.Sections, so the
		/// layout must have at least five sections. For example, Section5 reads index 4.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return base.ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return base.ReportDefinition.Sections[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return base.ReportDefinition.Sections[2];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return base.ReportDefinition.Sections[3];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return base.ReportDefinition.Sections[4];
			}
		}
	}
}
