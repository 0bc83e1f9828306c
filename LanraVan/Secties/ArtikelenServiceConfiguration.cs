/*
 * Holds a string reference and an int value for the article service and implements
 * IArtikelenServiceConfiguration. The string goes through ValueRef and the int through Value, as
 * in every section here.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the IB article service.
/// </summary>
public class ArtikelenServiceConfiguration : ConfigurationBase, IArtikelenServiceConfiguration
{
    public ArtikelenServiceConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> StandaardOmgeving => ValueRef<string>();

    public IConfigurationValue<int> QueryLimit => Value<int>();
}
