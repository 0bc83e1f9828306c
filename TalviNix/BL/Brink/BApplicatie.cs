using System.Globalization;
using System.Reflection;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;

namespace TalviNix.BL.Brink;

/// <summary>
/// The running application: its names and versions, its folders (user data, temporary files),
/// the file extensions of the database type in use, whether authorisation is in use, and whether
/// it runs as demo version (no licensed module).
/// </summary>
public class BApplicatie : IApplicatie
{
    private static BApplicatie? s_Instance;

    private static bool s_AutorisatieInGebruik;
    private static bool s_ObjectAutorisatieInGebruik;
    private static string s_BegrotingExtension = string.Empty;
    private static string s_ProjectExtension = string.Empty;
    private static string s_HistorieStandaardExtensie = string.Empty;

    private readonly string m_SessionId = Guid.NewGuid().ToString();

    public BApplicatie()
    {
        s_Instance ??= this;
    }

    /// <summary>
    /// The application object (the one the services hold, or a new one before they made it).
    /// </summary>
    public static BApplicatie Instance => s_Instance ??= new BApplicatie();

    private static ILanraVan? LanraVan => IoC.Resolve<ILanraVan>();

    private static Assembly ProgrammaAssembly => Assembly.GetEntryAssembly() ?? typeof(BApplicatie).Assembly;

    /// <summary>
    /// True when the program runs hosted (as a service) rather than on the user's own machine.
    /// </summary>
    public static bool IsRunningAsSaas => LanraVan?.IsRunningAsSaas.Value ?? false;

    bool IApplicatie.IsRunningAsSaas => IsRunningAsSaas;

    /// <summary>
    /// Replaces the folder place holders {MyDocuments}, {ApplicationData} and {Temp} in a value by
    /// those folders of the current user.
    /// </summary>
    public static string ReplaceLocaties(string waarde)
    {
        if (string.IsNullOrEmpty(waarde))
        {
            return waarde ?? string.Empty;
        }

        return waarde
            .Replace("{MyDocuments}", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))
            .Replace("{ApplicationData}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData))
            .Replace("{Temp}", Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar));
    }

    public string Naam => LanraVan?.GeefApplicatieNaam() ?? ApplicatieNaamTechnisch;

    /// <summary>
    /// The name of the program without variant, as the telemetry reports it.
    /// </summary>
    public string ProgrammaNaamBasis => ApplicatieNaamTechnisch;

    public string ApplicatieNaamTechnisch => ProgrammaAssembly.GetName().Name ?? "TalviNix";

    public string ApplicatieVersie =>
        ProgrammaAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0]
        ?? ProgrammaAssemblyVersie;

    public string ProgrammaAssemblyVersie => ProgrammaAssembly.GetName().Version?.ToString() ?? string.Empty;

    public string SessionId => m_SessionId;

    public string[] CommandLineArgs => Environment.GetCommandLineArgs().Skip(1).ToArray();

    /// <summary>
    /// The demo version: no module is licensed.
    /// </summary>
    public bool Demo => BrinkSwbBeheer.LeesModule().Length == 0;

    /// <summary>
    /// The variant for installation engineering (not the one for building).
    /// </summary>
    public bool IsInstallatieVersie => !(LanraVan?.ApplicatieIsCalculerenVoorBouw.Value ?? true);

    /// <summary>
    /// True when the program was installed as an MSIX package.
    /// </summary>
    public bool IsRunningAsMSIX
    {
        get
        {
            Installation? mode = IoC.Resolve<IInstallMode>()?.Mode;
            return mode is Installation.MSIX or Installation.MSIX_WITHOUT_APPINSTALLER;
        }
    }

    public bool AutorisatieInGebruik
    {
        get => s_AutorisatieInGebruik;
        set => s_AutorisatieInGebruik = value;
    }

    public bool ObjectAutorisatieInGebruik
    {
        get => s_ObjectAutorisatieInGebruik;
        set => s_ObjectAutorisatieInGebruik = value;
    }

    public string BegrotingExtension
    {
        get => s_BegrotingExtension;
        set => s_BegrotingExtension = value ?? string.Empty;
    }

    public string ProjectExtension
    {
        get => s_ProjectExtension;
        set => s_ProjectExtension = value ?? string.Empty;
    }

    public string HistorieStandaardExtensie
    {
        get => s_HistorieStandaardExtensie;
        set => s_HistorieStandaardExtensie = value ?? string.Empty;
    }

    public string MyDocuments => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

    /// <summary>
    /// The folder of the user's own files of the program (docking, dictionaries).
    /// </summary>
    public string UserFolder => MaakMap(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixtavo", ApplicatieNaamTechnisch));

    /// <summary>
    /// The user's folder for this version of the program (major.minor).
    /// </summary>
    public string UserFolderVersie
    {
        get
        {
            Version? versie = ProgrammaAssembly.GetName().Version;
            return MaakMap(Path.Combine(UserFolder, versie == null ? "0.0" : $"{versie.Major}.{versie.Minor}"));
        }
    }

    /// <summary>
    /// The folder of the temporary files of this session (pictures read from a database, files
    /// being made); emptied on exit.
    /// </summary>
    public string TempLocation => MaakMap(Path.Combine(Path.GetTempPath(), ApplicatieNaamTechnisch));

    /// <summary>
    /// The folder the pictures of a database are written to.
    /// </summary>
    public string BitmapsLocation => MaakMap(Path.Combine(TempLocation, "Bitmaps"));

    public NumberFormatInfo NumberFormatInfo => CultureInfo.CurrentCulture.NumberFormat;

    /// <summary>
    /// What the user may do with a function of the program. Without authorisation every function
    /// may be used and changed.
    /// </summary>
    public EFunctieAutorisatie AutoriseerFunctie(int functieId) => EFunctieAutorisatie.Modify;

    /// <summary>
    /// At the end of the program: the temporary files are removed.
    /// </summary>
    public void Exit()
    {
        string temp = Path.Combine(Path.GetTempPath(), ApplicatieNaamTechnisch);
        try
        {
            if (Directory.Exists(temp))
            {
                Directory.Delete(temp, true);
            }
        }
        catch (IOException)
        {
            // A file still in use stays behind until the next exit.
        }
        catch (UnauthorizedAccessException)
        {
            // Idem.
        }
    }

    private static string MaakMap(string map)
    {
        Directory.CreateDirectory(map);
        return map;
    }
}
