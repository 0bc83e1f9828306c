namespace TalviNix.BL.MetenInBim;

/// <summary>
/// The outside application a BIM measuring session runs with.
/// </summary>
public enum EBimApplication
{
    BIBimMet,
    IxtavoMeten,
    IxtavoDelen,
    Meetstaten,
    TradXml
}
