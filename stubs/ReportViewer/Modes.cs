// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): the viewer's modes.

namespace Microsoft.Reporting.WinForms;

/// <summary>Where the report is processed: in the program (Local) or on a report server (Remote).</summary>
public enum ProcessingMode
{
    Local,
    Remote
}

/// <summary>How the viewer sizes the report: to the whole page, to the page width or by ZoomPercent.</summary>
public enum ZoomMode
{
    FullPage,
    PageWidth,
    Percent
}
