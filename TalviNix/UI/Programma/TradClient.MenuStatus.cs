/*
 * Runs the main window's ribbon and application menu (backstage). It opens backstage pages,
 * switches tools on and off, and sends each tool click to an action, most often on the active
 * reference, budget or project child window. Just before a tool drops down, it fills the popup
 * container with the detail control that the active window or file list needs. All work goes
 * through TradToolBarsManager, tool keys are looked up by string, and results depend on whether
 * m_ActiefTradRefChild, m_ActiefTradBegrChild, m_ActiefTradProjectChild and m_WeergaveBestanden
 * are set when the call is made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Modulen.Meten;
using TalviNix.UI.Modulen.Offertespiegel;
using TalviNix.UI.Modulen.Project;
using TalviNix.UI.Programma.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using static TalviNix.BL.Brink.Defines;
using static TalviNix.BL.Constanten;
using static TalviNix.UI.Beheer.BucBeheerWeergave;
using static TalviNix.UI.Brink.ETeVerversen;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// Deze klasse is verantwoordelijk voor het aanmaken van het Backstageview
  /// </summary>
  public partial class TradClient : BClient, IDockableForm, ITradClient
  {
    #region Methodes

    /// <summary>
    /// Toon de backstageview, wanneer index gelijk is aan none dan opent backstage view op de meest recente geopende tab.
    /// </summary>
    private void ToonBackStageView(EBackStageTab index, bool bijOpstarten)
    {
      // At startup the application menu is only dropped down when it is not open yet; outside
      // startup it is always dropped down before a page is chosen.
      if (bijOpstarten)
      {
        if (!TradToolBarsManager.Ribbon.ApplicationMenu2010.IsOpen)
        {
          TradToolBarsManager.Ribbon.ApplicationMenu2010.DropDown();
        }
      }
      else
      {
        TradToolBarsManager.Ribbon.ApplicationMenu2010.DropDown();
      }

      // Both stay null for tab values the switch does not handle, such as None or Nieuws. The
      // method then returns after only dropping down the application menu, so the menu stays on
      // whatever page it already shows.
      PopupMenuTool popupMenuTool = null;
      Control controlTool = null;

      switch (index)
      {
        case EBackStageTab.Openen:
          // The `as` cast gives null when the keyed tool is not a PopupMenuTool, which takes the
          // same early return as an unhandled tab.
          popupMenuTool =
            TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuOpenen"] as
              PopupMenuTool;
          break;
        case EBackStageTab.Beheer:
          popupMenuTool =
            TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuBegrotingsbeheer"] as
              PopupMenuTool;
          if (bijOpstarten)
          {
            // A focus target is chosen only at startup. The null-conditional chain leaves it null
            // when the file views or the budget list have not been built yet, and Select is then
            // skipped below.
            controlTool = m_WeergaveBestanden?._Begroting?._ListView;
          }
          break;
        case EBackStageTab.Nieuw:
          popupMenuTool =
            TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuNieuw"] as
              PopupMenuTool;
          break;
      }

      if (popupMenuTool == null)
      {
        return;
      }

      // The first ribbon tab is selected for every handled page, before the checks below can still
      // stop the method.
      TradToolBarsManager.Ribbon.SelectedTab = TradToolBarsManager.Ribbon.Tabs[0];

      // A page that is hidden or already open is left alone, so a repeated call does not drop it
      // down a second time.
      if (popupMenuTool.InstanceProps.Visible == DefaultableBoolean.False || popupMenuTool.IsOpen)
      {
        return;
      }

      // The application menu is pointed at this page first. The page is then made the active tool
      // when it can be, and only after that is it dropped down itself.
      TradToolBarsManager.Ribbon.ApplicationMenu2010.DropDown(popupMenuTool);

      if (!popupMenuTool.IsActiveTool && popupMenuTool.CanActivate)
      {
        try
        {
          // An ArgumentException while activating is only logged, so the drop-down and focus steps
          // below still run.
          popupMenuTool.IsActiveTool = true;
        }
        catch (ArgumentException ex)
        {
          _logger.LogExceptionWithMessage(ex);
        }
      }

      try
      {
        // If DropDown throws InvalidOperationException, Select is skipped and the error is only
        // logged.
        popupMenuTool.DropDown();
        controlTool?.Select();
      }
      catch (InvalidOperationException ex)
      {
        _logger.LogExceptionWithMessage(ex);
      }
    }

    /// <summary>
    /// Builds content only for the Beheer tab, and every other tab returns a completed task. The
    /// budget, reference and base-budget views are always built. SQL Server databases then get the
    /// projects and authorisation views, and other databases get the backup view instead. The
    /// shared views follow, and the ERP view is awaited last.
    /// </summary>
    private async Task MaakBackStageView(EBackStageTab index)
    {
      if (index == EBackStageTab.Beheer)
      {
        MaakBeheerBegrotingView();
        MaakBeheerReferentiebegrotingView();
        MaakBeheerBasisbegrotingView();
        if (ConfiguratieHelper.IsSqlServerDatabase)
        {
          MaakBeheerProjectenView();
          MaakAutorisatieView();
        }
        else
        {
          MaakReservekopieView();
        }

        MaakLogboekView();
        MaakKopVoetView();
        MaakCodelijstView();
        MaakNieuwsView();
        await MaakNaarErpView();
      }
    }

    #endregion Methodes

    #region Event Handlers

    public void ZetModulesMenuStatus(BTradRefChild refChild, BTradBijzonderheden.ETradModuleGewijzigd moduleGewijzigd)
    {
      // Without an explicit child, the active reference child is used. When neither exists nothing
      // changes.
      refChild ??= m_ActiefTradRefChild;
      if (refChild != null)
      {
        // The menu functions are set again for the key of the child's currently active user
        // control.
        var key = refChild._UcInChild.GeefActiefUc()._Sleutel;
        refChild.SetMenuFuncties(key, true);
      }
    }

    /// <summary>
    /// Macht specifieke modules aan/uit in het menu
    /// </summary>
    public void ModulesUitMenu(string key, bool aan = false)
    {
      // A missing tool leaves the menu unchanged. Because aan defaults to false, a call with only
      // a key disables the tool.
      var b = TradToolBarsManager.Tools[key];
      if (b != null)
      {
        b.SharedProps.Enabled = aan;
      }
    }

    ///<inheritdoc />
    public override void SetMenuStatus(IList<string> items, bool status)
    {
      // Applies the same status to each key one by one. Keys that do not exist are skipped by the
      // single-key overload.
      foreach (var s in items)
      {
        SetMenuStatus(s, status);
      }
    }

    /// <summary>
    /// Sterk vereenvoudigde utility methode om een toolbutton class te benaderen
    /// </summary>
    public void SetMenuStatus(string key, bool aanuit)
    {
      // The Exists check guards the indexer, so unknown keys are ignored rather than looked up.
      if (TradToolBarsManager.Tools.Exists(key))
      {
        var toolButton = TradToolBarsManager.Tools[key];
        // The first flag passed is VisibleResolved OR aanuit. Switching on therefore always passes
        // true, while switching off passes the tool's current resolved visibility. For example, a
        // hidden tool switched off passes false, false, and the same tool switched on passes true,
        // true.
        toolButton?.ZetMenuoptieAanUit(toolButton.VisibleResolved || aanuit, aanuit);
      }
    }

    public void SetDigitMenuStatus(string key, bool aanuit)
    {
      // The feature flag is read again on every call. The Hoeveelheden ribbon group is shown or
      // hidden to match, and when the module is off the key is forced off whatever the caller
      // asked.
      var isModuleEnabled = ShowModuleDigit();
      ShowDigitRibbonGroup(isModuleEnabled);
      if (!isModuleEnabled)
      {
        aanuit = false;
      }

      SetMenuStatus(key, aanuit);
    }

    private void ShowDigitRibbonGroup(bool show)
    {
      // Both lookups use IndexOf before the indexer, so a missing tab or group simply leaves the
      // ribbon unchanged.
      if (TradToolBarsManager.Ribbon.Tabs.IndexOf("RibbonTabMeten") < 0)
      {
        return;
      }

      var tab = TradToolBarsManager.Ribbon.Tabs["RibbonTabMeten"];

      if (tab.Groups.IndexOf("RibbonGroupHoeveelheden") < 0)
      {
        return;
      }

      tab.Groups["RibbonGroupHoeveelheden"].Visible = show;
    }

    public bool ShowModuleDigit()
    {
      // Blocks the calling thread until the asynchronous feature-flag lookup for "ModuleDigit"
      // completes. Nothing is cached here, so every caller pays for a fresh lookup.
      return _asyncHelper.RunSync(() => _featureFlagProvider.IsEnabledAsync("ModuleDigit"));
    }

    public override ListTool GeefMruLijst()
    {
      // Direct cast of a fixed key. A tool of another type under that key makes the cast throw
      // InvalidCastException.
      return (ListTool)TradToolBarsManager.Tools["Bestand MRUList"];
    }

    internal ToolBase GeefToolButton(string key)
    {
      ToolBase result = null;
      // Returns null instead of indexing a key that is absent. GeefToolBase below indexes directly
      // without this check.
      if (TradToolBarsManager.Tools.IndexOf(key) >= 0)
      {
        result = TradToolBarsManager.Tools[key];
      }

      return result;
    }

    public override void ZetAlleRibbonItemsAan()
    {
      ZetAlleRibbonItemsAanUit(true);
    }

    public override void ZetAlleRibbonItemsUit()
    {
      ZetAlleRibbonItemsAanUit(false);
    }

    public void ZetAlleRibbonItemsAanUit(bool aan)
    {
      // Tabs for which IsGebruikerRibbonTab is true are skipped entirely. Every other tool gets
      // its own current SharedProps.Visible passed back together with aan.
      foreach (RibbonTab tab in TradToolBarsManager.Ribbon.Tabs)
      {
        if (!IsGebruikerRibbonTab(tab.Key))
        {
          foreach (RibbonGroup group in tab.Groups)
          {
            foreach (var toolBase in group.Tools)
            {
              TradToolBarsManager.ZetMenuoptieAanUit(toolBase.Key, toolBase.SharedProps.Visible, aan);
              // Only one level of popup nesting is walked. Tools inside a popup that is itself
              // inside a popup are not reached.
              if (!(toolBase is PopupMenuTool))
              {
                continue;
              }

              foreach (var tb in ((PopupMenuTool)toolBase).Tools)
              {
                TradToolBarsManager.ZetMenuoptieAanUit(tb.Key, tb.SharedProps.Visible, aan);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Wordt aangeroepen als er een tool wordt geklikt op de balken
    /// </summary>
    ///<remarks>
    /// De meeste verwijzingen hiernaar staan op de RibbonTools
    ///</remarks>
    private async void TradToolBarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      // The support-form check runs first. When it reports that it handled the click, no other
      // action runs for this tool.
      if (await ToonondersteuningsformulierValtUit(e))
      {
        return;
      }

      switch (e.Tool.Key)
      {
        #region Voortgang balk

        case VoortgangBalkKeyName:
          {
            m_Voortgangbalk?.ToonVolgendLaadTabblad();
            break;
          }

        #endregion

        #region Applicationmenu

        case BtnOpenenNieuweBegroting:
          {
            // When BeforeNewFile allows it, the selected budget of the active file list is opened.
            // Without an active list, rule maintenance is opened and the close handling runs. When
            // BeforeNewFile refuses, the menu status is refreshed and only the application menu
            // drops down, because None is not a handled page.
            if (BeforeNewFile())
            {
              if (m_WeergaveBestanden?._ActieveLijst != null)
              {
                OpenBestand(m_WeergaveBestanden._ActieveLijst._GeselecteerdeBegroting);
              }
              else
              {
                OpenOnderhoudenRegels();
                RefChild_FormClosed();
              }
            }
            else
            {
              ZetMenuStatus();
              ToonBackStageView(EBackStageTab.None, false);
            }

            break;
          }

        case NaarExcel:
          {
            // Exports as BGR when there is no active child or no active user control.
            var teExporterenBestandsType = m_ActiefTradRefChild?._UcInChild.GeefActiefUc()?._Bron ?? EBestandsType.BGR;
            ExporterenContextMenu(teExporterenBestandsType);
            break;
          }
        case ImporterenVanuitExcel:
          // Both keys share one import routine, which receives sender and arguments so it can tell
          // the two apart.
          case MenuPasteFromClipboard:
          {
            await ImporterenBestand(sender, e);
            break;
          }
        case NaarOrbis:
          {
            ExporterenInFormaatVoorOrbis();
            break;
          }
        case Openen:
          {
            ToonBackStageView(EBackStageTab.Openen, false);
            break;
          }
        case BtnOpslaan:
          {
            await TradRefChild_OpslaanBestand(Defines.OpslaanCommando.Opslaan);
            break;
          }
        case BtnOpslaanAls:
          {
            await TradRefChild_OpslaanBestand(Defines.OpslaanCommando.OpslaanAls);
            break;
          }

        case BtnBackstageHelp:
          {
            // Nieuws is not a page that ToonBackStageView handles, so this only drops down the
            // application menu.
            ToonBackStageView(EBackStageTab.Nieuws, false);
            break;
          }

        case Onderhoudenregels:
          {
            RegelsOnderhouden();
            break;
          }

        case BegrotingOpenen:
          {
            var begroting = m_ActiefTradBegrChild;
            begroting?.CmBwrWerkbalkZoekClick(true);
            break;
          }

        case MenuAfsluiten:
          {
            AfsluitenProgramma();
            break;
          }

        case BtnNaarMenuGaan:
          {
            ZetMenuStatus();
            ToonBackStageView(EBackStageTab.None, false);
            break;
          }

        case BtnBackstageNew:
          TradToolbarsManager_ToolClickNue(sender, e, e.Tool.Key);
          break;

        case BtnBackstageBeheer:
        case ZoekReferentiebestand:
        case Begrotingsbeheer:
          {
            ToonBackStageView(EBackStageTab.Beheer, false);
            break;
          }

        case VervangenImporteren: ToonVervangenImporterenDialoog(); break;
        case Defines.NaarErpImporteren: await NaarErpImporteren(); break;

        #endregion

        #region Beheerregels

        case BtnAchtermenuItems:
          {
            // DbBezig is set whatever the dialog returns. The five own values are copied only when
            // a result exists and it asks for the change to be saved.
            var b2 = BTradRefChild.ZetAchterMenuOptiesAan();
            DbBezig = true;
            if (b2 != null && b2.Value.WijzigingOpslaan)
            {
              _waarden.Se_EigenWaardeA.Waarde = b2.Value.WaardeA;
              _waarden.Se_EigenWaardeB.Waarde = b2.Value.WaardeB;
              _waarden.Se_EigenWaardeC.Waarde = b2.Value.WaardeC;
              _waarden.Se_EigenWaardeD.Waarde = b2.Value.WaardeD;
              _waarden.Se_EigenWaardeE.Waarde = b2.Value.WaardeE;
            }

            // The ribbon always ends on the Gereedschap tab afterwards, saved or not.
            TradToolBarsManager.Ribbon.SelectedTab = TradToolBarsManager.Ribbon.Tabs[RibbontabGereedschap];

            break;
          }

        case BegrotingspostActiveren:
          // Activate and deactivate both call the same toggle, so the child's current state
          // decides the outcome rather than which button was pressed.
          m_ActiefTradBegrChild?.ToggleActief();
          break;

        case BegrotingspostInActiveren:
          m_ActiefTradBegrChild?.ToggleActief();
          break;

        case DigitSwitchActiveer:
          m_ActiefTradBegrChild?.ZetDigit(true);
          break;

        case DigitSwitchDeactiveer:
          m_ActiefTradBegrChild?.ZetDigit(false);
          break;

        case BegrotingspostNietAfdrukken:
        case BegrotingspostWelAfdrukken:
          m_ActiefTradBegrChild?.ToggleAfdrukken();
          break;

        case Omrekenen:
          OmrekenModules();
          break;

        case BtnLooneignaarhuren:
        case BtnVpbArbeid:
        case BtnVpbMaterieel:
        case BtnVpbMaterieelWw:
        case BtnVpbMaterieelFossiel:
        case BtnVpbMateriaal:
        case BtnVpbMateriaalWw:
        case BtnVpbMateriaalFossiel:
        case BtnVpbLoon:
        case BtnVpbLoonWw:
          {
            // Without an active budget child the handler returns at once. Since nothing follows
            // the switch, this behaves like a break.
            if (m_ActiefTradBegrChild == null)
            {
              return;
            }

            // The clicked key itself is passed on, and it selects which standard post is added.
            m_ActiefTradBegrChild.StandaardPostToevoegen(e.Tool.Key);
            break;
          }
        case PlusOmrekenenOpslaanDigit:
          m_ActiefTradRefChild.ModuleDigitPlusInformatieverwerken();
          break;
        case OmrekOpslaDigit:
          m_ActiefTradRefChild.ModuleDigitOmrekenenEnOpslaan();
          break;
        case BtnOmrekenen:
          // Access is initiated and awaited before the saved values are read, because the status
          // being read is the result of that call.
          await _ActiefTradRefChild.InitiateToegang();
          var save = _ActiefTradRefChild?._SavedValues;
          if (save is { InitiateToegangStatus: not null })
          {
            // The stored status is inverted before it is executed, for example a stored true
            // executes with false. The budget's module buttons are then refreshed.
            var teBeeindigenAan = !save.InitiateToegangStatus.Value;
            _ActiefTradRefChild.ExecuteInitiateToegang(teBeeindigenAan);
            _ActiefTradRefChild?._BegrotingUi._Begroting.ZetKnoppenModules();
          }

          break;
        case DigitModuleSoortAfmetingBerekend:
          m_ActiefTradRefChild.ShowDigitForm(0, 0, EDigitSchermType.SoortAfmetingBerekend, EDigitSettingsUiType.Quickview);
          break;

        #endregion Beheerregels

        #region Window menu

        case HorVert:
          {
            m_ActiefTradRefChild?._UcInChild.HorizontaalVerticaalSchikken();
            break;
          }
        case SchikkenOebo:
          {
            m_ActiefTradRefChild?._UcInChild.SchikkenOebo();
            break;
          }
        case NieuwVenster:
          {
            NieuweBestanden();
            break;
          }
        case AfsluitenBegr:
          {
            if (m_ActiefTradRefChild != null)
            {
              // Closing happens in this order: the file closes first, then the shared grid row
              // service instance is cleared if this was the last tab, and then the budget close
              // handling runs with false.
              m_ActiefTradRefChild.SluitBestand();
              _gridRegelOpbouwService.ClearInstanceIfLastTab();
              BegrotingAfsluiten(false);
            }

            break;
          }

        case NieuwVensterModellenBasienAanroep:
          {
            NaarRefBestand();
            break;
          }

        #endregion

        #region Helpmenu

        case Updatenapbeschikbaar:
          {
            // The menu item is disabled while the dialog is pending. BeginInvoke queues the modal
            // dialog on the message loop, so this click handler returns first. When the dialog
            // closes, the item is enabled again only if an update is available.
            SetMenuStatus("Updatenapbeschikbaar", false);
            MonitorUpdateNapBeschikbaar.Toonversieinfo = DisplayVersion;
            MonitorUpdateNapBeschikbaar.BeginInvoke(delegate
            {
              MonitorUpdateNapBeschikbaar.ShowDialog(this);
              SetMenuStatus("Updatenapbeschikbaar", MonitorUpdateNapBeschikbaar.IsBeschikbaar());
            });

            break;
          }

        case UpdateCheckenVoorToepassingSwb:
          {
            // Same flow as the item above, but the dialog is shown modally inside the handler
            // itself.
            SetMenuStatus("UpdateCheckenVoorToepassingSwb", false);
            MonitorUpdateNapBeschikbaar.Toonversieinfo = DisplayVersion;
            MonitorUpdateNapBeschikbaar.ShowDialog(this);
            SetMenuStatus("UpdateCheckenVoorToepassingSwb", MonitorUpdateNapBeschikbaar.IsBeschikbaar());
            break;
          }

        case NieuwsBladen:
          {
            // Passes true for startup, so the application menu is dropped down only if it is not
            // already open. Nieuws then stops there as an unhandled page.
            ToonBackStageView(EBackStageTab.Nieuws, true);
            break;
          }
        case StilstaandeOpbouw:
          {
            // The idle form is shown first so that ZetFocus acts on a visible form.
            OpbouwIdleTest.Show();
            OpbouwIdleTest.ZetFocus();
            break;
          }

        case TaakTypesTePlannen:
          {
            VerzamelWizardEenmalig.Show(this);
            break;
          }

        case FactuurEnKlantGegevens:
          {
            FactuurEnKlantgegevens.Show(this);
            break;
          }

        case UpdateLocatie:
          {
            _brinkSwbBeheer.ToonUpdateSite();
            break;
          }

        #endregion
      }
    }

    private void CmInsProgrammaClick(object sender)
    {
      // A new presenter is resolved from the container on each call.
      var presenter = IoC.Resolve<IUserConfigurationFormPresenter>();

      try
      {
        // After OK, grid mode and the active-row colour are reset only when the active child is a
        // BGridChild with a non-null active grid.
        if (presenter.ShowForm(this) == DialogResult.OK &&
            _ActiefTradRefChild is BGridChild {_ActieveGrid: { } grid})
        {
          grid.SetGridMode();
          grid.ResetActieveRijkleur();
        }
      }
      catch (Exception e)
      {
        // Any exception from the form or the grid reset is reported through the menu exception
        // message, not rethrown.
        ToonMenuExceptionMelding(sender, e);
      }
    }

    public PopupControlContainerTool GeefOpmaakComboBox()
    {
      // Direct cast by fixed key. A tool of another type under this key makes the cast throw.
      return (PopupControlContainerTool)TradToolBarsManager.Tools["Kies opmaak"];
    }

    public ButtonTool GeefOpmaakButton()
    {
      return (ButtonTool)TradToolBarsManager.Tools["Opmaak wijzigen"];
    }

    public ToolBase GeefToolBase(string key)
    {
      return TradToolBarsManager.Tools[key];
    }

    #endregion Event Handlers

    #region  override Client

    private bool IsDemo()
    {
      // The program counts as a demo whenever the pricing module is not present.
      return !_brinkSwbBeheer.IsPricingModule();
    }

    //Maakt de detailcontrols
    private void TradToolBarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
    {
      // Runs before every drop-down, not only for container tools: the view is written and the MRU
      // list and container tools are checked first.
      SchrijfWeergave();
      ControlerenMrulijstEnContainerTools();

      if (e.Tool.IsControlContainer)
      {
        var container = e.Tool as PopupControlContainerTool;
        if (container != null)
        {
          // The caption is split on whitespace and every word is read, so a caption matches a
          // section by any of its words even when the container is not listed under the matching
          // application-menu item.
          var feature = container.CustomizerCaptionResolved.Split();
          // Each section cast is direct, so an application-menu page that is missing or of another
          // type makes these lines fail before any branch is taken.
          var instellingen = ((PopupMenuTool)TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuInstellingen"]).Tools.Contains(container) ||
                             feature.Any(w => w.Contains("Instellingen"));
          var eigenschappen = ((PopupMenuTool)TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuEigenschappen"]).Tools.Contains(container) ||
                              feature.Any(w => w.Contains("Eigenschappen"));
          var beheren = ((PopupMenuTool)TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuBegrotingsbeheer"]).Tools.Contains(container) ||
                        feature.Any(w => w.Contains("Beheren"));
          var nieuw = ((PopupMenuTool)TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuNieuw"]).Tools.Contains(container) ||
                      feature.Any(w => w.Contains("Nieuw"));
          var help = ((PopupMenuTool)TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuHelp"]).Tools.Contains(container) ||
                     feature.Any(w => w.Contains("Help"));

          // The branches are tested in this fixed order: Eigenschappen, Beheren, Nieuw,
          // Instellingen, Help. A container that matches more than one section is handled only by
          // the first.
          if (eigenschappen)
          {
            if (container.Control != null)
            {
              // Container popups in the Eigenschappen, Instellingen and Help sections get a fixed
              // 800 by 600 size before their content is set.
              container.Control.Size = new Size(800, 600);
            }

            // Zero marks a container with no matching view. For unlisted keys it stays zero and
            // the panel content is left unchanged.
            EViewKey key = 0;

            switch (container.Key)
            {
              case "Eigenschappen Meetstaatmodellen":
                {
                  key = EViewKey.BeheerModelMts;
                  break;
                }
              case "Eigenschappen Meetstaten":
                {
                  key = EViewKey.BeheerMtsBgr;
                  break;
                }
              case "Eigenschappen Uurlonen":
                {
                  key = EViewKey.Uurloon;
                  break;
                }
              case "Eigenschappen Valuta":
                {
                  key = EViewKey.Valuta;
                  break;
                }
            }

            // A view is taken from the active reference child only when one exists. Otherwise the
            // panel keeps its previous control.
            if (key != 0 && m_ActiefTradRefChild != null)
            {
              var detailUc = m_ActiefTradRefChild.GeefControl(key);
              ((BucAchterMenuPanel)container.Control)._Control = detailUc;
              // Only the measurement-state view is refreshed in full (Alles) right after it is
              // placed.
              if (key == EViewKey.BeheerMtsBgr)
              {
                ((BTucBeheerMtsBgrRgl)detailUc).Verversen(Alles);
              }
            }
          }
          else if (beheren)
          {
            // Each case makes one file list active, refreshes it, and applies the list style
            // stored in the settings. When a stored style is null, GetValueOrDefault gives the
            // enum's zero value.
            switch (container.Key)
            {
              case "Beheer Begrotingen":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Begroting;
                  m_WeergaveBestanden.Verversen(EWeergaveLijst.Begroting);
                  m_WeergaveBestanden._Begroting._Weergave = (UltraListViewStyle)_lanraVan.Beheer.BegrotinglijstView.Value.GetValueOrDefault();
                  break;
                }
              case "Beheer Referentiebegrotingen":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Referentie;
                  m_WeergaveBestanden.Verversen(EWeergaveLijst.Referentie);
                  m_WeergaveBestanden._Referentie._Weergave = (UltraListViewStyle)_lanraVan.Beheer.ReferentielijstView.Value.GetValueOrDefault();
                  break;
                }
              case "Beheer Basisbegrotingen":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Basis;
                  m_WeergaveBestanden.Verversen(EWeergaveLijst.Basis);
                  m_WeergaveBestanden._Basis._Weergave = (UltraListViewStyle)_lanraVan.Beheer.BaseListView.Value.GetValueOrDefault();
                  break;
                }
              case "Beheer Projecten":
                {
                  // Projects apply their style before the refresh and become the active list last,
                  // the reverse of the other cases.
                  m_WeergaveBestanden._BucProjecten._Weergave = (UltraListViewStyle)_lanraVan.Beheer.ProjectenlijstView.Value.GetValueOrDefault();
                  m_WeergaveBestanden._BucProjecten.Verversen(true, false);
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._BucProjecten;
                  break;
                }
            }
          }
          else if (nieuw)
          {
            BasisView_Verversen();
          }
          else if (instellingen)
          {
            if (container.Control != null)
            {
              container.Control.Size = new Size(800, 600);
            }

            // Without file views the method returns here, after the size has already been set.
            if (m_WeergaveBestanden == null)
            {
              return;
            }

            // Some keys only place a prepared view in the panel. Others also switch, refresh and
            // style the active list.
            switch (container.Key)
            {
              case "CmValutaBestand":
                {
                  ((BucAchterMenuPanel)container.Control)._Control = m_WeergaveBestanden._Valuta;
                  break;
                }
              case "Meetstaatmodellen":
                {
                  ((BucAchterMenuPanel)container.Control)._Control = m_WeergaveBestanden._MtsAlgModellen;
                  break;
                }
              case "CmBegrotingsmodellen":
                {
                  ((BucAchterMenuPanel)container.Control)._Control = m_WeergaveBestanden._Modellen;
                  break;
                }
              case "CmKopteksEnVoettekst":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Kopvoet;
                  m_WeergaveBestanden._Kopvoet.Verversen(true, false);
                  m_WeergaveBestanden._Kopvoet._Weergave = (UltraListViewStyle)_lanraVan.Beheer.KopvoetlijstView.Value.GetValueOrDefault();
                  break;
                }
              case "CmCodelijstBestanden":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Codelijst;
                  m_WeergaveBestanden._Codelijst.Verversen(true, false);
                  m_WeergaveBestanden._Codelijst._Weergave = (UltraListViewStyle)_lanraVan.Beheer.CodelijstView.Value.GetValueOrDefault();
                  break;
                }
              case "CmReservekopie":
                {
                  m_WeergaveBestanden._ActieveLijst = m_WeergaveBestanden._Reserve;
                  m_WeergaveBestanden.Verversen(EWeergaveLijst.Reserve);
                  m_WeergaveBestanden._Reserve._Weergave = (UltraListViewStyle)_lanraVan.Beheer.ReservekopielijstView.Value.GetValueOrDefault();
                  break;
                }
              case "CmAutorisatie":
                {
                  ((BucAchterMenuPanel)container.Control)._Control = m_WeergaveBestanden._Autorisatie;
                  break;
                }
            }
          }
          else if (help)
          {
            if (container.Control != null)
            {
              container.Control.Size = new Size(800, 600);
            }

            if (container.Key == "HelpNieuws")
            {
              // News is refreshed only for the HelpNieuws container. Other Help containers just
              // get resized.
              _bucNieuws.UpdateNieuws(true);
            }
          }
          else
          {
            switch (container.Key)
            {
              case "Regel types":
                {
                  // The drop-down is cancelled when neither a budget child nor a project child is
                  // active, so the popup does not open without content.
                  if (m_ActiefTradBegrChild == null && m_ActiefTradProjectChild == null)
                  {
                    e.Cancel = true;
                    return;
                  }

                  if (m_ActiefTradRefChild != null)
                  {
                    UserControl regeltypesControl;
                    // The control is chosen by the active view: Staat uses the tail row types,
                    // Meetstaat and Mjob use the measurement row types, and every other view uses
                    // the general row types. Each gets the active budget child first.
                    switch (m_ActiefTradRefChild._UcInChild.GeefActiefUc()._Sleutel)
                    {
                      case EViewKey.Staat:
                        {
                          m_ucStaartRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
                          regeltypesControl = m_ucStaartRegeltypes;
                          break;
                        }
                      case EViewKey.Meetstaat:
                      case EViewKey.Mjob:
                        {
                          m_ucMetenRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
                          regeltypesControl = m_ucMetenRegeltypes;
                          break;
                        }
                      default:
                        {
                          m_ucRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
                          regeltypesControl = m_ucRegeltypes;
                          break;
                        }
                    }

                    // The control is replaced only when it differs from the current one. The break
                    // leaves the case before the project branch, so an active reference child
                    // takes precedence over a project child.
                    if (container.Control == regeltypesControl)
                    {
                      break;
                    }

                    container.Control = regeltypesControl;
                    regeltypesControl.Visible = true;
                    break;
                  }

                  if (m_ActiefTradProjectChild != null)
                  {
                    m_ucSpiegelRegeltypes._ProjectChild = m_ActiefTradProjectChild;
                    container.Control = m_ucSpiegelRegeltypes;
                    m_ucSpiegelRegeltypes.Visible = true;
                  }

                  break;
                }

              case "Kies opmaak":
                {
                  // Cancelled when no reference or project child is active. When ActiefGridChild
                  // is null the case ends without changing the popup.
                  if (m_ActiefTradRefChild == null && m_ActiefTradProjectChild == null)
                  {
                    e.Cancel = true;
                    return;
                  }

                  if (ActiefGridChild != null)
                  {
                    m_ucKiesOpmaak._GridChild = ActiefGridChild;

                    if (ActiefGridChild._ActieveGrid == null)
                    {
                      // A child without an active grid is switched to the classic grid view and
                      // checked again. If there is still no grid, the selector keeps its previous
                      // grid.
                      ActiefGridChild._UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
                    }

                    if (ActiefGridChild._ActieveGrid == null)
                    {
                      break;
                    }

                    m_ucKiesOpmaak._Grid = ActiefGridChild._ActieveGrid;

                    var ucKiesOpmaak = m_ucKiesOpmaak;
                    if (container.Control != ucKiesOpmaak)
                    {
                      container.Control = ucKiesOpmaak;
                      ucKiesOpmaak.Visible = true;
                    }

                    // The window fills the list with its layouts, as on leaving and entering it;
                    // it could not while the list was not yet this tool's control.
                    ActiefGridChild.VulOpmakenCombo(false, null);
                    ActiefGridChild.VulOpmakenCombo(true, null);
                  }

                  break;
                }

              case "ApplicationMenuLogboek":
                {
                  m_Logboek?.ToonLogboek(false);
                  break;
                }
            }
          }
        }
      }
      else if (e.Tool is PopupMenuTool)
      {
        // Plain popup menus get their items' enabled state refreshed just before they open.
        switch (e.Tool.Key)
        {
          case "ApplicationMenuAfdrukken":
            {
              // The print entries follow the presence of a reference child. The Raw entry also
              // requires the budget type Raw, and the offer entries follow the presence of a
              // project child.
              _achtermenuService.SetAchterMenuStatus("AfdrukkenBegroting", m_ActiefTradRefChild != null, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenMiddelstaat", m_ActiefTradRefChild != null, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenMeetstaat", m_ActiefTradRefChild != null, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenMjob", m_ActiefTradRefChild != null, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenRaw", m_ActiefTradRefChild != null && m_ActiefTradRefChild._BegrotingUi._Begroting._Tpe == EBgrTpe.Raw, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenOfferteoverzicht", m_ActiefTradProjectChild != null, ToolbarsManager);
              _achtermenuService.SetAchterMenuStatus("AfdrukkenOffertespiegel", m_ActiefTradProjectChild != null, ToolbarsManager);
              break;
            }

          case "Regel kenmerk":
            {
              m_ActiefTradBegrChild?.ZetKenmerkenAanUit();
              break;
            }

          case "Begroting popup menu":
          case "Meetstaat popup menu":
          case "Staart popup menu":
            {
              m_ActiefTradBegrChild?.ZetKenmerkenAanUit();
              break;
            }

          case "Statusbalk Popup Menu":
            {
              ZetStatusbalkMenuAanUit();
              break;
            }

          case "Offertespiegel Popup Menu":
          case "Offertespiegel Regelkenmerk":
            {
              m_ActiefTradProjectChild?.ZetKenmerkenAanUit();
              break;
            }

          case "ApplicationMenuEigenschappen":
            {
              m_ActiefTradRefChild?.BewaarBgrView();
              break;
            }

          case "ApplicationMenuImporteren":
            {
              // The import menu is enabled only outside the demo, and its entries are refreshed
              // with the same demo flag.
              var isDemoVersion = IsDemo();
              _achtermenuService.SetAchterMenuStatus("ApplicationMenuImporteren", !isDemoVersion, ToolbarsManager);
              _achtermenuService.AchtermenuImporterenVerversen(isDemoVersion, ToolbarsManager);
              break;
            }

          case "ZoomX":
            {
              // Passes null as the zoom factor when there is no active reference child or grid.
              ZetInEnUitZoomen(m_ActiefTradRefChild?._ActieveGrid?.ZoomFactor);
              break;
            }
        }
      }
    }

    private void ZetStatusbalkMenuAanUit()
    {
      // Only status bar entries marked Uitschakelbaar are synced. Each button's checked state
      // mirrors whether the entry is visible, and keys that return null are skipped.
      foreach (var statusButton in m_StatusBarInfo.Where(b => b.Uitschakelbaar))
      {
        var button = (StateButtonTool)TradToolBarsManager.Tools[statusButton.Menukey];
        if (button != null)
        {
          button.Checked = statusButton.Zichtbaar;
        }
      }
    }

    #endregion  override Client
  }
}
