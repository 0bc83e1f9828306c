namespace TalviNix.BL;

/// <summary>
/// How an estimate XML is read or written: not at all, processing the totals, or keeping the
/// intermediate state.
/// </summary>
public enum EBgrXmlMode
{
    Niet = 0,
    VerwerkTotaal = 1,
    BewaarTussenstand = 2
}
