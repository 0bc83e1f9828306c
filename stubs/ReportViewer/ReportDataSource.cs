// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): a report data source.

namespace Microsoft.Reporting.WinForms;

/// <summary>
/// A named data set of a report. The value is what the program hands over: a DataView/DataTable
/// or a list or array of row objects.
/// </summary>
public class ReportDataSource
{
    public ReportDataSource(string name, object value)
    {
        Name = name;
        Value = value;
    }

    public string Name { get; set; }

    public object Value { get; set; }
}
