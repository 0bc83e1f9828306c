namespace TalviNix.BL.Brink;

/// <summary>
/// Where a line's measurement comes from: the digitizer, a BIM model, a 2D or 3D measuring
/// program, or nothing.
/// </summary>
public enum EMetingProvider
{
    Geen,
    DGT,
    DGT_2007,
    BISAR,
    BIM,
    M2D,
    M3D,
    Vib,
    Lcb,
    Free
}
