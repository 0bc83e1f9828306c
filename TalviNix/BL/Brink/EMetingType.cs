namespace TalviNix.BL.Brink;

/// <summary>
/// The kind of figure a graphic measurement object measures.
/// </summary>
public enum EMetingType
{
    Onbekend,
    Lijnstuk,
    Veelhoek,
    Rechthoek,
    Cirkel,
    Aantal,
    Buigpunt,
    MpLengteTotMpHoogte
}
