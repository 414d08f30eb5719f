// Stand-in for the typed report base class of the Crystal Reports runtime, which cannot be had
// here. This is not the vendor's code: it is written only from how the project's generated report
// class (CrystalReport1) uses it.

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Resources;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>One band of a report layout.</summary>
    public class Section
    {
        internal Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The sections of a report layout, in order.</summary>
    public class ReportDefinition
    {
        internal ReportDefinition(IList<Section> sections)
        {
            Sections = new ReadOnlyCollection<Section>(sections);
        }

        public ReadOnlyCollection<Section> Sections { get; private set; }
    }

    /// <summary>
    /// A report whose layout is a resource embedded in the assembly of the derived class, found by
    /// <see cref="FullResourceName"/>.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        private ReportDefinition definition;

        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }

        /// <summary>
        /// Loaded on first use, since FullResourceName is only known from the derived class.
        /// Throws MissingManifestResourceException when the resource is not there. A layout read
        /// here has the five standard sections.
        /// </summary>
        public ReportDefinition ReportDefinition
        {
            get
            {
                LoadDefinition();
                return definition;
            }
        }

        /// <summary>A typed report needs no Load: its layout is the embedded resource.</summary>
        internal override string GetLayoutName()
        {
            LoadDefinition();
            return ResourceName ?? FullResourceName;
        }

        private void LoadDefinition()
        {
            if (definition != null)
            {
                return;
            }
            using (Stream layout = GetType().Assembly.GetManifestResourceStream(FullResourceName ?? ""))
            {
                if (layout == null)
                {
                    throw new MissingManifestResourceException("The report layout resource was not found: " + FullResourceName);
                }
            }
            definition = new ReportDefinition(new Section[]
            {
                new Section("ReportHeader"),
                new Section("PageHeader"),
                new Section("Details"),
                new Section("ReportFooter"),
                new Section("PageFooter")
            });
        }
    }
}
