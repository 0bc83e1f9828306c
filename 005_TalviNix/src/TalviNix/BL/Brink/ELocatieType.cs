namespace TalviNix.BL.Brink;

/// <summary>
/// What a location is: where a budget is stored (a file, or SQL Server), or what a file list
/// shows (documents, a folder, a table).
/// </summary>
public enum ELocatieType
{
    Onbekend,
    Document,
    Map,
    Tabel,
    File,
    MSSQLServer,
}
