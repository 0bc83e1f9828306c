namespace TalviNix.Data;

/// <summary>
/// Hoe een database georganiseerd is: als bestanden of in SQL Server.
/// </summary>
public enum EDbOrganisatie
{
    Bestanden,
    SQLServer,
}
