using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Business.Nieuws;

/// <summary>
/// Asks the news service at the address of the setting Option.NieuwsUrl for the messages of an
/// application: the request (JSON) holds the application, the moment since when and the product
/// information; the answer is the list of messages (JSON). Without an address there is no news.
/// </summary>
public class FetchNewsService : IFetchNewsService
{
    /// <summary>The first day news can be from; fetching from it gives all news.</summary>
    public static readonly DateTime OudsteNieuwsDatum = new DateTime(2000, 1, 1);

    private readonly IHttpClientFactory _httpClientFactory;
    private readonly IOptionConfiguration _optionConfiguration;

    public FetchNewsService(IHttpClientFactory httpClientFactory, IOptionConfiguration optionConfiguration)
    {
        _httpClientFactory = httpClientFactory;
        _optionConfiguration = optionConfiguration;
    }

    public IEnumerable<NieuwsItem> FetchNews(FetchNewsConfig config)
    {
        Uri? adres = _optionConfiguration.NieuwsUrl.Value;
        if (adres == null)
        {
            return Array.Empty<NieuwsItem>();
        }

        var verzoek = new
        {
            config.ApplicatieNaam,
            config.Vanaf,
            config.ProductInfo
        };
        using var inhoud = new StringContent(JsonConvert.SerializeObject(verzoek), Encoding.UTF8, "application/json");
        using HttpResponseMessage antwoord = _httpClientFactory.CreateClient().PostAsync(adres, inhoud).GetAwaiter().GetResult();
        antwoord.EnsureSuccessStatusCode();
        string json = antwoord.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        var items = JsonConvert.DeserializeObject<List<NieuwsItem>>(json) ?? new List<NieuwsItem>();
        return items.Where(i => string.IsNullOrEmpty(i.ApplicatieNaam) || string.Equals(i.ApplicatieNaam, config.ApplicatieNaam, StringComparison.OrdinalIgnoreCase))
            .Where(i => i.DatumActief >= config.Vanaf || i.DatumInactief >= config.Vanaf)
            .ToList();
    }
}
