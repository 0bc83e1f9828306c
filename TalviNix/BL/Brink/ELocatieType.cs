namespace TalviNix.BL.Brink;

/// <summary>
/// What a location is: where a budget is stored and what a file list shows. A file in a folder
/// (the file-based storage) is a document, a SQL Server database keeps its items as rows of a
/// table; a list can also show folders.
/// </summary>
public enum ELocatieType
{
    Onbekend,
    Document,
    Map,
    Tabel,
}
