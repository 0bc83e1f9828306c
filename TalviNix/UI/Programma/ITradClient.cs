/*
 * Groups what callers may do with the main window into five sets: window basics that mirror Form
 * members, finding and creating MDI child windows for budgets and projects, access to the ribbon
 * and dock managers, showing messages, and path and save-to-server helpers. It extends IClient, so
 * any implementation also serves wherever that interface is expected. Code on another thread can
 * check InvokeRequired and pass work through Invoke before it touches the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Het hoofdvenster van het programma zoals de rest van het programma het gebruikt.
    /// </summary>
    public interface ITradClient : IClient
    {
        #region Venster

        /// <summary>
        /// Gives access to the Form behind this interface, for calls that the members listed here
        /// do not cover.
        /// </summary>
        Form Form { get; }

        string Text { get; }

        Icon Icon { get; set; }

        int Height { get; set; }

        int Width { get; set; }

        int Top { get; set; }

        int Left { get; set; }

        Point DesktopLocation { get; set; }

        Size ClientSize { get; set; }

        Rectangle ClientRectangle { get; }

        FormWindowState WindowState { get; set; }

        bool ContainsFocus { get; }

        /// <summary>
        /// Mirrors the Form member of the same name and pairs with Invoke below, which runs the
        /// delegate on the window's thread and returns its result.
        /// </summary>
        bool InvokeRequired { get; }

        Point PointToClient(Point p);

        Point PointToScreen(Point p);

        object Invoke(Delegate method);

        void Refresh();

        #endregion Venster

        #region MDI-vensters

        Form ActiveMdiChild { get; }

        Form[] MdiChildren { get; }

        BTradRefChild _ActiefTradRefChild { get; }

        BTradBegrChild ActiefTradBegrChild { get; }

        BGridChild ActiefGridChild { get; }

        /// <summary>
        /// The only MDI-window member with a setter.
        /// </summary>
        BTradProjectChild ProjectVenster { get; set; }

        BDigitizerForm _DigitizerForm { get; }

        bool BringBegrToFront(IBegrotingDb begrotingDb);

        bool HeeftBegrChild(IBegrotingDb begrotingDb);

        bool HeeftProjChild(IProjectDb projectDb);

        /// <summary>
        /// Returns a BTradRefChild, the same type as _ActiefTradRefChild, not a BTradBegrChild.
        /// </summary>
        BTradRefChild ZoekBegrChild(IBegrotingDb begrotingDb);

        BForm ZoekDocumentVenster(string pad);

        /// <summary>
        /// If no caller form is passed, caller defaults to null.
        /// </summary>
        bool IsReferentieGeopend(string locatie, Form caller = null);

        bool ZoekContext(BContext context);

        void ChildTitelGewijzigd();

        void HandleOpenenEventArgs(IBegrotingDb begrotingDb, OpenenEventArgs e);

        void MaakNieuweBegrotingOpBasisVan(IBegroting begroting);

        void MaakNieuwProject(string map, bool toonVenster);

        void ToonProject(IProjectDb projectDb);

        bool ControleerProjectCode(string code, int id);

        bool ProjectModuleToepassen();

        void GeforceerdAfsluiten();

        #endregion MDI-vensters

        #region Lint, menu en dockpanelen

        UltraToolbarsManager ToolbarsManager { get; }

        UltraDockManager DockManager { get; }

        bool FocusNaarRibbon { get; set; }

        void SetDigitMenuStatus(string key, bool aanuit);

        void ZetAlleRibbonItemsAan();

        void ZetModulesMenuStatus(BTradRefChild refChild, BTradBijzonderheden.ETradModuleGewijzigd moduleGewijzigd);

        void ZetOpmaakAutorisatie(EViewKey gridtype, bool mode);

        ListTool GeefMruLijst();

        /// <summary>
        /// Takes a ListTool such as the one GeefMruLijst returns, plus a full name and an index,
        /// and reports the outcome as a bool.
        /// </summary>
        bool MaakHistorieToolItem(ListTool mruListTool, string volledigeNaam, int index);

        #endregion Lint, menu en dockpanelen

        #region Meldingen

        IMeldingVenster MeldingenWrapper { get; }

        void ToonMenuExceptionMelding(object sender, Exception ex);

        void ToonExceptionMelding(string melding, Exception ex);

        bool IsHetEenDemoVersie(string functie);

        string HelpGeefKey(string key);

        #endregion Meldingen

        #region Bestanden en paden

        IList<BModelInfo> ModellenLijst { get; }

        string GeefStartPad(string dirkey, string startmap);

        void RegistreerStartPad(string dirkey, string dir);

        string LeesWerkLocatie();

        BServerMapBgrDlgMetIcon GeefServerMapDlg(string inpnaam);

        void VerversBeheer(IBegrotingDb begrotingDb);

        /// <summary>
        /// bstmode is passed by reference, so the implementation can change the file mode that the
        /// caller holds.
        /// </summary>
        bool OpslaanAlsBegrotingServer(string dlgOpschrift, BgrOpslaan bgrOpslaan, IBegrotingDb bgrDb, ref BGridChild.EBestandMode bstmode);

        /// <summary>
        /// Like the shorter overload, but with a dialog flag and an input name added.
        /// </summary>
        bool OpslaanAlsBegrotingServer(string dlgOpschrift, BgrOpslaan bgrOpslaan, IBegrotingDb bgrDb, ref BGridChild.EBestandMode bstmode, bool dialoog, string inpnaam);

        /// <summary>
        /// locatie is passed by reference, so the caller's variable can receive the location that
        /// results from the save.
        /// </summary>
        bool OpslaanNieuwAlsBegrotingServer(IBegroting begroting, string opschrift, ref string locatie);

        #endregion Bestanden en paden
    }
}
