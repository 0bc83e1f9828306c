namespace TalviNix.Interfaces;

/// <summary>
/// Wat een gebruiker met een functie van het programma mag.
/// </summary>
public enum EFunctieAutorisatie
{
    Onbeperkt,
    Modify,
    Verbergen,
}
