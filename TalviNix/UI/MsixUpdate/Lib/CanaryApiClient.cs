/*
 * Queries a canary release service over HTTP with a named client from the factory, logging
 * failures under a "Msix Update" prefix before rethrowing them. One call asks whether a company
 * takes part in the ongoing canary release, and the other fetches the active release name. Both
 * take the base URI and append fixed path segments. A 404 is treated as a normal answer ("not
 * included" or "no name"), while other non-success codes surface as exceptions.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class CanaryApiClient : ICanaryApiClient, IDisposable
{
    private readonly HttpClient httpClient;

    private readonly ILogger logger;

    public CanaryApiClient(IHttpClientFactory httpClientFactory, ILogger<CanaryApiClient> innerLogger)
    {
        // The handler setup comes from the "appInstallerClient" registration with the factory, not
        // from this class.
        httpClient = httpClientFactory.CreateClient("appInstallerClient");
        logger = new LoggerPrefixDecorator(innerLogger, "Msix Update");
    }

    public async Task<string?> GetActiveCanaryReleaseName(string baseUri)
    {
        string canaryNameUrl = baseUri + "/canary-releases/lookup/name";
        try
        {
            HttpResponseMessage response = await httpClient.GetAsync(canaryNameUrl);
            // A 404 means no active canary release, so null is returned rather than an exception.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();
            string content = await response.Content.ReadAsStringAsync();
            // An empty body counts the same as no release, so callers only ever see null or a
            // non-empty name.
            if (!string.IsNullOrEmpty(content))
            {
                return content;
            }

            return null;
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Error checking canary version. Checked url: {canaryVersionCheckUrl}", canaryNameUrl);
            // Rethrowing keeps the failure visible to the caller after it has been logged with the
            // URL.
            throw;
        }
    }

    public async Task<bool> IsCompanyIncludedInOngoingCanaryRelease(string baseUri, Guid companyId)
    {
        string canaryLookupUrl = $"{baseUri}/canary-releases/lookup/{companyId}";
        try
        {
            HttpResponseMessage response = await httpClient.GetAsync(canaryLookupUrl);
            bool isIncluded = response.IsSuccessStatusCode;
            // Success means included and 404 means not included; any other status, such as 500,
            // throws from EnsureSuccessStatusCode instead of silently reporting false.
            if (!isIncluded && response.StatusCode != HttpStatusCode.NotFound)
            {
                response.EnsureSuccessStatusCode();
            }

            return isIncluded;
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Error checking if company {companyId} is included in canary release. Checked url: {canaryLookupUrl}", companyId, canaryLookupUrl);
            throw;
        }
    }

    public void Dispose()
    {
        httpClient.Dispose();
    }
}
