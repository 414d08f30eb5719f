// Stand-in for the CrystalDecisions.Shared types of the Crystal Reports runtime, which cannot be
// had here. This is not the vendor's code: it holds only what the project uses.

namespace CrystalDecisions.Shared
{
    /// <summary>Formats a report can be exported to. Only PDF is offered.</summary>
    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>Export settings. The project names it only in a ToolboxBitmap attribute.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is made for; it carries nothing here.</summary>
    public class RequestContext
    {
    }
}
