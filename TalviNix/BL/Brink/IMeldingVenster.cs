namespace TalviNix.BL.Brink;

/// <summary>
/// Toont meldingen en keuzevragen aan de gebruiker (het hoofdvenster).
/// </summary>
public interface IMeldingVenster
{
    void ToonMelding(string melding);

    void ToonMelding(string melding, EMessageBoxIcon icoon);

    /// <summary>Laat de gebruiker een van de opties kiezen; geeft de index van de keuze, of -1.</summary>
    int ToonOptie(string titel, IList<string> opties);
}
