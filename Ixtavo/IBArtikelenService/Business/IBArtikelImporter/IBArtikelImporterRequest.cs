using MediatR;

namespace Ixtavo.IBArtikelenService.Business.IBArtikelImporter;

/// <summary>
/// Add the articles chosen on the article page to the open budget; Data is what the page sent
/// (one article or a list, as JSON).
/// </summary>
public sealed class IBArtikelImporterRequest : IRequest<IBArtikelImporterResponse>
{
    public IBArtikelImporterRequest(string data)
    {
        Data = data;
    }

    public string Data { get; }
}
