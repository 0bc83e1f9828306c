using TalviNix.Data.Interfaces;

namespace TalviNix.Data.MSSQL.Interfaces;

/// <summary>
/// Een begroting in SQL Server: een begroting met een document-id in een map.
/// </summary>
public interface IBegrotingDbMsSql : IBegrotingDb
{
    int _DocId { get; }

    int _MapId { get; }
}
