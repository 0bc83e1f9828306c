namespace TalviNix.Business.Nieuws;

/// <summary>What news is asked for: since when, for which application, and from which installation.</summary>
public class FetchNewsConfig
{
    public FetchNewsConfig(DateTime vanaf, string applicatieNaam, ProductInfo productInfo)
    {
        Vanaf = vanaf;
        ApplicatieNaam = applicatieNaam ?? string.Empty;
        ProductInfo = productInfo;
    }

    public DateTime Vanaf { get; }

    public string ApplicatieNaam { get; }

    public ProductInfo ProductInfo { get; }
}
