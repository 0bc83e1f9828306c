/*
 * Names six default layouts as strings and implements IOpmakenConfiguration.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The layouts (opmaken) used by default.
/// </summary>
public class OpmakenConfiguration : ConfigurationBase, IOpmakenConfiguration
{
    public OpmakenConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> CategorieScherm => ValueRef<string>();

    public IConfigurationValueRef<string> CategorieAfdrukken => ValueRef<string>();

    public IConfigurationValueRef<string> CodeLijst => ValueRef<string>();

    public IConfigurationValueRef<string> Uren => ValueRef<string>();

    public IConfigurationValueRef<string> Valuta => ValueRef<string>();

    /// <summary>
    /// Only this property passes an argument to ValueRef: the literal Valuta Stamgegevens, which
    /// contains a space and so could not be a member name. The other five pass none.
    /// </summary>
    public IConfigurationValueRef<string> ValutaStamgegevens => ValueRef<string>("Valuta Stamgegevens");
}
