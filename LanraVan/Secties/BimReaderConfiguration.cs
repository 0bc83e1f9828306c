/*
 * Supplies the BIM reader's address as an IConfigurationValueRef<Uri>, so readers get a Uri object
 * rather than raw text.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The BIM reader.
/// </summary>
public class BimReaderConfiguration : ConfigurationBase
{
    public BimReaderConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> BimReaderUrl => ValueRef<Uri>();
}
