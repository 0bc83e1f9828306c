using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.UI.BrinkKostenbestand
{
    /// <summary>
    /// Service instellingen...
    /// </summary>
	public class BServiceInstellingen
    {
        /// <summary>
        /// Bepaal of de valuta is gelijk.
        /// </summary>
        /// <param name="valutaEnum">De valuta gebruikt in Tradbase.</param>
        /// <param name="valuta">De valuta gebruikt in File.</param>
        /// <returns>Is gelijk of niet.</returns>
        public bool ValutaGelijk(EValuta valutaEnum, string valuta)
        {
            // True als de valuta's overeenkomen
            return GeefValutaWaarde(valutaEnum).ToLower() == valuta.ToLower();
        }

        /// <summary>
        /// Geef de waarde van de valuta.
        /// </summary>
        /// <param name="valuta">In welke valuta doen wij boekhouden?.</param>
        /// <returns>De naam van de valuta.</returns>
        private string GeefValutaWaarde(EValuta valuta)
        {
            // Gives the enum member name, so the comparison is against that name rather than a
            // currency symbol.
            return valuta.ToString();
        }
    }
}
