namespace TalviNix.BL.Brink;

/// <summary>
/// Mode of saving an estimate. (Declared by the model area for BgrOpslaan; the brink area owns
/// this type.)
/// </summary>
public enum EBgrOpslaan
{
    Normaal,
    OpslaanAls,
    Bruto,

    /// <summary>Save as, compressed as one serialized file.</summary>
    OpslaanAlsSerializedGzip,

    /// <summary>Save under the same name (no new file).</summary>
    ZelfdeNaam,

    /// <summary>Save of the rates (hourly wages) only.</summary>
    Rates,

    /// <summary>Save as an estimate of administration codes.</summary>
    Admicodes,

    /// <summary>The whole estimate, as its gross copy is made.</summary>
    VolledigeBegroting,

    /// <summary>A new estimate stored on the server as it is.</summary>
    BgrBin,

    /// <summary>Save as a new estimate.</summary>
    NieuweBegroting,

    /// <summary>Save with a changed structure.</summary>
    StructuurWijzigen,

    /// <summary>A copy without the calculated amounts.</summary>
    KopieAbstracteBegroting,

    /// <summary>A copy with the amounts of the last calculation.</summary>
    KopieLaatsteBereking
}
