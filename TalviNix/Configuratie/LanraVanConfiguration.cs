/*
 * Gives typed access to one scope of the configuration store. Each setting comes through the base
 * class's Value, ValueRef or CollectionRef calls and each group through Section, and none of these
 * calls passes a key. On top of that, the class resolves the active connection string and maps an
 * ApplicationLocation to the folder setting to use, choosing database settings for four kinds when
 * SQL Server is in use.
 */
using LanraVan;
using LanraVan.Interfaces;
using LanraVan.Secties;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// The program's settings in one scope; see ILanraVan.
/// </summary>
public class LanraVanConfiguration : ConfigurationBase, ILanraVan
{
    public LanraVanConfiguration(ConfigurationStore store, string scope)
        : base(store, scope, string.Empty)
    {
    }

    /// <summary>
    /// The application name comes from the Configuration section.
    /// </summary>
    public string GeefApplicatieNaam() => Configuration.ApplicationName();

    /// <summary>
    /// Finds the entry named by DatabaseVerbindingsnaam; with no name chosen, an empty name is
    /// looked up. The ?? operators make the result an empty string rather than null.
    /// </summary>
    public string GeefConnectionString() =>
        ConnectionStrings.GetValue(DatabaseVerbindingsnaam.Value ?? string.Empty, string.Empty) ?? string.Empty;

    /// <summary>
    /// Without an argument, the Standaardbestanden location is returned.
    /// </summary>
    public string? GetLocation(ApplicationLocation location = ApplicationLocation.Standaardbestanden)
    {
        // This is read on every call, so the choice always follows the current database type.
        var sqlServer = ConfiguratieHelper.IsSqlServerDatabase;
        // Only Begrotingen, Referentiebegrotingen, Basisbegrotingen and Projecten have separate Db
        // and File settings; the others use one setting whatever the database. For example,
        // Projecten with SQL Server gives DbLocationProjecten. A value outside the enum throws
        // ArgumentOutOfRangeException.
        var setting = location switch
        {
            ApplicationLocation.Begrotingen => sqlServer ? Location.DbLocationBegrotingen : Location.FileLocationBegrotingen,
            ApplicationLocation.Referentiebegrotingen => sqlServer ? Location.DbLocationReferentiebegrotingen : Location.FileLocationReferentiebegrotingen,
            ApplicationLocation.Basisbegrotingen => sqlServer ? Location.DbLocationBasisbegrotingen : Location.FileLocationBasisbegrotingen,
            ApplicationLocation.Projecten => sqlServer ? Location.DbLocationProjecten : Location.FileLocationProjecten,
            ApplicationLocation.Reservekopieen => Location.LocationReservekopieen,
            ApplicationLocation.Standaardbestanden => Location.LocationStandaardbestanden,
            ApplicationLocation.Werkbestanden => Location.LocationWerkbestanden,
            ApplicationLocation.WordSjablonen => Location.LocationWordSjablonen,
            ApplicationLocation.Export => Location.LocationExport,
            ApplicationLocation.StandaardTekstbestanden => Location.LocationStandaardTekstbestanden,
            ApplicationLocation.Opdrachtgever => Location.LocationOpdrachtgever,
            ApplicationLocation.Symbolen => Location.LocationSymbolen,
            ApplicationLocation.IxtavoGereedschap => Location.LocationIxtavoGereedschap,
            ApplicationLocation.AdviesContext => Location.LocationAdviesContext,
            _ => throw new ArgumentOutOfRangeException(nameof(location), location, null),
        };

        // The setting's value is returned as it is, so the result can be null when the setting is
        // unset.
        return setting.Value;
    }

    public IConfigurationValueRef<string> CentraleInstellingenMap => ValueRef<string>();

    /// <summary>
    /// AesEncryptie reads this value in the Global scope as the Base64 form of its 48-byte key, and
    /// writes it there on first use.
    /// </summary>
    public IConfigurationValueRef<string> Encryptiesleutel => ValueRef<string>();

    public IConfigurationValueRef<string> Language => ValueRef<string>();

    /// <summary>
    /// BeheerBedrijfsdatabase sets this to MicrosoftSqlServer when it sets a company database.
    /// </summary>
    public IConfigurationValue<BrinkDatabaseType> DatabaseType => Value<BrinkDatabaseType>();

    /// <summary>
    /// The attribute names the dialog provider used to edit this value. The value is the name of
    /// one of the ConnectionStrings entries, and GeefConnectionString resolves it.
    /// </summary>
    [Configuration(EditableValuesDialogProvider = "ConnectionStringDialogProvider")]
    public IConfigurationValueRef<string> DatabaseVerbindingsnaam => ValueRef<string>();

    /// <summary>
    /// Named entries. ConnectionStringsProvider lists and edits them, and BeheerBedrijfsdatabase
    /// adds them under the database name.
    /// </summary>
    public IConfigurationCollection<IConfigurationValueRef<string>> ConnectionStrings => CollectionRef<string>();

    public IConfigurationValue<int> Sql_Blokgrootte_Opslaan => Value<int>();

    public IConfigurationValue<bool> EnableSensitiveDataLogging => Value<bool>();

    public IConfigurationValue<bool> ApplicatieIsCalculerenVoorBouw => Value<bool>();

    public IConfigurationValue<bool> IsRunningAsSaas => Value<bool>();

    public IConfigurationValueRef<string> AdDomain => ValueRef<string>();

    public IConfigurationValueRef<string> AdGroup => ValueRef<string>();

    /// <summary>
    /// The Uri settings are reference values, so an unset one gives no Uri.
    /// </summary>
    public IConfigurationValueRef<Uri> AppInstallerUrl => ValueRef<Uri>();

    public IConfigurationValueRef<Uri> Webviewer2Url => ValueRef<Uri>();

    public IConfigurationValueRef<Uri> HelpUrl => ValueRef<Uri>();

    public IConfigurationValue<bool> AutoControle => Value<bool>();

    /// <summary>
    /// The interval and the mode are two separate settings; neither sets the other.
    /// </summary>
    public IConfigurationValue<int> BackupInterval => Value<int>();

    public IConfigurationValue<BackupMode> BackupMode => Value<BackupMode>();

    public IConfigurationValue<bool> GridComboboxEditable => Value<bool>();

    /// <summary>
    /// Each special colour is its own setting, with none derived from another.
    /// </summary>
    public IConfigurationValue<System.Drawing.Color> SpecialeKleurNietActieveRegel => Value<System.Drawing.Color>();

    public IConfigurationValue<System.Drawing.Color> SpecialeKleurNietAfdrukkenRegel => Value<System.Drawing.Color>();

    public IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveRegelAchtergrond => Value<System.Drawing.Color>();

    public IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveRegelVoorgrond => Value<System.Drawing.Color>();

    public IConfigurationValue<System.Drawing.Color> SpecialeKleurActieveKoppeling => Value<System.Drawing.Color>();

    public IConfigurationValue<System.Drawing.Color> SpecialeKleurNietActieveKoppeling => Value<System.Drawing.Color>();

    public IConfigurationValueRef<string> LastBegroting => ValueRef<string>();

    public IConfigurationValueRef<string> LastReferentieBegroting => ValueRef<string>();

    /// <summary>
    /// BegrotingenMRUCount is an int separate from the BegrotingenMRU collection, and nothing here
    /// limits the collection to that count.
    /// </summary>
    public IConfigurationValue<int> BegrotingenMRUCount => Value<int>();

    public IConfigurationCollection<IConfigurationValueRef<string>> BegrotingenMRU => CollectionRef<string>();

    public IConfigurationValue<int> HistBstLijstMax => Value<int>();

    public IConfigurationValue<bool> HistBstLijstInclRef => Value<bool>();

    public IConfigurationValue<bool> HistBstAutoOpenBgr => Value<bool>();

    public IConfigurationValue<bool> HistBstAutoOpenRef => Value<bool>();

    public IConfigurationValue<bool> HistBstAutoOpenBeheer => Value<bool>();

    public IConfigurationValue<bool> HistPadInTitel => Value<bool>();

    public IConfigurationValue<bool> HistorieBegrotingReferentieDirSave => Value<bool>();

    /// <summary>
    /// Paths and CodeLinks are string collections, like ConnectionStrings.
    /// </summary>
    public IConfigurationCollection<IConfigurationValueRef<string>> Paths => CollectionRef<string>();

    public IConfigurationCollection<IConfigurationValueRef<string>> CodeLinks => CollectionRef<string>();

    /// <summary>
    /// Section returns the group of settings for the given type. Properties typed as interfaces,
    /// such as Location as IUserConfig, hide the concrete section type from callers.
    /// </summary>
    public ApplicatieConfiguration Configuration => Section<ApplicatieConfiguration>();

    /// <summary>
    /// GetLocation reads its folder settings from this section.
    /// </summary>
    public IUserConfig Location => Section<LocationConfiguration>();

    public DialogConfiguration Dialog => Section<DialogConfiguration>();

    /// <summary>
    /// Print exposes the settings declared by IPrintConfiguration.
    /// </summary>
    public IPrintConfiguration Print => Section<PrintConfiguration>();

    public IOptionConfiguration Option => Section<OptionConfiguration>();

    public IFunctionsConfiguration Functions => Section<FunctionsConfiguration>();

    public IOpmakenConfiguration Opmaken => Section<OpmakenConfiguration>();

    public IMeetstaatConfiguration Meetstaat => Section<MeetstaatConfiguration>();

    public ISpellCheckerConfiguration SpellChecker => Section<SpellCheckerConfiguration>();

    public IArtikelenServiceConfiguration ArtikelenService => Section<ArtikelenServiceConfiguration>();

    public IApplicationInsightsConfiguration ApplicationInsights => Section<ApplicationInsightsConfiguration>();

    public IDownLoadServiceConfiguration DownloadService => Section<DownloadServiceConfiguration>();

    public IIdentityProviderConfiguration IdentityProvider => Section<IdentityProviderConfiguration>();

    public BeheerConfiguration Beheer => Section<BeheerConfiguration>();

    /// <summary>
    /// The Sql section is a separate group from the Sql_Blokgrootte_Opslaan value above.
    /// </summary>
    public SqlConfiguration Sql => Section<SqlConfiguration>();

    public DigitConfiguration Digit => Section<DigitConfiguration>();

    public EigenWaardenConfiguration EigenWaarden => Section<EigenWaardenConfiguration>();

    public MessagesConfiguration Messages => Section<MessagesConfiguration>();

    public WorksheetConfiguration Worksheet => Section<WorksheetConfiguration>();

    public BimReaderConfiguration BimConfiguration => Section<BimReaderConfiguration>();

    public CalculerenApiConfiguration CalculerenApi => Section<CalculerenApiConfiguration>();

    public CrmConfiguration Crm => Section<CrmConfiguration>();

    public KostenbestandConfiguration Kostenbestand => Section<KostenbestandConfiguration>();

    public DataServiceConfiguration DataService => Section<DataServiceConfiguration>();

    /// <summary>
    /// Like the other sections, this one is reached only through Section, with its concrete type
    /// exposed.
    /// </summary>
    public Ixtavo2BAConfiguration Ixtavo2BA => Section<Ixtavo2BAConfiguration>();
}
