// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): the locally processed
// report, holding what the viewer shows.

namespace Microsoft.Reporting.WinForms;

/// <summary>
/// The report definition file with the data sources and parameter values set for it.
/// </summary>
public class LocalReport
{
    private readonly List<ReportParameter> m_Parameters = new List<ReportParameter>();
    private string m_ReportPath;

    /// <summary>The report definition file; another file drops the parameter values set before.</summary>
    public string ReportPath
    {
        get => m_ReportPath;
        set
        {
            if (!string.Equals(m_ReportPath, value, StringComparison.OrdinalIgnoreCase))
            {
                m_Parameters.Clear();
            }
            m_ReportPath = value;
        }
    }

    public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

    /// <summary>The parameter values set so far, in the order they were first set.</summary>
    internal IReadOnlyList<ReportParameter> Parameters => m_Parameters;

    /// <summary>Sets the given parameters; a parameter set again by name replaces its old values.</summary>
    public void SetParameters(IEnumerable<ReportParameter> parameters)
    {
        foreach (ReportParameter parameter in parameters)
        {
            int index = m_Parameters.FindIndex(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                m_Parameters[index] = parameter;
            }
            else
            {
                m_Parameters.Add(parameter);
            }
        }
    }
}
