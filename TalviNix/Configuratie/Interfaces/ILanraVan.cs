using LanraVan.Interfaces;
using LanraVan.Secties;
using TalviNix.Configuratie.Enums;
using TalviNix.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The program's settings, read in one scope. The application's configuration (resolved as
/// ILanraVan) reads each setting from the first scope that holds it and writes to User.
/// </summary>
public interface ILanraVan : IConfigurationBase
{
    /// <summary>
    /// The name of the application, as shown in titles and message boxes.
    /// </summary>
    string GeefApplicatieNaam();

    /// <summary>
    /// The SQL Server connection string of the connection named by DatabaseVerbindingsnaam.
    /// </summary>
    string GeefConnectionString();

    /// <summary>
    /// The folder of a location: the file folder, or with SQL Server storage the server folder.
    /// Without an argument the folder of the standard files (head/foot files, code lists,
    /// images).
    /// </summary>
    string? GetLocation(ApplicationLocation location = ApplicationLocation.Standaardbestanden);

    /// <summary>
    /// The folder with the central (Global, Company and group) settings.
    /// </summary>
    IConfigurationValueRef<string> CentraleInstellingenMap { get; }

    /// <summary>
    /// The installation's encryption key (base64), kept in the Global scope.
    /// </summary>
    IConfigurationValueRef<string> Encryptiesleutel { get; }

    IConfigurationValueRef<string> Language { get; }

    IConfigurationValue<BrinkDatabaseType> DatabaseType { get; }

    IConfigurationValueRef<string> DatabaseVerbindingsnaam { get; }

    /// <summary>
    /// The named SQL Server connection strings.
    /// </summary>
    IConfigurationCollection<IConfigurationValueRef<string>> ConnectionStrings { get; }

    IConfigurationValue<int> Sql_Blokgrootte_Opslaan { get; }

    IConfigurationValue<bool> EnableSensitiveDataLogging { get; }

    IConfigurationValue<bool> ApplicatieIsCalculerenVoorBouw { get; }

    IConfigurationValue<bool> IsRunningAsSaas { get; }

    IConfigurationValueRef<string> AdDomain { get; }

    IConfigurationValueRef<string> AdGroup { get; }

    IConfigurationValueRef<Uri> AppInstallerUrl { get; }

    IConfigurationValueRef<Uri> Webviewer2Url { get; }

    /// <summary>
    /// The address of the help pages (opened from the help buttons; the release notes are pages
    /// under it).
    /// </summary>
    IConfigurationValueRef<Uri> HelpUrl { get; }

    IConfigurationValue<bool> AutoControle { get; }

    IConfigurationValue<int> BackupInterval { get; }

    IConfigurationValue<BackupMode> BackupMode { get; }

    IConfigurationValue<bool> GridComboboxEditable { get; }

    /// <summary>
    /// The special colours of the grids: lines that are not active, lines that are not printed,
    /// the background and text of the active line, and active and inactive links (measuring).
    /// </summary>
    IConfigurationValue<System.Drawing.Color> SpecialeKleurNietActieveRegel { get; }

    IConfigurationValue<System.Drawing.Color> SpecialeKleurNietAfdrukkenRegel { get; }

    IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveRegelAchtergrond { get; }

    IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveRegelVoorgrond { get; }

    IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveKoppeling { get; }

    IConfigurationValue<System.Drawing.Color> SpecialeKleurNietActieveKoppeling { get; }

    IConfigurationValueRef<string> LastBegroting { get; }

    IConfigurationValueRef<string> LastReferentieBegroting { get; }

    IConfigurationValue<int> BegrotingenMRUCount { get; }

    IConfigurationCollection<IConfigurationValueRef<string>> BegrotingenMRU { get; }

    IConfigurationValue<int> HistBstLijstMax { get; }

    IConfigurationValue<bool> HistBstLijstInclRef { get; }

    IConfigurationValue<bool> HistBstAutoOpenBgr { get; }

    IConfigurationValue<bool> HistBstAutoOpenRef { get; }

    IConfigurationValue<bool> HistBstAutoOpenBeheer { get; }

    IConfigurationValue<bool> HistPadInTitel { get; }

    IConfigurationValue<bool> HistorieBegrotingReferentieDirSave { get; }

    /// <summary>
    /// The last folder used per file dialog, by key.
    /// </summary>
    IConfigurationCollection<IConfigurationValueRef<string>> Paths { get; }

    /// <summary>
    /// Per code column the file its codes link to.
    /// </summary>
    IConfigurationCollection<IConfigurationValueRef<string>> CodeLinks { get; }

    ApplicatieConfiguration Configuration { get; }

    IUserConfig Location { get; }

    DialogConfiguration Dialog { get; }

    IPrintConfiguration Print { get; }

    IOptionConfiguration Option { get; }

    IFunctionsConfiguration Functions { get; }

    IOpmakenConfiguration Opmaken { get; }

    IMeetstaatConfiguration Meetstaat { get; }

    ISpellCheckerConfiguration SpellChecker { get; }

    IArtikelenServiceConfiguration ArtikelenService { get; }

    IApplicationInsightsConfiguration ApplicationInsights { get; }

    IDownLoadServiceConfiguration DownloadService { get; }

    IIdentityProviderConfiguration IdentityProvider { get; }

    BeheerConfiguration Beheer { get; }

    SqlConfiguration Sql { get; }

    DigitConfiguration Digit { get; }

    EigenWaardenConfiguration EigenWaarden { get; }

    MessagesConfiguration Messages { get; }

    WorksheetConfiguration Worksheet { get; }

    BimReaderConfiguration BimConfiguration { get; }

    CalculerenApiConfiguration CalculerenApi { get; }

    CrmConfiguration Crm { get; }

    KostenbestandConfiguration Kostenbestand { get; }

    DataServiceConfiguration DataService { get; }

    Ixtavo2BAConfiguration Ixtavo2BA { get; }
}
