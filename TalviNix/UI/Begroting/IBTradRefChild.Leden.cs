/*
 * Declares, as one part of a partial interface, what a dockable begroting form offers its hosts:
 * read-only access to its controls, image lists and ribbon tools, settable pane visibility flags,
 * and commands for selection, filtering, meetstaat display, status bar pictures, titles and
 * refreshing. Implementers also take on the members of the listed base interfaces, among them
 * DockManager, DockFileIdentifier and the FormClosing event from IDockableForm, and
 * VerversMetingen from IMetingenContainer. No call order is declared here; each member stands on
 * its own signature.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.MetenInBim;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.Data.Interfaces;

namespace TalviNix.UI.Begroting
{
    public partial interface IBTradRefChild : IUserInterface, IMetingenContainer, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBimKoppelingProvider
    {
        /// <summary>
        /// The underscore-prefixed getters hand out the implementer's own controls, image lists and
        /// langtekst dialog, so callers work on those instances directly.
        /// </summary>
        BBegrotingUi _BegrotingUi { get; }
        bool _ComplMetingVisible { get; set; }
        bool _DelingD0Found { get; set; }
        ImageList _ilActModus { get; }
        ImageList _ilAfdModus { get; }
        ImageList _ilMeten { get; }
        TradBegrLangtekstDlg _LangtekstDlg { get; }
        BTucBegroting _UcBegroting { get; }
        BTucBegrotingblad _UcBegrotingBlad { get; }
        BTucBegrMiddelen _UcBgrMiddelen { get; }
        BucBegrMeetstaat _UcMeetstaat { get; }
        bool Browser2BAVisible { get; set; }
        /// <summary>
        /// cm_BldVerschil, cm_Boomstructuur and cm_InsFilterMode are StateButtonTool, which carries
        /// a checked state; the other cm_ tools are exposed only as ToolBase.
        /// </summary>
        StateButtonTool cm_BldVerschil { get; }
        StateButtonTool cm_Boomstructuur { get; }
        ToolBase cm_BstAfdBegroting { get; }
        ToolBase cm_BstAfdMeerjarenOnderhoud { get; }
        ToolBase cm_BstAfdMeetstaat { get; }
        ToolBase cm_BstAfdVbMeerjarenOnderhoud { get; }
        ToolBase cm_BstAfdVbMeetstaat { get; }
        ToolBase cm_BstOpaBrutoBegroting { get; }
        ToolBase cm_BstOpaCufXml { get; }
        ToolBase cm_BstOpaNieuweBegroting { get; }
        ToolBase cm_BstOpaWerkbegroting { get; }
        StateButtonTool cm_InsFilterMode { get; }
        ToolBase cm_MtnKiesModel { get; }
        bool KostenDatabaseOnlineVisible { get; set; }
        bool LangtekstVensterVisible { get; set; }
        bool LogboekVisible { get; set; }
        bool OrgTreeVisible { get; set; }
        string OrgWeergave { get; set; }
        bool RegelTotalenVisible { get; set; }
        bool RegelVensterVisible { get; set; }
        BucWebViewerNav WebViewerKoppeling { get; }
        bool ZoekboomElementenVisible { get; set; }
        bool ZoekboomLevPrijzenVisible { get; set; }
        bool ZoekboomMiddelenVisible { get; set; }
        bool ZoekboomPrijzenVisible { get; set; }
        bool ZoekenVisible { get; set; }
        /// <summary>
        /// The optional sluitendeBegroting defaults to false when a caller passes only the
        /// database.
        /// </summary>
        void AfsluitenReferentie(IBegrotingDb begrotingDb, bool sluitendeBegroting = false);
        void BegrotingBerekend();
        void BegrotingstypeGewijzigd();
        /// <summary>
        /// Most Cm...Click members take the sender object, so a tool event handler can forward its
        /// own sender; CmBwrWerkbalkZoekClick and CmLogboek take a bool aan instead.
        /// </summary>
        void CmBwrKlmControleerCodes(object sender);
        void CmBwrKlmInitialiseerClick(object sender);
        void CmBwrKlmKopierenClick(object sender);
        void CmBwrKlmVervangClick(object sender);
        void CmBwrRglVerwijderClick(object sender);
        void CmBwrSlcAllesSelecterenClick(object sender);
        void CmBwrSlcKopierenClick(object sender);
        void CmBwrWerkbalkZoekClick(bool aan);
        void CmInsFilterModeClick(object sender);
        void CmLogboekLeegmakenClick(object sender);
        void CmMtnKiesModelClick(object sender);
        void CmOpaSqlServerBgrFoxproClick(bool isHetEenDemoVersie, string startPad);
        void ControleerBgrConsistentie();
        void DoeBstOpslaan(object sender);
        /// <summary>
        /// FilterSelectie takes a selection, an EOnderbouwing and a verwijder flag;
        /// GeefFilterRegels and GeefSelectieFilterRegels both take heleRegels and return either
        /// ints or a BSelectie.
        /// </summary>
        void FilterSelectie(BSelectie selectie, EOnderbouwing type, bool verwijder);
        void ForceerSluitMeetstaatVenster();
        void GaNaarStuIndex(int stuIndex);
        int GeefActieveBegrotingsRegel();
        IBegrotingTabel GeefBegrotingTabel();
        IList<int> GeefFilterRegels(bool heleRegels);
        EViewKey GeefHuidigeContext();
        /// <summary>
        /// Called with no arguments, alleenHeleRegels is true and alleenZichtbareRegels is false.
        /// </summary>
        BSelectie GeefSelectieVanActieveGrid(bool alleenHeleRegels = true, bool alleenZichtbareRegels = false);
        BSelectie GeefSelectieFilterRegels(bool heleRegels);
        int GeefStatusBarIndex(int index);
        Int32[] GeefStatusBarIndexes();
        string GeefTitel();
        void Grid_DoDragDrop();
        bool HeeftBegroting(IBegrotingDb begrotingDb);
        bool HuidigeWeergaveIsBegrotingWeergave();
        void InitFunctieVzl();
        void IntrekkenElementRijsoort(BSelectie selectie);
        void LogboekRefresh(bool totalrefresh);
        void MaakUcRechts(bool btitel);
        bool MeetstaatFloating();
        void MeetstatenGewijzigd();
        bool OpenLevPrijzenboek(string levPrijzenboekNaam);
        bool OpenPrijzenboek(string prijzenboekNaam);
        /// <summary>
        /// Same parameter shape as IActiveerMenukeuzes.SetMenuFuncties, with the bool named mode
        /// here.
        /// </summary>
        void SetMenuFuncties(EViewKey gridtype, bool mode);
        void ShortcutsVrijgevenVoor(EViewKey viewKey);
        void SluitMeetstaatVenster();
        void StatusBarPicToonFactor(bool bshow);
        void StatusBarPicToonHyperlink(bool bshow);
        void StatusBarPicToonLangtekst(bool bshow);
        void StatusBarPicToonMeetstaat(bool bshow);
        void StatusBarPicToonUurloon(bool bshow);
        void StatusBarToonValuta();
        void ToepassenElementRijsoort(BSelectie selectie);
        void ToonMeetstaat(IBegrotingsRegel bgrRegel, BMeetstaat meetstaat, string opmaakNaam);
        void ToonStatusBarPicturesIndex(int stuIndex);
        void ToonTitel();
        void ToonTitel(BTradRefChild.EWeergave onderwerp);
        void VerlaatMeetstaatZwevend();
        /// <summary>
        /// ETeVerversen is not a Flags enum, yet its values follow bits: Alles is 31,
        /// AllesBehalveGrid (30) and AllesBehalveTreeView (29) are 31 minus Grid (1) or TreeView
        /// (2), and GridEnInEnUitKlappen is 32 + 1.
        /// </summary>
        void Verversen(ETeVerversen teVerversen);
        void VerversMeetstaatData(IBegrotingsRegel bgrRegel, BMeetstaat meetstaat, string opmaakNaam);
        void WijzigLevPrijzenboek(string levprijzenboekNaam);
        /// <summary>
        /// hogerNiveau picks the direction of the level change; the result is returned as a
        /// BOpdracht.
        /// </summary>
        BOpdracht WijzigNiveauBgrRegel(bool hogerNiveau);
        void WijzigPrijzenBoek(string prijzenboekNaam);
        bool ZetContextueleTabMetenVisible(bool aan);
        bool ZetContextueleTabStaartVisible(bool aan);
        void ZetFloatingPanesAanUit(bool aan);
        bool ZoekContext(BContext context);
        void ZoekElementOmschrijving(string zoekterm);
        void CmLogboek(bool aan);
        /// <summary>
        /// These three take the argument types of UltraDockManager's PaneActivate, PaneHidden and
        /// PaneDeactivate events, so they can be attached to those events.
        /// </summary>
        void TradDockManager_PaneActivate(object sender, ControlPaneEventArgs e);
        void TradDockManager_PaneHidden(object sender, PaneHiddenEventArgs e);
        void TradDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e);
        IBegroting GeefBegroting();
        void CmBwrRglNieuweronderClick(object sender);

    }
}
