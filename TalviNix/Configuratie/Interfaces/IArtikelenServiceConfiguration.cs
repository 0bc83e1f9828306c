using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Settings of the IB article service.
/// </summary>
public interface IArtikelenServiceConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> StandaardOmgeving { get; }

    IConfigurationValue<int> QueryLimit { get; }
}
