namespace TalviNix.UI.Misc;

/// <summary>
/// How the search window searches: in one table column (KolomIndex, -1 for all columns), whole
/// words only, case sensitive, only in the selected rows, and whether the found rows get selected.
/// </summary>
public class BZoekParameters
{
    public int KolomIndex { get; set; } = -1;

    public bool AlleenHeleWoorden { get; set; }

    public bool HoofdlettersKleineLetters { get; set; }

    public bool AlleenSelectie { get; set; }

    public bool Selecteren { get; set; }

    /// <summary>Tells whether a row is selected (used with AlleenSelectie).</summary>
    public Func<int, bool>? IsRegelGeselecteerd { get; set; }
}
