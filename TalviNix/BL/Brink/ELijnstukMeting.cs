namespace TalviNix.BL.Brink;

/// <summary>
/// How a measured line is taken: its segments summed up, or closed into a figure.
/// </summary>
public enum ELijnstukMeting
{
    Opsomming,
    Sluiten
}
