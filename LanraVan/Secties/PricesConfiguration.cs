/*
 * Keeps the prices dialog's two bool switches and three int settings. ShowPriceDetails and
 * ShowPriceDetailsUneto are separate ints with no link between them in this class.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the prices dialog.
/// </summary>
public class PricesConfiguration : ConfigurationBase
{
    public PricesConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> HeaderLine => Value<bool>();

    public IConfigurationValue<bool> SubElements => Value<bool>();

    public IConfigurationValue<int> UurnormType => Value<int>();

    public IConfigurationValue<int> ShowPriceDetails => Value<int>();

    public IConfigurationValue<int> ShowPriceDetailsUneto => Value<int>();
}
