using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// General options.
/// </summary>
public interface IOptionConfiguration : IConfigurationBase
{
    IConfigurationValueRef<string> HistBstLijstExt { get; }

    IConfigurationValue<int> GebruiktProjecten { get; }

    IConfigurationValue<int> ProjectStartWeergave { get; }

    IConfigurationValueRef<string> ProjectBegrotingOpmaakNaam { get; }

    IConfigurationValueRef<string> Overzicht { get; }

    IConfigurationValueRef<string> Spiegel { get; }

    IConfigurationValue<int> BegrotingControlSteps { get; }

    IConfigurationValue<DateTime> IxtavoMeldingenDatum { get; }

    /// <summary>
    /// The address of the news service the news messages are fetched from (none: no news).
    /// </summary>
    IConfigurationValueRef<Uri> NieuwsUrl { get; }

    /// <summary>
    /// Grid cells stay in edit mode while the cursor moves.
    /// </summary>
    IConfigurationValue<bool> EditModePermanent { get; }
}
