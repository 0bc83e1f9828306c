// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): a report parameter.

namespace Microsoft.Reporting.WinForms;

/// <summary>A named report parameter with its values.</summary>
public class ReportParameter
{
    public ReportParameter()
    {
    }

    public ReportParameter(string name, string value)
    {
        Name = name;
        Values.Add(value);
    }

    public string Name { get; set; }

    public IList<string> Values { get; } = new List<string>();
}
