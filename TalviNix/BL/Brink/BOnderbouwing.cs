namespace TalviNix.BL.Brink;

/// <summary>
/// The substantiation of a budget line. The grids read ESoort as the picture shown in the
/// header of the active and print columns (il_ActModus / il_AfdModus of the budget window).
/// </summary>
public class BOnderbouwing
{
    public enum ESoort
    {
        /// <summary>"GRID Actief" in the active-mode pictures.</summary>
        GRBcomp = 2,
        /// <summary>"GRID Afdrukken" in the print-mode pictures.</summary>
        Bedrag = 4,
    }
}
