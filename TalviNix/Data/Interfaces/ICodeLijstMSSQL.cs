namespace TalviNix.Data.Interfaces;

/// <summary>
/// De codelijsten in SQL Server.
/// </summary>
public interface ICodeLijstMSSQL : ICodeLijstDb
{
}
