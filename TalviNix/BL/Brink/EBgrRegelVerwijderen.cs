namespace TalviNix.BL.Brink;

/// <summary>
/// How lines are removed: the line with everything under it, or only the selected lines (lines
/// under a removed element move up). (Declared by the model area; the brink area owns this type.)
/// </summary>
public enum EBgrRegelVerwijderen
{
    Normaal,
    AlleenGeselecteerdeRegels,

    /// <summary>A line removed by a conversion pass over the estimate (a line with what is under it, as Normaal).</summary>
    Proef
}
