/*
 * Holds one int, UurnormType, and three bool switches for this dialog. PricesConfiguration also
 * has an int UurnormType, but it is a separate property in a separate class.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the 2BA article dialog.
/// </summary>
public class Ixtavo2baDialogConfiguration : ConfigurationBase
{
    public Ixtavo2baDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> UurnormType => Value<int>();

    public IConfigurationValue<bool> AutomatischeTijdnormen => Value<bool>();

    public IConfigurationValue<bool> ArtikelCodeToCalculatieCode => Value<bool>();

    public IConfigurationValue<bool> TijdnormBgrRegelAanvullen => Value<bool>();
}
