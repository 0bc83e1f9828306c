namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Bepaalt welke groep gegevens van de Digitizer opties dialog
    /// zijn gewijzigd. Om aan te geven dat er groepen zijn gewijzigd,
    /// wordt gebruik gemaakt van de bitwiseOr operator om de waarden te 
    /// '+'-en.
    /// </summary>
    [System.Flags]
    public enum EDigitizerOptiesGewijzigd
    {
        /// <summary>
        /// Flags: values combine with |. For example, Kleuren | Digitizer = 0x000A. Geen (0) means
        /// nothing changed, and HasFlag(Geen) is always true. New groups take the next bit, 0x0020.
        /// </summary>
        Geen         = 0x0000,
        Uittrekken   = 0x0001,
        Kleuren      = 0x0002,
        Communicatie = 0x0004,
        Digitizer    = 0x0008,
        Extra        = 0x0010
    }
}
