using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the measurement sheet print dialog.
/// </summary>
public class PrintMeetstaatConfiguration : ConfigurationBase
{
    public PrintMeetstaatConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<int> PrintMode => Value<int>();
}
