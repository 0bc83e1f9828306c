/*
 * Runs the application's start-up as a chain of steps, each a small IStartupEventHandler class.
 * StartupApplication resolves all the steps from the container, sorts them by Order and runs them
 * one at a time, showing each step's Message on the splash screen. Each step returns a
 * StartupEventResult, and the first failed result stops the remaining steps. A failure that its
 * step has not handled shows an error box and closes the splash screen. If that failure relates to
 * configuration, it also opens the matching configuration form and saves the user settings. Most
 * steps resolve their services from IoC when they are constructed, so the container must be
 * configured before the steps are resolved.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.MsixUpdate;
using TalviNix.UI.Programma.Background;
using Ixtavo.FileLocking;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma.Startup;

/// <summary>
/// Picks the database type and, as one of the last steps (Order 17), sets the application-wide
/// values that depend on it.
/// </summary>
internal sealed class LoadDbType : IStartupEventHandler
{
    private readonly IBTradBasis _tradBasis = IoC.Resolve<IBTradBasis>();
    private readonly ILogger<LoadDbType> _logger = IoC.ResolveLogger<LoadDbType>();
    private readonly IAutorisatieClient _autorisatieClient = IoC.Resolve<IAutorisatieClient>();
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    private readonly ITradClient _tradClient = IoC.Resolve<ITradClient>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    public string Message => ProjectResources.DBTypeLaden;

    public int Order => 17;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => true;

    public StartupEventResult RunStep()
    {
        BrinkDatabaseType defaultDatabaseType = Configuratie.ConfiguratieHelper.DefaultDatabaseType;

        _logger.LogInformation("{Message}", string.Format(ProjectResources.TRA015090, defaultDatabaseType.ToString()));

        switch (defaultDatabaseType)
        {
            case BrinkDatabaseType.MicrosoftSqlServer:
                Configuratie.ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.MicrosoftSqlServer;
                break;
            case BrinkDatabaseType.MSSQLViaIbDatabase:
                Configuratie.ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.MSSQLViaIbDatabase;
                break;
            case BrinkDatabaseType.FileBased:
                Configuratie.ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.FileBased;
                break;
        }

        switch (Configuratie.ConfiguratieHelper.DefaultDatabaseType)
        {
            case BrinkDatabaseType.FileBased:
                {
                    // For file-based storage this turns on authorisation and sets the file
                    // extensions; the history value is one comma-separated string holding three
                    // extensions.
                    _applicatie.AutorisatieInGebruik = true;
                    _applicatie.ProjectExtension = ".xtp";
                    _applicatie.BegrotingExtension = ".xtb";
                    _applicatie.HistorieStandaardExtensie = ".xtbf,.xtb,.xtbm";
                    break;
                }
            case BrinkDatabaseType.MicrosoftSqlServer:
            case BrinkDatabaseType.MSSQLViaIbDatabase:
                {
                    // The logbook count is taken before the Logboek flag is removed from the view
                    // list. If the count has grown afterwards, a message is shown to the user. The
                    // &= ~ form clears only that flag and keeps every other flag in the list.
                    var aantalRegels = _logboek.Aantal;
                    BucBeheerWeergave._sWeergaveLijst &= ~BucBeheerWeergave.EWeergaveLijst.Logboek;

                    if (_logboek.Aantal > aantalRegels)
                    {
                        _tradClient.ToonMelding(ProjectResources.TRD16191910);
                    }
                    break;
                }
            default:
                {
                    // Only FoxPro and both MSSQL types get past this switch; any value the first
                    // switch left untouched stops start-up with an exception.
                    throw new ArgumentOutOfRangeException();
                }
        }


        BrinkDatabase.Extensies(".xtb.xtb.xtp.xts.ctb.xtk");
        BBrinkKostenbestandEigenschappen._sDefaultOnderhoudcodeKolom = 66; // Kolom B; voor compatibiliteit met IxtavoProject 3.

        // Only fills the project-module setting while it is still Onbepaald, so a value set
        // earlier is kept. A null option falls back to 1 before the cast to the enum.
        if (TradClient.s_ProjectModuleGebruiken == TradClient.EProjectModuleInstelling.Onbepaald)
        {
            TradClient.s_ProjectModuleGebruiken = (TradClient.EProjectModuleInstelling)(_lanraVan.Option.GebruiktProjecten.Value ?? 1);
        }

        // Every path that returns here succeeds. The default case above throws instead of
        // returning a Failure, and PerformStartupSteps does not catch it.
        return StartupEventResult.Succes(this);
    }
}

/// <summary>
/// Loads the Infragistics style library from the Stijlen folder under the start-up path. A missing
/// file is skipped silently, and a load error is only logged, so this step always succeeds.
/// </summary>
internal sealed class LoadStyling : IStartupEventHandler
{
    public string Message => ProjectResources.LoadStyling;

    public int Order => 6;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        try
        {
            var islFile = Path.Combine(Application.StartupPath, @"Stijlen\Ixtavo standaard.isl");

            if (File.Exists(islFile))
            {
                StyleManager.Load(islFile);
            }
        }
        catch (Exception ex)
        {
            // The logger is resolved only on the error path.
            var logger = IoC.ResolveLogger<LoadStyling>();
            logger.LogError(ex, "Failed to load styling");
        }

        return StartupEventResult.Succes(this);
    }

    public string FailReason { get; private set; } = string.Empty;
}

internal sealed class LoadToolbars : IStartupEventHandler
{
    public string Message => ProjectResources.ToolbarsLaden;

    public int Order => 13;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        // Toolbars are loaded first and the new-line shortcuts are set after them. The step runs
        // at Order 13, after the styling step at Order 6.
        _toolbarManagerBeheer.LoadToolbars();
        TradClient.InstellenNieuweRegelShortcuts();

        return StartupEventResult.Succes(this);
    }

    private readonly IBToolbarManagerBeheer _toolbarManagerBeheer = IoC.Resolve<IBToolbarManagerBeheer>();
}

/// <summary>
/// Hooks the exit-time cleanup onto Application.ApplicationExit, so the cleanup runs when the
/// WinForms message loop ends rather than during start-up.
/// </summary>
internal sealed class RegisterApplicationShutdown : IStartupEventHandler
{
    public string Message => string.Empty;

    public int Order => 15;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        Application.ApplicationExit += Application_ApplicationExit;

        return StartupEventResult.Succes(this);
    }

    private void Application_ApplicationExit(object? sender, EventArgs e)
    {
        // When a thread exception has fired, the FoxPro shutdown and the budget-count telemetry
        // are skipped. Saving settings, releasing the scratch directory, installing a pending
        // update and the telemetry exit run in both cases.
        if (!_unexpectedExceptionHandling.ThreadExceptionFired)
        {
            // This is the counterpart of BrinkDatabaseFoxPro.BeginApplicatie, which the
            // StartFoxPro step calls.
            BrinkDatabaseFoxPro.EindeApplicatie();
            ApiAantalBestandenGebruiker();
        }

        _configurationManager.SlaGebruikersInstellingenOp();
        _kladDirectoryProvider.AllesVrijgeven();
        // The pending update is installed only after the user settings are saved and the scratch
        // directory is released.
        IoC.Resolve<IMsixUpdateExecutor>().InstallPendingUpdateIfAny();

        _applicatie.Exit();

        IoC.ResolveLogger<TalviNixApplicatie>().LogInformation("TalviNix normaal afgesloten");

        _telemetryClient.Exit(true, null);
    }


    /// <summary>
    /// Reports how many budgets the configured Begrotingen location holds. A null location throws
    /// ConfigurationErrorsException, which this exit handler does not catch. For SQL Server the
    /// folder path is turned into a map id and the budgets in that map are counted. Otherwise the
    /// *.XTBF files directly in the folder are counted, and a missing folder sends no metric.
    /// </summary>
    private void ApiAantalBestandenGebruiker()
    {
        var begrotingsmap = _configurationManager.LanraVan.GetLocation(ApplicationLocation.Begrotingen)
                            ?? throw new ConfigurationErrorsException("FileLocationBegrotingen = null");

        if (ConfiguratieHelper.IsSqlServerDatabase)
        {
            int map = _serverMap.GeefMapId(begrotingsmap);
            var aantalBestanden = _serverMap.GeefBegrotingen(map).Count;

            // The SQL and file-based counts go to different metric names, so the two storage kinds
            // stay apart.
            _telemetryClient.TrackMetric("aantalBegrotingenSQL", aantalBestanden);
        }
        else if (Directory.Exists(begrotingsmap))
        {
            var aantalBestanden = Directory.GetFiles(begrotingsmap, "*.XTBF").Length;

            _telemetryClient.TrackMetric("aantalBegrotingenXTBF", aantalBestanden);
        }
    }

    private readonly ILanraVanManager _configurationManager = IoC.Resolve<ILanraVanManager>();
    private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
    private readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandling = IoC.Resolve<IUnexpectedExceptionHandler>();
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly IKladDirectoryProvider _kladDirectoryProvider = IoC.Resolve<IKladDirectoryProvider>();
}

internal sealed class RegisterEncoding : IStartupEventHandler
{
    public string Message => string.Empty;

    public int Order => 5;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        // Makes the legacy Windows code pages available through Encoding.GetEncoding; without this
        // call, .NET only offers a small built-in set of encodings.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        return StartupEventResult.Succes(this);
    }
}

internal sealed class RegisterUnexpectedEventHandler : IStartupEventHandler
{
    public string Message => string.Empty;

    public int Order => 4;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        // Order 4 registers the global exception handlers before the encoding, styling, FoxPro and
        // later steps run.
        var unexpectedExceptionHandler = new UnexpectedExceptionHandler();
        unexpectedExceptionHandler.RegisterEvents();

        return StartupEventResult.Succes(this);
    }
}

internal sealed class StartFoxPro : IStartupEventHandler
{
    public string Message => string.Empty;

    public int Order => 10;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        // Opens the FoxPro layer early (Order 10), before the toolbar and database-type steps.
        BrinkDatabaseFoxPro.BeginApplicatie();

        return StartupEventResult.Succes(this);
    }
}

internal class StartTelemetryOperation : IStartupEventHandler
{
    public string Message => string.Empty;

    /// <summary>
    /// Order 0 makes the telemetry operation the first step to start.
    /// </summary>
    public int Order => 0;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        var opperation = IoC.Resolve<ITelemetryOperation>();
        opperation.Init();

        return StartupEventResult.Succes(this);
    }
}

internal class StartupApplication
{
    /// <summary>
    /// Returns true only when no step failed. OrderBy is a stable sort, so steps with the same
    /// Order keep the order in which they were resolved.
    /// </summary>
    internal static bool PerformStartupSteps(ITradSplashScreen splashScreen)
    {
        var continueStartup = true;
        StartupEventResult? failedEventResult = null;
        var steps = IoC.ResolveAll<IStartupEventHandler>();
        var sortedSteps = steps.OrderBy(s => s.Order).ToList();
        // ForEach still visits every step after a failure, but the continueStartup flag skips
        // them. Only the first failed result is kept.
        sortedSteps.ForEach(s =>
        {
            if (continueStartup)
            {
                splashScreen.UpdateMessage(s.Message);
                var stepResult = s.RunStep();

                if (stepResult.Failed)
                {
                    failedEventResult = stepResult;
                    continueStartup = false;
                }
            }
        });

        if (failedEventResult != null)
        {
            HandleFailedStartup(failedEventResult, splashScreen);

            return false;
        }

        return true;
    }

    private static void HandleFailedStartup(StartupEventResult failedEventResult, ITradSplashScreen splashScreen)
    {
        // A step that handled its own failure (FailureIsHandledByStep) gets no message box here.
        // PerformStartupSteps still returns false in that case.
        if (!failedEventResult.Failed || failedEventResult.FailureIsHandledByStep)
        {
            return;
        }

        var startConfiguration = false;

        var message = ProjectResources.ApplicatieKanNietGestartWorden;

        // The message is built from blank-line-separated parts. For example, a configuration
        // failure with a reason gives: base text, blank line, reason, blank line, administration
        // or options hint.
        if (!string.IsNullOrEmpty(failedEventResult.FailReason))
        {
            message += Environment.NewLine + Environment.NewLine + failedEventResult.FailReason;
        }

        if (failedEventResult.FailureRelatesToConfiguration)
        {
            message += Environment.NewLine +
                       Environment.NewLine +
                       (IsApplicatiebeheerder() ? ProjectResources.ApplicatiebeheerStarten : ProjectResources.ProgrammaOptiesStarten);
            startConfiguration = true;
        }

        var configurationManager = IoC.Resolve<ILanraVanManager>();
        var applicationTitle = configurationManager.LanraVan.GeefApplicatieNaam();
        
        splashScreen.ShowMessageBox(
            message,
            applicationTitle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);

        // The splash screen is closed after the user confirms the error and before any
        // configuration form opens.
        TradSplashScreen.CloseOnOtherThread();

        if (!startConfiguration)
        {
            return;
        }

        ShowConfigurationForm();
        // The user settings are saved once the configuration form call returns.
        configurationManager.SlaGebruikersInstellingenOp();
    }

    /// <summary>
    /// Returns false when no SWB provider resolves, so the user gets the user options form instead
    /// of configuration management.
    /// </summary>
    private static bool IsApplicatiebeheerder()
    {
        var swbProvider = IoC.Resolve<IBrinkSwbProvider>();
        return swbProvider != null && swbProvider.IsApplicatiebeheerder;
    }

    private static void ShowConfigurationForm()
    {
        if (IsApplicatiebeheerder())
        {
            IoC.Resolve<ITradConfiguratie>().StartIxtavoConfiguratieBeheer(null, false);
        }
        else
        {
            IoC.Resolve<IUserConfigurationFormPresenter>().ShowForm(null);
        }
    }
}

/// <summary>
/// Describes the outcome of one start-up step. The constructor is private, so results can only be
/// made through the Failure and Succes factories.
/// </summary>
public class StartupEventResult
{
    public bool Failed { get; private set; }

    public bool FailureRelatesToConfiguration { get; private set; }

    public bool FailureIsHandledByStep { get; private set; }

    public string FailReason { get; private set; } = string.Empty;

    private StartupEventResult() { }

    /// <summary>
    /// Copies FailReason and RelatesToConfiguration from the step at the moment the result is
    /// built. A step that sets these values later does not change the result.
    /// </summary>
    public static StartupEventResult Failure(IStartupEventHandler startupEventHandler) =>
        new()
        {
            Failed = true,
            FailReason = startupEventHandler.FailReason,
            FailureRelatesToConfiguration = startupEventHandler.RelatesToConfiguration
        };

    public static StartupEventResult Failure(IStartupEventHandler startupEventHandler, bool isFailureHandled)
    {
        var startupEventResult = Failure(startupEventHandler);
        startupEventResult.FailureIsHandledByStep = isFailureHandled;

        return startupEventResult;
    }

    /// <summary>
    /// The handler parameter is not read, so a success result carries only Failed = false.
    /// </summary>
    public static StartupEventResult Succes(IStartupEventHandler startupEventHandler) =>
        new()
        {
            Failed = false
        };
}

internal sealed class StelTaalIn : IStartupEventHandler
{
    private readonly ILanraVanManager _configurationManager = IoC.Resolve<ILanraVanManager>();

    public string Message => string.Empty;

    public int Order => 2;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => true;

    public StartupEventResult RunStep()
    {
        // Only these four language codes are accepted.
        var indonesianStatie = new[] { "de", "en", "nl", "fr" };

        // A null setting falls back to "nl". An unsupported code, for example "es", is replaced by
        // the setting's default value, or by "nl" when that default is null. The default value
        // itself is not checked against the list.
        var taalCode = _configurationManager.LanraVan.Language.Value ?? "nl";

        if (!indonesianStatie.Contains(taalCode))
        {
            taalCode = _configurationManager.LanraVan.Language.DefaultValue ?? "nl";
        }

        // Sets the default UI culture for the application's threads, so resource lookups use it.
        // It runs at Order 2, so the splash messages of the later steps appear in this language.
        CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(taalCode);

        return StartupEventResult.Succes(this);
    }
}

/// <summary>
/// Starts the background timer and the periodic update checks at Order 16, just before the
/// database-type step at Order 17.
/// </summary>
internal sealed class TimersStarten : IStartupEventHandler
{
    public string Message => ProjectResources.TimersStarten;

    public int Order => 16;

    public string FailReason => string.Empty;

    public bool RelatesToConfiguration => false;

    public StartupEventResult RunStep()
    {
        var backgroundTimer = IoC.Resolve<IBackgroundTimer>();
        backgroundTimer.Starten();
        IoC.Resolve<IMsixUpdateProcessController>().StartPeriodicallyCheckingForUpdates();

        return StartupEventResult.Succes(this);
    }
}
