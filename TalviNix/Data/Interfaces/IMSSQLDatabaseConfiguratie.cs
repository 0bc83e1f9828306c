namespace TalviNix.Data.Interfaces;

/// <summary>
/// Instellingen van de SQL Server-opslag.
/// </summary>
public interface IMSSQLDatabaseConfiguratie
{
    string BitmapLocation { get; }
}
