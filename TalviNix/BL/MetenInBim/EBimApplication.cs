namespace TalviNix.BL.MetenInBim;

/// <summary>
/// The outside application a BIM measuring session runs with.
/// </summary>
public enum EBimApplication
{
    IxtavoMeten,
    IxtavoDelen,
    Meetstaten
}
