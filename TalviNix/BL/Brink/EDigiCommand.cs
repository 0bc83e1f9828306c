namespace TalviNix.BL.Brink;

/// <summary>
/// A command of the digitizer (tablet) as the digitizer form and the budget window exchange it.
/// </summary>
public enum EDigiCommand
{
    Geen,
    ENTER,
    EdXGet,
    GET_METING_IN_MP,
    HOOGTEVERSCHIL_METING,
    KORRIGEER_METING,
    MeterCBG,
    MeterCGG,
    MeterDBG,
    MeterDGG,
    MeterGBG,
    MeterGGG,
    OMTREK_CIRKEL,
    OMTREK_RECHTHOEK,
    OPPERVLAKTE_CIRKEL,
    OPPERVLAKTE_HOEK,
    OPPERVLAKTE_RECHTHOEK,
    PTNR_ONBEPAALD,
    ROTEER_METING,
    SCHAAL,
    SNAP_BN,
    TOONMETING,
    VERSIE_BUITENRAND,
}
