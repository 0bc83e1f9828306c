/*
 * Holds three bool switches, each governing whether one message or control question is shown. Each
 * is an independent Value<bool>() with no combined rule.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Which questions and messages are shown.
/// </summary>
public class MessagesConfiguration : ConfigurationBase
{
    public MessagesConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValue<bool> ShowMessageAutoElementPromoveren => Value<bool>();

    public IConfigurationValue<bool> ShowMessageUmcMiddel => Value<bool>();

    public IConfigurationValue<bool> OnElementRemoveShowControlQuestion => Value<bool>();
}
