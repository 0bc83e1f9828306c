using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using LanraVan;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.BL.MetenInBim;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Extensions;
using FarPoint.Win.Spread.CellType;
using static TalviNix.UI.Programma.TradClient;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace TalviNix.UI.Begroting
{
    public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
    {
        #region Public methoden
        /// <summary>
        /// Runs a consistency check on a budget, warns the user when the check marks the budget as
        /// disturbed, and then reports the outcome as telemetry.
        /// </summary>
        public static void ControleerBgrConsistentie(BegrotingConsistentieControle begrotingControle)
        {
            begrotingControle.Uitvoeren();
            // Only the warning depends on the result; the telemetry event below is sent after
            // every check, including checks that found nothing.
            if (begrotingControle._Verstoord)
            {
                // The caption combines a fixed resource text with the location the check reports,
                // so the user can see where the inconsistency lies.
                string melding = ProjectResources.TRControle + ": " + begrotingControle._Locatie;
                MessageBox.Show(ProjectResources.TRMeetstaatkoppelingenInconsistent, melding, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            var frontendProvider = DependencyConfiguration.IoC.Resolve<IBrinkDatabaseFactoryProvider>();

            // Application Insights takes event properties as a string dictionary, so the status,
            // the one-time-check flag and the location type are turned into text first.
            var dict = new Dictionary<string, string>
            {
                { "MskStatus", begrotingControle.BegrotingConsistentieStatus.ToString() },
                { "MskOneTimeCheck", begrotingControle._InclEenmaligeControle.ToString() },
                { "OpgeslagenDoorVersie", begrotingControle._Begroting._OpgeslagenDoorVersie },
                { "LocatieType", frontendProvider.LocatieType(true).ToString() },
            };

            DependencyConfiguration.IoC.Resolve<Microsoft.ApplicationInsights.TelemetryClient>().TrackEvent("VerstoordeBegroting", dict);
        }

        #endregion //Openbare methods

        #region Drag & Drop
        /// <summary>
        /// Returns the main grid only in the classic view: the filter grid while the budget control
        /// shows its filter view, otherwise the navigation grid; every other view gets null.
        /// </summary>
        private BucGrid GeefHoofdGrid()
        {
            BucGrid ucGrid = null;
            if (m_Onderwerp == EWeergave.Klassiek)
            {
                if (_UcBegroting.IsFilterView())
                {
                    ucGrid = _UcBegroting._FilterGrid;
                }
                else
                {
                    ucGrid = _UcBegroting._NavgrnGrid;
                }
            }
            return ucGrid;
        }

        /// <summary>
        /// Starts a drag from the selection of the active grid and blocks until the drop has
        /// finished.
        /// </summary>
        public void Grid_DoDragDrop()
        {
            BSelectie selectie = GeefSelectieVanActieveGrid(true, false);
            // Nothing is dragged when the active grid has no selection.
            if (selectie == null)
            {
                return;
            }

            // Copying is always allowed; moving is added only when the budget is editable, so a
            // read-only budget can serve as a drag source without losing rows.
            DragDropEffects dragDropEffects = DragDropEffects.Copy;
            if (!m_BegrotingUi._AlleenLezen)
            {
                dragDropEffects |= DragDropEffects.Move;
            }

            // The selection is stored first and only its returned integer id goes into the data
            // object, keyed by the type name, so the drop target has to look the selection up by
            // that id.
            int id = new BBegrotingSelectie(GeefBegroting(), selectie).Bewaren(false);
            DataObject dragData = new DataObject(typeof(BBegrotingSelectie).ToString(), id);

            // Any completed drop, copy or move, clears the selection on the source grid; a
            // cancelled drag (None) leaves it in place.
            if (DoDragDrop(dragData, dragDropEffects) != DragDropEffects.None)
            {
                _ActieveGrid.BClearSelection();
            }
        }
        #endregion //Drag & Drop

        #region Levels
        /// <summary>
        /// Walks every range of the selection and withdraws the row format from each row whose row
        /// kind is one of the characters in "HSPEL"; rows of other kinds are skipped.
        /// </summary>
        public void IntrekkenElementRijsoort(BSelectie selectie)
        {
            // The selection is reset first so that GeefVolgendeRange starts again at the first
            // range.
            selectie.Reset();
            while (true)
            {
                int sel, tot;
                if (!selectie.GeefVolgendeRange(out sel, out tot))
                {
                    break;
                }
                // The range end is exclusive and the table is read one row lower than the grid
                // row; for sel = 3 and tot = 6, grid rows 3, 4 and 5 are checked against table
                // rows 2, 3 and 4.
                for (int i = sel; i < tot; i++)
                {
                    char c = _ActieveGrid._Tabel.RijSoort(i - 1);
                    if ("HSPEL".Contains(c))
                    {
                        _ActieveGrid.IntrekkenOpmaakRij(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as IntrekkenElementRijsoort, but it applies the row format to each matching
        /// row instead of withdrawing it.
        /// </summary>
        public void ToepassenElementRijsoort(BSelectie selectie)
        {
            selectie.Reset();
            while (true)
            {
                int sel, tot;
                if (!selectie.GeefVolgendeRange(out sel, out tot))
                {
                    break;
                }
                for (int i = sel; i < tot; i++)
                {
                    char c = _ActieveGrid._Tabel.RijSoort(i - 1);
                    if ("HSPEL".Contains(c))
                    {
                        _ActieveGrid.ToepassenOpmaakRij(i);
                    }
                }
            }
        }
        #endregion //Levels

        #region Overig

        /// <summary>
        /// Returns no command here; derived classes can override it to move a budget line one level
        /// up or down.
        /// </summary>
        public virtual BOpdracht WijzigNiveauBgrRegel(bool hogerNiveau)
        {
            return null;
        }

        /// <summary>
        /// False when this window has no budget UI or no database yet; otherwise the comparison is
        /// left to IsGelijk on the window's own database.
        /// </summary>
        public bool HeeftBegroting(IBegrotingDb begrotingDb)
        {
            if (m_BegrotingUi == null || m_BegrotingUi._BegrotingDb == null)
            {
                return false;
            }
            return m_BegrotingUi._BegrotingDb.IsGelijk(begrotingDb);
        }

        /// <summary>
        /// Shows the warning with this window as owner, so the box stays in front of it.
        /// </summary>
        public void MeldProbleem(string melding, string titel)
        {
            MessageBox.Show(this, melding, titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Refreshes whichever control is active, inside a BZandloper scope that is disposed when
        /// the refresh ends.
        /// </summary>
        public override void Verversen(ETeVerversen teVerversen)
        {
            using (new BZandloper())
            {
                // The budget, budget-sheet and resources controls refresh themselves and end the
                // method at once.
                if (_ActieveUserControl is BTucBegroting)
                {
                    ((BTucBegroting)_ActieveUserControl).Verversen(teVerversen);
                    return;
                }
                if (_ActieveUserControl is BTucBegrotingblad)
                {
                    ((BTucBegrotingblad)_ActieveUserControl).Verversen(teVerversen);
                    return;
                }
                // A measurement view also refreshes the budget control to its right when there is
                // one; unlike the other branches this one does not return, so the checks below and
                // the tree-grid redraw still run afterwards.
                if (_ActieveUserControl is BucBegrMeetstaat begrMeetstaat)
                {
                    begrMeetstaat.Verversen(teVerversen);
                    BTucBegroting begroting = (BTucBegroting)_UcRechts;
                    if (begroting != null)
                    {
                        begroting.Verversen(teVerversen);
                    }
                }
                if (_ActieveUserControl is BTucBegrMiddelen)
                {
                    ((BTucBegrMiddelen)_ActieveUserControl).Verversen(teVerversen);
                    return;
                }
                // For any other view only the rows marked as changed are redrawn, and nothing
                // happens when there is no tree grid.
                BucTreeGrid ucTreeGrid = GeefTreeGrid();
                if (ucTreeGrid == null)
                {
                    return;
                }
                ucTreeGrid._UcGrid.TekenGewijzigdeRijen();
            }
        }

        /// <summary>
        /// The dialog is owned by the active grid when there is one, else by this window, and its
        /// default button is the second one (No), so pressing Enter answers no; only Yes returns
        /// true.
        /// </summary>
        public bool VraagBevestiging(string vraag, string titel)
        {
            IWin32Window scherm = _ActieveGrid ?? (IWin32Window)this;
            return (DialogResult.Yes == MessageBox.Show(scherm, vraag, titel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
        }

        /// <summary>
        /// Default for this window: no menu state is changed and false is returned; derived classes
        /// can override it.
        /// </summary>
        internal virtual bool SetKolomWijzigbaarMenuStatus(BBegrotingsRegel.EGegeven tabelkolomactief, bool toolEnabled) { return false; }

        #endregion //overig

        #region Sorteren
        /// <summary>
        /// Sorts the active column of the active grid, and only in the filter-grid and resources
        /// views; in every other view the call does nothing.
        /// </summary>
        internal void SorteerKolomActie(int sorteerVolgorde)
        {
            if (_ActieveGrid != null)
            {
                int kolom = _ActieveGrid.BGetActiveColumnIndex();

                if (_UcInChild.GeefActiefUc()._Sleutel == EViewKey.FilterGrid)
                {
                    ((BTucBegroting.BucBegrotingFilterGrid)_UcBegroting._FilterGrid).Sorteer(kolom, sorteerVolgorde);
                }
                else if (_UcInChild.GeefActiefUc()._Sleutel == EViewKey.Middelen)
                {
                    ((BucMiddelenGrid)_UcBgrMiddelen._MiddelGrid).Sorteer(kolom, sorteerVolgorde);
                }
            }
        }

        /// <summary>
        /// Removes sorting, again only in the filter-grid and resources views.
        /// </summary>
        internal void SorteerOpheffen()
        {
            if (_ActieveGrid != null)
            {
                if (_UcInChild.GeefActiefUc()._Sleutel == EViewKey.FilterGrid)
                {
                    ((BTucBegroting.BucBegrotingFilterGrid)_UcBegroting._FilterGrid).SorteerOpheffen();
                }
                else if (_UcInChild.GeefActiefUc()._Sleutel == EViewKey.Middelen)
                {
                    ((BucMiddelenGrid)_UcBgrMiddelen._MiddelGrid).SorteerOpheffen();
                }
            }
        }
        #endregion //Sorteren


        #region Private methoden

        /// <summary>
        /// Closes a reference database and removes it from the collection of reference budgets, but
        /// only when it is not itself a reference budget by location and IsReferentieGeopend does
        /// not report it as still open.
        /// </summary>
        public void AfsluitenReferentie(IBegrotingDb begrotingDb, bool sluitendeBegroting = false)
        {
            if (begrotingDb == null)
            {
                return;
            }

            // The location is read before the database is closed, because it is needed afterwards
            // to remove the entry from the collection.
            string locatie = begrotingDb.GeefLocatie();
            if (begrotingDb.IsReferentieBegrotingVolgensLocatie())
            {
                return;
            }
            // This window is passed to IsReferentieGeopend only when sluitendeBegroting is true;
            // otherwise the caller is null.
            var caller = sluitendeBegroting ? this : null;

            if (_client.IsReferentieGeopend(locatie, caller))
            {
                return;
            }

            begrotingDb.Sluiten();
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(locatie, false);
        }

        /// <summary>
        /// The element, price and time-standard books are closed first, then this budget's own
        /// price book and supplier price book databases.
        /// </summary>
        private void AfsluitenReferenties()
        {
            Elementenboek.AfsluitenReferentie();
            Prijzenboek.AfsluitenReferentie();
            UnetoVNITijdnormenboek.AfsluitenReferentie();
            AfsluitenReferentie(m_BegrotingUi._BegrotingDb._PrijzenBoekDb);
            AfsluitenReferentie(m_BegrotingUi._BegrotingDb._LevPrijzenBoekDb);
        }

        /// <summary>
        /// Only a window that opened its budget read-only can find that budget in use elsewhere; an
        /// editable window returns false at once.
        /// </summary>
        private bool BegrotingEldersInGebruik()
        {
            if (!m_BegrotingUi._AlleenLezen)
            {
                return false;
            }

            string locatie = m_BegrotingUi._BegrotingDb.GeefLocatie();

            // This window is passed as the caller, so IsReferentieGeopend decides for the same
            // location with this window given as the asking party.
            if (_client.IsReferentieGeopend(locatie, this))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// De IxtavoMeten sessies verwijderen, welke aan deze TradBegroting gekoppeld zijn.
        /// </summary>
        private void AfsluitenBimSessies()
        {
            // The list is static and shared by all windows; only the sessions that report serving
            // this window (asked with true) are closed.
            if (s_TradBegrotingBimSessies != null)
            {
                foreach (BTradBegrotingBimSessie iMeten in s_TradBegrotingBimSessies)
                {
                    if (iMeten.BedientTradRefChild(this, true))
                    {
                        iMeten.Sluiten();
                    }
                }
            }
        }

        /// <summary>
        /// Closes every BIM session in the shared list, whichever window it serves.
        /// </summary>
        public static void AfsluitenAlleBimsessies()
        {
            if (s_TradBegrotingBimSessies != null)
            {
                foreach (BTradBegrotingBimSessie iMeten in s_TradBegrotingBimSessies)
                {
                    iMeten.Sluiten();
                }
            }
        }

        /// <summary>
        /// Controleert of deze traditionele begroting is gekoppeld aan een VNI meetsessie van
        /// een externe applicatie en past de zichtbaarheid van de toolbaritems hierop aan (IxtavoMeten
        /// knop).
        /// </summary>
        internal void ControleerVerbindingExtApp()
        {
            // When the shared list is null, IxtavoMetenVisible keeps its current value.
            if (s_TradBegrotingBimSessies != null)
            {
                bool iMetenVisible = false;
                // The measuring button is shown only when at least one session of this window has
                // a live external-application connection of the IxtavoMeten type.
                foreach (BTradBegrotingBimSessie iMeten in s_TradBegrotingBimSessies)
                {
                    if (iMeten.BedientTradRefChild(this, false))
                    {
                        if (iMeten.ControleerVerbindingExtApp())
                        {
                            if (iMeten.BimApplication == EBimApplication.IxtavoMeten)
                            {
                                iMetenVisible = true;
                            }
                        }
                    }
                }
                IxtavoMetenVisible = iMetenVisible;
            }
        }

        /// <summary>
        /// De open DockPanes aan en uit zetten.
        /// </summary>
        /// <param name="aan">Aan of uit</param>
        public void ZetFloatingPanesAanUit(bool aan)
        {
            // Only docked panes that m_PaneLijst knows are touched; floating or unknown panes stay
            // as they are.
            foreach (DockableControlPane paneEntry in TradDockManager.ControlPanes)
            {
                if (paneEntry.DockAreaPane.DockedState == DockedState.Docked)
                {
                    if (m_PaneLijst != null && m_PaneLijst.HeeftKey(paneEntry.Key))
                    {
                        // Switching on reopens only the panes still marked active in the list,
                        // while switching off closes every known docked pane.
                        if (aan)
                        {
                            if (m_PaneLijst.IsActive(paneEntry.Key))
                            {
                                // ZetPaneAanUit2 is called directly, so no focus is registered or
                                // restored here; the callers handle focus themselves.
                                ZetPaneAanUit2(paneEntry.Key, aan);
                            }
                        }
                        else
                        {
                            ZetPaneAanUit2(paneEntry.Key, aan);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// De zijwaartse panes aan en uit zetten, die alleen zijn gekoppeld aan deze begroting.
        /// Panes die gekoppeld zijn aan andere begrotingen (mdiWindows) worden niet beïnvloed.
        /// </summary>
        /// <param name="aan">Aan of uit</param>
        private void ZetPanesAanUit(bool aan)
        {
            // Every side pane this window can show is listed here; OnLoad calls this with false,
            // so a new window starts with these panes closed.
            ZetPaneAanUit(PANE_ELEMENTENBOEK, aan);
            ZetPaneAanUit(PANE_KDBONLINE, aan);
            ZetPaneAanUit(PANE_LANGTEKST, aan);
            ZetPaneAanUit(PANE_MIDDELENBOEK, aan);
            ZetPaneAanUit(PANE_PRIJZENBOEK, aan);
            ZetPaneAanUit(PANE_WEBBROWSER_BIM, aan);
            ZetPaneAanUit(PANE_WEBBROWSER_KOPPELING, aan);
            ZetPaneAanUit(PANE_ZOEKEN, aan);
            ZetPaneAanUit(PANE_MEETSTAAT, aan);
            ZetPaneAanUit(PANE_LOGBOEK, aan);
            ZetPaneAanUit(PANE_REGELTOTALEN, aan);
            ZetPaneAanUit(PANE_REGELVENSTER, aan);
            ZetPaneAanUit(PANE_WEBBROWSER_2BA, aan);
            ZetPaneAanUit(PANE_UNETO_VNI_TIJDNORMENBOEK, aan);
            ZetPaneAanUit("IBArtikelenViewer", aan);
        }

        /// <summary>
        /// Returns the control that has focus inside the active side pane, or null when there is no
        /// active pane or the pane has no usable control.
        /// </summary>
        internal Control GetActivePanelControl(bool moetTextBoxZijn, bool moetWijzigbareTextBoxZijn)
        {
            Control control = null;

            if (DockManager == null || DockManager.ActivePane == null)
                return null;

            switch (DockManager.ActivePane.Key)
            {
                // The search pane holds a BucZoek user control, so its own active control is taken
                // one level deeper.
                case PANE_ZOEKEN:
                    control = Zoeken.ActiveControl;
                    if (control is BucZoek)
                    {
                        control = ((BucZoek)control).ActiveControl;
                    }
                    break;
                case PANE_LANGTEKST:
                    control = Langtekst.ActiveControl;
                    break;
                case PANE_ELEMENTENBOEK:
                    control = Elementenboek.ActiveControl;
                    break;
                case PANE_PRIJZENBOEK:
                    control = Prijzenboek.ActiveControl;
                    break;
                case PANE_MIDDELENBOEK:
                    control = Middelenboek.ActiveControl;
                    break;
                // The online database pane yields no control, so the method returns null for it.
                case PANE_KDBONLINE:
                    break;
            }

            // Filtering applies only when an editable text box is required: any TextBox that is
            // disabled or read-only is dropped, and a control that is not a TextBox is dropped
            // only when moetTextBoxZijn is also true. When moetWijzigbareTextBoxZijn is false the
            // control comes back unfiltered, whatever moetTextBoxZijn says.
            if (control != null && moetWijzigbareTextBoxZijn)
            {
                TextBox textBox = control as TextBox;
                if (textBox == null)
                {
                    if (moetTextBoxZijn)
                    {
                        control = null;
                    }
                }
                else
                {
                    if (moetWijzigbareTextBoxZijn)
                    {
                        if (!textBox.Enabled || textBox.ReadOnly)
                        {
                            control = null;
                        }
                    }
                }
            }
            return control;
        }

        /// <summary>
        /// Een zijwaartse pane aan en uit zetten.
        /// </summary>
        /// <param name="key">De te openen pane</param>
        /// <param name="aan">Aan of uit</param>
        internal void ZetPaneAanUit(string key, bool aan)
        {
            // Works on the window's own dock manager.
            ZetPaneAanUit(key, aan, TradDockManager);
        }

        internal void ZetPaneAanUit(string key, bool aan, UltraDockManager dockManager)
        {
            // An unknown key ends the call before any focus handling, so focus is left exactly as
            // it was.
            if (dockManager.ControlPanes.IndexOf(key) == -1)
            {
                return; // Pane bestaat in Managerinterface bestaat niet. Dan hier ophouden.
            }

            // Focus is settled before the pane changes, and only for docked panes; floating panes
            // do not take part in the focus bookkeeping.
            DockedState dockedState = dockManager.ControlPanes[key].DockedState;
            if (aan)
            {
                if (dockedState == DockedState.Docked)
                {
                    // als de pane wordt geopend : eerst de focus van deze control registreren.
                    _focusControle.BgrControlRegistreren(_ActieveControl);
                }
            }
            else
            {
                if (dockedState == DockedState.Docked)
                {
                    // als de pane wordt gesloten : eerst de focus naar de grid terugzetten
                    _focusControle.FocusInstellen();
                }
            }

            // The pane itself is only shown or closed after the focus work above is done.
            ZetPaneAanUit2(key, aan, dockManager);
        }

        private void ZetPaneAanUit2(string key, bool aan)
        {
            // Works on the window's own dock manager.
            ZetPaneAanUit2(key, aan, TradDockManager);
        }

        private void ZetPaneAanUit2(string key, bool aan, UltraDockManager dockManager)
        {
            // De key is niet verplicht. Als men deze methode aanspreekt zonder de bedoeling te hebben in de pane
            // items optreedt toch korte controles met 'return' om te kijken of er iets in de panes te doen is.
            if (string.IsNullOrEmpty(key) || dockManager.ControlPanes.IndexOf(key) < 0)
                return;

            // The key is checked with IndexOf first because reading ControlPanes with an unknown
            // key would not give a usable pane.
            DockableControlPane panelControl = dockManager.ControlPanes[key];

            if (panelControl == null)
                return;

            if (aan)
            {
                // A pane seen for the first time is recorded with its current pinned state; for a
                // known pane the active mark is set again and the pinned state stored at the last
                // close is used.
                bool isPinned = panelControl.Pinned;

                if (!m_PaneLijst.HeeftKey(key))
                {
                    m_PaneLijst.Toevoegen(key, panelControl.Pinned);
                }
                else
                {
                    m_PaneLijst.WijzigActive(key, true);
                    isPinned = m_PaneLijst.HeeftPinnen(key);
                }

                // A closed pane is shown and then unpinned if it was not pinned before, so a pane
                // that was auto-hidden comes back auto-hidden; its title is set only on this path,
                // and a pane that is already open is left alone.
                if (panelControl.Closed)
                {
                    panelControl.Show();
                    if (!isPinned)
                    {
                        panelControl.Unpin();
                    }

                    ZetPaneTitel(key);
                    return;
                }
            }
            else
            {
                // Closing stores the pinned state but leaves the active mark as it is, so
                // ZetFloatingPanesAanUit(true) reopens a pane that was closed only by deactivating
                // the window.
                m_PaneLijst.WijzigPinned(key, panelControl.Pinned);

                if (!panelControl.Closed)
                {
                    panelControl.Close();
                }
            }
        }

        /// <summary>
        /// Maps each known pane key to its resource title; an unknown key sets no title.
        /// </summary>
        private void ZetPaneTitel(string key)
        {
            if (key == PANE_ELEMENTENBOEK)
            {
                ZetPaneTitel(key, ProjectResources.TRELEMENTENBOEK);
                return;
            }
            if (key == PANE_KDBONLINE)
            {
                ZetPaneTitel(key, ProjectResources.TRKDBONLINE);
                return;
            }
            if (key == PANE_LANGTEKST)
            {
                ZetPaneTitel(key, ProjectResources.TRLANGTEKST);
                return;
            }
            if (key == PANE_MIDDELENBOEK)
            {
                ZetPaneTitel(key, ProjectResources.TRMIDDELENBOEK);
                return;
            }
            if (key == PANE_PRIJZENBOEK)
            {
                ZetPaneTitel(key, ProjectResources.TRPRIJZENBOEK);
                return;
            }
            if (key == PANE_WEBBROWSER_BIM)
            {
                ZetPaneTitel(key, ProjectResources.TRWEBBROWSER_BIM);
                return;
            }
            if (key == PANE_WEBBROWSER_KOPPELING)
            {
                ZetPaneTitel(key, ProjectResources.TRWEBBROWSER_KOPPELING);
                return;
            }
            if (key == PANE_ZOEKEN)
            {
                ZetPaneTitel(key, ProjectResources.TRZOEKEN);
                return;
            }
            if (key == PANE_MEETSTAAT)
            {
                ZetPaneTitel(key, ProjectResources.TRMEETSTAAT);
                return;
            }
            if (key == PANE_LOGBOEK)
            {
                ZetPaneTitel(key, ProjectResources.TRLOGBOEK);
                return;
            }
            if (key == PANE_REGELTOTALEN)
            {
                ZetPaneTitel(key, ProjectResources.TRREGELTOTALEN);
                return;
            }
            if (key == PANE_REGELVENSTER)
            {
                ZetPaneTitel(key, ProjectResources.TRREGELVENSTER);
                return;
            }
            if (key == PANE_WEBBROWSER_2BA)
            {
                ZetPaneTitel(key, ProjectResources.TRWEBBROWSER_2BA);
                return;
            }
            if (key == PANE_UNETO_VNI_TIJDNORMENBOEK)
            {
                ZetPaneTitel(key, ProjectResources.TRUNETO_VNI_TIJDNORMENBOEK);
                return;
            }
            // This pane takes its title through the client's DockManager, not TradDockManager, so
            // the pane has to exist in that manager for the title to change.
            if (key == "IBArtikelenViewer")
            {
                ZetPaneTitel(key, ProjectResources.TRIxtavoArtikelenService, _client.DockManager);
                return;
            }
        }

        /// <summary>
        /// A null title, an empty key or a key that is not in the given dock manager leaves every
        /// pane title unchanged.
        /// </summary>
        private void ZetPaneTitel(string key, string titel, UltraDockManager dockManager)
        {
            if (titel != null && !string.IsNullOrEmpty(key) && dockManager.ControlPanes.IndexOf(key) >= 0)
            {
                DockableControlPane panelControl = dockManager.ControlPanes[key];
                if (panelControl != null)
                    panelControl.Text = titel;
            }
        }

        /// <summary>
        /// Works on the window's own dock manager.
        /// </summary>
        private void ZetPaneTitel(string key, string titel)
        {
            ZetPaneTitel(key, titel, TradDockManager);
        }

        #endregion
        #region Windowsprocedures

        /// <summary>
        /// Builds the window after the base load: grid, books, default view, title, panes, form
        /// position, totals and the filter combo.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer nothing beyond the base load runs, since the budget data this code
            // needs does not exist there.
            if (this.IsInDesignMode())
            {
                return;
            }
            using (new BZandloper())
            {
                base.VulOpmakenCombo(m_cbOpmaken, null);
                // The grid is switched to the classic grid first, so _ActieveGrid exists before its
                // layout is set.
                EViewKey key = EViewKey.KlassiekGrid;
                WisselGrid(key);
                // De default opmaak en presentatie instellen op de ActieveGrid
                _ActieveGrid._Gmo = _ActieveGridMetOpmaak;

                // De onderwerp klassiek is default WisselOnderwerp verander dan ook de
                //  activeGrid in de eind .. niet omgekeerd.!
                m_Onderwerp = EWeergave.Onbekend;
                // Leeg ElementenboekDialoog matchen met ElementenBoek op de
                // activeGrid.

                StelElementenBoekEnPrijzenboekin();
                // The default view is applied only when one is known; otherwise the window stays
                // in the view that was set up above.
                EWeergave weergave = LeesDefaultWeergave();
                if (weergave != EWeergave.Onbekend)
                {
                    WisselOnderwerp(weergave);
                    ToonTitel(weergave);
                }

                ToonWindowTitel();
                // Every side pane is closed and the stored form position applied before the first
                // calculation of the budget.
                ZetPanesAanUit(false);
                InstellenFormLocatie(false);

                BegrotingBerekend();

                // The status bar fields read from the budget grid, so they are filled only when
                // that grid exists.
                if (_UcBegroting != null && _UcBegroting._UcGrid != null)
                {
                    StatusBarToonTotaal(EStatusbarItem.TotaalOud);
                    StatusBarToonUurloon();
                    StatusBarToonValuta();
                    StatusBarToonMiddelElementNaam();
                }

                VulFilterCombo(cm_InsFilter);
            }
        }

        /// <summary>
        /// Reapplies the context-menu functions for the current view each time focus enters this
        /// window.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            ZetContextMenufuncties(m_Onderwerp, true, false);
        }

        /// <summary>
        /// Before the base closing: closes the measurement overview dialog. After it, if the close
        /// was not cancelled: stores the location of a read-only budget as the last reference
        /// budget.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // As in BTradBegrChild: after Mono's Application.Exit disposed it, nothing is left to close.
            if (IsDisposed)
            {
                return;
            }

            // A failure while closing the dialog is only logged, so the window can still close.
            try
            {
                if (m_UcMeetstaat is not null && m_UcMeetstaat.OverzichtMeetstaatDlg is not null)
                {
                    m_UcMeetstaat.OverzichtMeetstaatDlg.Close();
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
            }
            base.OnClosing(e);
            // The location is stored only for a budget opened read-only and only when no handler
            // cancelled; SQL Server installs keep it in the Sql settings branch, other installs in
            // the general one.
            if (!e.Cancel && m_BegrotingUi._AlleenLezen)
            {
                if(ConfiguratieHelper.IsSqlServerDatabase)
                {
                    _lanraVan.Sql.LastReferentieBegroting.SetValue(m_BegrotingUi._BegrotingDb.GeefLocatie(), "User");

                }
                else
                {
                    _lanraVan.LastReferentieBegroting.SetValue(m_BegrotingUi._BegrotingDb.GeefLocatie(), "User");
                }
               
            }
            
            // After a cancel the context menu keeps the current view. Otherwise it falls back to
            // the classic (navigation) view.
            ZetContextMenufuncties(e.Cancel ? m_Onderwerp : EWeergave.Klassiek, true, false);
        }
 
        /// <summary>
        /// Runs the final cleanup of the window; the order matters because later steps still read
        /// the budget database.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            using(new BZandloper())
            {
                // BIM sessions are closed and the currency written back before the database below
                // is closed.
                AfsluitenBimSessies();
                UpdateValutaInBegroting();
                IBegrotingDb begroting = m_BegrotingUi._BegrotingDb;
                string locatie = begroting.GeefLocatie();
                if (!begroting._AlleenLezen || !begroting.IsReferentieBegrotingVolgensLocatie()) // begroting onder referentie opening of geopend als referentie
                {
                    // ref prijzenboek of levprijzenboek mag niet bestaan (referentievenster sluiten.)
                    if (!BegrotingEldersInGebruik())
                    {
                        begroting.Sluiten();
                        BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(locatie, false);
                    }
                }

                AfsluitenReferenties();
                // Opruimen is a bit flag; only when that bit is set in m_BestandMode is the budget
                // itself deleted, while the backup copy is removed in every case.
                if ((m_BestandMode & EBestandMode.Opruimen) == EBestandMode.Opruimen)
                {
                    begroting.Verwijderen();
                }
                begroting.VerwijderReservekopie();

                BewaarFormLocatie(false);
                base.OnClosed(e);

                // The budget UI is cleared only after the base OnClosed has run; the code after
                // this line works with the local variable begroting.
                m_BegrotingUi = null;

                // Closing registered this window (ZetContextMenufuncties in OnClosing); the window
                // that is active after it closes (a copy opened in its place, or the one Mono
                // brings to the front without MdiChildActivate) gets the registration back, and
                // activating it makes it the main window's active window too.
                if (_actieveBegrotingContext.TradRefChild == this && _client.ActiveMdiChild is BTradRefChild actief && actief != this)
                {
                    _actieveBegrotingContext.Registreer(actief);
                    actief.Activate();
                }

                // The management view is refreshed twice: for the folder that holds the budget and
                // for the general budgets location.
                var client = (IClient)_client;
                client.VerversBeheer(BClient.EBeheerVerversen.Status, begroting.GeefParentLocatie());
                client.VerversBeheer(BClient.EBeheerVerversen.Status, _lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Begrotingen));
            }
        }

        /// <summary>
        /// When this window is the active MDI child, the filter controls on the shared toolbar are
        /// set to this window's filter state, its panes are reopened and its focus is restored.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            var toolbarsManager = _client.ToolbarsManager;
            if (this == _client.ActiveMdiChild)
            {
                // Toolbar events are switched off while Checked and Value are set, so these
                // assignments do not trigger the toolbar's own handlers; they are switched on
                // again at the end.
                toolbarsManager.EventManager.AllEventsEnabled = false;

                if (m_UcBegroting != null && m_UcBegroting.IsFilterView())
                {
                    cm_InsFilterMode.Checked = true;
                    string cbx = m_UcBegroting._BegrFilterFilter._SelectieBestand;
                    // An empty selection file is shown as the "none" choice, the same value used
                    // when the filter view is off.
                    if (string.IsNullOrEmpty(cbx))
                    {
                        cbx = BSelectieBestanden._Geen;
                    }
                    cm_InsFilter.Value = cbx;
                }
                else
                {
                    cm_InsFilterMode.Checked = false;
                    cm_InsFilter.Value = BSelectieBestanden._Geen;
                }
                ZetFloatingPanesAanUit(true);

                _focusControle.FocusInstellen();
                toolbarsManager.EventManager.AllEventsEnabled = true;
            }

            // The title and status bar are refreshed even when this window is not the active MDI
            // child.
            ToonWindowTitel();
            VerversStatusBalk(true);
        }

        /// <summary>
        /// Fills the status bar for this window when activated, or clears it when deactivated.
        /// </summary>
        private void VerversStatusBalk(bool activate)
        {
            if (activate)
            {
                this.StatusBarPicToonGewijzigd(_BegrotingUi != null && _BegrotingUi.IsGewijzigd());
                if (this._ActieveGrid is BTucBegrotingGrid begrotingGrid)
                {
                    this.ToonStatusBarPicturesRij(begrotingGrid.BGetActiveRowIndex());
                }

                // The database field shows "SQL" for a SQL Server install and "XTB" otherwise.
                string locaties = (TalviNix.Configuratie.ConfiguratieHelper.IsSqlServerDatabase) ? "SQL" : "XTB";
                this._bucStatusbar.StatusbarMsg(locaties, (int)EStatusbarItem.Database);
                this.StatusBarToonValuta();
                this.StatusBarToonUurloon();
                this.StatusBarToonTotaal(EStatusbarItem.TotaalOud);
                this.StatusBarToonTotaal(EStatusbarItem.TotaalActueel);
                this.StatusBarToonSubTotaal();
                this.StatusBarToonUren();
                this.StatusBarToonMiddelElementNaam();
            }
            else
            {
                // Deactivating blanks the totals, subtotal, resources, history, hours and
                // hourly-rate fields and the changed marker; the database field is not touched.
                this.StatusBarPicToonGewijzigd(false);
                this.ToonStatusBarPicturesIndex(-1);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.TotaalOud);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.TotaalActueel);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.SubTotaal);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.Middelenbestand);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.HistorieProces);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.Uren);
                this._bucStatusbar.StatusbarMsg(String.Empty, (int)EStatusbarItem.UurloonBedrag);
            }
        }
        /// <summary>
        /// The grid leaves edit state, this window is registered as the active budget context and
        /// its focused control is remembered before the panes close, so activation can bring focus
        /// back.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            _ActieveGrid?.OnGridLeave();
            _actieveBegrotingContext.Registreer(this);
            _focusControle.BgrControlRegistreren(_ActieveControl);
            ToonWindowTitel(true);
            // Closing with false keeps each pane's active mark, so the same panes reopen on the
            // next activation.
            ZetFloatingPanesAanUit(false);
            VerversStatusBalk(false);
        }

        /// <summary>
        /// Keeps the measurement view and the budget grid both usable while the window is resized,
        /// except when it is minimised.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (m_UcMeetstaat is not null
                    && m_UcMeetstaat.Visible)
                {
                    // When either the measurement view or the budget grid is under 100 pixels, the
                    // measurement view is reset to half the client height; with a client height of
                    // 600 and a measurement view of 80, it becomes 300.
                    int minGridHeight = 100;
                    if (m_UcMeetstaat.Height < minGridHeight || m_UcBegroting._UcGrid.Height < minGridHeight)
                    {
                        m_UcMeetstaat.Height = this.ClientSize.Height / 2;
                    }
                }
            }
        }

        #endregion

        #region Splitter

        /// <summary>
        /// Outside the filter mode the tree's current visibility is stored in OrgTreeVisible; in
        /// filter mode the stored value is left unchanged.
        /// </summary>
        private void OnSplitterDoubleClick(object sender, EventArgs e)
        {
            if (m_UcBegroting._Mode != BucTreeGrid.ETreeGridMode.Filter)
            {
                OrgTreeVisible = m_UcBegroting._UcTree.Visible;
            }
        }

        #endregion
    }
}
