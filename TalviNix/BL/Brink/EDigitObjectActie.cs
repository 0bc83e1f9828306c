namespace TalviNix.BL.Brink;

/// <summary>
/// What happens to a graphic measurement object the digitizer shows.
/// </summary>
public enum EDigitObjectActie
{
    Toevoegen,
    Wijzigen,
    Verwijderen
}
