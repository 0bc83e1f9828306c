/*
 * Result of a domain-list request: whether it succeeded, plus the domains found, which is an empty
 * list when the request failed.
 */
namespace Ixtavo.IBArtikelenService.Business.IBDomain;

public sealed class GetIBDomainItemResponse
{
    public GetIBDomainItemResponse(bool isSucceeded, IReadOnlyList<IBDomainItem> ibDomains)
    {
        IsSucceeded = isSucceeded;
        IBDomains = ibDomains;
    }

    public bool IsSucceeded { get; }

    public IReadOnlyList<IBDomainItem> IBDomains { get; }
}
