/*
 * Exposes the worksheets' decimal separator as a typed configuration value, obtained through the
 * base class's Value accessor for this store, scope and path.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Enums;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the worksheets.
/// </summary>
public class WorksheetConfiguration : ConfigurationBase
{
    public WorksheetConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<DecimalSeparatorType> DecimalSeparator => Value<DecimalSeparatorType>();
}
