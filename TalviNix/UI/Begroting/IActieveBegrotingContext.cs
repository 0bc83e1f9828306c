namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Interface register actieve begroting voor hulpmiddelen zoals: Aanbieding en Samenstellen document
    /// </summary>
    public interface IActieveBegrotingContext
    {
        /// <summary>
        /// Returned actieve begroting voor TradRefChild
        /// </summary>
        BBegrotingUi BegrotingUi { get; }

        /// <summary>
        /// Returned actieve TradRefChild
        /// </summary>
        BTradRefChild TradRefChild { get; }

        /// <summary>
        /// Registreer voor hulpmiddelen welke begroting actief is
        /// </summary>
        /// <param name="tradRefChild">The tradrefchild.</param>
        void Registreer(BTradRefChild tradRefChild);

        /// <summary>
        /// Vergeet de geregistreerde begroting, als het laatste begrotingsvenster sluit.
        /// </summary>
        void Wissen();
    }
}
