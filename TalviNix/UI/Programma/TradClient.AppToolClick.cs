/*
 * Handles clicks on the main window's Infragistics toolbars and menus by passing each click to the
 * object that carries out the command. OnAppToolClick first records the tool key as a telemetry
 * event and calls ControlerenMrulijstEnContainerTools. If the tool sits inside one of four popup
 * menus, the click goes to the matching control of the active child window and handling stops
 * there. Every other click reaches one large switch on the tool key. That switch calls methods on
 * whichever active-child field is set (reference, budget, project, code list, header/footer or
 * grid child), on this form itself, or on injected services. Each of the two stages has its own
 * catch, which logs the exception instead of letting it escape the event handler.
 */
using TalviNix.UI.Begroting;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using System.Diagnostics;
using System.Linq;
using Application = System.Windows.Forms.Application;
using MenuTool = Infragistics.Win.UltraWinToolbars.MenuTool;
using TalviNix.Verbindingen;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Programma;

public partial class TradClient : BClient, ITradClient
{
    /// <summary>
    /// The handler is async void because it is an event handler. Only two cases await anything:
    /// HelpCheckUpdates and Ib Prijs Actualiseren. Both sit inside the second try, so an exception
    /// thrown after their await still reaches that try's catch and is logged. Otherwise it would be
    /// raised on the synchronization context.
    /// </summary>
    private async void OnAppToolClick(object? sender, ToolClickEventArgs e)
    {
        // This first stage does the bookkeeping that applies to every click, then handles the
        // popup-menu routes. Clicks that none of these routes claim carry on to the main switch
        // below.
        try
        {
            // The tool key is tracked before any other step runs. As a result, the click is
            // recorded even if the key matches no case or the command fails later.
            _telemetryClient.TrackEvent(e.Tool.Key);

            // This call runs for every click, before any routing. If it throws, the catch below
            // ends handling, so no command runs.
            ControlerenMrulijstEnContainerTools();

            // Only tools hosted in a menu need the owner walk. Toolbar buttons skip straight to
            // the main switch.
            if (e.Tool.OwnerIsMenu)
            {
                // For a tool in a nested submenu, the direct owner is the submenu, not the popup
                // menu whose key decides the routing.
                var owner = e.Tool.Owner;
                // The loop climbs one level per pass until it reaches an owner that is not itself
                // inside a menu. Example: a tool in a submenu of "Begroting popup menu" has the
                // submenu as its owner. The submenu's OwnerIsMenu is true, so the loop moves to
                // the popup menu. The popup menu's OwnerIsMenu is false, so the loop stops there.
                while (owner.OwnerIsMenu)
                    owner = (ToolBase)owner.Owner;

                // The switch matches the key of the outermost menu. A top-level menu key not
                // listed here falls out of the first try, and the tool's own key is then handled
                // by the main switch.
                switch (owner.Key)
                {
                    // Each popup route returns right after forwarding, so the main switch never
                    // sees the same click a second time. The reference child's budget,
                    // measurement-sheet and budget-sheet controls each receive the original sender
                    // and event args.
                    case "Begroting popup menu":
                        m_ActiefTradRefChild._UcBegroting.ToolClickBegroting(sender, e);
                        return;
                    case "Meetstaat popup menu":
                        m_ActiefTradRefChild._UcMeetstaat.ToolClickMeetstaat(sender, e);
                        return;
                    case "Staart popup menu":
                        m_ActiefTradRefChild._UcBegrotingBlad.ToolClickStaart(sender, e);
                        return;
                    // Unlike the three routes above, this one uses a null-conditional call. With
                    // no project child active, nothing happens, but the method still returns
                    // before the main switch.
                    case "Offertespiegel Popup Menu":
                        m_ActiefTradProjectChild?.ToolClickOffertespiegel(sender, e);
                        return;
                }
            }
        }
        catch (Exception ex)
        {
            // An exception from telemetry, from the check call or from a popup route is logged.
            // The return then skips the main switch entirely for this click.
            _logger.LogExceptionWithMessage(ex);
            return;
        }

        // This second stage is the command dispatch. Its catch is separate, so a failure here is
        // logged independently of the bookkeeping stage above.
        try
        {
            // Keys are compared as exact, case-sensitive strings against the toolbar tool keys. A
            // key that matches no case does nothing beyond the telemetry recorded above. Most
            // cases call their target through a null-conditional operator, so a click does nothing
            // when the relevant child is not active.
            switch (e.Tool.Key)
            {
                // These project keys are all passed, together with the original event args, to one
                // method on the project child, which can tell them apart by e.Tool.Key.
                case "Project Begrotingen":
                case "Project Samenvoegen":
                case "Project Offertes":
                case "Project Sorteren":
                case "Project Instellingen":
                case "Project Actualiseren":
                case "Project Offertespiegel":
                case "Project Begroting openen":
                case "Offerte-XML":
                case "Opslaan als Offerte-XML":
                case "AfdrukkenOfferteoverzichtAfdrukken":
                case "Offerteoverzicht afdrukvoorbeeld":
                    m_ActiefTradProjectChild?.ToolClickProject(sender, e);
                    break;
                // New and open commands for projects are handled by methods on this form, so they
                // do not depend on an active child.
                case "Project":
                    CmBstNieuwProjectClick(sender);
                    break;
                case "Als Project":
                    CmBstOpenProjectClick(sender);
                    break;
                // The XTB export uses the Werkbestanden location as its starting folder, or an
                // empty string when that location is null. GeefStartPad receives an empty first
                // argument here, whereas the TRADXML export passes "XmlPadXtbf".
                case "Opslaan als TRAD-XTB":
                    var xtbPad = _lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;
                    // Because the call is null-conditional, C# evaluates neither
                    // IsHetEenDemoVersie nor GeefStartPad when no reference child is active. No
                    // demo check happens in that case.
                    m_ActiefTradRefChild?.CmOpaSqlServerBgrFoxproClick(
                        IsHetEenDemoVersie(ProjectResources.TRA0060), GeefStartPad(string.Empty, xtbPad));
                    break;
                case "Opslaan als SQLite":
                    m_ActiefTradRefChild.TradSQLiteExportClick(sender);
                    break;
                // These Offertespiegel keys and "Commentaar" go to the same project-child method
                // that the Offertespiegel popup route uses. That method receives the original
                // event args and can read the key.
                case "Offertespiegel sluiten":
                case "Offertespiegel Normaal":
                case "Offertespiegel Offerte verwijderen":
                case "Offertespiegel Offerte toevoegen":
                case "AfdrukkenOffertespiegelAfdrukken":
                case "Offertespiegel Offerte voorkeur":
                case "Offertespiegel Opstellernaam":
                case "Offertespiegel eigenschappen":
                case "Offertespiegel Selectie kopieren voor begroting":
                case "Offertespiegel Terugschrijven naar begroting":
                case "Offertespiegel Prijs inclusief":
                case "Offertespiegel afdrukvoorbeeld":
                case "Offertespiegel Zelf ingevoerd":
                case "Offertespiegel Regel niet afdrukken":
                case "Offertespiegel Prijs niet afdrukken":
                case "Offertespiegel Hoeveelheid niet afdrukken":
                case "Commentaar":
                    m_ActiefTradProjectChild?.ToolClickOffertespiegel(sender, e);
                    break;
                // Budget management opens as a backstage view on the Beheer tab and is handled by
                // this form, not by a child.
                case "Beheer Begrotingen":
                    ToonBackStageView(EBackStageTab.Beheer);
                    break;
                case "Begroting doorrekenen":
                    m_ActiefTradBegrChild?.CmBgrDoorrekenenClick(sender);
                    break;
                case "Spelling":
                    ActiefGridChild?.CmBwrControleerSpellingClick(sender);
                    break;
                // The setting is read fresh on every click. When it has no value (null), it
                // defaults to true, so the promotion message is shown.
                case "Kopieer naar begroting":
                    var promoveerWaarschuwing = _lanraVan.Messages.ShowMessageAutoElementPromoveren.Value ?? true;
                    // The order matters. The promotion-message flag is set on the shared option
                    // object before the paste, and ToonBoodschapVenster runs after the paste. That
                    // way the message window is shown only once the paste has finished.
                    _optieNiveauWisseling.ZetPromoveerMelding(promoveerWaarschuwing);
                    m_ActiefTradRefChild?.PlakkenInAndereBegrotingClick(sender);
                    _optieNiveauWisseling.ToonBoodschapVenster();
                    break;
                case "Kopieer naar nieuwe begroting":
                    m_ActiefTradRefChild?.PlakkenInNieuweBegrotingClick(sender);
                    break;
                // This follows the same three-step sequence as "Kopieer naar begroting": set the
                // flag, do the transfer, then show the message window. The variable declared in
                // that case is reused here because both cases share the switch's scope.
                case "Overnemen in andere begroting":
                    promoveerWaarschuwing = _lanraVan.Messages.ShowMessageAutoElementPromoveren.Value ?? true;
                    _optieNiveauWisseling.ZetPromoveerMelding(promoveerWaarschuwing);
                    m_ActiefTradRefChild?.OvernemenSelectieInAndereBegrotingClick(sender);
                    _optieNiveauWisseling?.ToonBoodschapVenster();
                    break;
                case "Overnemen in nieuwe begroting":
                    m_ActiefTradRefChild?.OvernemenSelectieInNieuweBegrotingClick(sender);
                    break;
                case "Nieuwe begroting code weergave":
                    m_ActiefTradRefChild?.CmBgrKopieerNieuwCodeWeergaveClick(sender);
                    break;
                case "Selecteer element":
                    m_ActiefTradRefChild?.CmBgrSelecteerNiveauClick(sender);
                    break;
                case "Kolom uren wijzigbaar":
                    m_ActiefTradBegrChild?.CmBgrKolomwijzigbaarClick(sender);
                    break;
                // Two keys share one call. The boolean argument is true only for "Staart vast
                // eindtotaal" and false for "Eigenschappen Algemene gegevens".
                case "Staart vast eindtotaal":
                case "Eigenschappen Algemene gegevens":
                    m_ActiefTradRefChild?.CmBstEgsAlgemeneGegevens(e.Tool.Key == "Staart vast eindtotaal");
                    break;
                // Begrotingsblad, Klassiek and Middelen act as one group of view buttons. With no
                // reference child active, the click is ignored and the button is left in whatever
                // state the click gave it.
                case "Begrotingsblad":
                    if (m_ActiefTradRefChild == null)
                        break;

                    // If the click left the button checked, the reference child switches to that
                    // view. If the click unchecked it, or the tool is not a StateButtonTool, the
                    // registered toolbar tool is checked again through InitializeChecked. This
                    // keeps the active view's button pressed without switching views.
                    if (e.Tool as StateButtonTool is { Checked: true })
                        m_ActiefTradRefChild.CmBeeldXClick(BTradRefChild.EWeergave.Begrotingblad);
                    else
                        ((StateButtonTool)TradToolBarsManager.Tools["Begrotingsblad"]).InitializeChecked(true);
                    break;
                // The direct cast throws if this key ever belongs to a tool that is not a
                // StateButtonTool. The catch below would then log the exception.
                case "DigitaalMeten":
                    var stateTool = (StateButtonTool)e.Tool;

                    // Checked means the button has just been switched on. In that case the BIM
                    // sync starts with the IxtavoMeten application.
                    if (stateTool.Checked)
                    {
                        m_ActiefTradBegrChild?.CmBldBimSyncClick(BL.MetenInBim.EBimApplication.IxtavoMeten);
                    }
                    else
                    {
                        // When the click switched the button off, it is forced back on and the
                        // external-application connection is checked instead. The button therefore
                        // cannot be switched off by a click.
                        stateTool.InitializeChecked(true);
                        m_ActiefTradBegrChild?.ControleerVerbindingExtApp();
                    }
                    break;
                case "BIM-meetstaten":
                    m_ActiefTradBegrChild?.CmBldBimSyncClick(BL.MetenInBim.EBimApplication.Meetstaten);
                    break;
                case "InvoegenLeegDocument":
                    m_ActiefTradBegrChild?.WordDocumentInvoegen(false);
                    break;
                case "InvoegenDocumentObvSjabloon":
                    m_ActiefTradBegrChild?.WordDocumentInvoegen(true);
                    break;
                case "Structuur Document Openen":
                    m_ActiefTradRefChild?.WordDocumentOpenen();
                    break;
                case "Structuur Document Verwijderen":
                    m_ActiefTradBegrChild?.WordDocumentVerwijderen();
                    break;
                case "Structuur Document Naam wijzigen":
                    m_ActiefTradBegrChild?.WordDocumentHernoemen();
                    break;
                // For these toggle buttons, the Checked state the tool has when the event fires is
                // passed on, so the child receives the requested on/off value rather than a flip
                // command.
                case "Boomstructuur":
                    m_ActiefTradRefChild?.CmBldBoomstructuurClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Invoegen 2BA":
                    m_ActiefTradBegrChild?.CmInv2BAClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Actualiseren2ba":
                    m_ActiefTradBegrChild?.CmInstallatieActualiseren2BAClick();
                    break;
                case "Leverancier prijzenboek":
                    m_ActiefTradBegrChild?.CmUnetoVNITijdnormenboekClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Link tonen":
                    m_ActiefTradRefChild?.CmBldHyperlinkTonenClick(sender);
                    break;
                // Klassiek follows the same check-or-recheck pattern as Begrotingsblad, using the
                // Klassiek view and its own registered tool.
                case "Klassiek":
                    if (m_ActiefTradRefChild == null)
                        break;

                    if (e.Tool as StateButtonTool is { Checked: true })
                        m_ActiefTradRefChild.CmBeeldXClick(BTradRefChild.EWeergave.Klassiek);
                    else
                        ((StateButtonTool)TradToolBarsManager.Tools["Klassiek"]).InitializeChecked(true);
                    break;
                // The reference child takes priority. The project child receives the log toggle
                // only when no reference child is active.
                case "Logboek":
                    if (m_ActiefTradRefChild is not null)
                        m_ActiefTradRefChild.CmLogboek(((StateButtonTool)e.Tool).Checked);
                    else if (m_ActiefTradProjectChild is not null)
                        m_ActiefTradProjectChild?.CmLogboek(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Langtekstvenster":
                    m_ActiefTradRefChild?.CmMaakLangtekstClick(sender, e);
                    break;
                // Middelen follows the same check-or-recheck pattern, using the Middel view and
                // the "Middelen" tool.
                case "Middelen":
                    if (m_ActiefTradRefChild == null)
                        break;

                    if (e.Tool as StateButtonTool is { Checked: true })
                        m_ActiefTradRefChild.CmBeeldXClick(BTradRefChild.EWeergave.Middel);
                    else
                        ((StateButtonTool)TradToolBarsManager.Tools["Middelen"]).InitializeChecked(true);
                    break;
                case "Regeltotalen":
                    m_ActiefTradRefChild?.CmBldRegeltotalenClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Regelvenster":
                    m_ActiefTradRefChild?.CmBldRegelvensterClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Scenario wijzigen":
                    m_ActiefTradRefChild?.CmBldScenarioClick(sender);
                    break;
                case "Beeld synchroniseren":
                    m_ActiefTradRefChild?.CmBldSynchroniserenClick(sender);
                    break;
                // Each zoom key maps to a fixed factor: ZoomX200 gives 2f, ZoomX150 gives 1.5f,
                // ZoomX50 gives 0.5f, and so on. ZoomX and ZoomX100 both reset the factor to 1f.
                case "ZoomX":
                    m_ActiefTradRefChild?.CmBldZoomFactor(1f);
                    break;
                case "ZoomX200":
                    m_ActiefTradRefChild?.CmBldZoomFactor(2f);
                    break;
                case "ZoomX150":
                    m_ActiefTradRefChild?.CmBldZoomFactor(1.5f);
                    break;
                case "ZoomX125":
                    m_ActiefTradRefChild?.CmBldZoomFactor(1.25f);
                    break;
                case "ZoomX100":
                    m_ActiefTradRefChild?.CmBldZoomFactor(1f);
                    break;
                case "ZoomX75":
                    m_ActiefTradRefChild?.CmBldZoomFactor(.75f);
                    break;
                case "ZoomX50":
                    m_ActiefTradRefChild?.CmBldZoomFactor(.5f);
                    break;
                case "Kies code":
                    m_ActiefTradBegrChild?.CmKiesCode();
                    break;
                case "Kies uurloon":
                    m_ActiefTradBegrChild?.CmKiesUurloon();
                    break;
                case "Verschillen prijzenboek":
                    m_ActiefTradRefChild?.CmBldVerschilClick(sender);
                    break;
                // The print commands pass the result of a demo check, keyed by a project resource,
                // to the reference child. The check runs only when a reference child is active,
                // because the call is null-conditional.
                case "AfdrukkenBgrAfdrukken":
                    m_ActiefTradRefChild?.CmBstAfdBegrotingClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;
                case "AfdrukkenMjobAfdrukken":
                    m_ActiefTradRefChild?.CmBstAfdVbMeerjarenOnderhoudClick(sender);
                    break;
                case "AfdrukkenMstAfdrukken":
                    m_ActiefTradRefChild?.CmBstAfdMeetstaatClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;
                case "AfdrukkenMidAfdrukken":
                    m_ActiefTradRefChild?.CmBstAfdMiddelstaatClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;
                case "AfdrukkenRawAfdrukken":
                    m_ActiefTradRefChild?.CmBstAfdRawInschrijfstaatClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;

                // The previews for begroting, MJOB and meetstaat receive no demo flag. The
                // previews for middelstaat and RAW do.
                case "Begroting afdrukvoorbeeld":
                    m_ActiefTradRefChild?.CmBstAfdVbBegrotingClick(sender);
                    break;
                case "Begroting afdrukvoorbeeld MJOB":
                    m_ActiefTradRefChild?.CmBstAfdVbMeerjarenOnderhoudClick(sender);
                    break;
                case "Meetstaten afdrukvoorbeeld":
                    m_ActiefTradRefChild?.CmBstAfdVbMeetstaatClick(sender);
                    break;
                case "Middelstaat afdrukvoorbeeld":
                    m_ActiefTradRefChild?.CmBstAfdVbMiddelstaatClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;
                case "Begroting afdrukvoorbeeld RAW":
                    m_ActiefTradRefChild?.CmBstAfdVbRawInschrijfstaatClick(sender, IsHetEenDemoVersie(ProjectResources.TRD19));
                    break;
                // The overview prints run on this form, each with its own list type (Begroting,
                // Referentie or Basis), so they need no active child.
                case "AfdrukkenBegrotingOverzicht":
                    CmMapOverzichtAfdrukken(Beheer.BucBeheerWeergave.EWeergaveLijst.Begroting);
                    break;
                case "AfdrukkenReferentieOverzicht":
                    CmMapOverzichtAfdrukken(Beheer.BucBeheerWeergave.EWeergaveLijst.Referentie);
                    break;
                case "AfdrukkenBasisbegrotingOverzicht":
                    CmMapOverzichtAfdrukken(Beheer.BucBeheerWeergave.EWeergaveLijst.Basis);
                    break;
                case "AfdrukkenLogboek":
                    CmLogboekAfdrukken();
                    break;
                case "Pagina-instelling":
                    CmBstPaginainstellingClick(sender);
                    break;
                // ApplicationMenuSluiten closes only the active MDI child, if there is one.
                // ApplicationMenuAfsluiten below closes this main form.
                case "ApplicationMenuSluiten":
                    ActiveMdiChild?.Close();
                    break;
                case "ApplicationMenuAfsluiten":
                    Close();
                    break;
                case "Nieuw begroting":
                    CmBstNieuwBegrotingClick(sender);
                    break;
                case "Opslaan als ASCII":
                    // The ASCII export receives the form's Text as its last argument and a demo
                    // check keyed by a literal caption rather than by a resource.
                    ActiefGridChild?.CmBstOpaASCIIBestandClick(sender, IsHetEenDemoVersie("Opslaan als tekst bestand"), Text);
                    break;
                case "Opslaan zonder productiefactor":
                    m_ActiefTradRefChild?.CmBstOpaBegrotingZonderProd(IsHetEenDemoVersie(ProjectResources.TRD15));
                    break;
                case "Opslaan zonder valuta":
                    m_ActiefTradRefChild?.CmBstOpaBegrotingValuta(sender, IsHetEenDemoVersie(ProjectResources.TRD16));
                    break;
                case "Opslaan als brutobegroting":
                    m_ActiefTradRefChild?.CmBstOpaBrutoBegrotingClick(sender, IsHetEenDemoVersie(ProjectResources.TRD18));
                    break;
                case "Opslaan als CUFXML":
                    m_ActiefTradRefChild?.CmBstOpaCufXmlClick(sender, IsHetEenDemoVersie(ProjectResources.TRD17));
                    break;
                case "Opslaan als nieuwe begroting":
                    m_ActiefTradRefChild?.CmBstOpaNieuweBegrotingClick(sender, IsHetEenDemoVersie(ProjectResources.TRD));
                    break;
                // This case breaks early when there is no reference child, so the location and
                // start-path lookups run only when an export can actually take place.
                case "Bestand Exporteren TRADXML":
                    if (m_ActiefTradRefChild == null)
                        break;
                    var padXtbf = _lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;
                    // The "XmlPadXtbf" key is passed together with the Werkbestanden location, or
                    // an empty string when that location is null, as the fallback folder.
                    var startPadXtbf = GeefStartPad("XmlPadXtbf", padXtbf);
                    m_ActiefTradRefChild.TradXmlExportClick(sender, IsHetEenDemoVersie(ProjectResources.TRD121995), startPadXtbf);
                    break;
                case "Opslaan als MAIN":
                    m_ActiefTradRefChild?.CmBstOpaTradMainXmlClick(sender, IsHetEenDemoVersie(ProjectResources.TRD121996));
                    break;
                case "Opslaan als werkbegroting":
                    m_ActiefTradRefChild?.CmBstOpaWerkbegrotingClick(sender, true, true,
                        IsHetEenDemoVersie(ProjectResources.TRD121997));
                    break;
                case "Opslaan als ZSX":
                    m_ActiefTradBegrChild?.CmOpslaanAlsZsx(sender);
                    break;
                case "Open begroting":
                    CmBstOpenBegrotingClick(sender);
                    break;
                case "Bestand MRUList":
                    // The selected item's key of the MRU list tool identifies the entry, and it is
                    // passed unchanged to the file-opening service.
                    string key = ((ListTool)e.Tool).SelectedItem.Key;
                    _openBestandService.OpenHistorieBestand(key);
                    break;
                case "Open referentie":
                    CmBstOpenReferentieClick(sender);
                    break;
                // Both save keys share this path. The tool's resolved caption is passed to the
                // demo check. When that check returns true, the save is skipped entirely.
                case "ApplicationMenuOpslaan":
                case "Begroting opslaan":
                    if (IsHetEenDemoVersie(e.Tool.CaptionResolved))
                        break;
                    ActiefGridChild?.CmBstOpslaanClick(sender);
                    break;
                case "Pagina instelling":
                    CmBstPaginainstellingClick(sender);
                    break;
                case "Controleer dubbele codes":
                    ActiefGridChild?.CmBwrKlmControleerCodes(sender);
                    break;
                case "Formulecalculator":
                    ActiefGridChild?.CmBwrFormuleCalculatorClick(sender);
                    break;
                case "Kolom formule":
                    ActiefGridChild?.CmBwrKlmFormuleClick(sender);
                    break;
                case "Kolom initialiseren":
                    ActiefGridChild?.CmBwrKlmInitialiseerClick(sender);
                    break;
                case "Kolom kopiëren":
                    ActiefGridChild?.CmBwrKlmKopierenClick(sender);
                    break;
                case "Kolom uitlijnen":
                    ActiefGridChild?.CmBwrKlmUitlijnenClick(sender);
                    break;
                case "Kolom vast":
                    ActiefGridChild?.CmBwrKlmVastClick(sender);
                    break;
                // "Vervangen" is sent to both the reference child and the code-list child. Each
                // call is null-conditional, so whichever of them is active handles it.
                case "Vervangen":
                    m_ActiefTradRefChild?.CmBwrKlmVervangClick(sender);
                    m_ActiefCodelijstChild?.ToolClickCodelijst(sender, e);
                    break;
                case "Kopieer begrotingsblad EXCEL":
                    m_ActiefTradRefChild?.CmBwrKopieerBgrBladNaarExcelClick(sender);
                    break;
                case "Minutencalculator":
                    m_ActiefTradBegrChild?.CmBwrMinutenCalculatorClick(sender);
                    break;
                case "Ongedaanmaken":
                    ActiefGridChild?.CmBwrOngedaanMakenClick(sender);
                    break;
                case "Ongedaanmaken lijst":
                    ActiefGridChild?.CmBwrOngedaanMakenLijstClick(sender);
                    break;
                case "Opnieuw uitvoeren":
                    ActiefGridChild?.CmBwrOpnieuwUitvoerenClick(sender);
                    break;
                case "Opnieuwuitvoeren lijst":
                    ActiefGridChild?.CmBwrOpnieuwUitvoerenLijstClick(sender);
                    break;
                // _Status works as a busy flag. The command starts only when no grid child is
                // missing and _Status is 0. A click that arrives while the flag is 1 does nothing.
                case "Regel automatisch toevoegen":
                    if (ActiefGridChild == null || _Status != 0)
                        break;
                    // The flag is raised to 1 before the call and lowered back to 0 after it
                    // returns.
                    _Status = 1;
                    ActiefGridChild.CmBwrRglAutomatischClick(sender);
                    _Status = 0;
                    break;
                case "Ga naar":
                    ActiefGridChild?.CmBwrRglGaNaarClick(sender);
                    break;
                case "Regel kopiëren":
                case "Overnemen":
                    ActiefGridChild?.CmBwrRglKopierenClick(sender);
                    break;
                case "Nieuwe regel eronder":
                case "Nieuwe regel":
                    ActiefGridChild?.CmBwrRglNieuweronderClick(sender);
                    break;
                case "Nieuwe regel erboven":
                    ActiefGridChild?.CmBwrRglNieuwervoorClick(sender);
                    break;
                case "Nieuwe regel speciaal":
                    m_ActiefTradBegrChild?.CmBwrRglNieuwSpeciaalClick(sender, false);
                    break;
                case "Regel verwijderen":
                    ActiefGridChild?.CmBwrRglVerwijderClick(sender);
                    break;
                case "Alles selecteren":
                    ActiefGridChild?.CmBwrSlcAllesSelecterenClick(sender);
                    break;
                // Cutting is offered to three children in turn. Each call is null-conditional, so
                // every active one of them receives the key or the event args.
                case "Selectie knippen":
                    m_ActiefTradBegrChild?.CmBwrSlcKnippenClick(e.Tool.Key);
                    m_ActiefCodelijstChild?.ToolClickCodelijst(sender, e);
                    m_ActiefTradProjectChild?.ToolClickProject(sender, e);
                    break;
                // Copying has a fixed priority: the reference child first, then the code-list
                // child, then the project child. Only the first one found handles the click.
                case "Selectie kopiëren":
                    if (m_ActiefTradRefChild != null)
                    {
                        m_ActiefTradRefChild.CmBwrSlcKopierenClick(sender);
                    }
                    else if (m_ActiefCodelijstChild != null)
                    {
                        m_ActiefCodelijstChild.ToolClickCodelijst(sender, e);
                    }
                    else
                    {
                        m_ActiefTradProjectChild?.ToolClickProject(sender, e);
                    }
                    break;
                case "Selectie plakken":
                case "Plakken":
                    // The grid child pastes only when a budget child or a project child is also
                    // active. Otherwise the click goes to the code-list child, and if that is
                    // absent, to the project child.
                    if (ActiefGridChild != null && (m_ActiefTradBegrChild != null || m_ActiefTradProjectChild != null))
                    {
                        ActiefGridChild.CmBwrSlcPlakkenClick(sender);
                    }
                    else if (m_ActiefCodelijstChild != null)
                    {
                        m_ActiefCodelijstChild.ToolClickCodelijst(sender, e);
                    }
                    else
                    {
                        m_ActiefTradProjectChild?.ToolClickProject(sender, e);
                    }
                    break;
                case "Selectie wizard":
                    ActiefGridChild?.CmBwrSelectiewizardClick(sender);
                    break;
                case "Veld hoofdletters":
                    ActiefGridChild?.CmBwrVeldHoofdlettersClick(sender);
                    break;
                case "Veld kleine letters":
                case "Hoofdlettergebruik":
                    ActiefGridChild?.CmBwrVeldKleineLettersClick(sender);
                    break;
                case "Veld kopiëren":
                    ActiefGridChild?.CmBwrVeldKopierenClick(sender);
                    break;
                // The search toolbar toggle goes to the reference child with the new Checked
                // state. If there is none, the code-list child gets the event args. With neither
                // active, the click does nothing.
                case "Werkbalk zoek":
                    if (m_ActiefTradRefChild != null)
                    {
                        m_ActiefTradRefChild.CmBwrWerkbalkZoekClick(((StateButtonTool)e.Tool).Checked);
                    }
                    else if (m_ActiefCodelijstChild != null)
                    {
                        m_ActiefCodelijstChild.ToolClickCodelijst(sender, e);
                    }
                    break;
                case "Cuf Xml":
                    _openBestandService.OpenCufXmlBegrotingen();
                    break;
                // When ShowModuleDigit returns false, the handler returns at once. No code follows
                // the switch, so this has the same effect as a break.
                case "Digitizer overzicht":
                case "MetenDigitStart":
                    if (!ShowModuleDigit())
                        return;

                    CmBldDigitizerClick(sender);
                    break;
                case "MetenDigitComplementair":
                    if (!ShowModuleDigit())
                        return;

                    m_ActiefTradBegrChild?.CmDigitComplemetairClick(sender);
                    break;
                case "Begroting actualiseren":
                    m_ActiefTradBegrChild?.CmExtActualiseerClick(sender);
                    break;
                case "Admicodebestand comprimeren":
                    m_ActiefTradBegrChild?.CmExtAdmComprimeerClick(sender);
                    break;
                case "Admicodebestand sorteren":
                    m_ActiefTradBegrChild?.CmExtAdmSorteerClick(sender);
                    break;
                // The two splitting commands share one method. Passing true selects bestandniveau
                // and passing false selects paragraafniveau.
                case "Admicodebestand splitsen bestandniveau":
                    m_ActiefTradBegrChild?.CmExtAdmSplNiveauClick(sender, true);
                    break;
                case "Admicodebestand splitsen paragraafniveau":
                    m_ActiefTradBegrChild?.CmExtAdmSplNiveauClick(sender, false);
                    break;
                case "Doorrekenindicatie toevoegen":
                    m_ActiefTradBegrChild?.CmExtAltToevoegenClick(sender);
                    break;
                case "Doorrekenindicatie verwijderen":
                    m_ActiefTradBegrChild?.CmExtAltVerwijderenClick(sender);
                    break;
                case "Begrotingsposten doorrekenen":
                    m_ActiefTradBegrChild?.CmExtBgrPstDoorrekenClick(sender);
                    break;
                case "Begroting comprimeren":
                    m_ActiefTradBegrChild?.CmExtComprimeerClick(sender);
                    break;
                case "Element naar traditioneel":
                    m_ActiefTradBegrChild?.CmExtElement2TraditioneelClick(sender);
                    break;
                case "Onderbouwing genereren":
                    m_ActiefTradBegrChild?.CmExtGenereerClick(sender);
                    break;
                case "Begroting indexeren":
                    m_ActiefTradBegrChild?.CmExtIndexeerClick(sender);
                    break;
                case "Kortingsgroepen":
                    m_ActiefTradBegrChild?.CmBewerkenKortingsGroepenClick(sender);
                    break;
                case "Klantmateriaalprijskorting":
                    m_ActiefTradBegrChild?.CmInstKlantmateriaalprijskortingClick(sender);
                    break;
                case "Links wijzigen":
                    m_ActiefTradBegrChild?.CmExtLinksWijzigenClick(sender);
                    break;
                case "Middel volgend":
                    m_ActiefTradBegrChild?.CmExtMidVolgendClick(sender);
                    break;
                case "Middel vorig":
                    m_ActiefTradBegrChild?.CmExtMidVorigClick(sender);
                    break;
                case "MJOB doorrekenen":
                    m_ActiefTradBegrChild?.CmExtMJOBDoorrekenenClick(sender);
                    break;
                case "Begroting samenvoegen":
                    m_ActiefTradBegrChild?.CmExtSamenvoegenClick(sender);
                    break;
                case "Begroting sorteren":
                    m_ActiefTradBegrChild?.CmExtSorteerClick(sender, true, 0, false, false);
                    break;
                case "Traditioneel naar element":
                    m_ActiefTradBegrChild?.CmExtTraditioneel2ElementClick(sender);
                    break;
                // The five Uneto keys pass the key string itself, so one method can tell which
                // variant was chosen.
                case "Uneto Vrij":
                case "Uneto-BB":
                case "Uneto-BL":
                case "Uneto-NE":
                case "Uneto-NR":
                    m_ActiefTradBegrChild?.CmVNItijdnormenAanpassenClick(e.Tool.Key);
                    break;
                case "Zoekboom element":
                    m_ActiefTradBegrChild?.CmExtZkbElementClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Zoekboom kostendatabase":
                    m_ActiefTradBegrChild?.CmExtZkbIxtavoKdbClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Zoekboom middelen":
                    m_ActiefTradBegrChild?.CmExtZkbMiddelenClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "Zoekboom prijzen":
                    m_ActiefTradBegrChild?.CmExtZkbPrijzenClick(((StateButtonTool)e.Tool).Checked);
                    break;
                case "E-Mail ons":
                    CmHlpEmailonsClick();
                    break;
                case "HelpHelp":
                    CmHlpHelpClick(sender);
                    break;
                case "Help info":
                    CmHlpInfoClick(sender);
                    break;
                // The update check is awaited inside the try, so an exception it throws after
                // resuming is still logged by the catch below.
                case "HelpCheckUpdates":
                    await _msixUpdateProcessController.CheckForAndPresentUpdates();
                    break;
                case "Ixtavo Trad Xml":
                    _openBestandService.OpenTradXmlBegroting();
                    break;
                case "Selecteer filter":
                    m_ActiefTradRefChild?.CmInsFilterClick(sender);
                    break;
                case "Filter actief":
                    m_ActiefTradRefChild?.CmInsFilterModeClick(sender);
                    break;
                case "Instellingen programma":
                    CmInsProgrammaClick(sender);
                    break;
                case "NieuwWordSjabloon":
                    _wordIntegratieService.NieuwSjabloon();
                    break;
                case "WordSjabloonWijzigen":
                    _wordIntegratieService.SjabloonWijzigen();
                    break;
                // The reference child takes priority for clearing the log, and the project child
                // is used otherwise. The clicked tool is passed along in both cases.
                case "Logboek leegmaken":
                    if (m_ActiefTradRefChild is not null)
                    {
                        m_ActiefTradRefChild.CmLogboekLeegmakenClick(e.Tool);
                    }
                    else
                    {
                        m_ActiefTradProjectChild?.CmLogboekLeegmakenClick(e.Tool);
                    }

                    break;
                // The null-conditional checks require both an active budget child and its
                // measurement-sheet control before the command runs. If either is null, the click
                // does nothing.
                case "MetenGelijktrekken":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmGelijktrekken();
                    break;
                case "Meetstaat gelijktrekken":
                    m_ActiefTradRefChild?.CmMtnGelijktrekkenClick(sender);
                    break;
                case "MetenHernoemen":
                    m_ActiefTradBegrChild?.CmMtnHernoemenClick(sender);
                    break;
                case "MetenWijzigVariabelen":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmWijzigVariabelen();
                    break;
                case "MetenGekoppeldeRegels":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmToonGekoppeldeRegels();
                    break;
                case "Meetstaatkoppeling herstellen":
                    m_ActiefTradBegrChild?.CmMtnHerstellenClick(sender);
                    break;
                case "MetenAndereMeetstaat":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmToonMeetstaten();
                    break;
                case "Kies meetstaat":
                    m_ActiefTradBegrChild?.CmMtnKiesMeetstaatClick(sender);
                    break;
                case "Kies meetstaatmodel":
                    m_ActiefTradRefChild?.CmMtnKiesModelClick(sender);
                    break;
                case "MetenSorteren":
                    m_ActiefTradBegrChild?.CmMtnSorterenClick(sender);
                    break;
                case "MetenTitelBegrOvernemen":
                    m_ActiefTradBegrChild?.CmMtnTitelClick(sender);
                    break;
                case "MetenToelichting":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmToonToelichting();
                    break;
                // Moving between measurement sheets uses a relative step: VolgendeMeetstaat passes
                // +1 and VorigeMeetstaat passes -1.
                case "VolgendeMeetstaat":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmGaNaarMeetstaat(1);
                    break;
                case "MetenKoppel":
                case "Meetstaat_Koppelen":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmKoppelClick(sender);
                    break;
                case "MetenNietZichtbareKolom":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmKoppelNietZichtbareKolom();
                    break;
                case "VorigeMeetstaat":
                    if (m_ActiefTradBegrChild?._UcMeetstaat != null)
                        m_ActiefTradBegrChild._UcMeetstaat.CmGaNaarMeetstaat(-1);
                    break;
                // The reference child takes priority for changing the layout, and the project
                // child is used only when no reference child is active.
                case "Opmaak wijzigen":
                    if (m_ActiefTradRefChild != null)
                    {
                        m_ActiefTradRefChild.CmInsOpmaakClick(sender);
                    }
                    else
                    {
                        m_ActiefTradProjectChild?.CmInsOpmaakClick(sender);
                    }

                    break;
                // Some of these line toggles take no arguments. The others receive the tool and
                // the event args, so they can read the tool's state.
                case "Regel actief":
                    m_ActiefTradBegrChild?.ToggleActief();
                    break;
                case "Regel afdrukken":
                    m_ActiefTradBegrChild?.ToggleAfdrukken();
                    break;
                case "Regel vet afdrukken":
                    m_ActiefTradBegrChild?.ToggleVet(e.Tool, e);
                    break;
                case "Geen hoeveelheid afdrukken":
                    m_ActiefTradBegrChild?.ToggleGeenHoeveelheidAfdrukken(e.Tool, e);
                    break;
                case "Geen prijs afdrukken":
                    m_ActiefTradBegrChild?.ToggleGeenPrijsAfdrukken(e.Tool, e);
                    break;
                case "Onderbouwing afdrukken":
                    m_ActiefTradBegrChild?.ToggleGeenOnderbouwingAfdrukken(e.Tool, e);
                    break;
                case "Regel vastprijs":
                    m_ActiefTradBegrChild?.ToggleRegelVastprijs(e.Tool, e);
                    break;
                case "Pagina-einde":
                    m_ActiefTradBegrChild?.TogglePaginaEinde(e.Tool, e);
                    break;
                case "Meetstaatkoppeling verbreken":
                    m_ActiefTradBegrChild?.CmMtnVerbrekenClick(sender);
                    break;
                case "Pricat":
                    _openBestandService.OpenPricatBegrotingen();
                    break;
                case "Raw bestek":
                    _openBestandService.OpenRawBegroting();
                    break;
                case "Stabu bestek":
                    _openBestandService.OpenStabuBegroting();
                    break;
                case "Tekst bestand":
                    _openBestandService.OpenTekstBegroting();
                    break;
                case "Import XTB-bestand":
                    _openBestandService.OpenXtbBestanden();
                    break;
                case "Uneto-VNI Calculatietijdnormen":
                    _openBestandService.OpenTechniekNederlandTekst();
                    break;
                case "Vensters naast elkaar":
                    ZetVenstersNaastElkaar();
                    break;
                case "Vensters onder elkaar":
                    ZetVenstersOnderElkaar();
                    break;
                case "Venster tabbladen":
                    ZetVensterTabbladenAanUit(((StateButtonTool)e.Tool).Checked);
                    break;
                // The MDI window list stores the window itself as the item's Value. Only a Form
                // value is activated, and any other value is ignored.
                case "Venster MDIWindowList":
                    if (e.ListToolItem.Value is Form oForm)
                    {
                        oForm.Activate();
                        break;
                    }
                    break;
                case "Verplaats omhoog":
                    m_ActiefTradBegrChild?.CmVerplaatsRegels(true);
                    break;
                case "Verplaats omlaag":
                    m_ActiefTradBegrChild?.CmVerplaatsRegels(false);
                    break;
                case "ElementInUitKlappen":
                    m_ActiefTradRefChild?.CmInUitKlappen();
                    break;
                case "StartAllesInklappen":
                    m_ActiefTradRefChild?.CmAllesInOfUitKlappen(true);
                    break;
                case "StartAllesUitklappen":
                    m_ActiefTradRefChild?.CmAllesInOfUitKlappen(false);
                    break;
                case "StartElementniveauTonen":
                    m_ActiefTradRefChild?.CmELementNiveauTonen();
                    break;
                // The command depends on the reference child's current view. Only Klassiek and
                // Middel have a column sort. In every other view, including Begrotingblad, the
                // click does nothing.
                case "Filter Sorteer als 1e kolom":
                    // This return leaves the handler, and because no code follows the switch, it
                    // behaves like the break used in the second-column case.
                    if (m_ActiefTradRefChild == null)
                        return;
                    switch (m_ActiefTradRefChild._Onderwerp)
                    {
                        case BTradRefChild.EWeergave.Klassiek:
                            m_ActiefTradRefChild.CmFilterSorteer1();
                            break;
                        case BTradRefChild.EWeergave.Middel:
                            m_ActiefTradRefChild.CmMiddelSorteer1();
                            break;
                    }
                    break;
                case "Filter Sorteer als 2e kolom":
                    if (m_ActiefTradRefChild == null)
                        break;
                    switch (m_ActiefTradRefChild._Onderwerp)
                    {
                        case BTradRefChild.EWeergave.Klassiek:
                            m_ActiefTradRefChild.CmFilterSorteer2();
                            break;
                        case BTradRefChild.EWeergave.Middel:
                            m_ActiefTradRefChild.CmMiddelSorteer2();
                            break;
                    }
                    break;
                case "Middelen Sorteer normale volgorde":
                    m_ActiefTradRefChild?.CmMiddelSorteerNormaal();
                    break;
                case "Filter Sorteer normale volgorde":
                    m_ActiefTradRefChild?.CmFilterSorteerNormaal();
                    break;
                case "Structuur Map verwijderen":
                    m_ActiefTradBegrChild?.CmBgrClcTvwTussenuit_Click(sender, e);
                    break;
                case "Structuur Element verwijderen":
                    m_ActiefTradBegrChild?.CmBgrClcTvwVerwijder_Click(sender, e);
                    break;
                case "Structuur Map nieuw":
                    m_ActiefTradBegrChild?.CmBgrClcTvwNieuw_Click(sender, e);
                    break;
                case "Structuur Map Hernoemen":
                    m_ActiefTradBegrChild?.CmBgrClcTvwHernoem_Click(sender, e);
                    break;
                case "Structuur Map Plakken":
                    m_ActiefTradBegrChild?.CmBgrClcTvwPlakken_Click(sender, e);
                    break;
                case "Structuur Map Kopieren":
                    m_ActiefTradRefChild?.cm_BgrClcTvwKopieer_Click(sender, e);
                    break;
                case "Structuur Map Samenvouwen":
                    m_ActiefTradRefChild?.cm_BgrClcTvwKlapin_Click(sender, e);
                    break;
                case "Structuur Map Uitvouwen":
                    m_ActiefTradRefChild?.cm_BgrClcTvwKlapuit_Click(sender, e);
                    break;
                case "Structuur Verbergen":
                    m_ActiefTradRefChild?.cm_BgrClcTvwVerbergen_Click(sender, e);
                    break;
                // All the status-bar keys share one method. That method receives the tool itself,
                // so it can use the tool's key and state.
                case "Statusbalk Database":
                case "Statusbalk Subtotaal":
                case "Statusbalk Kolomnaam":
                case "Statusbalk Aantal regels":
                case "Statusbalk Uurloon":
                case "Statusbalk Positie":
                case "Statusbalk Algemene meldingen":
                case "Statusbalk Totaal oud":
                case "Statusbalk Opmaaknaam":
                case "Statusbalk Valuta":
                case "Statusbalk Actief Bestand":
                case "Statusbalk Gebruikersnaam":
                case "Statusbalk Totaal actueel":
                case "Statusbalk Functietoetsen":
                case "Statusbalk Uren":
                case "Statusbalk Middelenbestand":
                case "Statusbalk Aantal geselecteerde regels":
                    SetStatusBarStatus(e.Tool);
                    break;
                // Every header and footer key goes to the header/footer child with the original
                // event args, so that child can tell the keys apart.
                case "Oppervlakte kopvoet":
                case "Totaal MJOB kopvoet":
                case "Opleverjaar kopvoet":
                case "Document kopvoet":
                case "Algemeen kopvoet":
                case "Omschrijving kopvoet":
                case "MJOB periode kopvoet":
                case "Dubbele streep kopvoet":
                case "Aantal paginas kopvoet":
                case "Rij kopvoet":
                case "Afbeelding kopvoet":
                case "Voorblad":
                case "Kop alle":
                case "Klantnaam kopvoet":
                case "Totaal CW kopvoet":
                case "Pagina kopvoet":
                case "Streep kopvoet":
                case "Totaal kopvoet":
                case "Inhoud kopvoet":
                case "Datum kopvoet":
                case "Kolom kopvoet":
                case "Voet pagina 1":
                case "Tijd kopvoet":
                case "Veld kopvoet":
                case "Naam kopvoet":
                case "Uren kopvoet":
                case "Kop pagina 1":
                case "Uurloon kopvoet":
                case "Jaar CW kopvoet":
                case "Voet alle":
                case "Totaal investering kopvoet":
                    m_ActiefKopVoetChild?.ToolClickKopvoet(sender, e);
                    break;
                // Configuration management is started with this form passed as the argument.
                case "ACCOUNT_APPLICATIEBEHEER":
                    _tradConfiguratie.StartIxtavoConfiguratieBeheer(this);
                    break;
                case "ACCOUNT_MIJNIBISNL":
                    // UseShellExecute is set to true so that the operating system opens the
                    // address with its default handler instead of launching it as an executable.
                    new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "https://portal.example",
                            UseShellExecute = true
                        }
                    }.Start();
                    break;
                // Logging out does nothing unless the user is logged in.
                case "ACCOUNT_UITLOGGEN":
                    if (!_brinkSwbProvider.IsIngelogd())
                        break;
                    // BIM sessions are closed before the child windows are closed.
                    BTradRefChild.AfsluitenAlleBimsessies();
                    // Every MDI child is asked to close. A child that stays open after its Close
                    // call remains in MdiChildren.
                    foreach (var form in MdiChildren)
                        form.Close();
                    // If any child window is still open, logout stops here. In that case the
                    // activation is not released and the user stays logged in.
                    if (MdiChildren.Any())
                        break;

                    // Only after all children have closed is the licence activation released, the
                    // user logged out and the main form closed, in that order.
                    _licentieActivatie.ActivatieVrijgeven();
                    _brinkSwbProvider.Uitloggen();
                    Close();
                    break;
                case "IBArtikelen":
                    m_ActiefTradBegrChild?.ZoekIBArtikelClicked();
                    break;
                // The IB price update is awaited inside the try, so an exception it throws is
                // logged by the catch below.
                case "Ib Prijs Actualiseren":
                    await m_ActiefTradBegrChild?.IBActualiserenClickedAsync()!;
                    break;
            }
        }
        catch (Exception ex)
        {
            // Any exception from the dispatched command is logged here and is not rethrown.
            _logger.LogExceptionWithMessage(ex);
        }
    }
}
