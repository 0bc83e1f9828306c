/*
 * Keeps the main window's ribbon and back-stage view in step with whichever MDI child is active,
 * and handles the File and Help menu actions. On each activation the active child is cached in
 * typed fields by its kind, and those fields then decide which ribbon tabs show and how the toggle
 * buttons are checked. The save-as methods get a server folder and name, mostly from a dialog,
 * pass them to the budget database, then refresh the management views and report any error. The
 * print routines hook a BPrintDoc onto the shared BChild print document only for the length of one
 * print run. The menu handlers log any exception and show it through ToonMenuExceptionMelding.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.Licentie;
using TalviNix.UI.Modulen.Project;
using TalviNix.UI.Programma.Info;
using TalviNix.UI.Programma.Info.Model;
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.Programma
{
    public partial class TradClient : BClient, IDockableForm, ITradClient
    {
        /// <summary>
        /// Each field gets the active child only when it is of that field's type, and null
        /// otherwise. The rest of the method picks tabs and buttons by testing which fields are
        /// set. With no active child, all five fields become null.
        /// </summary>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            m_ActiefTradRefChild = this.ActiveMdiChild as BTradRefChild;
            m_ActiefTradBegrChild = this.ActiveMdiChild as BTradBegrChild;
            m_ActiefTradProjectChild = this.ActiveMdiChild as BTradProjectChild;
            m_ActiefKopVoetChild = this.ActiveMdiChild as BKopVoetChild;
            m_ActiefCodelijstChild = this.ActiveMdiChild as BCodeBeheerChild;

            if (m_ActiefTradBegrChild != null)
            {
                // The title is refreshed when this window is resized, through
                // M_ActiefTradBegrChild_SizeChanged.
                m_ActiefTradBegrChild.SizeChanged += M_ActiefTradBegrChild_SizeChanged;
            }

            // The window that becomes active is the budget the tools work on, as its Enter
            // registers it (ZetContextMenufuncties); Mono raises no Enter for an activated MDI child.
            if (m_ActiefTradRefChild != null)
            {
                _actieveBegrotingContext.Registreer(m_ActiefTradRefChild);
            }

            base.OnMdiChildActivate(e);
            // Cleared on every activation change, whether or not a child is still open.
            _achtermenuService.AchterMenuActie = false;

            if (this.ActiveMdiChild == null)
            {
                //- Geen MDI childs (begroting, project) meer geopend
                TradToolBarsManager.Ribbon.Tabs["RibbonTabStart"].Visible = true;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabInvoegen"].Visible = true;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabBewerken"].Visible = true;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabControleren"].Visible = true;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabBeeld"].Visible = true;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabInstallatie"].Visible = false;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabKopvoet"].Visible = false;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabCodelijst"].Visible = false;
                TradToolBarsManager.Ribbon.Tabs["RibbonTabProject"].Visible = false;

                // An unset setting counts as true, so the Beheer tab opens unless the setting is
                // explicitly false, in which case Openen is shown.
                if (_lanraVan.HistBstAutoOpenBeheer.Value ?? true)
                {
                    ToonBackStageView(EBackStageTab.Beheer, false);
                }
                else
                {
                    ToonBackStageView(EBackStageTab.Openen, false);
                }
            }
            else
            {
                // The toggle buttons copy the state of the reference window just activated.
                // InitializeChecked sets the checked state without raising the tool's click event,
                // so the panes are not toggled again. For example, OrgWeergave "Middelen" checks
                // only Middelen among the three view buttons. DigitaalMeten reads a static
                // property, so its state is the same for every reference window.
                if (m_ActiefTradRefChild != null)
                {
                    ((StateButtonTool)TradToolBarsManager.Tools["Boomstructuur"]).InitializeChecked(m_ActiefTradRefChild.OrgTreeVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Regeltotalen"]).InitializeChecked(m_ActiefTradRefChild.RegelTotalenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Regelvenster"]).InitializeChecked(m_ActiefTradRefChild.RegelVensterVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Klassiek"]).InitializeChecked(m_ActiefTradRefChild.OrgWeergave == "Klassiek");
                    ((StateButtonTool)TradToolBarsManager.Tools["Begrotingsblad"]).InitializeChecked(m_ActiefTradRefChild.OrgWeergave == "Begrotingsblad");
                    ((StateButtonTool)TradToolBarsManager.Tools["Middelen"]).InitializeChecked(m_ActiefTradRefChild.OrgWeergave == "Middelen");
                    ((StateButtonTool)TradToolBarsManager.Tools["DigitaalMeten"]).InitializeChecked(BTradRefChild.IxtavoMetenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Invoegen 2BA"]).InitializeChecked(m_ActiefTradRefChild.Browser2BAVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Zoekboom kostendatabase"]).InitializeChecked(m_ActiefTradRefChild.KostenDatabaseOnlineVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Zoekboom element"]).InitializeChecked(m_ActiefTradRefChild.ZoekboomElementenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Zoekboom middelen"]).InitializeChecked(m_ActiefTradRefChild.ZoekboomMiddelenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Zoekboom prijzen"]).InitializeChecked(m_ActiefTradRefChild.ZoekboomPrijzenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Leverancier prijzenboek"]).InitializeChecked(m_ActiefTradRefChild.ZoekboomLevPrijzenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Logboek"]).InitializeChecked(m_ActiefTradRefChild.LogboekVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Langtekstvenster"]).InitializeChecked(m_ActiefTradRefChild.LangtekstVensterVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Werkbalk zoek"]).InitializeChecked(m_ActiefTradRefChild.ZoekenVisible);
                    ((StateButtonTool)TradToolBarsManager.Tools["Kolom vast"]).InitializeChecked(m_ActiefTradRefChild.KolomVast);
                }
                else if (m_ActiefTradProjectChild != null)
                {
                    ((StateButtonTool)TradToolBarsManager.Tools["Logboek"]).InitializeChecked(m_ActiefTradProjectChild._LogboekVisible);
                }

                // For a project child, Project and Offertespiegel are exclusive.
                // _OffertespiegelVisible true shows Offertespiegel and hides Project, and false
                // does the reverse.
                TradToolBarsManager.Ribbon.Tabs["RibbonTabKopvoet"].Visible = (m_ActiefKopVoetChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabCodelijst"].Visible = (m_ActiefCodelijstChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabProject"].Visible = (m_ActiefTradProjectChild != null && !m_ActiefTradProjectChild._OffertespiegelVisible);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabOffertespiegel"].Visible = (m_ActiefTradProjectChild != null && m_ActiefTradProjectChild._OffertespiegelVisible);

                // The five main editing tabs show only for a reference window. Installatie also
                // needs the application to be the installation version.
                TradToolBarsManager.Ribbon.Tabs["RibbonTabStart"].Visible = (m_ActiefTradRefChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabInvoegen"].Visible = (m_ActiefTradRefChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabBewerken"].Visible = (m_ActiefTradRefChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabControleren"].Visible = (m_ActiefTradRefChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabBeeld"].Visible = (m_ActiefTradRefChild != null);
                TradToolBarsManager.Ribbon.Tabs["RibbonTabInstallatie"].Visible = m_ActiefTradRefChild != null && _applicatie.IsInstallatieVersie;

                // When nothing is selected and the list has entries, the first entry is chosen. An
                // empty list leaves the index at -1.
                if (TradToolBarsManager.Tools["Selecteer filter"] is ComboBoxTool filtercombo)
                {
                    if (filtercombo.SelectedIndex == -1 && filtercombo.ValueList.ValueListItems.Count > 0)
                    {
                        filtercombo.SelectedIndex = 0;
                    }
                }
            }

            // Runs after every tab has been set, with the raw active child and the three typed
            // fields, which may be null. The title is then redrawn for the new state.
            _achtermenuService.ZetAchtermenuAanUit(this.ActiveMdiChild, m_ActiefTradRefChild, m_ActiefTradProjectChild, m_ActiefTradBegrChild, ToolbarsManager);
            ToonApplicatieTitel(false);
        }

        private void M_ActiefTradBegrChild_SizeChanged(object sender, EventArgs e)
        {
            ToonApplicatieTitel(false); // Aantal weergegeven pagina's kan veranderen op moment dat frame wordt vergroot
        }

        /// <summary>
        /// With an empty locatie, the user picks a server folder in a dialog preset with the
        /// budget's name. Cancel returns false. An empty choice returns false and leaves locatie
        /// empty, because it is written back before the check. A non-empty locatie skips the dialog
        /// entirely.
        /// </summary>
        public bool OpslaanNieuwAlsBegrotingServer(IBegroting begroting, string opschrift, ref string locatie)
        {
            string begrotingnaam = begroting._Naam;
            if (string.IsNullOrEmpty(locatie))
            {
                using BServerMapBgrDlgMetIcon browsedlg = GeefServerMapDlg(begrotingnaam);
                browsedlg._Title = opschrift;
                // The name is not validated here; only the chosen location is used.
                browsedlg.NaamControleren = false;
                if (browsedlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                locatie = browsedlg._Locatie;

                if (string.IsNullOrEmpty(locatie))
                {
                    return false;
                }
            }

            using var zandloper = new BZandloper();
            // The instance is thrown away. Constructing it with the budget and location is the
            // only work done, inside the BZandloper scope, and reaching this line returns true.
            _ = new BegrotingMSSQLServer(begroting, locatie);
            return true;
        }

        /// <summary>
        /// Shows the dialog; same as the next overload with dialoog true.
        /// </summary>
        public bool OpslaanAlsBegrotingServer(string dlgOpschrift, BgrOpslaan bgrOpslaan, IBegrotingDb bgrDb, ref BGridChild.EBestandMode bstmode)
        {
            return OpslaanAlsBegrotingServer(dlgOpschrift, bgrOpslaan, bgrDb, ref bstmode, true);
        }

        /// <summary>
        /// Passes an empty preset name to the full overload.
        /// </summary>
        public bool OpslaanAlsBegrotingServer(string dlgOpschrift, BgrOpslaan bgrOpslaan, IBegrotingDb bgrDb, ref BGridChild.EBestandMode bstmode, bool dialoog)
        {
            return OpslaanAlsBegrotingServer(dlgOpschrift, bgrOpslaan, bgrDb, ref bstmode, dialoog, string.Empty);
        }

        /// <summary>
        /// Returns false at once when the database holds no budget. The dialog object is always
        /// created, because its default _Locatie and _Naam serve as the target when dialoog is
        /// false. When shown, only OK replaces them with the user's choice. Cancel leaves
        /// dlgResultaat not OK, so nothing is saved and false is returned.
        /// </summary>
        public bool OpslaanAlsBegrotingServer(string dlgOpschrift, BgrOpslaan bgrOpslaan, IBegrotingDb bgrDb, ref BGridChild.EBestandMode bstmode, bool dialoog, string inpnaam)
        {
            if (bgrDb._Begroting == null)
            {
                return false;
            }

            bool result = false;

            BServerMapBgrDlgMetIcon xBrowseDlg = GeefServerMapDlg(inpnaam);
            string xDirectory = xBrowseDlg._Locatie;
            string xBstNaam = xBrowseDlg._Naam;
            xBrowseDlg._Title = dlgOpschrift;

            DialogResult dlgResultaat = DialogResult.OK;

            if (dialoog)
            {
                dlgResultaat = xBrowseDlg.ShowDialog(this);
                if (dlgResultaat == DialogResult.OK)
                {
                    xDirectory = xBrowseDlg._Locatie;
                    xBstNaam = xBrowseDlg._Naam;
                }
            }

            // The folder and name were already copied to locals, so the dialog can be released
            // before saving.
            xBrowseDlg.Dispose();

            if (dlgResultaat == DialogResult.OK)
            {
                string xFout = null;
                string xOudeLocatie = null;

                using (var zandloper = new BZandloper())
                {
                    // An empty folder gives an error message and returns false before anything is
                    // written.
                    if (xDirectory.Length == 0)
                    {
                        ToonMelding(ProjectResources.TRA015107, EMessageBoxIcon.Error);
                        return false;
                    }

                    if (dialoog)
                    {
                        // Registreer startpad alleen bij interactief Opslaan In
                        if (_lanraVan.HistorieBegrotingReferentieDirSave.Value ?? false)
                        {
                            RegistreerStartPad("BgrPad", "BgrPad");
                        }
                    }

                    // Taken before saving, so the old folder's view can be refreshed afterwards
                    // and compared with the new parent.
                    xOudeLocatie = bgrDb.GeefParentLocatie();

                    try
                    {
                        // Without the dialog, the file keeps the budget's current name instead of
                        // the dialog's default.
                        if (!dialoog)
                        {
                            xBstNaam = bgrDb._Begroting._Naam;
                        }

                        string xLocation = System.IO.Path.Combine(xDirectory, xBstNaam);

                        // Except for ZelfdeNaam, the budget is renamed before saving. ZelfdeNaam
                        // saves under the old name and renames only after the save has succeeded.
                        if (bgrOpslaan.Mode != EBgrOpslaan.ZelfdeNaam)
                        {
                            bgrDb._Begroting._Naam = xBstNaam;
                        }

                        // Bit test on the mode flags: without Nieuw, OpslaanAls runs with Sluiten
                        // forced to false. With Nieuw set, for example Nieuw combined with another
                        // flag, OpslaanAlsNieuw runs and the caller's Sluiten value stays.
                        if ((bstmode & BGridChild.EBestandMode.Nieuw) == 0)
                        {
                            bgrOpslaan.Sluiten = false;
                            bgrDb.OpslaanAls(xLocation, bgrOpslaan);
                        }
                        else
                        {
                            bgrDb.OpslaanAlsNieuw(xLocation, bgrOpslaan);
                        }

                        // Reached only when the save call did not throw.
                        result = true;

                        // kan bijv. nodig zijn bij "Opslaan > Nieuw": naam blijft betrokken bij de nieuwe "parent"
                        if (bgrOpslaan.Mode == EBgrOpslaan.ZelfdeNaam)
                        {
                            bgrDb._Begroting._Naam = xBstNaam;
                        }

                        // na xAlsZelfde, xInNieuw
                        if (bgrOpslaan.Mode == EBgrOpslaan.Rates)
                        {
                            // Ivm instappen zonder fouten in Rates module
                            bgrDb._Begroting._Stu.LeesStructuurRegels();
                        }
                    }
                    catch (TalviNix.Data.Exceptions.BgrBladFunctieOnbekendException ex)
                    {
                        // Catch order matters. An unknown-function error shows its own message,
                        // and an IOException shows a fixed resource text. Every other exception is
                        // first checked for SQL Server lock or timeout.
                        _logger.LogExceptionWithMessage(ex);
                        xFout = ex.Message;
                    }
                    catch (IOException ioEx)
                    {
                        _logger.LogExceptionWithMessage(ioEx);
                        xFout = ProjectResources.TRD16191921;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogExceptionWithMessage(ex);

                        // A lock or timeout shows a warning and returns false straight away,
                        // skipping the refresh and the later error box.
                        if ((ex is Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException) || (ex is Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException))
                        {
                            MessageBox.Show(ex.Message, ProjectResources.TRA0094, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        xFout = ex.Message;
                    }

                    // Success path: the mode goes back to Normaal, which clears the Nieuw flag. If
                    // the budget is being closed, its new location is stored as the last budget,
                    // in the SQL or the file setting depending on configuration.
                    if (xFout == null)
                    {
                        bstmode = BGridChild.EBestandMode.Normaal;
                        if (bgrOpslaan.Sluiten)
                        {
                            if (TalviNix.Configuratie.ConfiguratieHelper.IsSqlServerDatabase)
                            {
                                _lanraVan.Sql.LastBegroting.SetValue(bgrDb.GeefLocatie());
                            }
                            else
                            {
                                _lanraVan.LastBegroting.SetValue(bgrDb.GeefLocatie());
                            }
                        }

                        // The old folder's file list is always refreshed. The new parent's status
                        // is refreshed only when it differs from the old one. A file-based setup
                        // also refreshes the status of the general budgets location.
                        VerversBeheer(BClient.EBeheerVerversen.Bestand, xOudeLocatie);
                        if (xOudeLocatie != bgrDb.GeefParentLocatie())
                        {
                            VerversBeheer(BClient.EBeheerVerversen.Status, bgrDb.GeefParentLocatie());
                        }

                        if (!TalviNix.Configuratie.ConfiguratieHelper.IsSqlServerDatabase)
                        {
                            VerversBeheer(BClient.EBeheerVerversen.Status, _lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Begrotingen));
                        }
                    }
                }

                // Shown after the BZandloper scope has ended, with the fixed prefix followed by
                // the collected message.
                if (xFout != null)
                {
                    MessageBox.Show(ProjectResources.TRD12197 + xFout, dlgOpschrift, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return result;
        }
        /// <summary>
        /// Begroting tafelversie nieuw
        /// </summary>
        private void CmBstNieuwBegrotingClick(object sender)
        {
            // Any failure is logged and reported against the menu item that raised it; the same
            // pattern is used by the handlers below.
            try
            {
                MaakNieuweBegroting(null);

            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }

        }
        /// <summary>
        /// Project tafelversie nieuw
        /// </summary>
        private void CmBstNieuwProjectClick(object sender)
        {
            try
            {
                // The new project goes under the configured projects location.
                var location = _lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Projecten);
                MaakNieuwProject(location, true);
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }
        /// <summary>
        /// Begroting tafelversie openen
        /// </summary>
        private void CmBstOpenBegrotingClick(object sender)
        {
            try
            {
                // A database exception shows only the fixed message TRA0108 and is not logged. It
                // is caught before the general handler, which logs.
                _openBestandService.OpenTradBegroting(false, true, altdlgtitel: string.Empty);
            }
            catch (Data.Exceptions.DbException)
            {
                ToonMelding(ProjectResources.TRA0108);
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }
        /// <summary>
        /// Project tafelversie openen
        /// </summary>
        private void CmBstOpenProjectClick(object sender)
        {
            try
            {
                OpenProject();
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }
        private void CmBstOpenReferentieClick(object sender)
        {
            try
            {
                // Failures are logged and shown like in the other menu handlers.
                _openBestandService.OpenReferentieBegroting(true);
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }

        /// <summary>
        /// The local functions assemble the InfoModel, and the dialog is shown through
        /// _infoPresenter. The version keeps only the text before the first "-", so "5.2.1-beta"
        /// becomes "5.2.1". The date is the executable's last write time in the current culture's
        /// short format.
        /// </summary>
        protected void CmHlpInfoClick(object sender)
        {
            InfoModel InfoConfiguration()
                => new InfoModel
                {
                    ProductNaam = _applicatie.Naam,
                    ProductUrl = "www.vendor.example/product",
                    ProductVersie = Application.ProductVersion.Split("-", StringSplitOptions.None)[0],
                    ProductVersieDatum = System.IO.File.GetLastWriteTime(Application.ExecutablePath).ToShortDateString(),
                    PackagingAndPricingNaam = _brinkSwbBeheer.LeesPackagingAndPricingNaam(),
                    ProductIsDemoVersie = IsProductDemoVersie(),
                    LicentieHouder = OphalenLicentieHouder(),
                    HelpdeskAdres1 = "Voorbeeldgebouw",
                    HelpdeskAdres2 = "Voorbeeldstraat 1",
                    HelpdeskAdres3 = "1000 AA  Voorbeeldstad",
                    HelpdeskEmail = "helpdesk@vendor.example",
                    HelpdeskTelefoon = "0800 - 000 00 00",
                    HelpdeskUrl = "www.vendor.example",
                    Userfolder = _applicatie.UserFolder,
                    Copyrights = GetCopyright(),
                    SessionId = _applicatie.SessionId,
                };

            string GetCopyright()
            {
                foreach (var attr in Assembly.GetExecutingAssembly().GetCustomAttributes(false))
                {
                    if (attr is AssemblyCopyrightAttribute at)
                    {
                        return at.Copyright;
                    }
                }
                return string.Empty;
            }

            bool IsProductDemoVersie()
            {
                // An empty module string from _brinkSwbBeheer marks the demo version.
                return _brinkSwbBeheer.LeesModule() == "";
            }

            // For a licensed product, builds the customer name line, an address line only when one
            // is filled in, then postcode and place on one last line with no trailing newline. The
            // demo version gets the resource text instead.
            string OphalenLicentieHouder()
            {
                if (!IsProductDemoVersie())
                {
                    var licentieHouderGegevens = new StringBuilder();
                    licentieHouderGegevens.AppendLine(_brinkSwbBeheer.KlantNaam);
                    if (!string.IsNullOrEmpty(_crmService.KlantAdres))
                    {
                        licentieHouderGegevens.AppendLine(_crmService.KlantAdres);
                    }
                    licentieHouderGegevens.Append(_crmService.KlantPostcode);
                    licentieHouderGegevens.Append(new string(' ', 2)); //twee spaties tussen postcode en plaats
                    licentieHouderGegevens.Append(_crmService.KlantPlaats);
                    return licentieHouderGegevens.ToString();
                }
                else
                {
                    return ProjectResources.TRDemoVersie;
                }
            }

            try
            {
                // InfoConfiguration runs inside the try, so errors while collecting the model are
                // caught as well.
                _infoPresenter.ShowDialog(this, InfoConfiguration());
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }

        /// <summary>
        /// The log table comes from the active reference window only when its active control is a
        /// BucLogboek. m_Logboek is used only when no reference window is active. If neither gives
        /// a table, an empty BLogboekTabel lets the print run proceed anyway.
        /// </summary>
        private void CmLogboekAfdrukken()
        {
            try
            {
                IROTabel? tab = null;
                var info = m_ActiefTradRefChild;
                if (info != null)
                {
                    //- Interactief Logboek (via besturingselement BucLogboek op installatieblad)
                    if (info._ActieveUserControl is BucLogboek logboek)
                    {
                        tab = logboek.GeefTabel();
                    }
                }
                else if (m_Logboek != null)
                {
                    tab = m_Logboek.GeefTabel();
                }
                if (tab == null)
                {
                    tab = new BLogboekTabel(); // dummy tabel eigenlijk
                }
                // The print document and dialog are shared statics on BChild, so they are prepared
                // before use.
                BChild.MaakPrinterStatics();
                BChild._PrintDocument.DocumentName = ProjectResources.TRD16191911;
                var lAfdrukDoc = new BPrintDoc(tab, this);
                lAfdrukDoc._PrintUitlijnenPagina = true;
                lAfdrukDoc._StandaardKopRegel = BChild._PrintDocument.DocumentName;
                lAfdrukDoc._Document = ProjectResources.TRD16191911;
                lAfdrukDoc._PrintDialog = BChild._PrintDialog;
                lAfdrukDoc._OpmaakNaam = "printlijst";
                // The handlers are attached for this run only and detached right after
                // AlgAfdrukken. A later print of the shared document will therefore not call this
                // BPrintDoc too.
                var xBeginPrint = new PrintEventHandler(lAfdrukDoc.BijBeginPrint);
                var xPrintPage = new PrintPageEventHandler(lAfdrukDoc.BijPrintPage);
                BChild._PrintDocument.BeginPrint += xBeginPrint;
                BChild._PrintDocument.PrintPage += xPrintPage;
                BChild.AlgAfdrukken(BPrintDoc.AfdrukType.Printer, lAfdrukDoc, false);
                BChild._PrintDocument.BeginPrint -= xBeginPrint;
                BChild._PrintDocument.PrintPage -= xPrintPage;
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(this, exc); ;
            }
        }
        /// <summary>
        /// Prints the file list of the chosen management view. Enum values other than Begroting,
        /// Referentie and Basis leave bestanden null and return without printing, as does a missing
        /// view or table.
        /// </summary>
        private void CmMapOverzichtAfdrukken(BucBeheerWeergave.EWeergaveLijst overzichtstype)
        {
            try
            {
                if (m_WeergaveBestanden == null) return;
                BucBeheerBestanden bestanden = null;
                switch (overzichtstype)
                {
                    case BucBeheerWeergave.EWeergaveLijst.Begroting:
                        bestanden = m_WeergaveBestanden._Begroting;
                        break;
                    case BucBeheerWeergave.EWeergaveLijst.Referentie:
                        bestanden = m_WeergaveBestanden._Referentie;
                        break;
                    case BucBeheerWeergave.EWeergaveLijst.Basis:
                        bestanden = m_WeergaveBestanden._Basis;
                        break;
                }

                if (bestanden == null) return;

                // Update table ivm tijdelijke bestanden xxx/Temp die tijdens
                // openen/dockable werden aangemaakt/opgeruimd
                m_WeergaveBestanden.Verversen(overzichtstype);

                IROTabel tab = bestanden.GeefTabel();
                // The folder path is used as the document name, the standard header and the
                // document caption.
                string xCaption = bestanden._Directory;
                if (tab == null) return;

                BChild.MaakPrinterStatics();
                BChild._PrintDocument.DocumentName = xCaption;
                var afdrukDoc = new BPrintDoc(tab, this);
                afdrukDoc._PrintUitlijnenPagina = true;
                afdrukDoc._StandaardKopRegel = BChild._PrintDocument.DocumentName;
                afdrukDoc._Document = xCaption;
                afdrukDoc._PrintDialog = BChild._PrintDialog;
                afdrukDoc._OpmaakNaam = "printlijst";
                // As in CmLogboekAfdrukken, the handlers stay on the shared print document only
                // during this one print call.
                var xBeginPrint = new PrintEventHandler(afdrukDoc.BijBeginPrint);
                var xPrintPage = new PrintPageEventHandler(afdrukDoc.BijPrintPage);
                BChild._PrintDocument.BeginPrint += xBeginPrint;
                BChild._PrintDocument.PrintPage += xPrintPage;
                BChild.AlgAfdrukken(BPrintDoc.AfdrukType.Printer, afdrukDoc, false);
                BChild._PrintDocument.BeginPrint -= xBeginPrint;
                BChild._PrintDocument.PrintPage -= xPrintPage;
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(this, exc);
            }
        }


        #region Properties

        /// <summary>
        /// Null whenever the active child is not a budget window, as set in OnMdiChildActivate.
        /// </summary>
        public BTradBegrChild ActiefTradBegrChild => m_ActiefTradBegrChild;

        /// <summary>
        /// While this stays null, CmMapOverzichtAfdrukken returns without printing.
        /// </summary>
        internal BucBeheerWeergave m_WeergaveBestanden { get; set; } = null;

        public bool SaveToolbar { get; set; } = true;
        #endregion
    }
}
