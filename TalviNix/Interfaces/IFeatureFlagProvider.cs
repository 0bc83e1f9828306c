namespace TalviNix.Interfaces;

using System.Threading.Tasks;
using Microsoft.FeatureManagement;

/// <summary>
/// De feature flags van het programma: welke onderdelen voor deze gebruiker aan staan.
/// </summary>
public interface IFeatureFlagProvider
{
    /// <summary>De bron die de flags beantwoordt.</summary>
    IFeatureManager FeatureManager { get; }

    /// <summary>Of de flag met deze naam aan staat.</summary>
    Task<bool> IsEnabledAsync(string feature);
}
