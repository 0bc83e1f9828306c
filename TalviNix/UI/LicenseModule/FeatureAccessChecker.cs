using System.Linq;
using System.Threading.Tasks;
using TalviNix.Business.Licentie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Identity;
using TalviNix.UI.LicenseModule.Features;

namespace TalviNix.UI.LicenseModule
{
    /// <summary>
    /// Answers whether the licence grants a feature: its feature flags must all be on (the program's
    /// feature flags, IFeatureFlagProvider), its scopes must all be among the signed-in user's roles,
    /// and its licence module (if it names one) must be a role of this program while the licence
    /// of this computer is activated. The feature itself decides how the three combine.
    /// </summary>
    internal class FeatureAccessChecker : IFeatureAccessChecker
    {
        private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();
        private readonly ILicentieActivatie _licentieActivatie = IoC.Resolve<ILicentieActivatie>();
        private readonly IFeatureFlagProvider _featureFlagProvider = IoC.Resolve<IFeatureFlagProvider>();

        public async Task<bool> HasAccessAsync(Feature feature)
        {
            bool ingelogd = await _brinkSwbProvider.LoginAsync();
            B2CLicentie licentie = B2CLicentie.GeefInstance();
            string[] rollen = ingelogd ? licentie.Scopes : new string[0];

            bool hasFeatureFlags = true;
            foreach (string flag in feature.FeatureFlags)
            {
                hasFeatureFlags &= await _featureFlagProvider.IsEnabledAsync(flag);
            }
            bool hasScopes = feature.Scopes.All(s => rollen.Contains(s, StringComparer.OrdinalIgnoreCase));
            bool geactiveerd = _licentieActivatie.HeeftActivatietoken && !_licentieActivatie.IsGenadetijdVerstreken;
            bool hasLicense = geactiveerd && (string.IsNullOrEmpty(feature.LicenseModule) || (ingelogd && licentie.HeeftRol(feature.LicenseModule)));

            return feature.HasAccess(hasFeatureFlags, hasLicense, hasScopes);
        }
    }
}
