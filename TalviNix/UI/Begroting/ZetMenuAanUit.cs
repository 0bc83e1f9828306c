/*
 * Decides, for each ribbon and menu command of the estimate (begroting) screens, whether it is on,
 * and hands each command key with a boolean to the client through SetMenuStatus or
 * SetDigitMenuStatus. Initialiseren reads the active estimate context and derives the read-only
 * state. MenuAanUitZetten takes the view kind and whether the window is becoming active, turns
 * them into a few view flags, and combines those with read-only state, licence checks and estimate
 * properties. Several licence and permission lookups are cached in nullable fields for the
 * lifetime of the instance, one of them through a blocking async request. ZetContextueleTabsAanUit
 * separately shows or hides the Staart and Meten contextual ribbon groups and moves the tab
 * selection. Initialiseren is meant to run before the other two public methods, which read the
 * fields it fills.
 */
#region Directives

using System;
using System.Linq;
using System.Threading.Tasks;

using TalviNix.Business;
using TalviNix.BL;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Onderhoud;
using Ixtavo.IBArtikelenService.Business.IBDomain;
using Ixtavo.IBArtikelenService.Interfaces;

using Infragistics.Win.UltraWinToolbars;
using MediatR;

#endregion

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Keeps state between calls: the context captured by Initialiseren, the view last passed to
    /// MenuAanUitZetten, and the cached licence and permission results. None of the public methods
    /// return a value; all output goes to the client.
    /// </summary>
    class ZetMenuAanUit : IZetMenuAanUit
    {
        #region Members

        /// <summary>
        /// Comes from the active estimate context in Initialiseren and may be null, which makes
        /// _alleenLezen true. Its _Begroting supplies the estimate type, the linked cost file id,
        /// the customer discount flag and the recalculation flag that individual commands test.
        /// </summary>
        private BBegrotingUi _begrotingUi;
        /// <summary>
        /// Also taken from the context in Initialiseren; only ZetContextueleTabsAanUit uses it, to
        /// update the form's own visibility of the Staart and Meten tabs.
        /// </summary>
        private BTradRefChild _tradRefChild;
        /// <summary>
        /// When true, the editing commands are switched off whatever the view; commands that only
        /// show, select, copy or print do not test it.
        /// </summary>
        private bool _alleenLezen;
        /// <summary>
        /// The view kind from the last MenuAanUitZetten call; Initialiseren resets it to Geen,
        /// which leaves every view flag false.
        /// </summary>
        private EViewKey _gridtype;
        /// <summary>
        /// Together with _gridtype this selects the view flags: most flags need it to be true, the
        /// ModelBeheer flag needs it to be false.
        /// </summary>
        private bool _wordtActief;

        /// <summary>
        /// Services are resolved from the container when the object is created, so registrations
        /// must exist before the first ZetMenuAanUit is built.
        /// </summary>
        private readonly Programma.ITradClient _client =
            DependencyConfiguration.IoC.Resolve<Programma.ITradClient>();

        /// <summary>
        /// Read once in the constructor and never changed; when true the link commands stay off.
        /// </summary>
        private readonly bool _isRunningAsSaas;

        /// <summary>
        /// Only IsIxtavoMetenModuleAan uses this, and its IsPricingModule result is cached after
        /// the first call.
        /// </summary>
        private readonly IBrinkSwbBeheer _brinkSwbBeheer =
                   DependencyConfiguration.IoC.Resolve<IBrinkSwbBeheer>();

        /// <summary>
        /// Only the Onderhoud licence is cached; the ADMI, BIM, Digit and Meten checks go through
        /// this provider again on every MenuAanUitZetten call that reaches them.
        /// </summary>
        private readonly ILicenseProvider _licenseProvider =
            DependencyConfiguration.IoC.Resolve<ILicenseProvider>();

        /// <summary>
        /// Called on each update, but only when the view is an editable Begrotingblad, because the
        /// &amp;&amp; chain stops earlier otherwise.
        /// </summary>
        private readonly ICheckOnderhoudsModulesDK _checkOnderhoudsModules =
          DependencyConfiguration.IoC.Resolve<ICheckOnderhoudsModulesDK>();

        /// <summary>
        /// Read only in Initialiseren; later changes to the active estimate are not seen until
        /// Initialiseren runs again.
        /// </summary>
        private readonly IActieveBegrotingContext _actieveBegrotingContext =
            DependencyConfiguration.IoC.Resolve<IActieveBegrotingContext>();
        
        /// <summary>
        /// Lets the synchronous MagIBActualiseren wait for the async permission lookup.
        /// </summary>
        private readonly IAsyncHelper _asyncHelper =
           DependencyConfiguration.IoC.Resolve<IAsyncHelper>();

        /// <summary>
        /// Nullable so each value is looked up once on first use and then cached for the lifetime
        /// of this instance.
        /// </summary>
        private bool? _heeftModuleOnderhoud;
        /// <summary>
        /// Null means not yet checked; after the first check it is false unless the async lookup
        /// set it to true.
        /// </summary>
        private bool? _magActualiseren;
        /// <summary>
        /// Null until IsIxtavoMetenModuleAan first runs, then holds the IsPricingModule result.
        /// </summary>
        private bool? _heeftModuleIxtavoMeten;

        #endregion

      #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ZetMenuAanUit()
        {
            // Resolved only here and not kept; just its SaaS setting is stored.
            var lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();
            // A missing SaaS setting counts as not running as SaaS.
            _isRunningAsSaas = lanraVan.IsRunningAsSaas.Value ?? false;
        }

        #endregion

        #region Implementation of IZetMenuAanUit

        /// <summary>
        /// Initialiseert de status op basis van de actieve begroting.
        /// </summary>
        public void Initialiseren()
        {
            // Both references are copied from the context so MenuAanUitZetten and
            // ZetContextueleTabsAanUit work on the same estimate until the next Initialiseren.
            this._tradRefChild = this._actieveBegrotingContext.TradRefChild;
            this._begrotingUi = this._actieveBegrotingContext.BegrotingUi;
            // A missing BegrotingUi is treated as read-only, so all editing commands switch off.
            _alleenLezen = this._begrotingUi == null || this._begrotingUi._AlleenLezen;

            // Resets the view state; MenuAanUitZetten sets it again on each call.
            _gridtype = EViewKey.Geen;
            // With Geen and false, a MenuAanUitZetten call is needed before any view-dependent
            // command can be on.
            this._wordtActief = false;
        }


        /// <summary>
        /// Zet de menu-items aan en uit afhankelijk van het soort grid
        /// </summary>
        /// <param name="gridtype">Soort grid, waarop de handelingen worden uitgevoerd</param>
        /// <param name="wordtActief">
        ///  false  als het venster niet actief wordt
        ///  true   als het venster straks actief wordt
        /// </param>
        public void MenuAanUitZetten(
            EViewKey gridtype, 
            bool wordtActief)
        {

            // Stored first because the ModelBeheer checks written inline further down read the
            // fields, not the parameters.
            _gridtype = gridtype;
            _wordtActief = wordtActief;

            // Unlike the flags below, this one does not depend on wordtActief, so the Verkenner
            // view keeps its commands even while the window is not becoming active.
            bool isGrid_EViewKey_Verkenner_OBSOLETE_QM = _gridtype == EViewKey.Verkenner_OBSOLETE_QM;
            // && binds tighter than ||, so Algemeen counts whether or not the window becomes
            // active, while Middel counts only when it does.
            bool isGridMiddelAlgUurKortingOfValuta =
                _wordtActief && _gridtype == EViewKey.Middelen || _gridtype == EViewKey.Algemeen;
            // Example: Begrotingblad with wordtActief false gives false here, so every command
            // that needs the Begrotingblad view is off in that call.
            bool isGridBegrotingsblad = _wordtActief && _gridtype == EViewKey.Begrotingblad;
            bool isGridLogboek = _wordtActief && _gridtype == EViewKey.Logboek;
            bool isGridKlassiek = _wordtActief && _gridtype == EViewKey.KlassiekGrid;
            // True for every view except Geen, including non-measurement views, and does not
            // depend on wordtActief.
            bool isGridMeetstaat = _gridtype != EViewKey.Geen;
            // Holds only for ModelBeheer while the window is not becoming active, unlike the other
            // flags that require wordtActief.
            bool isActiefVenster = !_wordtActief && _gridtype == EViewKey.ModelBeheer;


            // Most commands follow one pattern: the OR of the view flags where the command makes
            // sense, and for editing commands also !_alleenLezen. Example: an active read-only
            // Logboek view turns this command on but Veld hoofdletters off.
            _client.SetMenuStatus("Andere vensters", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            // Only the Logboek and Begrotingblad views offer the tree structure command.
            _client.SetMenuStatus("Boomstructuur",
                isGridLogboek || isGridBegrotingsblad);

            // Same view set as Andere vensters and with no read-only test, because changing
            // capitalisation display does not edit data; the two Veld commands below do and add
            // !_alleenLezen.
            _client.SetMenuStatus("Hoofdlettergebruik", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Veld hoofdletters", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Veld kleine letters", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Vensters naast elkaar", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Vensters onder elkaar", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Kies opmaak", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Opmaak wijzigen", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            // Leaves out the Middelen/Algemeen and Logboek views; page breaks are only offered in
            // the Verkenner, Begrotingblad and Klassiek views.
            _client.SetMenuStatus("Pagina-einde", !this._alleenLezen && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                                                                         isGridBegrotingsblad || 
                                                                         isGridKlassiek));

            // Row totals and the row window share the Logboek, Begrotingblad and Klassiek views
            // and ignore read-only state.
            _client.SetMenuStatus("Regeltotalen", isGridLogboek || 
                                                  isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("Regelvenster", isGridLogboek || 
                                                  isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("Beeld synchroniseren", 
                isGridLogboek || isGridBegrotingsblad);

            // The window list commands use the full set of five view flags, matching the other
            // window layout commands above.
            _client.SetMenuStatus("Venster tabbladen", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Venster MDIWindowList", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek);


            // The zoom commands use the full view set minus Logboek, so zooming is off in the
            // Logboek view.
            _client.SetMenuStatus("ZoomX", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX50", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX75", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX100", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX125", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX150", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("ZoomX200", 
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridKlassiek);

            // Non-short-circuit & on two bools gives the same result as &&; both sides are plain
            // fields, so nothing extra is evaluated.
            _client.SetMenuStatus("Begroting actualiseren", 
                !_alleenLezen & isGridBegrotingsblad);


            // HeeftModuleADMI is called once per ADMI command on each update, not cached like the
            // other module checks.
            _client.SetMenuStatus("Admicode", (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) 
                                               & isGridBegrotingsblad);

            // Each ADMI file command repeats the same three-part test: ADMI licence, editable,
            // Begrotingblad view.
            _client.SetMenuStatus("Admicodebestand comprimeren", 
                (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) & isGridBegrotingsblad);

            _client.SetMenuStatus("Admicodebestand sorteren", 
                (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) & isGridBegrotingsblad);

            _client.SetMenuStatus("Admicodebestand splitsen bestandniveau", 
                (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) & isGridBegrotingsblad);

            _client.SetMenuStatus("Admicodebestand splitsen en coderen",
                (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) & isGridBegrotingsblad);

            _client.SetMenuStatus("Admicodebestand splitsen paragraafniveau", 
                (this._licenseProvider.HeeftModuleADMI() && !_alleenLezen) & isGridBegrotingsblad);


            // Reads _begrotingUi without a null check; isGridBegrotingsblad and !_alleenLezen are
            // tested first, and _alleenLezen is true whenever _begrotingUi is null.
            _client.SetMenuStatus("Begrotingsposten doorrekenen", isGridBegrotingsblad && !this._alleenLezen 
                && this._begrotingUi._Begroting != null && this._begrotingUi._Begroting._KanBgrPostDoorrekenen);

            // Offered in the Begrotingblad and Klassiek views only, and only when editable.
            _client.SetMenuStatus("Kolom uren wijzigbaar", !this._alleenLezen && (
                isGridBegrotingsblad || isGridKlassiek));

            // The estimate-wide operations here and below need an editable Begrotingblad view and
            // nothing else.
            _client.SetMenuStatus("Begroting comprimeren", 
                !_alleenLezen & isGridBegrotingsblad);

            _client.SetMenuStatus("Doorreken indicatie",
                !_alleenLezen & isGridBegrotingsblad);

            _client.SetMenuStatus("Doorrekenindicatie toevoegen", 
                !_alleenLezen & isGridBegrotingsblad);

            // Unlike adding, removing a recalculation indication is also allowed in the Logboek
            // view.
            _client.SetMenuStatus("Doorrekenindicatie verwijderen", 
                !_alleenLezen && (isGridBegrotingsblad || isGridLogboek));

            // This and Traditioneel naar element test opposite _Tpe values, so for a given
            // estimate at most one of the two conversions is on.
            _client.SetMenuStatus("Element naar traditioneel", 
                isGridBegrotingsblad && !this._alleenLezen && 
                   this._begrotingUi._Begroting != null && this._begrotingUi._Begroting._Tpe == EBgrTpe.Element);

            _client.SetMenuStatus("Begroting indexeren", 
                !this._alleenLezen & isGridBegrotingsblad);

            // Includes isActiefVenster, so the column commands also work in ModelBeheer while the
            // window is not becoming active.
            _client.SetMenuStatus("Kolom formule", 
                !_alleenLezen && (isGridBegrotingsblad || isActiefVenster || 
                    isGridMiddelAlgUurKortingOfValuta || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Kolom initialiseren", !_alleenLezen && (
                isGridBegrotingsblad || isActiefVenster || isGridMiddelAlgUurKortingOfValuta 
                    || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Kolom kopiëren", !_alleenLezen && (
                isGridBegrotingsblad || isActiefVenster || isGridMiddelAlgUurKortingOfValuta 
                    || isGridLogboek || isGridKlassiek));

            // Column alignment leaves out the Middelen/Algemeen view that the other column
            // commands include.
            _client.SetMenuStatus("Kolom uitlijnen", !_alleenLezen && (
                isGridBegrotingsblad || isActiefVenster || isGridLogboek || isGridKlassiek));

            // Freezing a column changes only the display, so there is no read-only test.
            _client.SetMenuStatus("Kolom vast", isGridBegrotingsblad || isActiefVenster || 
                                                isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Vervangen", !_alleenLezen && (
                isGridBegrotingsblad || isActiefVenster || isGridMiddelAlgUurKortingOfValuta 
                    || isGridLogboek || isGridKlassiek));

            // IsMJOBModuleAan comes last, so the licence and cost file lookup only runs when one
            // of the view flags is already true.
            _client.SetMenuStatus("Meerjarenonderhoud",
                (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad ||
                    isGridLogboek) && IsMJOBModuleAan());

            // Unlike Meerjarenonderhoud, this also accepts the Klassiek view; both still need the
            // MJOB licence and a linked cost file.
            _client.SetMenuStatus("MJOB doorrekenen",
                (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad
                    || isGridLogboek || isGridKlassiek) 
                    && IsMJOBModuleAan());

            _client.SetMenuStatus("Nieuwe begroting code weergave", 
                !_alleenLezen & isGridBegrotingsblad);

            // Automatic row insertion covers the Begrotingblad, Verkenner,
            // ModelBeheer-not-activating and Logboek views, but not Middelen/Algemeen or Klassiek.
            _client.SetMenuStatus("Regel automatisch toevoegen", !this._alleenLezen 
                && (isGridBegrotingsblad || isGrid_EViewKey_Verkenner_OBSOLETE_QM 
                            || isActiefVenster || isGridLogboek));

            _client.SetMenuStatus("Begroting samenvoegen", 
                !_alleenLezen & isGridBegrotingsblad);

            // Evaluated as (!_alleenLezen & isGridBegrotingsblad) && IsMJOBModuleAan(), so the
            // module check is skipped when the left part is false.
            _client.SetMenuStatus("Scenario wijzigen",
                !_alleenLezen & isGridBegrotingsblad && IsMJOBModuleAan());

            _client.SetMenuStatus("Begroting sorteren", !_alleenLezen & isGridBegrotingsblad);

            // On only for a Traditioneel estimate; the null check on _Begroting runs before _Tpe
            // is read.
            _client.SetMenuStatus("Traditioneel naar element",
                isGridBegrotingsblad && !this._alleenLezen && 
                   this._begrotingUi._Begroting != null && this._begrotingUi._Begroting._Tpe == EBgrTpe.Traditioneel);

            // Recalculation is offered in four views but not in Klassiek.
            _client.SetMenuStatus("Begroting doorrekenen",
                !_alleenLezen && (isGridBegrotingsblad || isGrid_EViewKey_Verkenner_OBSOLETE_QM 
                        || isGridMiddelAlgUurKortingOfValuta || isGridLogboek));

            // Checking for duplicate codes only reads, so no read-only test; Logboek is not in its
            // view list.
            _client.SetMenuStatus("Controleer dubbele codes", isGridBegrotingsblad || 
                        isActiefVenster || isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || isGridKlassiek);



            // Opening the log needs no write access, while clearing it below does and also accepts
            // the Klassiek view.
            _client.SetMenuStatus("Logboek", isGridBegrotingsblad || 
                        isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta 
                                    || isGridLogboek);
            _client.SetMenuStatus("Logboek leegmaken", 
                !_alleenLezen && (isGridBegrotingsblad || isGrid_EViewKey_Verkenner_OBSOLETE_QM 
                            || isGridMiddelAlgUurKortingOfValuta || isGridLogboek || isGridKlassiek));



            _client.SetMenuStatus("Spelling", !_alleenLezen && (
                isGridBegrotingsblad || isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                        isGridMiddelAlgUurKortingOfValuta));

            // Comparing with the price book is read-only and limited to the Begrotingblad and
            // Middelen/Algemeen views.
            _client.SetMenuStatus("Verschillen prijzenboek", 
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta);

            _client.SetMenuStatus("Invoegen 2BA", !_alleenLezen & isGridBegrotingsblad);

            _client.SetMenuStatus("Actualiseren2ba", !_alleenLezen && (isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Kortingsgroepen", !_alleenLezen && (isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            // KlantkortingToepassen comes last, so the estimate is only read when the view and
            // read-only tests have passed.
            _client.SetMenuStatus("Klantmateriaalprijskorting",
             !this._alleenLezen && (isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta) && KlantkortingToepassen());

            // The Uneto commands and Leverancier prijzenboek below all share one rule: editable
            // and either the Begrotingblad or the Middelen/Algemeen view.
            _client.SetMenuStatus("Uneto-BB", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Uneto-BL", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Uneto-NE", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Uneto-NR", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Uneto Vrij", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));

            _client.SetMenuStatus("Leverancier prijzenboek", !_alleenLezen && (
                isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta));


            // Only the Begrotingblad view offers BIM and digital measuring, and only when the
            // matching licence is present.
            _client.SetMenuStatus("BIM-meetstaten", !this._alleenLezen && isGridBegrotingsblad && this._licenseProvider.HeeftModuleBIMMeten());

            _client.SetMenuStatus("DigitaalMeten", !this._alleenLezen && isGridBegrotingsblad && IsIxtavoMetenModuleAan());


            // The document structure commands depend only on read-only state, not on which grid
            // view is active.
            _client.SetMenuStatus("InvoegenLeegDocument", !_alleenLezen);

            _client.SetMenuStatus("InvoegenDocumentObvSjabloon", !_alleenLezen);

            _client.SetMenuStatus("Structuur Document Verwijderen", !_alleenLezen);

            _client.SetMenuStatus("Structuur Document Naam wijzigen", !_alleenLezen);

            // The IB article commands need an editable Begrotingblad view; only price refresh adds
            // the remote permission check.
            _client.SetMenuStatus("IBArtikelen", !this._alleenLezen && isGridBegrotingsblad);

            // The permission check comes last because it may do a blocking remote request; it only
            // runs for an editable Begrotingblad view.
            _client.SetMenuStatus("Ib Prijs Actualiseren", !this._alleenLezen && isGridBegrotingsblad && MagIBActualiseren());

            _client.SetMenuStatus("NaarErpContainer", !this._alleenLezen && isGridBegrotingsblad);

            // The maintenance module check runs last, after the cheap field tests.
            _client.SetMenuStatus("Zoekboom kostendatabase", !_alleenLezen && isGridBegrotingsblad && _checkOnderhoudsModules.CheckOnderhoudsmodulesDK());

            // The link commands are hidden when running as SaaS, whatever the view.
            _client.SetMenuStatus("Link tonen", !_alleenLezen && (isGridBegrotingsblad || isGridKlassiek) && !_isRunningAsSaas);

            _client.SetMenuStatus("Links wijzigen", !_alleenLezen && (isGridBegrotingsblad || isGridKlassiek) && !_isRunningAsSaas);

            // The Zoekboom commands here and below share the editable Begrotingblad rule without a
            // licence check.
            _client.SetMenuStatus("Onderbouwing genereren", !_alleenLezen && isGridBegrotingsblad);

            _client.SetMenuStatus("Zoekboom element", !_alleenLezen && isGridBegrotingsblad);

            _client.SetMenuStatus("Zoekboom middelen", !_alleenLezen && isGridBegrotingsblad);

            _client.SetMenuStatus("Zoekboom prijzen", !_alleenLezen && isGridBegrotingsblad);

            // isGridMeetstaat is true for any view but Geen. Example: ModelBeheer with wordtActief
            // true makes every other flag false, yet this command is on when editable.
            _client.SetMenuStatus("MetenAndereMeetstaat", !_alleenLezen && isGridMeetstaat);

            // Digitizer commands go through SetDigitMenuStatus instead of SetMenuStatus.
            _client.SetDigitMenuStatus("MetenDigitComplementair", !_alleenLezen && (isGridLogboek || isGridBegrotingsblad) 
                                                                         && this._licenseProvider.HeeftModuleDigit());

            _client.SetDigitMenuStatus("Digitizer overzicht", !_alleenLezen && (isGridLogboek || isGridBegrotingsblad) 
                                                                         && this._licenseProvider.HeeftModuleDigit());

            _client.SetDigitMenuStatus("MetenDigitStart", 
                !_alleenLezen && (isGridLogboek || isGridBegrotingsblad) && this._licenseProvider.HeeftModuleDigit());

            // The Meten commands from here on need only a view other than Geen and write access.
            _client.SetMenuStatus("MetenGekoppeldeRegels", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenGelijktrekken", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenHernoemen", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenKoppel", isGridMeetstaat && !_alleenLezen);

            // Uses & where the neighbouring commands use &&; with two bool fields the result is
            // the same.
            _client.SetMenuStatus("Meetstaat_Koppelen", !_alleenLezen & isGridMeetstaat);

            _client.SetMenuStatus("MetenNietZichtbareKolom", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenSorteren", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenTitelBegrOvernemen", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenToelichting", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("VolgendeMeetstaat", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("VorigeMeetstaat", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("MetenWijzigVariabelen", isGridMeetstaat && !_alleenLezen);


            // Selecting all rows is a read action and uses the full view set without a read-only
            // test.
            _client.SetMenuStatus("Alles selecteren", (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta ||
                isGridLogboek || isGridBegrotingsblad || isGridKlassiek));

            _client.SetMenuStatus("Kopieer begrotingsblad EXCEL", isGridMeetstaat && !_alleenLezen);

            _client.SetMenuStatus("Staart vast eindtotaal", isGridMeetstaat && !_alleenLezen);

            // Collapsing and expanding everything is offered only in the Begrotingblad view, even
            // when read-only.
            _client.SetMenuStatus("StartAllesInklappen", isGridBegrotingsblad);

            _client.SetMenuStatus("StartAllesUitklappen", isGridBegrotingsblad);

            // The Klassiek command is off in the Klassiek view itself and on in the four other
            // views.
            _client.SetMenuStatus("Klassiek", (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                isGridLogboek || isGridBegrotingsblad));

            _client.SetMenuStatus("Calculators", !_alleenLezen && (isGridBegrotingsblad 
                        || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("ElementInUitKlappen", isGridBegrotingsblad);

            // Filter selection and the filter-active state are offered only in the Klassiek and
            // Begrotingblad views.
            _client.SetMenuStatus("Selecteer filter", isGridKlassiek || isGridBegrotingsblad);

            _client.SetMenuStatus("Filter actief", isGridKlassiek || isGridBegrotingsblad);

            _client.SetMenuStatus("Formulecalculator", !_alleenLezen && (isGridBegrotingsblad 
                        || isGridLogboek || isGridKlassiek));

            // The inline ModelBeheer test equals isActiefVenster; the extra parentheses do not
            // change the result, which is the full view set plus ModelBeheer-not-activating.
            _client.SetMenuStatus("Ga naar", 
                    (
                        (isGrid_EViewKey_Verkenner_OBSOLETE_QM || (!_wordtActief && _gridtype == EViewKey.ModelBeheer)) || 
                                                              isGridMiddelAlgUurKortingOfValuta || 
                                                              isGridBegrotingsblad || isGridLogboek
                    ) || isGridKlassiek);

            _client.SetMenuStatus("Kies code", !_alleenLezen && (isGridKlassiek || isGridBegrotingsblad));

            // isGridMeetstaat is true for any view except Geen, so in practice the inner view list
            // decides.
            _client.SetMenuStatus("Kies meetstaat", !_alleenLezen && _licenseProvider.HeeftModuleMeten() && isGridMeetstaat && 
                ( 
                   (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta) || 
                   isGridKlassiek || isGridBegrotingsblad
                   
                ));

            // Choosing an hourly rate edits the row, so it needs write access and the Klassiek or
            // Begrotingblad view.
            _client.SetMenuStatus("Kies uurloon", !_alleenLezen && (isGridKlassiek || isGridBegrotingsblad));

            // Cutting needs write access and leaves out the Klassiek view; copying below needs
            // neither and includes Klassiek.
            _client.SetMenuStatus("Selectie knippen", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                     isGridBegrotingsblad || isGridLogboek));

            _client.SetMenuStatus("Selectie kopiëren", (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                isGridLogboek || isGridBegrotingsblad || isGridKlassiek));

            // The long text window is offered in three views and not in Verkenner or Logboek.
            _client.SetMenuStatus("Langtekstvenster", (
                isGridMiddelAlgUurKortingOfValuta || isGridKlassiek || isGridBegrotingsblad));

            // Choosing a measurement model needs the Meten licence but no write access and no
            // isGridMeetstaat test.
            _client.SetMenuStatus("Kies meetstaatmodel", _licenseProvider.HeeftModuleMeten() && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            // Needs the Meten licence, a view other than Geen and one of four views, but no write
            // access.
            _client.SetMenuStatus("Meetstaat gelijktrekken", _licenseProvider.HeeftModuleMeten() && isGridMeetstaat && (
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            // Restoring a link needs no view list beyond isGridMeetstaat, so it is on in any view
            // but Geen when editable and licensed.
            _client.SetMenuStatus("Meetstaatkoppeling herstellen",
                !_alleenLezen && _licenseProvider.HeeftModuleMeten() && isGridMeetstaat);

            // Breaking a link also requires one of four views, leaving out Logboek.
            _client.SetMenuStatus("Meetstaatkoppeling verbreken",
                !_alleenLezen && _licenseProvider.HeeftModuleMeten() && isGridMeetstaat && (
                                  isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                                        isGridBegrotingsblad || isGridKlassiek)
                );

            // The Middelen command ignores read-only state and uses the full view set.
            _client.SetMenuStatus("Middelen", (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Minutencalculator", isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            // The three Nieuwe regel commands and Overnemen all need write access and the full
            // view set.
            _client.SetMenuStatus("Nieuwe regel erboven", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                    isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Nieuwe regel eronder", !_alleenLezen && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                                                        isGridMiddelAlgUurKortingOfValuta || 
                                                        isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Nieuwe regel speciaal", !_alleenLezen && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                                                        isGridMiddelAlgUurKortingOfValuta || 
                                                        isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            _client.SetMenuStatus("Overnemen", !_alleenLezen && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                                                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || 
                                                isGridLogboek || isGridKlassiek));

            // Pasting ignores read-only state here, while Selectie plakken further down requires
            // write access.
            _client.SetMenuStatus("Plakken", (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                                               isGridBegrotingsblad || isGridLogboek || isGridKlassiek));
            

            // Copying to an estimate and Overnemen in andere begroting use the same three views;
            // Overnemen in nieuwe begroting adds Middelen/Algemeen.
            _client.SetMenuStatus("Kopieer naar begroting", isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Kopieer naar nieuwe begroting", isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Overnemen in andere begroting", isGridBegrotingsblad || 
                                                           isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Overnemen in nieuwe begroting", (
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek || 
                isGridKlassiek));

            // Row attributes need write access and the Verkenner, Begrotingblad or Logboek view.
            _client.SetMenuStatus("Regel kenmerk", !_alleenLezen 
                && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridBegrotingsblad || isGridLogboek));

            // The row print flags here and below need no write access and use four views; Regel
            // vastprijs adds Klassiek.
            _client.SetMenuStatus("Regel actief", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Regel afdrukken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Geen hoeveelheid afdrukken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Geen prijs afdrukken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Onderbouwing afdrukken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Regel vet afdrukken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek);

            _client.SetMenuStatus("Regel vastprijs", isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek || isGridKlassiek);

            // Row copying inlines the ModelBeheer test and needs write access.
            _client.SetMenuStatus("Regel kopiëren", !_alleenLezen && 
                   ((!_wordtActief && _gridtype == EViewKey.ModelBeheer) || isGridBegrotingsblad || isGridLogboek));

            _client.SetMenuStatus("Regel types", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridBegrotingsblad || isGridLogboek));
            
            // Element selection is limited to three views, while Zoeken below uses all five.
            _client.SetMenuStatus("Selecteer element", isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad);
            _client.SetMenuStatus("Zoeken", isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridLogboek || isGridMiddelAlgUurKortingOfValuta || 
                        isGridBegrotingsblad || isGridKlassiek);

            _client.SetMenuStatus("Selectie plakken", !_alleenLezen && 
                    (isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                        isGridBegrotingsblad || isGridLogboek || isGridKlassiek));

            // The Begrotingsblad command is on in all five views regardless of read-only state.
            _client.SetMenuStatus("Begrotingsblad", isGridBegrotingsblad || isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridMiddelAlgUurKortingOfValuta || 
                        isGridLogboek || isGridKlassiek);

            _client.SetMenuStatus("Nieuwe regel", !_alleenLezen && (isGrid_EViewKey_Verkenner_OBSOLETE_QM || 
                                                isGridBegrotingsblad || isGridLogboek));

            // Field copying combines write access with the full view set plus
            // ModelBeheer-not-activating.
            _client.SetMenuStatus("Veld kopiëren", !_alleenLezen && 
                ((isGrid_EViewKey_Verkenner_OBSOLETE_QM || (!_wordtActief && _gridtype == EViewKey.ModelBeheer)) || 
                    isGridMiddelAlgUurKortingOfValuta || isGridBegrotingsblad || isGridLogboek || isGridKlassiek));


            // Moving rows up or down is limited to editable Begrotingblad and Logboek views.
            _client.SetMenuStatus("Verplaats omhoog", !_alleenLezen && 
                                                      (isGridBegrotingsblad || isGridLogboek));

            _client.SetMenuStatus("Verplaats omlaag", !_alleenLezen && 
                                                           (isGridBegrotingsblad || isGridLogboek));
            
            _client.SetMenuStatus("Regel verwijderen", !_alleenLezen && (
                isGrid_EViewKey_Verkenner_OBSOLETE_QM || isGridBegrotingsblad || isGridLogboek));

            // Same condition as Ga naar: all five views plus ModelBeheer while not becoming
            // active.
            _client.SetMenuStatus("Selectie wizard", 
                    (
                        (isGrid_EViewKey_Verkenner_OBSOLETE_QM || (!_wordtActief && _gridtype == EViewKey.ModelBeheer)) || 
                                                            isGridMiddelAlgUurKortingOfValuta || 
                                                            isGridBegrotingsblad || isGridLogboek
                    ) || isGridKlassiek );

            // Unlike Ga naar, the search toolbar leaves out the Verkenner view.
            _client.SetMenuStatus("Werkbalk zoek",
                    (
                        (!_wordtActief && _gridtype == EViewKey.ModelBeheer) || 
                                        isGridBegrotingsblad || isGridMiddelAlgUurKortingOfValuta || 
                                        isGridLogboek || isGridKlassiek
                    ));

            // Undo and redo need write access and any view other than Geen.
            _client.SetMenuStatus("Ongedaanmaken", !_alleenLezen & isGridMeetstaat);

            _client.SetMenuStatus("Opnieuw uitvoeren", !_alleenLezen & isGridMeetstaat);


            // The last command, element level display, is tied only to the Begrotingblad view.
            _client.SetMenuStatus("StartElementniveauTonen", isGridBegrotingsblad);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Bepaal en retourneer of MJOB module aan staat en
        /// de begroting een koppeling heeft met een kostenbestand
        /// </summary>
        private bool IsMJOBModuleAan()
        {
            // The licence result is cached, but the cost file check below runs on every call
            // because the active estimate can differ.
            if (!_heeftModuleOnderhoud.HasValue)
                _heeftModuleOnderhoud = _licenseProvider.HeeftModuleOnderhoud();
            
            // Value is safe to read here because the branch above always fills the field first.
            if (!_heeftModuleOnderhoud.Value)
                return false;

            // A missing UI or estimate gives no id; callers only reach this after a view flag is
            // true.
            var kostenBestandId = this._begrotingUi?._Begroting?._BrinkKostenbestandEigenschappenOnderhoud._KostenbestandId;
            // A missing id or Guid.Empty both mean no linked cost file, so MJOB commands stay off.
            if (!kostenBestandId.HasValue || kostenBestandId.Value == Guid.Empty)
                return false;

            // Example: Onderhoud licence present and a non-empty cost file id give true; the same
            // licence with Guid.Empty gives false.
            return true;
        }

        /// <summary>
        /// Not cached, so a change of the estimate's discount setting shows on the next
        /// MenuAanUitZetten call.
        /// </summary>
        private bool KlantkortingToepassen()
        {
            // The null-conditional on _begrotingUi makes a missing UI or estimate give false
            // instead of throwing.
            return this._begrotingUi?._Begroting != null && this._begrotingUi._Begroting._KlantkortingToepassen;
        }

        /// <summary>
        /// Returns the cached permission; the first call does the remote lookup and every later
        /// call only reads the field.
        /// </summary>
        private bool MagIBActualiseren()
        {
            // The HasValue test is what keeps the remote lookup to a single attempt per instance.
            if (!_magActualiseren.HasValue)
            {
                // Set to false before the remote call so a failed or incomplete lookup is cached
                // as not allowed and is not tried again.
                _magActualiseren = false;
                // Blocks the UI thread until the async permission check finishes; this happens
                // only on the first call.
                _asyncHelper.RunSync(MagIBActualiserenAsync);
            }
            
            // Example: first call sets false, the lookup finds a succeeded domain result with
            // MagActualiseren true, so this returns true and later calls return true without a
            // request.
            return _magActualiseren.Value;
        }

        /// <summary>
        /// Caches the IsPricingModule result so the remote-free licence check runs once per
        /// instance.
        /// </summary>
        private bool IsIxtavoMetenModuleAan()
        {
            if (!_heeftModuleIxtavoMeten.HasValue)
            {
                // The cached result of IsPricingModule decides whether the Ixtavo Meten commands
                // are on.
                _heeftModuleIxtavoMeten = this._brinkSwbBeheer.IsPricingModule();
            }

            return _heeftModuleIxtavoMeten.Value;
        }

        /// <summary>
        /// Fills _magActualiseren by two mediator requests: first the user's IB host, then the
        /// domain info for that host; only a fully successful path with permission sets it to true.
        /// </summary>
        private async Task MagIBActualiserenAsync()
        {
            // Resolved on each run rather than stored in a field; it supplies the user and
            // application sent with both requests.
            var ibValues = IoC.Resolve<IConfigurationValues>();
            // Without configuration values the cached false stays.
            if (ibValues == null)
                return;
           
            // Failure gives an empty string and no domains gives null; only null falls back to the
            // default host below, an empty string is passed on.
            var host =  await OphalenGeldigeIBHost(ibValues.IxtavoUser);
            
            // The user and application come from configuration; the URL is the looked-up host, or
            // a fixed default host when the lookup returned null.
            var request = new GetDomainInfoRequest
            {
                User = ibValues.IxtavoUser,
                Application = ibValues.Application,
                Url = host ?? "prijsdienst.example"
            };

            // The mediator routes the request to its handler; the result's IsSucceeded and
            // DomainInfo decide the permission.
            var mediator = (IMediator)IoC.Resolve<IMediator>();
            var result = await mediator.Send(request);
            // A failed request keeps the permission false.
            if (!result.IsSucceeded)
                return;
            
            // A successful result whose domain info does not allow refreshing leaves the cached
            // value false.
            if (result.DomainInfo.MagActualiseren)
            {
                _magActualiseren = true;
            }
        }

        /// <summary>
        /// Static because it uses no instance state; the user name is its only input.
        /// </summary>
        private static async Task<string> OphalenGeldigeIBHost(string ixtavoUser)
        {
            // Asks for the IB domains of this user through the same mediator.
            var domainRequest = new GetIBDomainItemRequest(ixtavoUser);
            var mediator = (IMediator)IoC.Resolve<IMediator>();
            var domainResult = await mediator.Send(domainRequest);
            // Takes the host of the first domain returned; the order is whatever the service
            // sends.
            return !domainResult.IsSucceeded ? string.Empty : domainResult.IBDomains.Select(x => x.Host).FirstOrDefault();
        }

        #endregion 

        #region IZetMenuAanUit Members

        /// <summary>
        /// Shows or hides one contextual ribbon group. The key selects the group and its tab; aan
        /// chooses showing or hiding.
        /// </summary>
        public void ZetContextueleTabsAanUit(string key, bool aan)
        {
            // Stays null for an unknown key, in which case showing the group would look up a tab
            // with a null key.
            string relatedTabKey = null;

            // Only the Staart and Meten group keys are recognised; any other key leaves
            // relatedTabKey null and skips the form update.
            switch (key)
            {
                // Each contextual group is paired with its ribbon tab and the form's own
                // visibility for that tab is updated first.
                case "ContextualTabGroupStaart":
                    relatedTabKey = "RibbonTabStaart";
                    _tradRefChild.ZetContextueleTabStaartVisible(aan);
                    break;
                case "ContextualTabGroupMeten":
                    relatedTabKey = "RibbonTabMeten";
                    _tradRefChild.ZetContextueleTabMetenVisible(aan);
                    break;
            }

            // A null key skips all ribbon work, since the group lookups below index by key.
            if (key != null)
            {
                // Showing and hiding each change the visibility only when it differs from the
                // requested state, so repeated calls leave the ribbon as it is.
                if (aan)
                {
                    // Only selects the tab when the group was hidden, so calling again for a
                    // visible group does not steal the selection from another tab.
                    if (!_client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible)
                    {
                        // Made visible before the selection is set, so the tab selected next
                        // belongs to a group that is shown.
                        _client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible = true;
                        _client.ToolbarsManager.Ribbon.SelectedTab = _client.ToolbarsManager.Ribbon
                                                                                   .ContextualTabGroups[key].Tabs[relatedTabKey];
                    }
                }
                else
                {
                    // Does not hide while the application menu is open, so closing the group never
                    // happens under an open backstage menu.
                    if (_client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible && !_client.ToolbarsManager.Ribbon.ApplicationMenu2010.IsOpen)
                    {
                        // Hides the group first; the selection is then moved to the Start tab.
                        _client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible = false;
                        // After hiding, selection moves to the Start tab so the ribbon does not
                        // keep a tab that is no longer visible.
                        _client.ToolbarsManager.Ribbon.SelectedTab = _client.ToolbarsManager.Ribbon.Tabs["RibbonTabStart"];
                    }
                }
            }
        }

        #endregion
    }
}
