/*
 * Registers the UI layer's services in a Microsoft dependency injection collection through one
 * entry point, RegisterUiDependencies. That method also calls the registration routines of other
 * layers and libraries and adds three named HttpClients. Most services go in through LazyProxy's
 * AddLazySingleton and AddLazyTransient, so consumers get a proxy and the real object is built on
 * first use. Where one concrete class backs several interfaces, it is registered once and the
 * interfaces forward to it, so they share one instance. The ILanraVanManager argument is read only
 * inside the HttpClient setup callbacks, when a named client is created.
 */
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Downloads;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Kostenbestand;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Brink.Publishers;
using TalviNix.UI.ConfiguratieDialogen;
using TalviNix.UI.Configuration;
using TalviNix.UI.ErpIntegration;
using TalviNix.UI.IBActualisation;
using TalviNix.UI.IxtavoArtikelenService;
using TalviNix.UI.PelmeTec;
using TalviNix.UI.Identity;
using TalviNix.UI.Licentie;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.LogbookHelper;
using TalviNix.UI.Modulen;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Background;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.Programma.Startup;
using TalviNix.UI.ProgressBar;
using TalviNix.UI.Spelling;
using TalviNix.Verbindingen.Verbindingstatus;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Interfaces;
using Ixtavo.Core.Interfaces;
using Ixtavo.DownloadDataFiles;
using Ixtavo.IBArtikelenService;
using IBArtikelenService = Ixtavo.IBArtikelenService;
using LazyProxy.ServiceProvider;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using TweeBA;
using System.Reflection;

namespace TalviNix.UI;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Returns the same collection it was given so calls can be chained. Because the container runs
    /// factories at resolution time, the order of registrations here does not limit which services
    /// can depend on which.
    /// </summary>
    public static IServiceCollection RegisterUiDependencies(this IServiceCollection serviceCollection, ILanraVanManager configurationManager)
    {
        // The factory ignores the provider and hands back the instance from
        // B2CLicentie.GeefInstance(), so the container does not construct its own object for this
        // interface.
        serviceCollection.AddLazySingleton<IBrinkSwbProvider>(_ => B2CLicentie.GeefInstance());
        serviceCollection.RegisterKostenbestandDependencies();
        serviceCollection.RegisterErpDependencies();
        serviceCollection.AddLazySingleton<LicenseModule.ILicenseProvider, LicenseModule.LicenseProvider>();
        serviceCollection.AddLazySingleton<Configuratie.Interfaces.IUrlService, Configuratie.UrlService>();
        serviceCollection.AddLazySingleton<Verbindingen.Verbindingstatus.IVerbindingsManager, Verbindingen.Verbindingstatus.VerbindingsManager>();
        serviceCollection.AddLazySingleton<LogbookHelper.ILogbookHelper, LogbookHelper.LogbookHelper>();
        serviceCollection.AddLazySingleton<LicenseModule.IFeatureAccessChecker, LicenseModule.FeatureAccessChecker>();
        serviceCollection.AddLazySingleton<IDownloadDataFilesConfiguration, Startup.DownloadsConfiguratie>();
        serviceCollection.AddLazySingleton<IDownloadDestinations, Startup.DownloadDestinations>();
        serviceCollection.AddLazySingleton<IIdentityClient, IdentityClient>();
        serviceCollection.AddLazySingleton<IMijnIxtavoClient, Ixtavo.Core.MijnIxtavoClient>();
        // These are plain singletons, built on first resolution without a lazy proxy. The concrete
        // controller is registered first so the two interface registrations below can forward to
        // it. Both interfaces therefore resolve to one shared controller, whereas mapping each one
        // directly to the class would create two.
        serviceCollection.AddSingleton<UI.MsixUpdate.MsixUpdateProcessController>();
        serviceCollection.AddSingleton<UI.MsixUpdate.IMsixUpdateProcessController>(sp => sp.GetRequiredService<MsixUpdate.MsixUpdateProcessController>());
        serviceCollection.AddSingleton<UI.MsixUpdate.IMsixUpdateExecutor>(sp => sp.GetRequiredService<MsixUpdate.MsixUpdateProcessController>());
        serviceCollection.AddSingleton<UI.MsixUpdate.IMsixUpdateDialogPresenter, MsixUpdate.MsixUpdateDialogPresenter>();
        // The MSIX update library adds its own registrations directly to this collection.
        UI.MsixUpdate.Lib.ServicesRegistrations.RegisterMsixUpdateServices(serviceCollection);
        // These are grouped helpers defined further down; each one only adds registrations.
        RegisterIBArtikelenServices(serviceCollection);
        RegisterBegrotingHelperServices(serviceCollection);
        RegisterProgressBarServices(serviceCollection);
        RegisterFormsServiceServices(serviceCollection);
        RegisterProgramInfoServices(serviceCollection);
        serviceCollection.RegisterDownloadsConfiguration();
        serviceCollection.AddLazySingleton<ITradClient, TradClient>();
        // Resolving IMeldingVenster resolves the ITradClient singleton and returns its
        // MeldingenWrapper, which is then cached as this singleton.
        serviceCollection.AddLazySingleton<BL.Brink.IMeldingVenster>(sp => sp.GetRequiredService<ITradClient>().MeldingenWrapper);
        serviceCollection.AddLazySingleton<IApplicatie, BApplicatie>();
        serviceCollection.AddLazySingleton<IBTradBijzonderheden, BTradBijzonderheden>();
        serviceCollection.AddLazySingleton<ILogboek, BLogboek>();
        serviceCollection.AddLazySingleton<BL.IOptieNiveauWisseling, BL.OptieNiveauWisseling>();
        serviceCollection.AddLazySingleton<ISpellChecker, BSpellChecker>();
        // Transient, so each resolution yields a new spelling dialog, while the ISpellChecker
        // above stays one shared instance.
        serviceCollection.AddLazyTransient<IBSpellCheckerDlg, BSpellCheckerDlg>();
        serviceCollection.AddLazySingleton<IDigitInstellingen, BDigitInstellingen>();
        serviceCollection.AddLazySingleton<IFeatureFlagProvider, FeatureFlagProvider>();
        // Registered by its class only, so consumers must ask for BEigenWaarden itself.
        serviceCollection.AddSingleton<BEigenWaarden>();
        serviceCollection.AddLazySingleton<IIxtavoScaling, BIxtavoScaling>();
        serviceCollection.AddLazySingleton<IIxtavoEncoding, BIxtavoEncoding>();
        serviceCollection.AddLazySingleton<Brink.IBNieuwsItems, Brink.BNieuwsItems>();
        serviceCollection.AddSingleton<Business.Nieuws.IFetchNewsService, Business.Nieuws.FetchNewsService>();
        serviceCollection.AddLazySingleton<BL.Brink.Beveiliging.IBrinkSwbBeheer, BL.Brink.Beveiliging.BrinkSwbBeheer>();
        serviceCollection.AddLazySingleton<ICrmService, CrmService>();
        // The program's 2BA sign-in is also the session the 2BA clients call the web API with.
        serviceCollection.AddSingleton<B2BAAutorisatie>();
        // Both interfaces forward to that one B2BAAutorisatie, so a sign-in done through
        // I2BAAutorisatie is the session that I2BASessie returns.
        serviceCollection.AddLazySingleton<I2BAAutorisatie>(sp => sp.GetRequiredService<B2BAAutorisatie>());
        serviceCollection.AddLazySingleton<I2BASessie>(sp => sp.GetRequiredService<B2BAAutorisatie>());
        serviceCollection.AddLazySingleton<ITradeItem, B2BATradeItem>();
        serviceCollection.AddLazySingleton<IIxtavo2baSelectionList, B2BASelectionList>();
        serviceCollection.AddLazySingleton<ICalculationTimeStandards, B2BACalculationTimeStandards>();
        serviceCollection.AddLazySingleton<IZetMenuAanUit, ZetMenuAanUit>();
        serviceCollection.AddLazySingleton<ICheckOnderhoudsModulesDK, BCheckOnderhoudsModulesDK>();
        serviceCollection.AddLazySingleton<IActiveerMenukeuzes, ActiveerMenukeuzes>();
        serviceCollection.AddLazySingleton<IFocusControle, FocusControle>();
        serviceCollection.AddLazySingleton<IActieveBegrotingContext, ActieveBegrotingContext>();
        serviceCollection.AddLazySingleton<Beheer.IBTradBasis, Beheer.BTradBasis>();
        serviceCollection.AddLazySingleton<Beheer.ITradBasisDb, Beheer.TradBasisDb>();
        serviceCollection.AddLazySingleton<Begroting.ITradExportXML, Begroting.TradExportXML>();
        serviceCollection.AddLazySingleton<BrinkKostenbestand.IRoepServiceAan, BrinkKostenbestand.BRoepServiceAan>();
        serviceCollection.AddLazySingleton<IHardwareIdFactory, Licentie.HardwareIdFactory>();
        // As at the top, the instance from LicentieActivatie.GeefInstance() is reused instead of
        // one built by the container.
        serviceCollection.AddLazySingleton<Business.Licentie.ILicentieActivatie>(_ => LicentieActivatie.GeefInstance());
        serviceCollection.AddLazySingleton<IUnexpectedExceptionHandler, UnexpectedExceptionHandler>();
        serviceCollection.AddLazySingleton<Brink.IBToolbarManagerBeheer, BTradToolbarManagerBeheer>();
        serviceCollection.AddLazySingleton<ITradConfiguratie, TradConfiguratie>();
        serviceCollection.AddLazyTransient<IUserConfigurationFormPresenter, UserConfigurationFormPresenter>();
        serviceCollection.AddLazyTransient<IOptiesDlgWrapper, OptiesDlgWrapper>();
        serviceCollection.AddLazySingleton<IVoorbeeldTabelFactory, VoorbeeldTabelFactory>();
        // Token validation goes through the standard JwtSecurityTokenHandler from
        // System.IdentityModel.Tokens.Jwt.
        serviceCollection.AddLazySingleton<ISecurityTokenValidator, JwtSecurityTokenHandler>();
        serviceCollection.AddLazySingleton<IHelpProviderWrapper, HelpProviderWrapper>();
        serviceCollection.AddLazySingleton<Interfaces.IRsaCryptoServiceHelper, Licentie.RsaCryptoServiceHelper>();
        serviceCollection.AddLazySingleton<IReserveKopieService, ReserveKopieService>();
        serviceCollection.AddLazySingleton<IOpenBestandService, OpenBestandService>();
        serviceCollection.AddLazySingleton<IWordIntegratieService, WordIntegratieService>();
        serviceCollection.AddLazySingleton<IAchtergrondwerker, Programma.Background.BAchtergrondWerker>();
        serviceCollection.AddLazySingleton<Data.MSSQL.Interfaces.IProjectUpToDate, Modulen.Project.ProjectUpToDate>();
        serviceCollection.AddLazySingleton<IClipboardManager, ClipboardManager>();
        serviceCollection.AddLazySingleton<IInstallMode, InstallMode>();
        // Plain singletons: the status bar and progress bar are created once on first resolution,
        // without a lazy proxy.
        serviceCollection.AddSingleton<Brink.IBucStatusbar, BucStatusbar>();
        serviceCollection.AddSingleton<Data.Interfaces.IVoortgangsBalk, BVoortgangsBalk>();
        // Keyed entries are found only through keyed resolution with the matching key, so an
        // unkeyed request for these interfaces finds none of them.
        serviceCollection.AddKeyedSingleton<IEditableConfigurationValuesDialogProvider, ConnectionStringDialogProvider>("ConnectionStringDialogProvider");
        // The save-as implementation is picked by BrinkDatabaseType, FileBased or
        // MicrosoftSqlServer; any other key value has no registration.
        serviceCollection.AddKeyedSingleton<IOpslaanAlsBegroting, OpslaanAlsBegrotingFileBased>(BrinkDatabaseType.FileBased);
        serviceCollection.AddKeyedSingleton<IOpslaanAlsBegroting, OpslaanAlsBegrotingMSSQLServer>(BrinkDatabaseType.MicrosoftSqlServer);
        // Assembly.GetExecutingAssembly() is the assembly this class is compiled into, so this
        // scan and the two below look only at the UI assembly's own types.
        serviceCollection.AddUniqueFromAssembly<IPublisher>(Assembly.GetExecutingAssembly());
        serviceCollection.AddSingleton<IMessageBoxWrapper, MessageBoxWrapper>();
        serviceCollection.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        serviceCollection.AddSingleton<IAchtermenuService, AchtermenuService>();
        serviceCollection.AddSingleton<IBackgroundTimer, BackgroundTimer>();
        // Transient keyed provider: each keyed lookup with "SqlMapProvider" gets a fresh instance.
        serviceCollection.AddKeyedTransient<IConfigurationDialogProvider, SqlMapDialogProvider>("SqlMapProvider");
        serviceCollection.AddFromAssembly<IStartupEventHandler>(Assembly.GetExecutingAssembly());
        serviceCollection.AddFromAssembly<ITimerAction>(Assembly.GetExecutingAssembly());
        serviceCollection.AddTransient<Configuratie.Interfaces.IConnectionStringDialog, ConnectionStringDialog>();

        // Named clients come from IHttpClientFactory, and this setup callback runs whenever a
        // client with that name is created. The CRM base address is therefore read from
        // configuration at that point, not at registration. RemoveAllLoggers drops the default
        // per-request logging, and AddStandardResilienceHandler adds the standard retry,
        // circuit-breaker and timeout pipeline.
        serviceCollection.AddHttpClient(Constants.CrmHttpClient, httpClient =>
        {
            httpClient.BaseAddress = configurationManager.LanraVan.Crm.ApiUrl.Value;
        })
        .RemoveAllLoggers()
        .AddStandardResilienceHandler();


        // Same setup for the Kostenbestand API, with its base address taken from the LanraVan
        // Kostenbestand settings.
        serviceCollection.AddHttpClient("KostenbestandClient", httpClient =>
        {
            httpClient.BaseAddress = configurationManager.LanraVan.Kostenbestand.ApiUrl.Value;
        })
        .RemoveAllLoggers()
        .AddStandardResilienceHandler();

        // No base address is set, so requests through this client need absolute URIs.
        serviceCollection.AddHttpClient("appInstallerClient")
        .RemoveAllLoggers()
        .AddStandardResilienceHandler();

        return serviceCollection;
    }

    /// <summary>
    /// Registers the PelmeTec presenter and view as transients, so each resolution gets a fresh
    /// instance.
    /// </summary>
    private static void RegisterFormsServiceServices(IServiceCollection serviceCollection)
    {
        serviceCollection.AddLazyTransient<IPelmeTecPresenter, PelmeTecPresenter>();
        serviceCollection.AddLazyTransient<IPelmeTecView, PelmeTecView>();
    }

    /// <summary>
    /// The three estimate helpers are lazy singletons, shared by every consumer.
    /// </summary>
    private static void RegisterBegrotingHelperServices(IServiceCollection serviceCollection)
    {
        serviceCollection.AddLazySingleton<IBegrotingHelper, BegrotingHelper>();
        serviceCollection.AddLazySingleton<IActiefBegrotingMiddelen, ActiefBegrotingMiddelen>();
        serviceCollection.AddLazySingleton<ISamenvoegen, Samenvoegen>();
    }

    /// <summary>
    /// The progress dialogs and their success presenter are transient, so each use gets a new
    /// window.
    /// </summary>
    private static void RegisterProgressBarServices(IServiceCollection serviceCollection)
    {
        serviceCollection.AddLazyTransient<IProgressBarDialog, ProgressBarDialog>();
        serviceCollection.AddLazyTransient<IProgressBarDialogSucceeded, ProgressBarDialogSucceeded>();
        serviceCollection.AddLazyTransient<IProgressSuccededPresenter, ProgressSuccededPresenter>();
    }

    /// <summary>
    /// Runs the IBArtikelenService library's configuration and WinForms registrations, then binds
    /// the library's interfaces to this program's Ias adapter classes.
    /// </summary>
    private static void RegisterIBArtikelenServices(IServiceCollection serviceCollection)
    {
        //configuratie
        IasDependenciesConfiguration.Register(serviceCollection);
        //UI
        IBArtikelenService.UI.WinForms.IasDependenciesConfiguration.Register(serviceCollection);

        // IBArtikelenService here is the alias for the Ixtavo.IBArtikelenService namespace, so
        // these are the library's interfaces; only the progress bar presenter is transient.
        serviceCollection.AddLazySingleton<IBArtikelenService.Interfaces.IConfigurationValues, IasConfigurationValues>();
        serviceCollection.AddLazySingleton<IBArtikelenService.Interfaces.IIBArtikelWriter, IasArticleWriter>();
        serviceCollection.AddLazySingleton<IBArtikelenService.Interfaces.IIdentityClient, IasIdentityClient>();
        serviceCollection.AddLazySingleton<IBArtikelenService.Interfaces.ITelemetryClientFunctions, IasTelemetryClientFunctions>();
        serviceCollection.AddLazySingleton<IBArtikelenService.Interfaces.IIBBegrotingManager, IasBegrotingManager>();
        serviceCollection.AddLazyTransient<IBArtikelenService.Interfaces.IProgressBarPresenter, IasProgressBarPresenter>();
    }
    /// <summary>
    /// The program info dialog and its presenter are transient, built fresh on each resolution.
    /// </summary>
    private static void RegisterProgramInfoServices(IServiceCollection serviceCollection)
    {
        serviceCollection.AddLazyTransient<Programma.Info.IInfoDialog, Programma.Info.InfoDialog>();
        serviceCollection.AddLazyTransient<Programma.Info.IInfoPresenter, Programma.Info.InfoPresenter>();
    }
}
