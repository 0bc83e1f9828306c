/*
 * Result of a domain-info request: whether it succeeded, plus the domain's info, which is an empty
 * IBDomainInfo on failure.
 */
namespace Ixtavo.IBArtikelenService.Business.IBDomain;

public sealed class GetDomainInfoResponse
{
    public GetDomainInfoResponse(bool isSucceeded, IBDomainInfo domainInfo)
    {
        IsSucceeded = isSucceeded;
        DomainInfo = domainInfo;
    }

    public bool IsSucceeded { get; }

    public IBDomainInfo DomainInfo { get; }
}
