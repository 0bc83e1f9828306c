namespace TalviNix.BL.EvenaarCommando.Interfaces;

/// <summary>
/// What to do with alternative lines: count them, remove them, or set their quantities to zero.
/// (Declared by the model area for BTradBewerk; the brink area owns this namespace.)
/// </summary>
public enum EAltVerw
{
    Tellen,
    Verwijderen,
    NullenInvullen
}
