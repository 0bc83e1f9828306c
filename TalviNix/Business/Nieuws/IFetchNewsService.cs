namespace TalviNix.Business.Nieuws;

/// <summary>Fetches the news messages for an application from the news service.</summary>
public interface IFetchNewsService
{
    /// <summary>The messages active since the moment of the configuration (none without a service).</summary>
    IEnumerable<NieuwsItem> FetchNews(FetchNewsConfig config);
}
