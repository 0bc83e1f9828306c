namespace TalviNix.BL.Brink;

/// <summary>
/// Whether a name is already used in a measurement sheet model, and by what.
/// </summary>
public enum EMeetstaatNaam
{
    GeenDubbele,
    DubbeleKolom,
    DubbeleModel
}
