namespace TalviNix.BL.Brink;

/// <summary>
/// Where a document or list lives: a file, a (file-based) folder, a SQL Server database, a table
/// or a document.
/// </summary>
public enum ELocatieType
{
    Onbekend,
    File,
    Map,
    FoxPro,
    MSSQLServer,
    Tabel,
    Document
}
