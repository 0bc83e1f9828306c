/*
 * Chooses which AppInstaller URI to use, either the plain channel file or a copy under a canary
 * release folder. It first reduces the given URI to a base and a file name, dropping any existing
 * canary segment. It then asks the API whether this company is included and, only if so, which
 * release is active. Exceptions from the API calls propagate to the caller.
 */
using System;
using System.Threading.Tasks;
using TalviNix.Interfaces;

namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class CanaryAppInstallerUrlProvider : ICanaryAppInstallerUriProvider
{
    private ICanaryApiClient canaryReleaseApi;

    private readonly Guid _companyId;

    public CanaryAppInstallerUrlProvider(IBrinkSwbProvider brinkSwbProvider, ICanaryApiClient canaryApiClient)
    {
        canaryReleaseApi = canaryApiClient;
        // Guid.Parse throws when the configured company id is not a valid GUID, so construction
        // fails early rather than on the first lookup.
        _companyId = Guid.Parse(brinkSwbProvider.CompanyId);
    }

    public async Task<Uri> GetCanaryAppInstallerUri(Uri appInstallerUri)
    {
        var (baseUri, appInstallerName) = ParseAppInstallerUrlWithPotentialCanarySegment(appInstallerUri);
        // Companies outside the rollout get the channel URI without any canary segment, and the name lookup is
        // only made for included companies.
        if (!await canaryReleaseApi.IsCompanyIncludedInOngoingCanaryRelease(baseUri, _companyId))
        {
            return new Uri($"{baseUri}/{appInstallerName}");
        }

        string? canaryReleaseName = await canaryReleaseApi.GetActiveCanaryReleaseName(baseUri);
        if (string.IsNullOrEmpty(canaryReleaseName))
        {
            return new Uri($"{baseUri}/{appInstallerName}");
        }

        return new Uri($"{baseUri}/canary-releases/{canaryReleaseName}/{appInstallerName}");
    }

    private static (string BaseUri, string AppInstallerName) ParseAppInstallerUrlWithPotentialCanarySegment(Uri appInstallerUri)
    {
        int lastSlashIndex = appInstallerUri.AbsolutePath.LastIndexOf('/');
        if (lastSlashIndex == -1)
        {
            throw new ArgumentException($"Invalid AppInstaller URI without any '/': {appInstallerUri}", nameof(appInstallerUri));
        }

        string appInstallerName = appInstallerUri.AbsolutePath[(appInstallerUri.AbsolutePath.LastIndexOf('/') + 1)..];
        // The base keeps scheme and authority but drops the query and fragment, since only
        // AbsolutePath is used after the authority.
        string baseUri = string.Concat(appInstallerUri.GetLeftPart(UriPartial.Authority), appInstallerUri.AbsolutePath.Substring(0, lastSlashIndex));
        // Stripping an earlier canary segment lets an already-canary URI be resolved again without
        // nesting segments.
        int canarySegmentIndex = baseUri.IndexOf("/canary-releases/", StringComparison.OrdinalIgnoreCase);
        if (canarySegmentIndex != -1)
        {
            baseUri = baseUri.Substring(0, canarySegmentIndex);
        }

        return (baseUri, appInstallerName);
    }
}
