using TalviNix.BL;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Bepaalt de ribbon navigatie obv de MenuFactory en de focus
    /// </summary>
    public interface IZetMenuAanUit
    {
        /// <summary>
        /// Must run before MenuAanUitZetten, so that the menus exist when they are switched.
        /// </summary>
        void Initialiseren();

        /// <summary>
        /// Keuze van het menu obv de focus
        /// </summary>
        /// <param name="gridtype">Meekrijgen van het grid dat de focus krijgt. Hiervan wordt bepaald welke ribbon menu's er zichtbaar zijn.</param>
        /// <param name="wordtActief">Zet indien true de functionaliteit die bij het be 
        /// even grid past als actief.</param>
        void MenuAanUitZetten(EViewKey gridtype, bool wordtActief);

        /// <summary>
        /// Zet contextueleTabs aan of uit
        /// </summary>
        /// <param name="key">Naam van de contextuele tab</param>
        /// <param name="aan">Weer te geven of niet</param>
        void ZetContextueleTabsAanUit(string key, bool aan);

    }
}
