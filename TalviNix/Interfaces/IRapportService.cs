using System.Data;

namespace TalviNix.Interfaces;

/// <summary>
/// The report service (server side): an estimate hands over the data of a report (for maintenance
/// reports the maintenance parts of its structure as XML) and gets an id back, by which the report
/// form reads the rows the report prints.
/// </summary>
public interface IRapportService
{
    /// <summary>
    /// Stores the report data; returns its id, or <see cref="Guid.Empty"/> when it was not stored.
    /// </summary>
    Guid RapportDataToevoegen(string rapportData, int rapportId, string begrotingNaam, string soort);

    /// <summary>
    /// Sends the maintenance parts of an estimate (XML) to the server side for the management
    /// export of report <paramref name="rapportId"/>; returns the resulting trad2main XML, or null
    /// when the server produced nothing.
    /// </summary>
    string? Trad2MainXml(int rapportId, string xml, short startJaar, string projectNaam, string projectCode);

    /// <summary>
    /// The report rows stored under <paramref name="id"/>; null when there are none.
    /// </summary>
    DataTable? RapportDataLezen(Guid id);
}
