namespace TalviNix.BL.Brink;

/// <summary>
/// Het soort bestand waaruit een weergave van een venster zijn gegevens haalt.
/// </summary>
public enum EBestandsType
{
    /// <summary>De begroting.</summary>
    BGR,
}
