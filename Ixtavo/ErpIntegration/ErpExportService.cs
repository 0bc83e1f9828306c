/*
 * Sends the current budget's export to the data service and reports the outcome as an
 * ErpExportResult instead of throwing for expected failures. ExportToErpAsync first checks that a
 * vendor connection is chosen and that DataServiceUrl is an absolute URI. It then reads the whole
 * export into memory and puts it, base64-encoded, in a JSON message with the calculation's
 * identifiers. It posts that message with a bearer token from the ERP identity client.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Ixtavo.ErpIntegration.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtavo.ErpIntegration;

/// <summary>
/// Posts the export of the budget to the data service ("{DataServiceUrl}/erp/export"), with the
/// budget's vendor connection, external id and name; the answer may name a page to complete the
/// export on ("redirectUrl").
/// </summary>
public class ErpExportService : IErpExportService
{
    private readonly IAppConfiguration _appConfiguration;
    private readonly ICalculationInfoProvider _calculationInfoProvider;
    private readonly IErpIdentityClient _identityClient;
    private readonly IExportStreamProvider _exportStreamProvider;
    private readonly IHttpClientFactory _httpClientFactory;

    public ErpExportService(IAppConfiguration appConfiguration, ICalculationInfoProvider calculationInfoProvider, IErpIdentityClient identityClient,
        IExportStreamProvider exportStreamProvider, IHttpClientFactory httpClientFactory)
    {
        _appConfiguration = appConfiguration;
        _calculationInfoProvider = calculationInfoProvider;
        _identityClient = identityClient;
        _exportStreamProvider = exportStreamProvider;
        _httpClientFactory = httpClientFactory;
    }

    public async Task<ErpExportResult> ExportToErpAsync(CancellationToken cancellationToken = default)
    {
        var calculation = await _calculationInfoProvider.GetCalculationInfoAsync(cancellationToken);
        // Both checks run before the export stream is created, so a missing connection or address
        // costs no export work.
        if (calculation.VendorConnectionId == Guid.Empty)
        {
            return ErpExportResult.Failure("Geen ERP-koppeling gekozen.");
        }

        if (!Uri.TryCreate(_appConfiguration.DataServiceUrl, UriKind.Absolute, out var dataService))
        {
            return ErpExportResult.Failure("Geen adres van de dataservice ingesteld.");
        }

        using var export = _exportStreamProvider.CreateExportStream();
        using var inhoud = new MemoryStream();
        // The whole export is buffered because it must be base64-encoded into a single JSON string
        // field.
        await export.CopyToAsync(inhoud);

        var bericht = new JObject
        {
            ["appName"] = _appConfiguration.AppName,
            ["vendorConnectionId"] = calculation.VendorConnectionId,
            ["externalId"] = calculation.ExternalId,
            ["name"] = calculation.Name,
            ["content"] = Convert.ToBase64String(inhoud.ToArray()),
        };

        try
        {
            // As with any relative Uri, "erp/export" is appended only when the configured address
            // ends in a slash; otherwise it replaces the last path segment.
            using var request = new HttpRequestMessage(HttpMethod.Post, new Uri(dataService, "erp/export"))
            {
                Content = new StringContent(bericht.ToString(Formatting.None), System.Text.Encoding.UTF8, "application/json"),
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _identityClient.AcquireAccessTokenAsync());

            using var response = await _httpClientFactory.CreateClient().SendAsync(request, cancellationToken);
            var antwoord = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                // For example, a 500 with reason "Internal Server Error" and an empty body gives
                // "500 Internal Server Error", with the trailing space removed by Trim.
                return ErpExportResult.Failure($"{(int)response.StatusCode} {response.ReasonPhrase} {antwoord}".Trim());
            }

            // A blank body counts as success without a redirect. Otherwise the body must parse as
            // a JSON object, and a missing redirectUrl also ends as an empty string.
            var redirectUrl = string.IsNullOrWhiteSpace(antwoord) ? null : (string?)JObject.Parse(antwoord)["redirectUrl"];
            return ErpExportResult.Success(redirectUrl ?? string.Empty);
        }
        catch (HttpRequestException e)
        {
            // Only transport failures become a failure result; cancellation and other exceptions
            // reach the caller.
            return ErpExportResult.Failure(e.Message);
        }
    }
}
