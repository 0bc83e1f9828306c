/*
 * Turns the JSON a page sends into budget lines and adds them through the article writer,
 * collecting error codes instead of throwing. The data may be one object or an array of them; data
 * that cannot be parsed yields the single code "OngeldigeGegevens" and nothing is added. Otherwise
 * each line is checked in turn, and every valid line is added even when others fail. The error
 * list is therefore empty only when all lines were added.
 */
using Ixtavo.IBArtikelenService.Business.Models;
using Ixtavo.IBArtikelenService.Interfaces;
using MediatR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtavo.IBArtikelenService.Business.IBArtikelImporter;

/// <summary>
/// Reads the articles the page sent, checks them and adds each valid one to the budget.
/// </summary>
public class IBArtikelImporterRequestHandler : IRequestHandler<IBArtikelImporterRequest, IBArtikelImporterResponse>
{
    private readonly IIBArtikelWriter _artikelWriter;

    public IBArtikelImporterRequestHandler(IIBArtikelWriter artikelWriter)
    {
        _artikelWriter = artikelWriter;
    }

    public Task<IBArtikelImporterResponse> Handle(IBArtikelImporterRequest request, CancellationToken cancellationToken)
    {
        var fouten = new List<string>();
        List<Begrotingsregel> regels;
        try
        {
            var json = JToken.Parse(request.Data);
            regels = json is JArray lijst ? lijst.ToObject<List<Begrotingsregel>>()! : [json.ToObject<Begrotingsregel>()!];
        }
        catch (JsonException)
        {
            fouten.Add("OngeldigeGegevens");
            return Task.FromResult(new IBArtikelImporterResponse(fouten));
        }

        foreach (var regel in regels)
        {
            if (string.IsNullOrEmpty(regel.IbCode))
            {
                fouten.Add("IbCodeOntbreekt");
            }
            else if (string.IsNullOrEmpty(regel.Description))
            {
                // These codes carry the IbCode, for example "OmschrijvingOntbreekt:A12" for line
                // A12 without a description; a line missing its IbCode cannot be named.
                fouten.Add("OmschrijvingOntbreekt:" + regel.IbCode);
            }
            else if (!_artikelWriter.AddIBArticle(regel))
            {
                fouten.Add("NietToegevoegd:" + regel.IbCode);
            }
        }

        return Task.FromResult(new IBArtikelImporterResponse(fouten));
    }
}
