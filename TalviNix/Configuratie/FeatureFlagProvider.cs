namespace TalviNix.Configuratie;

using System.Threading.Tasks;
using TalviNix.Interfaces;
using Microsoft.FeatureManagement;

/// <summary>
/// Beantwoordt de feature flags. Het programma heeft geen verbinding met een centrale configuratie,
/// dus de flags komen uit de eigen instellingen (<see cref="OfflineFeatureManager"/>).
/// </summary>
public class FeatureFlagProvider : IFeatureFlagProvider
{
    public IFeatureManager FeatureManager { get; } = new OfflineFeatureManager();

    public Task<bool> IsEnabledAsync(string feature) => FeatureManager.IsEnabledAsync(feature);
}
