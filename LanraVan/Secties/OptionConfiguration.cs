/*
 * Collects general options of mixed types (strings, ints, a DateTime, a Uri and a bool) and
 * implements IOptionConfiguration. Each property uses Value<T>() for value types and ValueRef<T>()
 * for string and Uri.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// General options.
/// </summary>
public class OptionConfiguration : ConfigurationBase, IOptionConfiguration
{
    public OptionConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> HistBstLijstExt => ValueRef<string>();

    public IConfigurationValue<int> GebruiktProjecten => Value<int>();

    public IConfigurationValue<int> ProjectStartWeergave => Value<int>();

    public IConfigurationValueRef<string> ProjectBegrotingOpmaakNaam => ValueRef<string>();

    public IConfigurationValueRef<string> Overzicht => ValueRef<string>();

    public IConfigurationValueRef<string> Spiegel => ValueRef<string>();

    public IConfigurationValue<int> BegrotingControlSteps => Value<int>();

    /// <summary>
    /// IxtavoMeldingenDatum is a DateTime read through Value&lt;DateTime&gt;(); nothing here sets a
    /// time zone or kind.
    /// </summary>
    public IConfigurationValue<DateTime> IxtavoMeldingenDatum => Value<DateTime>();

    public IConfigurationValueRef<Uri> NieuwsUrl => ValueRef<Uri>();

    public IConfigurationValue<bool> EditModePermanent => Value<bool>();
}
