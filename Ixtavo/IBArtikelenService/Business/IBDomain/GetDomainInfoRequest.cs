using MediatR;

namespace Ixtavo.IBArtikelenService.Business.IBDomain;

/// <summary>
/// The user's rights in the IB domain Url, for Application.
/// </summary>
public sealed class GetDomainInfoRequest : IRequest<GetDomainInfoResponse>
{
    public string User { get; init; } = string.Empty;

    public string Application { get; init; } = string.Empty;

    public string Url { get; init; } = string.Empty;
}
