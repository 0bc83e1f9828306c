namespace TalviNix.BL;

/// <summary>
/// Columns of an estimate line by the names the maintenance report and the link handling use; each
/// is the table column of that datum of the line (BBegrotingsRegel.EGegeven).
/// </summary>
public enum EBegrotingsRegelKolom
{
    /// <summary>The line's code.</summary>
    ID_CODE = (int)BBegrotingsRegel.EGegeven.CclCde,

    /// <summary>The text of the line, written as its description.</summary>
    REKENSOM = (int)BBegrotingsRegel.EGegeven.Omschrijving,

    /// <summary>The maintenance code.</summary>
    ONDERHCD = (int)BBegrotingsRegel.EGegeven.OndCde,

    /// <summary>The quantity.</summary>
    HOVL = (int)BBegrotingsRegel.EGegeven.Hoeveelheid,

    EENHEID = (int)BBegrotingsRegel.EGegeven.Eenheid,

    /// <summary>The total of the direct costs (net total) of the line.</summary>
    DRKTOT = (int)BBegrotingsRegel.EGegeven.NettoTotaal,

    URL = (int)BBegrotingsRegel.EGegeven.Url,
}
