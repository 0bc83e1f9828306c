namespace TalviNix.UI.Brink
{
    /// <summary>
    /// The phases of drawing one row, in order. Neutraal (0) is outside any drawing.
    /// </summary>
    public enum ETekenRijFase
    {
        /// <summary>
        /// Neutraal
        /// </summary>
        Neutraal = 0,
        /// <summary>
        /// Vooraf aan het eigenlijke tekenen van een regel.
        /// </summary>
        VoorRijEgs = 1,

        /// <summary>
        /// Eenmalig na het voorbereiden van het tekenen van een regel.
        /// </summary>
        NaRijEgs = 2
    }
}
