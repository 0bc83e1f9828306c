namespace TalviNix.BL.GebruiksData;

/// <summary>
/// Constants of the usage data the program records.
/// </summary>
public static class GebruiksdataConstanten
{
}
