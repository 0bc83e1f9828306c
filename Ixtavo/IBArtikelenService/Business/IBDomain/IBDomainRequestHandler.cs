/*
 * Answers the two domain requests by querying the IB web API through IBApiClient. Both handlers
 * build the query with IBApiClient.Query, call Vraag, and deserialize the body only when Vraag
 * reports success. A failure gives an empty list or a fresh IBDomainInfo, so callers never receive
 * a null payload.
 */
using System.Net.Http;
using MediatR;
using Newtonsoft.Json;

namespace Ixtavo.IBArtikelenService.Business.IBDomain;

/// <summary>
/// Asks the web API for the user's domains ("ib/domains?user=") and for the rights in one domain
/// ("ib/domaininfo?user=&amp;application=&amp;url=").
/// </summary>
public class IBDomainRequestHandler : IRequestHandler<GetIBDomainItemRequest, GetIBDomainItemResponse>, IRequestHandler<GetDomainInfoRequest, GetDomainInfoResponse>
{
    private readonly IBApiClient _apiClient;

    public IBDomainRequestHandler(IBApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<GetIBDomainItemResponse> Handle(GetIBDomainItemRequest request, CancellationToken cancellationToken)
    {
        var (gelukt, body) = await Vraag("ib/domains?" + IBApiClient.Query(("user", request.User)), cancellationToken);
        return gelukt
            ? new GetIBDomainItemResponse(true, JsonConvert.DeserializeObject<List<IBDomainItem>>(body) ?? [])
            : new GetIBDomainItemResponse(false, []);
    }

    public async Task<GetDomainInfoResponse> Handle(GetDomainInfoRequest request, CancellationToken cancellationToken)
    {
        var (gelukt, body) = await Vraag(
            "ib/domaininfo?" + IBApiClient.Query(("user", request.User), ("application", request.Application), ("url", request.Url)), cancellationToken);
        return gelukt
            ? new GetDomainInfoResponse(true, JsonConvert.DeserializeObject<IBDomainInfo>(body) ?? new IBDomainInfo())
            : new GetDomainInfoResponse(false, new IBDomainInfo());
    }

    /// <summary>
    /// Reduces a call to a success flag and a body. Any 2xx status is success. Other statuses,
    /// transport failures and a malformed request URI all count as failure; for error statuses the
    /// body is returned but the handlers ignore it.
    /// </summary>
    private async Task<(bool Gelukt, string Body)> Vraag(string pad, CancellationToken cancellationToken)
    {
        try
        {
            var (statusCode, body) = await _apiClient.GetAsync(pad, cancellationToken);
            return ((int)statusCode is >= 200 and < 300, body);
        }
        catch (HttpRequestException)
        {
            return (false, string.Empty);
        }
        catch (UriFormatException)
        {
            return (false, string.Empty);
        }
    }
}
