using MediatR;

namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

/// <summary>
/// Update the articles of the open budget with their current prices and data.
/// </summary>
public sealed class IBActualisatorRequest : IRequest<IBActualisatorResponse>
{
}
