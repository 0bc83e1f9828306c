namespace TalviNix.BL.Brink;

/// <summary>
/// Whether a measured line starts empty or continues the previous one.
/// </summary>
public enum ELijnstukType
{
    Lege_lijn,
    Doorgaande_lijn
}
