/*
 * Declares the location settings as IConfigurationValueRef<string> accessors. A caller reads or
 * writes each folder through that accessor's value and scope rules rather than through a plain
 * string.
 */
namespace LanraVan.Interfaces;

/// <summary>
/// The locations (Location section): per kind of file the folder for file storage (FileLocation...),
/// the department's folder (Avd...) and the server folder for SQL Server storage (DbLocation...).
/// </summary>
public interface IUserConfig : IConfigurationBase
{
    /// <summary>
    /// The FileLocation, AvdFileLocation and DbLocation members each exist for Begrotingen,
    /// Referentiebegrotingen and Basisbegrotingen; Projecten has FileLocation and DbLocation but no
    /// Avd variant.
    /// </summary>
    IConfigurationValueRef<string> FileLocationBegrotingen { get; }

    IConfigurationValueRef<string> FileLocationReferentiebegrotingen { get; }

    IConfigurationValueRef<string> FileLocationBasisbegrotingen { get; }

    IConfigurationValueRef<string> FileLocationProjecten { get; }

    IConfigurationValueRef<string> AvdFileLocationBegrotingen { get; }

    IConfigurationValueRef<string> AvdFileLocationReferentiebegrotingen { get; }

    IConfigurationValueRef<string> AvdFileLocationBasisbegrotingen { get; }

    IConfigurationValueRef<string> DbLocationBegrotingen { get; }

    IConfigurationValueRef<string> DbLocationReferentiebegrotingen { get; }

    IConfigurationValueRef<string> DbLocationBasisbegrotingen { get; }

    IConfigurationValueRef<string> DbLocationProjecten { get; }

    /// <summary>
    /// Standaardbestanden has a plain and an Avd variant; each Location member after it is a single
    /// setting.
    /// </summary>
    IConfigurationValueRef<string> LocationStandaardbestanden { get; }

    IConfigurationValueRef<string> AvdLocationStandaardbestanden { get; }

    IConfigurationValueRef<string> LocationReservekopieen { get; }

    IConfigurationValueRef<string> LocationWerkbestanden { get; }

    IConfigurationValueRef<string> LocationWordSjablonen { get; }

    IConfigurationValueRef<string> LocationExport { get; }

    IConfigurationValueRef<string> LocationStandaardTekstbestanden { get; }

    IConfigurationValueRef<string> LocationOpdrachtgever { get; }

    IConfigurationValueRef<string> LocationSymbolen { get; }

    IConfigurationValueRef<string> LocationIxtavoGereedschap { get; }

    IConfigurationValueRef<string> LocationAdviesContext { get; }
}
