using MediatR;

namespace Ixtavo.IBArtikelenService.Business.IBDomain;

/// <summary>
/// The IB domains the user has access to.
/// </summary>
public sealed class GetIBDomainItemRequest : IRequest<GetIBDomainItemResponse>
{
    public GetIBDomainItemRequest(string user)
    {
        User = user;
    }

    public string User { get; }
}
