// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): the report-server
// side of the viewer, of which the program only sets the bearer token.

namespace Microsoft.Reporting.WinForms;

public class ServerReport
{
    public string BearerToken { get; set; }
}
