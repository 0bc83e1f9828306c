namespace TalviNix.Business.Interfaces;

/// <summary>
/// Waarvoor een map gebruikt wordt; de autorisatie op mappen wordt per context vastgelegd.
/// Onbekend (0) betekent: geen context, dus geen controle.
/// </summary>
public enum EMapContext
{
    Onbekend = 0,
    Begroting,
    Referentie,
    Basis,
    Kopie,
    Backup,
    Project,
    Groep,
    GroepInvoegen,
    GroepInvoegen_Referentie,
    ReferentieKostenbestanden,
    WRK,
    STA,
}
