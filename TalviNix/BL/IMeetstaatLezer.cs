using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Reads the content of a measurement sheet when an estimate first needs it (the data layer).
/// </summary>
public interface IMeetstaatLezer
{
    /// <returns>Een melding als de meetstaat niet (goed) gelezen kon worden, anders leeg.</returns>
    string LeesMeetstaat(BMeetstaat meetstaat);
}
