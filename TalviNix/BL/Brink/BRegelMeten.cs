namespace TalviNix.BL.Brink;

/// <summary>
/// The measurement of a budget line. The grids read ESoort as the picture shown in the header of
/// the measurement column (il_Meten of the budget window).
/// </summary>
public class BRegelMeten
{
    public enum ESoort
    {
        /// <summary>"GRID meetstaat" in the measurement pictures.</summary>
        Getal = 1,
    }
}
