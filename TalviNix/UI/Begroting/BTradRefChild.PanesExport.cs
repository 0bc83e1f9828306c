/*
 * Keeps toolbar toggle buttons and the pane list in step with docked panes as they close or hide,
 * and copies the open estimate into a new file-based database in a folder the user picks. Dock
 * manager events switch a closed pane off and uncheck its toolbar toggle. For the measurement pane
 * they also close it, hide its contextual tabs and reset the view mode from the active view key.
 * The export loads the estimate, may add a time suffix to its name while the copy is made, and
 * then restores the name.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Data;
using TalviNix.BL.MetenInBim;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using LanraVan;
using TalviNix.Data.Kostenbestand;
using TalviNix.Verbindingen;
using TalviNix.Configuratie.Enums;
using TalviNix.Interfaces;
using Ixtavo.Core;
using TalviNix.Interfaces.Extensions; 
using TalviNix.DependencyConfiguration;
using Infragistics.Win.SupportDialogs;

namespace TalviNix.UI.Begroting
{
	public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
	{
		#region methode-overschrijvingen
		/// <summary>
		/// Replaces the authorisation list with an empty one; nothing is added to it here.
		/// </summary>
		public override void InitFunctieVzl()
        {
            m_FunctieVzl = new List<BFunctieAutorisatie>();
        }
		#endregion

		#region eventhandlers

        /// <summary>
        /// Acts only when the deactivated pane is actually closed. The pane is switched off, its
        /// active flag in the pane list is cleared, and the matching toolbar toggle is unchecked.
        /// Logboek, regeltotalen and regelvenster use the pane key itself as the tool key.
        /// </summary>
        public void TradDockManager_PaneDeactivate(Object? sender, ControlPaneEventArgs e)
        {
            if (e.Pane.Closed)
            {
                ZetPaneAanUit(e.Pane.Key, false);
                // While the back-menu service reports an action in progress, the stored active
                // flag is left as it is.
                if (!_achtermenuService.AchterMenuActie) m_PaneLijst.WijzigActive(e.Pane.Key, false);

                StateButtonTool? btn = null;
                switch (e.Pane.Key)
                {
                    case PANE_ELEMENTENBOEK:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Zoekboom element"];
                        break;
                    case PANE_KDBONLINE:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Zoekboom kostendatabase"];
                        break;
                    case PANE_LANGTEKST:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Langtekstvenster"];
                        break;
                    case PANE_MIDDELENBOEK:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Zoekboom middelen"];
                        break;
                    case PANE_PRIJZENBOEK:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Zoekboom prijzen"];
                        break;
                    case PANE_UNETO_VNI_TIJDNORMENBOEK:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Leverancier prijzenboek"];
                        break;
                    case PANE_WEBBROWSER_2BA:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Invoegen 2BA"];
                        break;
                    case PANE_WEBBROWSER_BIM:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools["BIM-meetstaten"];
                        break;
                    // The measurement pane leaves btn null. Instead the open measurement is
                    // closed, the panel is deactivated and the Meten contextual tab group is
                    // hidden.
                    case PANE_MEETSTAAT:
                        if(m_UcMeetstaat != null) m_UcMeetstaat.SluitMeetstaat();
                        MeetstaatPanelDeactivate();

                        ZetContextueleTabsAanUit("ContextualTabGroupMeten", false);

                        // The view mode is reset when the pane was not pinned, when the mode is
                        // Begrotingblad, or when the pane was docked. Example: a pinned floating
                        // pane in mode Klassiek fails all three tests and keeps the current mode.
                        if (!e.Pane.Pinned || m_Onderwerp == BTradRefChild.EWeergave.Begrotingblad || e.Pane.DockedState == DockedState.Docked)
                        {

                            // Raming and AnouF both give Klassiek and Begrotingblad gives
                            // Begrotingblad; any other key leaves m_Onderwerp unchanged.
                            switch (_ActieveSleutel)
                            {
                                case EViewKey.Raming:
                                    m_Onderwerp = BTradRefChild.EWeergave.Klassiek;
                                    break;
                                case EViewKey.AnouF:
                                    m_Onderwerp = BTradRefChild.EWeergave.Klassiek;
                                    break;

                                case EViewKey.Begrotingblad:
                                    m_Onderwerp = BTradRefChild.EWeergave.Begrotingblad;
                                    break;
                            }
                        }
                        break;
                    case PANE_LOGBOEK:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools[PANE_LOGBOEK];
                        break;
                    case PANE_REGELTOTALEN:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools[PANE_REGELTOTALEN];
                        break;
                    case PANE_REGELVENSTER:
                        btn = (StateButtonTool?)BForm._client.ToolbarsManager.Tools[PANE_REGELVENSTER];
                        break;
                    case PANE_ZOEKEN:
                        btn =
                            (StateButtonTool?)BForm._client.ToolbarsManager.Tools["Werkbalk zoek"];
                        break;
                    // The articles viewer pane has no toggle to clear, so btn stays null.
                    case nameof(EPane.IBArtikelenViewer):
                        break;
                }

                // Only the button state changes here; the pane was already switched off above.
                if (btn != null) btn.Checked = false;
            }
        }

        /// <summary>
        /// Handles panes being hidden. A measurement pane that is closed and fully invisible hands
        /// focus back to the grid of the active view. A pinned, floating 2BA browser pane that
        /// closes is switched off and has its toggle cleared here as well.
        /// </summary>
        public void TradDockManager_PaneHidden(Object? sender, PaneHiddenEventArgs e)
        {
            // VCGWAV-866 als de pane in zijn geheel verborgen wordt, dan wordt teruggedockt naar de huidige grid
            if (e.Pane.Key == PANE_MEETSTAAT && !e.Pane.IsVisible && e.Pane.Closed)
            {
                UserControl? modelGrid = null;
                // Picks the grid that belongs to the active view key; for any other key modelGrid
                // stays null and nothing gets focus.
                switch (_ActieveSleutel)
                {
                    case EViewKey.Raming:
                        modelGrid = _UcBegroting._NavgrnGrid;
                        break;
                    case EViewKey.AnouF:
                        modelGrid = _UcBegroting._FilterGrid;
                        break;
                    case EViewKey.Begrotingblad:
                        modelGrid = _UcBegrotingBlad;
                        break;
                }

                modelGrid?.Focus();
            }

            if (e.Pane.Key == PANE_WEBBROWSER_2BA && e.Pane.DockedState == DockedState.Floating &&
                e.Pane.Pinned && e.Pane.Closed)
            {
                ZetPaneAanUit(e.Pane.Key, false);
                if (!_achtermenuService.AchterMenuActie) m_PaneLijst.WijzigActive(e.Pane.Key, false);
                // The tool is tested through a nullable cast first, and the second lookup then
                // sets Checked on the same key.
                if (((StateButtonTool?)BForm._client.ToolbarsManager.Tools["Invoegen 2BA"]) != null)
                    ((StateButtonTool)BForm._client.ToolbarsManager.Tools["Invoegen 2BA"]).Checked =
                        false;
            }
        }

		#endregion

		#region interfacefuncties
		/// <summary>
		/// Passes the module change on to the client, which updates the modules menu status for
		/// this child.
		/// </summary>
		public void TradModuleFunctionaliteit(BTradBijzonderheden.ETradModuleGewijzigd moduleGewijzigd)
		{
            BForm._client.ZetModulesMenuStatus(this, moduleGewijzigd);
        }
		#endregion

		/// <summary>
		/// Exports the open estimate. Demo versions return at once, the user picks an existing
		/// folder that is stored as the next start path, and the estimate is written to a new
		/// file-based database there. A disturbed estimate is logged and counted instead of
		/// exported, which leads to a message at the end. Any exception is logged and shown through
		/// the client.
		/// </summary>
		internal void TradSQLiteExportClick(object sender)
		{
            try
            {
                if (BForm._client.IsHetEenDemoVersie(ProjectResources.TRA0060)) return;

                const string regKeySQLitePad = "SQLitePad";

                // Falls back to an empty string when no export location is set; GeefStartPad then
                // combines the value stored under the SQLitePad key with this default.
                string startPad = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty;
                int aantalFouten = 0;

                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = ProjectResources.TRA0007;
                    // Default-selectie
                    var startPath = BForm._client.GeefStartPad(regKeySQLitePad, startPad);

                    dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                    dlg.SelectedPath = startPath;

                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    if (dlg.SelectedPath == null) return;

                    var pad = dlg.SelectedPath;
                    string bestandstype = ProjectResources.OpslaanAlsXtbBegroting;
                    Exception foutbericht = new Exception(string.Format(ProjectResources.TRA0032, bestandstype, pad));
                    // A folder that does not exist raises the formatted file-type and path
                    // message, which ends up in the catch below.
                    if (!Directory.Exists(pad)) throw foutbericht;

                    // The start path is stored only after the folder is known to exist.
                    BForm._client.RegistreerStartPad(regKeySQLitePad, pad);

                    using (var zl = new BZandloper())
                    {
                        var begroting = m_BegrotingUi._Begroting;

                        if (m_BegrotingUi._BegrotingDb._Verstoord)
                        {
                            // Log de melding dat begroting niet is geexporteerd.
                            _logboek.Toevoegen(begroting._Naam, ProjectResources.TRA0021);
                            // This counter can reach at most 1 here; any non-zero value shows
                            // BRA009 after the hourglass is disposed.
                            aantalFouten++;
                        }
                        else
                        {
                            // Loads the estimate together with its measurement states before the
                            // copy is built from it.
                            m_BegrotingUi._BegrotingDb.InlezenInclMeetstaten(true);

                            var sDstFileName = Path.Combine(pad, begroting._Naam + ".xtb");
                            var begrOrgNaam = begroting._Naam;

                            // When a file with the estimate's name already exists, the current
                            // time is appended to the name handed to the factory. Colons become
                            // underscores, so name Plan at time 14:05:33 becomes Plan14_05_33.
                            if (File.Exists(sDstFileName))
                            {
                                string sTijd = _statics.GeefHuidigeTijd();
                                if (sTijd.IndexOf(':') >= 0)
                                    sTijd = sTijd.Replace(':', '_');

                                begroting._Naam = begroting._Naam + sTijd;
                            }

                            // The file-based factory builds the new database from the estimate
                            // object and the folder. A null result, or one without an estimate,
                            // stops the export with GeenDatabaseAangemaaktException.
                            var nieuwDb = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased)
                                    .MaakBegroting(begroting, pad);

                            if (nieuwDb == null || nieuwDb._Begroting == null)
                                throw new GeenDatabaseAangemaaktException("SQLite database is null");

                            // Zorg ervoor dat dat de RK-gegevens worden gewist.
                            nieuwDb._Begroting._RKOrg = null;
                            // Saves the new database, passing the current estimate database as the
                            // source.
                            nieuwDb.OpslaanAls(false, m_BegrotingUi._BegrotingDb);

                            // Restores the name on the shared estimate object, which the time
                            // suffix may have changed, and then resets the new database's status.
                            begroting._Naam = begrOrgNaam;
                            nieuwDb.ResetDbStatus();
                        }
                    }

                    if (aantalFouten > 0)
                        ToonMeldingStr(ProjectResources.BRA009);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from every step, including a missing folder or a failed database
                // creation, are logged and then reported to the user.
                _logger.LogExceptionWithMessage(ex);
                BForm._client.ToonMenuExceptionMelding(sender, ex);
            }
        }
    }
}
