/*
 * Declares the nested enums of the partial TradClient class: the items that can appear in the
 * status bar, the setting for an optional project module, the application title mode when no
 * calculation is open, and the BackStage tabs.
 */
using System.Diagnostics.Tracing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;


namespace TalviNix.UI.Programma
{
    public partial class TradClient : BClient, IDockableForm, ITradClient
    {
        #region Enums
        /// <summary>
        /// Te tonen items in de statusbalk.
        /// </summary>
        public enum EStatusbarItem
        {
            /// <summary>
            /// These members have no explicit values, so each value follows declaration order;
            /// inserting or reordering a member changes the numeric value of every member after it.
            /// </summary>
            ImgBewaren, ImgLangtekst, ImgFactor, ImgUurloon, ImgHyperlink, ImgMeetstaat,
            Gebruikersnaam, Database, Valuta, UurloonBedrag,
            TotaalOud, TotaalActueel, SubTotaal,
            Uren, Middelenbestand,
            Functietoetsen, RijInfo, Veldnaam, Positie, OpmaakNaam,
            AlgemeneMeldingen,
            ImgReken, imgNumlock, imgCapslock, imgVasthouden, imgGeselecteerd,
            HistorieProces
        }

        /// <summary>
        /// Projectmodules die optioneel zijn opgenomen in het Project.
        /// </summary>
        internal enum EProjectModuleInstelling
        {
            /// <summary>
            /// Onbepaald is 0, so an uninitialised field of this type reads as Onbepaald rather
            /// than Gebruiken or Negeren.
            /// </summary>
            Onbepaald = 0,
            Gebruiken = 1,
            Negeren = 2,
        }

        /// <summary>
        /// De titelbalk, wanneer er geen calculatie is geopend.
        /// </summary>
        public enum EApplicatieTitel
        {
            /// <summary>
            /// Values are explicit, so reordering the members does not change their numbers.
            /// </summary>
            Standaard = 0,
            DocumentMdi = 1,
            DocumentTabbedMdi = 2,
        }

        /// <summary>
        /// De tabbladen van de BackStage.
        /// </summary>
        private enum EBackStageTab
        {
            /// <summary>
            /// None is not first, so default(EBackStageTab) is Nieuw (0), not None (7).
            /// </summary>
            Nieuw, Openen, Importeren, Beheer, Instellingen, Help, Afsluiten, None, Nieuws, Geschiedenis
        }
        #endregion Enums
    }
}
