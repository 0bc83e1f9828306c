using TalviNix.BL;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Keeps the ribbon menu choices in step with the grid or context that is active.
    /// </summary>
    public interface IActiveerMenukeuzes
    {
        /// <summary>
        /// Forceert ieder rij te activeren.
        /// Dat is nodig bij overschakeling van een andere ribbonmenu naar BegrotingMenu,
        /// Bij samenvoegen van begrotingen staat er een begroting met een meetstaat in cache waardoor het
        /// Ribbonmenu niet ververst.
        /// </summary>
        void Forceren();

        /// <summary>
        /// Initialiseert opbouwen van de <see cref="System.Collections.Generic.Dictionary{TKey,TValue}"/> 
        /// met <see cref="System.Type"/> en <see cref="byte"/> indien nodig
        /// </summary>
        void Initialiseer();

        /// <param name="gridtype">Het type gegevens waarmee het grid gevuld wordt.</param>
        /// <param name="wordtActief">Is <c>true</c> wanneer het grid actief wordt.</param>
        void SetMenuFuncties(EViewKey gridtype, bool wordtActief);

        /// <summary>
        /// Turns the context menu choices for one view on or off; classType selects the group of
        /// choices.
        /// </summary>
        void ZetContextMenufuncties(BTradRefChild.EWeergave onderwerp, bool aan, System.Type classType);

        /// <summary>
        /// Zet de menukeuzes aan of uit
        /// </summary>
        /// <param name="bgrCtrl">Het (begrotings)control waar de menukeuzes betrekking op hebben.</param>
        /// <param name="aan"><c>false</c> om de menukeuzes maximaal uit te schakelen</param>
        void ZetMenuKeuzes(EViewKey bgrCtrl, bool aan, System.Type classType);
    }
}
