namespace TalviNix.BL;

/// <summary>
/// Collects the messages about lines that were promoted to another level while pasting, and shows
/// them together afterwards (when the user wants to see them).
/// </summary>
public interface IOptieNiveauWisseling
{
    /// <summary>Starts collecting; with toonMelding false nothing is shown afterwards.</summary>
    void ZetPromoveerMelding(bool toonMelding);

    void Melding(string tekst);

    /// <summary>Shows what was collected (if anything and if wanted) and starts afresh.</summary>
    void ToonBoodschapVenster();
}
