namespace TalviNix.BL;

/// <summary>
/// Status of a line. The low two bits hold the print status (one of the first four values); the
/// other values are flags that can be combined with it.
/// </summary>
[System.Flags]
public enum ERegelStatus
{
    /// <summary>No status requested (used where a status parameter is optional).</summary>
    Nvt = -1,

    STANDAARD = 0,
    NIET_AFDRUKKEN = 1,
    ATTENTIE = 2,
    ONDERLINING_TOTALEN = 3,

    NIET_BEWERKEN = 0x4,
    TE_VULLEN = 0x8,
    INGEKLAPT = 0x10,
    AntwoordOpHoeveelheid = 0x20,
    AntwoordOpTekstPost = 0x40,
    OnderbAfdruk = 0x80,
    Vastprijs = 0x100,
    Inkoop = 0x200,
    Verdeeld = 0x400,
    TijdelijkDummy = 0x800,
    Variant_Actief = 0x1000,
    Variant_Combinatie = 0x2000,
    Variant_Kolom = 0x4000,
    Variant_Rij = 0x8000,
    STANDAARD_ELEMENT_FORMULE = 0x10000,
    MAXIMUM_RESTBEDRAG_VERZEKERING = 0x20000
}
