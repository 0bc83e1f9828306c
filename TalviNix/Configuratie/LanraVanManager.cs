using LanraVan;
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// The settings of the program: the shipped defaults, the user's settings file and the central
/// settings files (Global.json, Company.json and Groepen\&lt;group&gt;.json in the central folder).
/// </summary>
public class LanraVanManager : ILanraVanManager
{
    public const string GebruikersInstellingenBestand = "Instellingen.json";
    public const string GroepenMap = "Groepen";

    private readonly ConfigurationStore _store = new();
    private readonly string _gebruikersMap;
    private readonly ConfigurationManager _configurationManager;

    /// <summary>
    /// Loads the settings of the current user (%APPDATA%\Ixtavo\TalviNix).
    /// </summary>
    public LanraVanManager()
        : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixtavo", "TalviNix"))
    {
    }

    /// <summary>
    /// Loads the settings whose user file is in gebruikersMap.
    /// </summary>
    public LanraVanManager(string gebruikersMap)
    {
        _gebruikersMap = gebruikersMap;

        _store.Load(ConfigurationScope.Default, Standaardinstellingen.Lees());
        _store.Load(ConfigurationScope.User, GebruikersBestand);

        _configurationManager = new ConfigurationManager(_store, scope => new LanraVanConfiguration(_store, scope), () => Path.Combine(CentraleMap, GroepenMap));
        LanraVan = (ILanraVan)_configurationManager.Configurations[ConfigurationScope.Effective];

        _store.Load(ConfigurationScope.Global, CentraalBestand(ConfigurationScope.Global));
        _store.Load(ConfigurationScope.Company, CentraalBestand(ConfigurationScope.Company));
    }

    public ILanraVan LanraVan { get; }

    public IConfigurationManager ConfigurationManager => _configurationManager;

    private string GebruikersBestand => Path.Combine(_gebruikersMap, GebruikersInstellingenBestand);

    /// <summary>
    /// The central folder as the user's settings or the defaults name it.
    /// </summary>
    private string CentraleMap => LanraVan.CentraleInstellingenMap.Value ?? _gebruikersMap;

    private string CentraalBestand(string scope) => Path.Combine(CentraleMap, scope + ".json");

    public void SlaGebruikersInstellingenOp() => _store.Save(ConfigurationScope.User, GebruikersBestand);

    public void SlaCentraleInstellingenOp()
    {
        _store.Save(ConfigurationScope.Global, CentraalBestand(ConfigurationScope.Global));
        _store.Save(ConfigurationScope.Company, CentraalBestand(ConfigurationScope.Company));

        var groepenMap = Path.Combine(CentraleMap, GroepenMap);
        var groepen = _configurationManager.GroupScopes.ToList();
        foreach (var groep in groepen)
        {
            _store.Save(groep, Path.Combine(groepenMap, groep + ".json"));
        }

        // Groups whose configuration was removed lose their settings file.
        if (Directory.Exists(groepenMap))
        {
            foreach (var bestand in Directory.GetFiles(groepenMap, "*.json")
                         .Where(b => !groepen.Contains(Path.GetFileNameWithoutExtension(b))))
            {
                File.Delete(bestand);
            }
        }
    }
}
