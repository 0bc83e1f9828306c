/*
 * Lists the folder and database locations the program uses, all as string references from
 * ValueRef<string>(), and implements IUserConfig. The Avd-prefixed properties sit beside their
 * unprefixed counterparts as separate settings. The four DbLocation properties carry a
 * Configuration attribute with DialogProvider set to SqlMapProvider; the other locations have no
 * attribute.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The Location section.
/// </summary>
public class LocationConfiguration : ConfigurationBase, IUserConfig
{
    public LocationConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    /// <summary>
    /// FileLocation values are plain strings; nothing here checks their path format or whether they
    /// exist.
    /// </summary>
    public IConfigurationValueRef<string> FileLocationBegrotingen => ValueRef<string>();

    public IConfigurationValueRef<string> FileLocationReferentiebegrotingen => ValueRef<string>();

    public IConfigurationValueRef<string> FileLocationBasisbegrotingen => ValueRef<string>();

    public IConfigurationValueRef<string> FileLocationProjecten => ValueRef<string>();

    public IConfigurationValueRef<string> AvdFileLocationBegrotingen => ValueRef<string>();

    public IConfigurationValueRef<string> AvdFileLocationReferentiebegrotingen => ValueRef<string>();

    public IConfigurationValueRef<string> AvdFileLocationBasisbegrotingen => ValueRef<string>();

    /// <summary>
    /// DialogProvider is given as a plain string literal rather than a type, so the compiler cannot
    /// check it. All four DbLocation attributes use the same literal and must change together.
    /// </summary>
    [Configuration(DialogProvider = "SqlMapProvider")]
    public IConfigurationValueRef<string> DbLocationBegrotingen => ValueRef<string>();

    [Configuration(DialogProvider = "SqlMapProvider")]
    public IConfigurationValueRef<string> DbLocationReferentiebegrotingen => ValueRef<string>();

    [Configuration(DialogProvider = "SqlMapProvider")]
    public IConfigurationValueRef<string> DbLocationBasisbegrotingen => ValueRef<string>();

    [Configuration(DialogProvider = "SqlMapProvider")]
    public IConfigurationValueRef<string> DbLocationProjecten => ValueRef<string>();

    /// <summary>
    /// The Location entries from here on have no DbLocation counterpart and no attribute.
    /// </summary>
    public IConfigurationValueRef<string> LocationStandaardbestanden => ValueRef<string>();

    public IConfigurationValueRef<string> AvdLocationStandaardbestanden => ValueRef<string>();

    public IConfigurationValueRef<string> LocationReservekopieen => ValueRef<string>();

    public IConfigurationValueRef<string> LocationWerkbestanden => ValueRef<string>();

    public IConfigurationValueRef<string> LocationWordSjablonen => ValueRef<string>();

    public IConfigurationValueRef<string> LocationExport => ValueRef<string>();

    public IConfigurationValueRef<string> LocationStandaardTekstbestanden => ValueRef<string>();

    public IConfigurationValueRef<string> LocationOpdrachtgever => ValueRef<string>();

    public IConfigurationValueRef<string> LocationSymbolen => ValueRef<string>();

    public IConfigurationValueRef<string> LocationIxtavoGereedschap => ValueRef<string>();

    public IConfigurationValueRef<string> LocationAdviesContext => ValueRef<string>();
}
