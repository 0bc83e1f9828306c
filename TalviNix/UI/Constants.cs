namespace TalviNix.UI;

/// <summary>
/// Namen die de registratie van de diensten en hun gebruikers delen.
/// </summary>
public static class Constants
{
    /// <summary>De naam van de HTTP-client van het klantsysteem (CRM).</summary>
    public const string CrmHttpClient = "CrmHttpClient";
}
