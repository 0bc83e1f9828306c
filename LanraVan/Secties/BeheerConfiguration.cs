/*
 * Groups the management screens' settings: seven ints whose names end in View, a DefaultBasis
 * string, an AutorizationModels int and three strings with a Model_ prefix. Every property is
 * expression-bodied, so each read calls Value or ValueRef anew and this class keeps no field of
 * its own.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the management (beheer) screens.
/// </summary>
public class BeheerConfiguration : ConfigurationBase
{
    public BeheerConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    /// <summary>
    /// BaseListView and the six list views below it are plain ints, so readers get a number and
    /// must interpret it themselves.
    /// </summary>
    public IConfigurationValue<int> BaseListView => Value<int>();

    public IConfigurationValue<int> BegrotinglijstView => Value<int>();

    public IConfigurationValue<int> ReferentielijstView => Value<int>();

    public IConfigurationValue<int> ProjectenlijstView => Value<int>();

    public IConfigurationValue<int> KopvoetlijstView => Value<int>();

    public IConfigurationValue<int> CodelijstView => Value<int>();

    public IConfigurationValue<int> ReservekopielijstView => Value<int>();

    public IConfigurationValueRef<string> DefaultBasis => ValueRef<string>();

    public IConfigurationValue<int> AutorizationModels => Value<int>();

    public IConfigurationValueRef<string> Model_ProgrammaModel => ValueRef<string>();

    public IConfigurationValueRef<string> Model_AlgMeetstaatModel => ValueRef<string>();

    public IConfigurationValueRef<string> Model_DocMeetstaatModel => ValueRef<string>();
}
