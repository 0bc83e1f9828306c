using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The layouts (opmaken) used by default.
/// </summary>
public interface IOpmakenConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> CategorieScherm { get; }

    IConfigurationValueRef<string> CategorieAfdrukken { get; }

    IConfigurationValueRef<string> CodeLijst { get; }

    IConfigurationValueRef<string> Uren { get; }

    IConfigurationValueRef<string> Valuta { get; }

    /// <summary>The layout of the currency master data.</summary>
    IConfigurationValueRef<string> ValutaStamgegevens { get; }
}
