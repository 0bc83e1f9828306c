/*
 * Builds the main window's management popups, account menu, status bar and dialogs, and keeps them
 * in step with configuration changes. MaakBeheerBegrotingView creates the shared
 * m_WeergaveBestanden holder once, and the other Maak…View methods hang its sub-views into toolbar
 * popup containers, so that method must run before the others. ToonB2CInlogstatus rebuilds the
 * ribbon's ACCOUNT menu from the login provider, and WerkVerbindingsToolsBij adds connection tools
 * to it each time it drops down. ConfigurationOnValueChanged rechecks list directories and reloads
 * grid settings when configuration items change. Dispose detaches that handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.ErpIntegration;
using TalviNix.UI.Properties;
using TalviNix.Verbindingen.Verbindingstatus;
using LanraVan;
using LanraVan.Interfaces;
using Ixtavo.ErpIntegration;
using Ixtavo.IBArtikelenService.Webviewer;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma
{
    public partial class TradClient : BClient, IDockableForm, ITradClient, IClient, IMeldingVenster
    {
        /// <summary>
        /// Creates the shared view holder on first call only, so later calls keep the same
        /// sub-views and only re-attach the budget list to its popup.
        /// </summary>
        private void MaakBeheerBegrotingView()
        {
            if (m_WeergaveBestanden == null)
            {
                // The holder starts with the invisible title status.
                var type = BucTitel.EWeergaveStatus.Onzichtbaar;

                // Every other Maak…View method reads its sub-view from this object, so they depend
                // on this method having run first.
                m_WeergaveBestanden = new BucBeheerWeergave(type);

                // Het is nu pas mogelijk om de instellingen te lezen uit het LanraVan object
                m_WeergaveBestanden._Begroting._Weergave =
                    (UltraListViewStyle)_lanraVan.Beheer.BegrotinglijstView.Value.GetValueOrDefault();

                // A missing stored style gives GetValueOrDefault's zero, which is cast to the
                // enum's zero member.
                m_WeergaveBestanden._Basis._Weergave =
                    (UltraListViewStyle)_lanraVan.Beheer.BaseListView.Value.GetValueOrDefault();

                m_WeergaveBestanden._Referentie._Weergave =
                    (UltraListViewStyle)_lanraVan.Beheer.ReferentielijstView.Value.GetValueOrDefault();

                m_WeergaveBestanden._BucProjecten._Weergave =
                    (UltraListViewStyle)_lanraVan.Beheer.ProjectenlijstView.Value.GetValueOrDefault();
            }

            ((PopupControlContainerTool)TradToolBarsManager.Tools["Beheer Begrotingen"]).Control = m_WeergaveBestanden._Begroting;
        }

        /// <summary>
        /// Uses m_WeergaveBestanden without a null check, so it relies on MaakBeheerBegrotingView
        /// having created it.
        /// </summary>
        private void MaakBeheerBasisbegrotingView()
        {
            ((PopupControlContainerTool)TradToolBarsManager.Tools["Beheer Basisbegrotingen"]).Control = m_WeergaveBestanden._Basis;
        }

        private void MaakBeheerReferentiebegrotingView()
        {
            ((PopupControlContainerTool)TradToolBarsManager.Tools["Beheer Referentiebegrotingen"]).Control = m_WeergaveBestanden._Referentie;
        }

        private void MaakBeheerProjectenView()
        {
            ((PopupControlContainerTool)TradToolBarsManager.Tools["Beheer Projecten"]).Control = m_WeergaveBestanden._BucProjecten;
        }

        /// <summary>
        /// Unlike the budget lists, the header/footer list style is applied here on each call
        /// rather than once at creation.
        /// </summary>
        private void MaakKopVoetView()
        {
            m_WeergaveBestanden._Kopvoet._Weergave = (UltraListViewStyle)_lanraVan.Beheer.KopvoetlijstView.Value.GetValueOrDefault();
            ((PopupControlContainerTool)TradToolBarsManager.Tools["CmKopteksEnVoettekst"]).Control = m_WeergaveBestanden._Kopvoet;
        }

        private void MaakCodelijstView()
        {
            m_WeergaveBestanden._Codelijst._Weergave = (UltraListViewStyle)_lanraVan.Beheer.CodelijstView.Value.GetValueOrDefault();
            ((PopupControlContainerTool)TradToolBarsManager.Tools["CmCodelijstBestanden"]).Control = m_WeergaveBestanden._Codelijst;
        }

        /// <summary>
        /// A new news control replaces the previous one on each call, while the wrapping panel is
        /// kept once created.
        /// </summary>
        private void MaakNieuwsView()
        {
            _bucNieuws = new BucNieuws();

            // The pattern match skips everything when the tool is missing or of another type.
            if (TradToolBarsManager.Tools["HelpNieuws"] is PopupControlContainerTool controlContainerTool)
            {
                // The panel is created only when the container is still empty, titled with the
                // tool's resolved caption.
                controlContainerTool.Control ??= new BucAchterMenuPanel(controlContainerTool.CaptionResolved);

                ((BucAchterMenuPanel)controlContainerTool.Control)._Control = _bucNieuws;
            }
        }

        /// <summary>
        /// Loads the ERP vendor connections and fills the send-to-ERP popup with them, at most once
        /// per container.
        /// </summary>
        private async Task MaakNaarErpView()
        {
            // A container that already holds a control stops here, so vendors are fetched only
            // until the first successful fill.
            if (TradToolBarsManager.Tools["NaarErpContainer"] is not PopupControlContainerTool containerTool || containerTool.Control != null)
                return;

            var vendorConnectionsResult = await _erpVendorConnectionService.GetErpVendorsAsync(CancellationToken.None);
            // A null result and a failed result are both logged and leave the container empty, so
            // a later call will try again.
            if (vendorConnectionsResult is null || !vendorConnectionsResult.Succeeded)
            {
                // A null result has no error text, so an empty reason is logged.
                var reden = vendorConnectionsResult is null ? string.Empty : vendorConnectionsResult.Error;
                _logger.LogError("{Reason}", reden);
                return;
            }

            // The control gets the vendor list plus BegrotingVerzendenNaarErp as the callback it
            // runs with the chosen connection id.
            containerTool.Control = new NaarErpVerzendenControl(vendorConnectionsResult.VendorConnections, BegrotingVerzendenNaarErp);
        }

        /// <summary>
        /// Callback from the ERP control that forwards the chosen vendor connection to the active
        /// budget child.
        /// </summary>
        private async Task BegrotingVerzendenNaarErp(Guid vendorConnectionId)
        {
            // Nothing is sent when the id is empty or no budget child is active.
            if (vendorConnectionId == Guid.Empty || m_ActiefTradBegrChild == null)
                return;

            await m_ActiefTradBegrChild.BegrotingVerzendenNaarErp(vendorConnectionId);
        }


        /// <summary>
        /// Like the header/footer view, it reapplies the configured list style on each call before
        /// attaching the backup list.
        /// </summary>
        private void MaakReservekopieView()
        {
            m_WeergaveBestanden._Reserve._Weergave =
                (UltraListViewStyle)_lanraVan.Beheer.ReservekopielijstView.Value.GetValueOrDefault();

            ((PopupControlContainerTool)TradToolBarsManager.Tools["CmReservekopie"]).Control = m_WeergaveBestanden._Reserve;
        }

        private void MaakAutorisatieView()
        {
            ((PopupControlContainerTool)TradToolBarsManager.Tools["CmAutorisatie"]).Control = m_WeergaveBestanden._Autorisatie;
        }

        /// <summary>
        /// Creates the log view once; later calls do nothing, even if the tool was missing the
        /// first time.
        /// </summary>
        private void MaakLogboekView()
        {
            if (m_Logboek == null)
            {
                m_Logboek = new BucLogboek(this);

                // The direct cast gives null when the tool is absent, which the following check
                // handles.
                var controlContainerTool = (PopupControlContainerTool)TradToolBarsManager.Tools["ApplicationMenuLogboek"];
                if (controlContainerTool != null)
                {
                    controlContainerTool.Control ??= new BucAchterMenuPanel(controlContainerTool.CaptionResolved);

                    ((BucAchterMenuPanel)controlContainerTool.Control)._Control = m_Logboek;
                }
            }
        }

        /// <summary>
        /// Rebuilds the ribbon ACCOUNT menu from the login provider, or removes it when no user
        /// name is known.
        /// </summary>
        private void ToonB2CInlogstatus()
        {
            var userName = string.Empty;
            var email = string.Empty;
            var isApplicatiebeheerder = false;

            // User data is read only when logged in; otherwise all three values keep their empty
            // defaults.
            if (_brinkSwbProvider.IsIngelogd())
            {
                userName = _brinkSwbProvider.Username;
                email = _brinkSwbProvider.Emailadres;
                isApplicatiebeheerder = _brinkSwbProvider.IsApplicatiebeheerder;
            }

            // A logged-in user with an empty name is handled like a logged-out one.
            if (string.IsNullOrEmpty(userName))
            {
                // Verwijder, als deze bestaat, het item uit de werkbalk van het lint
                var accountIndex = ToolbarsManager.Ribbon.TabItemToolbar.Tools.IndexOf("ACCOUNT");
                // IndexOf returns -1 when the tool is absent, so removal only happens if the item
                // exists.
                if (accountIndex >= 0) ToolbarsManager.Ribbon.TabItemToolbar.Tools.RemoveAt(accountIndex);

                return;
            }

            // The popup comes back with its item list emptied, so the calls below rebuild it in
            // order each time.
            var spMenu = ToevoegenAccountPopupmenu(userName);

            // Reuses the toolbar-wide tool with this key if it exists, otherwise registers a new
            // one, then puts it in the popup with a fresh caption.
            void ToevoegenAccountTool(string key, string caption)
            {
                ButtonTool spMenuItem;
                var toolIndex = ToolbarsManager.Tools.IndexOf(key);
                if (toolIndex < 0)
                {
                    // We moeten een nieuwe aanmaken
                    spMenuItem = new ButtonTool(key)
                    {
                        SharedProps = {Category = "Account", ShowInCustomizer = false}
                    };

                    // The tool must be in the manager's global collection before the popup can
                    // hold an instance of it.
                    ToolbarsManager.Tools.Add(spMenuItem);
                }
                else
                {
                    spMenuItem = (ButtonTool) ToolbarsManager.Tools[toolIndex];
                }

                // Only the administration item has its small image and formatted tooltip removed.
                if (spMenuItem.Key == "ACCOUNT_APPLICATIEBEHEER")
                {
                    spMenuItem.SharedProps.AppearancesSmall.Appearance.Image = null;
                    spMenuItem.SharedProps.ToolTipTextFormatted = null;
                }
                
                // Stel de caption in
                spMenuItem.SharedProps.Caption = caption;
                     
                spMenu.Tools.Add(spMenuItem);
            }
            // The e-mail address is the header item's text when present; otherwise the user name
            // is used.
            var titel = string.IsNullOrEmpty(email) ? userName : email;
            ToevoegenAccountTool("ACCOUNT_EMAILADRES", titel);

            // Menu order is the address, then administration for administrators only, then the two
            // fixed items.
            if (isApplicatiebeheerder)
            {
                ToevoegenAccountTool("ACCOUNT_APPLICATIEBEHEER", ProjectResources.Applicatiebeheer);
            }
            
            ToevoegenAccountTool("ACCOUNT_MIJNIBISNL", "Mijn IXTAVO");
            ToevoegenAccountTool("ACCOUNT_UITLOGGEN", ProjectResources.TRUitloggen);

            // The configuration connection is shown as online unless the feature manager is the
            // offline one.
            var offlineFeatureManager = _featureFlagProvider.FeatureManager is OfflineFeatureManager;
            _verbindingsManager.UpdateStatus("AppConfigurationConnectionString", !offlineFeatureManager);
        }

        /// <summary>
        /// Finds or creates the ACCOUNT popup, empties an existing one, sets its icon and tooltip,
        /// and makes sure it sits on the ribbon tab toolbar.
        /// </summary>
        private PopupMenuTool ToevoegenAccountPopupmenu(string userName)
        {
            PopupMenuTool spMenu;

            var tIndex = ToolbarsManager.Tools.IndexOf("ACCOUNT");
            if (tIndex < 0)
            {
                // We moeten een nieuwe aanmaken
                spMenu = new PopupMenuTool("ACCOUNT");
                                
                // A new popup gets the account icon through a fresh appearance object.
                var appearance = new Infragistics.Win.Appearance {Image = Properties.Resources.Account_16x16};
                appearance.ForceApplyResources = "FontData|";
                
                spMenu.SharedPropsInternal.AppearancesSmall.Appearance = appearance;

                ToolbarsManager.Tools.Add(spMenu);
            }
            else
            {
                spMenu = (PopupMenuTool) ToolbarsManager.Tools[tIndex];
                // Clearing keeps the popup but drops its previous items, so ToonB2CInlogstatus can
                // add them again without duplicates.
                spMenu.Tools.Clear();
            }
                     
            spMenu.Settings.ShowToolTips = DefaultableBoolean.True;
            
            
            // The icon is set again here so an existing popup also shows it.
            spMenu.SharedPropsInternal.AppearancesSmall.Appearance.Image = Properties.Resources.Account_16x16;
            // Hovering the account button shows the user name.
            spMenu.SharedPropsInternal.ToolTipTextFormatted = userName;
            // The handler adds the connection tools just before each dropdown.
            spMenu.BeforeToolDropdown += WerkVerbindingsToolsBij;

            // en tenslotte kunnen we alles toevoegen
            if (ToolbarsManager.Ribbon.TabItemToolbar.Tools.IndexOf("ACCOUNT") < 0)
                ToolbarsManager.Ribbon.TabItemToolbar.Tools.Add(spMenu);
            spMenu.Settings.ShowToolTips = DefaultableBoolean.True;

            return spMenu;
        }

        /// <summary>
        /// Event om de verbindings tools bij de toolbar te voegen
        /// </summary>
        private void WerkVerbindingsToolsBij(object sender, BeforeToolDropdownEventArgs e)
        {
            // Called before the account menu opens; the tools come from
            // m_VerbindingsUiToolManager, and AddOrReplace stops repeated openings from adding
            // duplicates.
            var spMenu = e.Tool as PopupMenuTool;

            var first = true;
            foreach (ButtonTool button in m_VerbindingsUiToolManager.GeefVerbindingTools())
            {
                ToolbarsManager.Tools.AddOrReplace(button);
                spMenu.Tools.AddOrReplace(button);
                if (first)
                {
                    // Only the first connection tool starts a new group, which draws a separator
                    // above the connection items.
                    spMenu.Tools[button.Key].InstanceProps.IsFirstInGroup = true;
                    first = false;
                }
            }
        }

        #region statusbar

        /// <summary>
        /// MaakStatusBar initialiseren
        /// </summary>
        public override void MaakStatusBar()
        {
            // Takes the status bar control from _bucStatusbar and docks it at the bottom of the
            // form.
            m_BucStatusBar = (BucStatusbar) _bucStatusbar;
            m_BucStatusBar.Dock = DockStyle.Bottom;

            // Kept hidden while its panels are built and shown only after it has been added to the
            // form.
            m_BucStatusBar.Visible = false;
            m_BucStatusBar._ImageList = il_StatusBar;

            // Makes one panel per enum value from ImgBewaren up to the value 20, using the enum's
            // integer as the panel index.
            for (var item = EStatusbarItem.ImgBewaren; (int)item <= 20; item++)
            {
                var itemIndex = (int)item;
                // A fixed width creates a sized panel; zero means the panel is created without a
                // width.
                var w = GeefStatusbarPanelVasteBreedte(item);
                if (w != 0)
                {
                    m_BucStatusBar.MaakPanel(itemIndex, w);
                }
                else
                {
                    m_BucStatusBar.MaakPanel(itemIndex);
                }

                // The width and tooltip from m_StatusBarInfo are then applied to the panel, scaled
                // first when scaling is on.
                var breedte = m_StatusBarInfo[itemIndex].Breedte;
                if (_scaling.GebruikScaling)
                {
                    breedte = _scaling.ScaleWidth(breedte);
                }

                var toolTip = m_StatusBarInfo[itemIndex].ToolTip;
                m_BucStatusBar.SetPanelInfo(itemIndex, breedte, toolTip);
            }

            // Restores the saved panel state and passes the application version to the bar.
            m_BucStatusBar.LeesStatus(m_StatusBarInfo, _applicatie.ApplicatieVersie);
            Controls.Add(m_BucStatusBar);
            m_BucStatusBar.Visible = true;
            // Right-clicking the status bar opens the status bar popup menu.
            TradToolBarsManager.SetContextMenuUltra(m_BucStatusBar, "Statusbalk Popup Menu");
        }

        /// <summary>
        /// Fixed panel width per status item: 30 for the six indicator items, 300 for the field
        /// name, and 0 for everything else.
        /// </summary>
        private int GeefStatusbarPanelVasteBreedte(EStatusbarItem statusbarItem)
        {
            switch (statusbarItem)
            {
                case EStatusbarItem.ImgBewaren:
                case EStatusbarItem.ImgReken:
                case EStatusbarItem.imgNumlock:
                case EStatusbarItem.imgCapslock:
                case EStatusbarItem.imgVasthouden:
                case EStatusbarItem.imgGeselecteerd:
                    return 30;

                case EStatusbarItem.Veldnaam:
                    return 300;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Syncs a status panel's visibility with a checked state button whose key matches the
        /// panel's menu key; other tool types are ignored.
        /// </summary>
        private void SetStatusBarStatus(ToolBase tool)
        {
            if (tool is StateButtonTool stateButtonTool)
            {
                var statusbarInfo = m_StatusBarInfo
                    .Where(info => info.Menukey == tool.Key)
                    .FirstOrDefault();

                if (statusbarInfo != null)
                {
                    // The saved visibility changes only for panels marked as switchable, but the
                    // shown visibility follows the button either way.
                    if (statusbarInfo.Uitschakelbaar)
                        statusbarInfo.Zichtbaar = stateButtonTool.Checked;

                    _bucStatusbar.UpdatePanelVisibility(statusbarInfo.StatusbarPanelIndex, stateButtonTool.Checked);
                }
            }
        }

        #endregion

        /// <summary>
        /// Resources-opschoning
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (_lanraVan != null)
                {
                    // Detaching the handler stops configuration changes from calling into this
                    // form after it has been disposed.
                    _lanraVan.ValueChanged -= ConfigurationOnValueChanged;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reacts to a changed configuration item: location items recheck the matching list's
        /// directory, and some option prefixes reload grid settings.
        /// </summary>
        private void ConfigurationOnValueChanged(object sender, ConfigurationItemChangedEventArgs e)
        {
            // An event without a name can match no case, so it is ignored.
            if (string.IsNullOrEmpty(e.Name))
                return;

            switch (e.Name)
            {
                // Each location key has a normal and an Avd variant, and both check the same list
                // against their own path.
                case "Location.FileLocationBasisbegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Basis, _lanraVan.Location.FileLocationBasisbegrotingen.GetValue<string>());
                    break;
                case "Location.AvdFileLocationBasisbegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Basis, _lanraVan.Location.AvdFileLocationBasisbegrotingen.GetValue<string>());
                    break;
                case "Location.FileLocationBegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Begroting, _lanraVan.Location.FileLocationBegrotingen.GetValue<string>());
                    break;
                case "Location.AvdFileLocationBegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Begroting, _lanraVan.Location.AvdFileLocationBegrotingen.GetValue<string>());
                    break;
                case "Location.FileLocationReferentiebegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Referentie, _lanraVan.Location.FileLocationReferentiebegrotingen.GetValue<string>());
                    break;
                case "Location.AvdFileLocationReferentiebegrotingen":
                    ControleerDirectory(m_WeergaveBestanden._Referentie, _lanraVan.Location.AvdFileLocationReferentiebegrotingen.GetValue<string>());
                    break;
                case "Location.DbLocationProjecten":
                    ControleerDirectory(m_WeergaveBestanden._BucProjecten, _lanraVan.Location.DbLocationProjecten.GetValue<string>());
                    break;
                // The standard files location feeds both the header/footer list and the code list,
                // so both are checked.
                case "Location.LocationStandaardbestanden":
                    ControleerDirectory(m_WeergaveBestanden._Kopvoet, _lanraVan.Location.LocationStandaardbestanden.GetValue<string>());
                    ControleerDirectory(m_WeergaveBestanden._Codelijst, _lanraVan.Location.LocationStandaardbestanden.GetValue<string>());
                    break;
                case "Location.AvdLocationStandaardbestanden":
                    ControleerDirectory(m_WeergaveBestanden._Kopvoet, _lanraVan.Location.AvdLocationStandaardbestanden.GetValue<string>());
                    ControleerDirectory(m_WeergaveBestanden._Codelijst, _lanraVan.Location.AvdLocationStandaardbestanden.GetValue<string>());
                    break;
            }

            // De verdeler gebruikt settings en werkt niet live, dus opnieuw instellen
            if (e.Name.StartsWith("Option.EditModePermanent") || e.Name.StartsWith("Functions")
                                                               || e.Name.StartsWith("Worksheet") ||
                                                               e.Name.StartsWith("SpecialeKleurActieveRegelAchtergrond".Substring(0,13)))
            {
                // Grid defaults are reloaded before the new-row shortcuts are set up again.
                BucGridEgsVerdeler.LeesStandaardInstellingen();
                InstellenNieuweRegelShortcuts();
            }
        }

        /// <summary>
        /// Saves the toolbar layout and shuts down the article service presenter if its pane was
        /// ever filled.
        /// </summary>
        private void SaveToolbars()
        {
            _toolbarManagerBeheer.SaveToolbars();

            // The article service pane is looked up by its key.
            var pane = DockManager.ControlPanes[PANE_IB_ARTIKELENSERVICE];

            if (pane.Control is UltraPanel ubPanel)
            {
                // Controleren of de UbCtlIBArtikelen al was geinitialiseerd. Dit voorkomt dat de ubCtlIBArtikelen wordt aangemaakt terwijl dit niet nodig is
                if (ubPanel.ClientArea.Controls.Count > 0)
                {
                    // The presenter is resolved from the IoC container only when the panel already
                    // holds controls.
                    var presenter =
                        IoC.Resolve<IIBArtikelenPresenter>();
                    presenter.Shutdown();
                }
            }
        }

        /// <summary>
        /// Restores the saved docking layout, then closes the article service pane if it came back
        /// open.
        /// </summary>
        private void LoadClientDockingManager()
        {
            LoadDocking(this);

            var pane = DockManager.ControlPanes[PANE_IB_ARTIKELENSERVICE];
            if (pane != null && !pane.Closed)
            {
                pane.Close();
            }
        }

        /// <summary>
        /// Hier wordt de doktoolbar geladen met tools, enz
        /// </summary>
        private static void LoadDocking(IDockableForm form)
        {
            // A new DockManagerBeheer is created for each load and applies the docking layout to
            // the given form.
            var mgr = new DockManagerBeheer(form);
            mgr.LoadDocking();
        }

        /// <summary>
        /// Pane activation is forwarded to the active reference child, and does nothing when there
        /// is none.
        /// </summary>
        private void ClientDockManager_PaneActivate(object sender, ControlPaneEventArgs e)
        {
            _ActiefTradRefChild?.TradDockManager_PaneActivate(sender, e);
        }

        private void ClientDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e)
        {
            _ActiefTradRefChild?.TradDockManager_PaneDeactivate(sender, e);
        }

        private void ClientDockManager_PaneHidden(object sender, PaneHiddenEventArgs e)
        {
            _ActiefTradRefChild?.TradDockManager_PaneHidden(sender, e);
        }

        /// <summary>
        /// Initialiseert het FunctieVzl-object
        /// </summary>
        public override void InitFunctieVzl()
        {
            // Each call starts a new, empty function authorization list, dropping any previous
            // entries.
            m_FunctieVzl = new List<BFunctieAutorisatie>();
        }

        /// <summary>
        /// Stelt de beschikbaarheid van 'Opmaak wijzigen' in op basis van de autorisatie
        /// </summary>
        public void ZetOpmaakAutorisatie(EViewKey gridtype, bool mode)
        {
            // Without the layout flag in the model authorization, layout editing is switched off
            // first.
            if ((BTabelOpmaak.ModelAutorisatie & Configuratie.Enums.ModelAutorisatie.opmaak) != Configuratie.Enums.ModelAutorisatie.opmaak)
            {
                SetMenuStatus("Opmaak wijzigen", false);
            }

            // The else belongs to the innermost if, so only a true mode on the cost files grid
            // reaches a second setting: off without the cost amounts flag, on with it. A true mode
            // on that grid with the cost flag therefore turns the item back on after the earlier
            // check.
            if (mode)
                if (gridtype == EViewKey.TKostenbestanden)
                    if ((BTabelOpmaak.ModelAutorisatie & Configuratie.Enums.ModelAutorisatie.kostenbedrgn) !=
                        Configuratie.Enums.ModelAutorisatie.kostenbedrgn)
                    {
                        SetMenuStatus("Opmaak wijzigen", false);
                    }
                    else
                        SetMenuStatus("Opmaak wijzigen", mode);
        }

        /// <summary>
        /// Shows a modal list of radio options and returns the chosen index, or -1 when cancelled.
        /// </summary>
        public override int ToonOptie(string titel, IList<string> opties)
        {
            const int xLeft = 16;

            // The dialog title is the application name.
            BDialog frm = new BOkCancelDialog {Text = _applicatie.Naam};

            frm.Controls.Add(new Label {Text = titel, AutoSize = true, Location = new Point(xLeft, 8)});

            // The counter places each option 20 pixels below the last; three options sit at y 30,
            // 50 and 70.
            var ctr = 0;
            var lstRb = new List<RadioButton>();

            foreach (var opt in opties)
            {
                var rb = new RadioButton
                {
                    AutoSize = true,
                    Text = opt,
                    Location = new Point(xLeft, 30 + (ctr++ * 20))
                };
                lstRb.Add(rb);
            }

            // The height adds 80 below the options; for three options that is 30 + 60 + 80 = 170.
            frm.Height = 30 + (ctr * 20) + 80;

            // The first option is preselected, so at least one option is expected.
            lstRb[0].Checked = true;
            frm.Controls.AddRange(lstRb.ToArray());

            // Any result other than Cancel returns the index of the checked option.
            return frm.ShowDialog(this) == DialogResult.Cancel
                ? -1
                : lstRb.FindIndex(x => x.Checked);
        }

        /// <summary>
        /// Shows a modal dialog with the message, the application name, and the exception's message
        /// and stack trace.
        /// </summary>
        public override void ToonExceptionMelding(string melding, Exception ex)
        {
            // The using block disposes the dialog once it has been closed.
            using (var dlg = new BMenuExceptionDlg(melding, _applicatie.Naam, ex.Message, ex.StackTrace))
            {
                dlg.ShowDialog(this);
            }
        }
    }
}
