/*
 * Main application window logic for the history list and application lifecycle. It reads a
 * most-recently-used list of estimates from stored values into the "Bestand MRUList" toolbar list
 * and writes that list back when the window closes; SQL Server databases use their own stored
 * count and values. When the window is first shown, it puts the user name in the status bar and
 * builds the backstage view. It then opens files from the command line or the last-used files,
 * shows the backstage view if nothing opened, and reports backup copies. Closing releases locks,
 * activation and the single-instance hook before history and view styles are saved in OnClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.Properties;
using LanraVan;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;

#region usings

#endregion

#nullable disable

namespace TalviNix.UI.Programma
{
    #region usings

    #endregion

    /// <summary>
    /// Deze klasse is de start van de Trad.Client, het hoofdvenster van de applicatie.
    /// </summary>
    public partial class TradClient : BClient, IDockableForm, ITradClient, IClient, IMeldingVenster
    {
        /// <summary>
        /// Vul de MruLijst met een lijst van laatst gebruikte bestanden.
        /// </summary>
        /// <param name="filenaam">Een volledige padnaam naar het laatst gebruikte bestand.</param>
        private void MaakMruLijst(string filenaam) {
            int index;
            List<string> historie = [];
            int maxVan = 0;

            // The history is capped at HistBstLijstMax, or 10 when that is unset.
            var maximumAantalHistorie = _lanraVan.HistBstLijstMax.Value ?? 10;
            // Both branches do the same work, but SQL Server databases read the count and entries
            // from the `Sql` store instead of the file-based one.
            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                maxVan = _lanraVan.Sql.BegrotingenMRUCount.Value ?? 0;
                // The loop is bounded by both the stored count and the cap. For example, a count
                // of 15 with a cap of 10 reads only the keys for indices 0 to 9. Entries that are
                // empty or fail ValideHistorie are skipped, so the list can be shorter than the
                // count.
                for (index = 0; index < maxVan && index < maximumAantalHistorie; index++)
                {
                    // A key that MaakHistorieKey produces but that has no stored value yields an
                    // empty string, and the entry is then skipped.
                    var histItem = _lanraVan.Sql.BegrotingenMRU.Values.FirstOrDefault(v => v.Name == MaakHistorieKey(index))?.Value ?? string.Empty;
                    if (!string.IsNullOrEmpty(histItem) && ValideHistorie(histItem))
                    {
                        historie.Add(histItem);
                    }
                }
            }
            else
            {
                maxVan = _lanraVan.BegrotingenMRUCount.Value ?? 0;
                for (index = 0; index < maxVan && index < maximumAantalHistorie; index++)
                {
                    var histItem = _lanraVan.BegrotingenMRU.Values.FirstOrDefault(v => v.Name == MaakHistorieKey(index))?.Value ?? string.Empty;
                    if (!string.IsNullOrEmpty(histItem) && ValideHistorie(histItem))
                    {
                        historie.Add(histItem);
                    }
                }
            }

            // Moves filenaam to the front. For example, with [A,B,C] and filenaam B, IndexOf gives
            // 1, the insert gives [B,A,B,C], and RemoveAt(2) drops the old B to leave [B,A,C]. A
            // new name instead drops the last entry once the cap is passed. Because the loading
            // loop never exceeds the cap, one removal is enough.
            if (!string.IsNullOrEmpty(filenaam))
            {
                index = historie.IndexOf(filenaam);
                historie.Insert(0, filenaam);
                if (index >= 0)
                {
                    historie.RemoveAt(index + 1);
                }
                else if (historie.Count > maximumAantalHistorie)
                {
                    historie.RemoveAt(historie.Count - 1);
                }
            }

            // The menu is rebuilt from scratch on every call, so its items always mirror
            // `historie`.
            var mruListTool = (ListTool)TradToolBarsManager.Tools!["Bestand MRUList"];
            mruListTool.ListToolItems.Clear();
            // Numbering starts at 1 and advances only when an item was actually added, so rejected
            // entries leave no gaps in the menu numbers.
            index = 1;
            foreach (var naam in historie)
            {
                if (MaakHistorieToolItem(mruListTool, naam, index) == true)
                {
                    index++;
                }
            }

            mruListTool.SharedProps.Visible = true;
        }

        /// <summary>
        /// Matches the zoom factor exactly against six values and checks the matching button in the
        /// "ZoomX" popup. Any other value, including null or 1.3, unchecks every button in that
        /// popup instead.
        /// </summary>
        private void ZetInEnUitZoomen(float? zoomFactor)
        {
            string naam = zoomFactor switch
            {
                2.0f => "ZoomX200",
                1.5f => "ZoomX150",
                1.25f => "ZoomX125",
                1.0f => "ZoomX100",
                0.75f => "ZoomX75",
                0.5f => "ZoomX50",
                _ => string.Empty,
            };
            if (string.IsNullOrEmpty(naam))
            {
                //Geen State Button geselecteerd
                foreach (StateButtonTool cTool in ((PopupMenuTool)TradToolBarsManager.Tools!["ZoomX"]).Tools)
                {
                    cTool.InitializeChecked(false);
                }
            }
            else
            {
                // Bepalen of de juiste State Button geselecteerd is.
                ((StateButtonTool)TradToolBarsManager.Tools![naam]).InitializeChecked(true);
            }
        }

        /// <summary>
        /// Each history entry is a one-character prefix followed by a path; prefix 'B' gets the
        /// TRBegroting label and any other prefix gets TRReferentie. The caption is "&amp;" + index
        /// + BStatics.c_Spatie + file name + label, and the item key is the full entry, so
        /// SchrijfHistorie can store the keys back unchanged. Returns true only when an item was
        /// added.
        /// </summary>
        public override bool MaakHistorieToolItem(ListTool mruListTool, string volledigeNaam, int index)
        {
            // Entries of two characters or fewer, meaning a prefix plus at most one character, are
            // rejected without adding an item.
            if (volledigeNaam.Length <= 2)
                return false;

            try
            {
                StringBuilder tekst = new StringBuilder();
                tekst.Append('&');
                tekst.Append(index);
                tekst.Append(BStatics.c_Spatie);
                string naam = volledigeNaam.Substring(1);
                tekst.Append(Path.GetFileName(naam));
                tekst.Append(volledigeNaam[0] == 'B' ? " (" + ProjectResources.TRBegroting + ")" : " (" + ProjectResources.TRReferentie + ")");
                var lti = mruListTool.ListToolItems.Add(volledigeNaam, tekst.ToString());
                lti.DescriptionOnMenu = Path.GetDirectoryName(naam).Replace("&", string.Empty);
                lti.Appearance.Image = Properties.Resources.Nieuw_bestand_32x32;
                lti.Enabled = true;
                return true;
            }
            catch (PathTooLongException exc)
            {
                _logger.LogExceptionWithMessage(exc);
            }
            catch (ArgumentException exc)
            {
                _logger.LogExceptionWithMessage(exc);
            }
            catch (NullReferenceException exc)
            {
                _logger.LogExceptionWithMessage(exc);
            }

            return false;
        }

        /// <summary>
        /// Opslaan van historie bij afsluiten van Trad.Client.
        /// </summary>
        private void SchrijfHistorie()
        {
            // If m_HerstelMruLijstEnContainerTools is set after this check, nothing is written.
            ControlerenMrulijstEnContainerTools();
            if (TradToolBarsManager != null && !m_HerstelMruLijstEnContainerTools)
            {
                int idx, aantal;
                aantal = _lanraVan.HistBstLijstMax.Value ?? 10;
                var mruListTool = (ListTool)TradToolBarsManager.Tools!["Bestand MRUList"];
                // The stored count is the smaller of the cap and the number of menu items; for
                // example, a cap of 10 with 4 items gives 4.
                aantal = Math.Min(aantal, mruListTool.ListToolItems.Count);

                // Defaults to the file-based stores and switches to the SQL Server ones below,
                // mirroring the choice made in MaakMruLijst.
                var mruCountValue = _lanraVan.BegrotingenMRUCount;
                var mruValues = _lanraVan.BegrotingenMRU;

                if (ConfiguratieHelper.IsSqlServerDatabase)
                {
                    mruCountValue = _lanraVan.Sql.BegrotingenMRUCount;
                    mruValues = _lanraVan.Sql.BegrotingenMRU;
                }

                var currentMru = mruValues.GetValues().Select(x => (object)x.Value).ToList();
                // When the stored values already match the menu items in count, content and order,
                // writing is skipped so the settings are not rewritten needlessly.
                if (currentMru.Count == aantal && currentMru.Count == mruListTool.ListToolItems.Count &&
                    mruListTool.ListToolItems.All.Cast<ListToolItem>().Select(x => (object)x.Key).SequenceEqual(currentMru))
                {
                    // Do not update, as everything is precisely the same as it was.
                    return;
                }

                // The count is written first, then all stored values are cleared and rewritten
                // under keys 0, 1, 2 and so on. Invalid entries are skipped without using up an
                // index, so the keys stay consecutive. MaakMruLijst treats any key without a value
                // as empty.
                mruCountValue.SetValue(aantal, "User");
                mruValues.Values.Clear();
                idx = 0;
                foreach (ListToolItem ltiData in mruListTool.ListToolItems)
                {
                    var histItem = ltiData.Key;
                    if (string.IsNullOrEmpty(histItem) || !ValideHistorie(histItem))
                    {
                        continue;
                    }
                    mruValues.AddOrUpdate(MaakHistorieKey(idx), histItem, "User");
                    // Stops once `aantal` entries are written, so the stored list never exceeds
                    // the count set above.
                    if (++idx >= aantal)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the style of each of the six file lists as an integer under the user scope.
        /// Nothing is written when m_WeergaveBestanden is null.
        /// </summary>
        private void SchrijfWeergave()
        {
            if (m_WeergaveBestanden != null)
            {
                _lanraVan.Beheer.BaseListView.SetValue((int)m_WeergaveBestanden._Basis._Weergave, "User");
                _lanraVan.Beheer.BegrotinglijstView.SetValue((int)m_WeergaveBestanden._Begroting._Weergave, "User");
                _lanraVan.Beheer.ReferentielijstView.SetValue((int)m_WeergaveBestanden._Referentie._Weergave, "User");
                _lanraVan.Beheer.ProjectenlijstView.SetValue((int)m_WeergaveBestanden._BucProjecten._Weergave, "User");
                _lanraVan.Beheer.KopvoetlijstView.SetValue((int)m_WeergaveBestanden._Kopvoet._Weergave, "User");
                _lanraVan.Beheer.CodelijstView.SetValue((int)m_WeergaveBestanden._Codelijst._Weergave, "User");
            }
        }

        /// <summary>
        /// Vul BasisView met een lijst van laatst gebruikte bestanden.
        /// </summary>
        private void BasisView_Verversen()
        {
            // Fills the "Nieuw begroting" popup list with files from the Basisbegrotingen
            // location, shown at a fixed 300 by 300 size.
            BucTreeListView listviewNieuw = (BucTreeListView)((PopupControlContainerTool)this.TradToolBarsManager.Tools!["Nieuw begroting"]).Control;
            listviewNieuw.Size = new Size(300, 300);

            IDirectoryLijst directorylijst = null;
            var location = _lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Basisbegrotingen) ?? string.Empty;
            // Access is checked before the list is built. Without access a TRA0032 message is
            // shown, and the list object is still displayed but never refreshed.
            var heeftToegang = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType).IsGebruikerGeautoriseerdVoorMap(location, EMapContext.Basis);
            try
            {
                directorylijst = new BegrotingenLijst(location, EMapContext.Basis, "*");
                if (heeftToegang)
                {
                    directorylijst.Verversen();
                }
                else
                {
                    string context = BrinkDirectory.MapContextAlsTitel(EMapContext.Basis);
                    string fout = string.Format(ProjectResources.TRA0032, context, location);
                    ToonMelding(fout);
                }
            }
            catch (DbException exc)
            {
                _logger.LogExceptionWithMessage(exc);
                if (exc is DirectoryBestaatNietException)
                {
                    ToonMelding(exc.Message + ": " + location);
                }
            }
            
            if (directorylijst is null)
            {
                return;
            }

            listviewNieuw.TonenBestanden(directorylijst);
            // Restores the stored list style, defaulting to 0, and reselects the stored default
            // basis item, defaulting to an empty name.
            var view = _lanraVan.Beheer.BaseListView.Value ?? 0;
            listviewNieuw._Weergave = (UltraListViewStyle)view;
            listviewNieuw.SelecteerItem(_lanraVan.Beheer.DefaultBasis.Value ?? string.Empty);
        }

        /// <summary>
        /// Creates a new estimate from the standard template or from the chosen file, always
        /// passing a null basis estimate.
        /// </summary>
        private void BasisView_NieuwBestand(object sender, OpenenEventArgs e)
        {
            IBegroting basisBgr = null;
            IBegrotingDb bgrNieuw = e.StandaardSjabloon ? _tradBasis.MaakNieuweBegroting(basisBgr, true) : _tradBasis.MaakNieuweBegroting(basisBgr, e.Bestandsnaam);
            var wijzigBasislijst = (BucTreeListView)sender;
            // The selected item text and the list style are stored before the result is checked,
            // so the user's choice persists even when creation fails. A selected item must exist
            // here.
            _lanraVan.Beheer.DefaultBasis.SetValue(wijzigBasislijst._GeselecteerdItem!.Text, "User");
            _lanraVan.Beheer.BaseListView.SetValue((int)wijzigBasislijst._Weergave, "User");

            if (bgrNieuw == null)
            {
                return;
            }

            // An outdated basis estimate only produces a warning and is not opened.
            if (bgrNieuw._Verouderd)
            {
                ToonMelding(ProjectResources.TRVerouderdeBasisBgr, EMessageBoxIcon.Warning);
                return;
            }

            // The new estimate is read and closed in this order before the open service reopens it
            // with the Normaal and Nieuw modes combined.
            bgrNieuw.Inlezen(false);
            bgrNieuw.Sluiten();
            BGridChild.EBestandMode openMode = BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.Nieuw;
            _openBestandService.OpenTradBegroting(ref bgrNieuw, openMode, laatZien: true);
        }
        
        //this would normally be an override of Onload, but the Main window is show from code after the constructor of the class
        //therefore OnLoad is never called... found the window being shown event which is basicly the same
        //only difference is that it is called earlier (before the ON_Load)... anyway ok.
        protected override async void OnShown(EventArgs e)
        {
            // base.OnShown runs inside OnShownAsync before its first await, so Shown event
            // handlers still run synchronously within this call.
            await OnShownAsync(e);
        }
        
        private async Task OnShownAsync(EventArgs e)
        {
            base.OnShown(e);

            //the code below must be called after the form is visible and the construction has taken place because of the mdi's and wubs activation

            if (this.IsInDesignMode())
            {
                return;
            }
            // For an account name such as "DOMAIN\name", only "name" is shown. A name without a
            // backslash is shown whole, and an empty name falls back to TRA015106. The result goes
            // to status bar slot 6.
            string logingebruiker = WindowsIdentity.GetCurrent().Name;
            string gebruiker = ProjectResources.TRA015106; // controleerGebruiker, onbekend
            int positieSlash = logingebruiker.IndexOf('\\');
            if (positieSlash >= 0)
            {
                gebruiker = logingebruiker.Substring(positieSlash + 1);
            }
            else if (!string.IsNullOrEmpty(logingebruiker))
            {
                gebruiker = logingebruiker;
            }
            _bucStatusbar.StatusbarMsg(gebruiker, 6);

            LoadClientDockingManager();
            // The backstage view is always built because the rest of the load needs it (an opened
            // estimate's first tool click restores the backstage tools from it); it is only
            // made visible when nothing was opened automatically.
            await MaakBackStageView(EBackStageTab.Beheer); //we need this for the rest of the load, but make it not visible
            bool heeftReferentieGeopend = false;
            bool heeftBegrotingGeopend = false;
            bool autoOpenBeheer = false;
            bool automatischGeopend = false;
            // Command-line arguments take precedence: when they are handled, the automatic
            // reopening of last-used files is skipped entirely.
            if (VerwerkCommandLineArgs(_applicatie.CommandLineArgs))
            {
                automatischGeopend = true;
            }
            else
            {
                // When unset, automatic reopening of the estimate and the reference is off, and
                // opening on the Beheer tab is on.
                var autoOpenBgr = _lanraVan.HistBstAutoOpenBgr.Value ?? false;
                var autoOpenRef = _lanraVan.HistBstAutoOpenRef.Value ?? false;
                autoOpenBeheer = _lanraVan.HistBstAutoOpenBeheer.Value ?? true;
                // The last estimate and reference are read from the SQL Server store when
                // DatabaseType is MicrosoftSqlServer, and from the file-based store otherwise.
                string lastBgr = _lanraVan.DatabaseType.Value == BrinkDatabaseType.MicrosoftSqlServer ? _lanraVan.Sql.LastBegroting.Value : _lanraVan.LastBegroting.Value;
                string lastRef = _lanraVan.DatabaseType.Value == BrinkDatabaseType.MicrosoftSqlServer ? _lanraVan.Sql.LastReferentieBegroting.Value : _lanraVan.LastReferentieBegroting.Value;
                // The last estimate opens writable and the last reference opens read-only. Each
                // counts as opened automatically only when both returned flags are true. A failed
                // authorization shows a message and skips that file.
                if (autoOpenBgr && !string.IsNullOrEmpty(lastBgr) && IsGebruikerGeautoriseerdVoorBegroting(lastBgr, EMapContext.Begroting, toonMelding: true))
                {
                    (bool BegrotingOpen, heeftBegrotingGeopend) = _openBestandService.OpenTradBegroting(lastBgr, alleenLezen: false);
                    if (BegrotingOpen && heeftBegrotingGeopend) automatischGeopend = true;
                }
                if (autoOpenRef && !string.IsNullOrEmpty(lastRef) && IsGebruikerGeautoriseerdVoorBegroting(lastRef, EMapContext.Referentie, toonMelding: true))
                {
                    (bool ReferentieOpen, heeftReferentieGeopend) = _openBestandService.OpenTradBegroting(lastRef, alleenLezen: true);
                    if (ReferentieOpen && heeftReferentieGeopend) automatischGeopend = true;
                }
            }

            // The backstage view is shown only when nothing was opened, on the Beheer tab or
            // otherwise Geschiedenis. On the command-line path autoOpenBeheer stays false, but
            // there automatischGeopend is already true.
            if (!automatischGeopend)
            {
                var autoTab = autoOpenBeheer ? EBackStageTab.Beheer : EBackStageTab.Geschiedenis;
                ToonBackStageView(autoTab, bijOpstarten: true);
            }

            MeldEventueleReservekopieen();
            ZetModulesInMenu();
            // The login is awaited before the sign-in status is displayed.
            await _brinkSwbProvider.LoginAsync();
            ToonB2CInlogstatus();
        }

        /// <summary>
        /// Runs only for file-based databases. A missing Reservekopieen location throws
        /// ConfigurationErrorsException. A message naming the folder appears when any file in it is
        /// an estimate document with the ".xtb" extension.
        /// </summary>
        private void MeldEventueleReservekopieen()
        {
            if (ConfiguratieHelper.DefaultDatabaseType != BrinkDatabaseType.FileBased)
                return;

            string map = _lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Reservekopieen) ?? throw new ConfigurationErrorsException("LocationReservekopieen is null");
            var kopieen = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType).MapBestanden(map);
            if (kopieen.Exists(bestand => BegrotingDb.IsBegrotingdocument(bestand, ".xtb")))
            {
                MessageDlg.Show(this, string.Format(ProjectResources.TRE7126, map), ProjectResources.Reservekopieen);
            }
        }

        /// <summary>
        /// Derives the folder from the estimate path and asks the resolved IMap whether the user
        /// may use it in the given context. When denied and toonMelding is true, TRA0032 is shown
        /// with the file name without its extension and the folder. Returns true unless access is
        /// denied.
        /// </summary>
        public bool IsGebruikerGeautoriseerdVoorBegroting(string bgr, EMapContext mapContext, bool toonMelding)
        {
            var isGeautoriseerd = true;

            string mapnaam = _fileUtilities.GeefMapNaam(bgr, ConfiguratieHelper.IsSqlServerDatabase);
            IMap map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
            if (!map.IsGebruikerGeautoriseerdVoorMap(mapnaam, mapContext))
            {
                isGeautoriseerd = false;
                if (toonMelding)
                {
                    string file = Path.GetFileNameWithoutExtension(bgr);
                    string fout = string.Format(ProjectResources.TRA0032, file, mapnaam);
                    ToonMelding(fout);
                }
            }
            
            return isGeautoriseerd;
        }

        /// <summary>
        /// Static, so the setting is shared by every TradClient instance.
        /// </summary>
        internal static EProjectModuleInstelling s_ProjectModuleGebruiken { get; set; }

        public static bool ProjectModuleGebruiken()
        {
            return s_ProjectModuleGebruiken == EProjectModuleInstelling.Gebruiken;
        }

        /// <summary>
        /// The project module applies only when the database is SQL Server, the license includes
        /// the project module, and the static setting is Gebruiken.
        /// </summary>
        public bool ProjectModuleToepassen()
        {
            bool gebruiken = false;
            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                gebruiken = _licenseProvider.HeeftModuleProject() && TradClient.ProjectModuleGebruiken();
            }
            return gebruiken;
        }

        /// <summary>
        /// When the project module does not apply, SetMenuStatus is called with false for both the
        /// "Als Project" and "Project" menu entries.
        /// </summary>
        private void ZetModulesInMenu()
        {
            if (!ProjectModuleToepassen())
            {
                SetMenuStatus("Als Project", false);
                SetMenuStatus("Project", false);
            }
        }

        /// <summary>
        /// Runs after OnClosing has cleared m_HerstelMruLijstEnContainerTools. It saves the status
        /// bar state with the application version, then the history and the list styles.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            //settings opslaan voor migratie
            base.OnClosed(e);

            m_BucStatusBar?.SchrijfStatus(m_StatusBarInfo, _applicatie.ApplicatieVersie);

            SchrijfHistorie();
            SchrijfWeergave();
        }

        /// <summary>
        /// The cleanup runs only when neither the base class nor a handler cancelled the close.
        /// Clearing the flag here lets SchrijfHistorie in OnClosed write the history unless the
        /// later check sets it again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                m_HerstelMruLijstEnContainerTools = false;
                if (this.SaveToolbar)
                {
                    this.SaveToolbars();
                }
                BTradRefChild.AfsluitenAlleBimsessies();
                FileLocksVrijgeven();
                _licentieActivatie.ActivatieVrijgeven();
                ISingleInstance si = IoC.Resolve<ISingleInstance>();
                si.Detach();
                // Removing a newly created delegate for the same target and method unsubscribes
                // the earlier one, because delegates compare equal by target and method.
                si.NewInstanceDetected -= new EventHandler<NewInstanceEventArgs>(si.HandleNewInstance);
            }
        }

        /// <summary>
        /// When _DigitizerForm is set, the active MDI child is marked active if it is a
        /// BTradRefChild. The application title is refreshed on every activation.
        /// </summary>
        private void TradClient_Activated(object sender, EventArgs e)
        {
            if (_DigitizerForm != null)
            {
                (ActiveMdiChild as BTradRefChild)?.ZetActief();
            }

            ToonApplicatieTitel(false);
        }
    }
}
