using LanraVan.Secties;

namespace TalviNix.Configuratie.Extensions;

public static class ApplicatieConfigurationExtensions
{
    /// <summary>
    /// The configured application name, empty when none is set.
    /// </summary>
    public static string ApplicationName(this ApplicatieConfiguration configuration) =>
        configuration.ApplicatieNaam.Value ?? string.Empty;
}
