using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.IBActualisation;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Interfaces;
using Resolve = TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.UI.IxtavoArtikelenService;

internal class IasBegrotingManager : IIBBegrotingManager
{
    /// <summary>
    /// Both fields are resolved from the container when the instance is created, so the default
    /// domain is read once per manager.
    /// </summary>
    private readonly IActiefBegrotingMiddelen _actiefBegrotingMiddelen = Resolve.Resolve<IActiefBegrotingMiddelen>();

    private readonly string defaultIBDomain = Resolve.Resolve<Configuratie.Interfaces.IArtikelenServiceConfiguration>().StandaardOmgeving.Value ?? "artikelen.example";
    
    public IEnumerable<IBArticleInformation> GetIBArticlesInformation()
    {
        // Only unblocked middelen with an IB code, a supplier GLN code and a price date are passed
        // on. Ordering by price date before grouping makes First() pick the most recently dated entry
        // per IB code.
        var results = _actiefBegrotingMiddelen
            .GeefMiddelen()
            .Where(IsNotBlocked)
            .Where(HasIBCodeAndLeverancierInfo)
            .Select(middel => new IBArticleInformation(middel._IBCode, middel._LevGlnCode, middel._LevArtPrijsDatum!.Value, GetIBDomain(middel)))
            .OrderByDescending(info => info.LastUpdated)
            .GroupBy(info => info.IBCode)
            .Select(g => g.First());

        return results;
    }

    /// <summary>
    /// The host of the middel's own URL wins; with no URL the configured default domain is used. A
    /// non-empty URL that is not absolute also falls back to the configured default domain.
    /// </summary>
    private string GetIBDomain(BMiddel middel) =>
        string.IsNullOrEmpty(middel._Url) || !Uri.TryCreate(middel._Url, UriKind.Absolute, out var uri) ? defaultIBDomain : uri.Host;

    public IEnumerable<IBSupplierInformation> GetIBSuppliersInformation()
    {
        // Same filter as the articles; one entry per GLN code, again the one with the most recent
        // price date.
        var results = _actiefBegrotingMiddelen
            .GeefMiddelen()
            .Where(IsNotBlocked)
            .Where(HasIBCodeAndLeverancierInfo)
            .Select(m => new IBSupplierInformation(m._LevGlnCode!, m._LevArtPrijsDatum!.Value))
            .OrderByDescending(info => info.LastUpdated)
            .GroupBy(info => info.GLNNumber)
            .Select(g => g.First());

        return results;
    }

    /// <summary>
    /// Anything that is not a BMiddel counts as blocked and is dropped.
    /// </summary>
    private bool IsNotBlocked(object item) => item is BMiddel && (item as BMiddel)!._BlokkeerStatus == 0;

    /// <summary>
    /// True only for a BMiddel that has a GLN code, a price date and an IB code; the price date
    /// check is what makes the later .Value safe.
    /// </summary>
    private bool HasIBCodeAndLeverancierInfo(object item)
    {
        if (item is BMiddel)
        {
            BMiddel? middel = item as BMiddel;
            if (!string.IsNullOrEmpty(middel._LevGlnCode) && middel._LevArtPrijsDatum.HasValue)
                return !string.IsNullOrEmpty(middel._IBCode);
            else
                return false;
        }
        else
        {
            return false;
        }
    }

    private static DateTime MakeDateTime(string levPrijsDatum)
    {
        // The format of the levPrijsDatum is "yyyyMMdd"
        return DateTime.ParseExact(levPrijsDatum, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
    }
}
