/*
 * Keeps a domain URL normalised to HTTPS without an explicit port, and falls back to the
 * configured standard URL whenever the stored value is null or empty.
 */
namespace Ixtavo.IBArtikelenService.Webviewer;

/// <inheritdoc/>
public sealed class IBDomainUrl : IIBDomainUrl
{
    private readonly Interfaces.IConfigurationValues _configurationValues;
    private string _url;

    public string DomainName => new UriBuilder(Url).Host;

    public string Url
    {
        get => GetUrl(_url);
        set => _url = GetUrl(value);
    }

    public IBDomainUrl(Interfaces.IConfigurationValues configurationValues)
    {
        _configurationValues = configurationValues;
    }

    private string GetUrl(string url)
    {
        if (!string.IsNullOrEmpty(url))
        {
            return GetUri(url).ToString();
        }

        /*
         * When not passing a url, go back to default url
         */
        return GetUri(_configurationValues.StandaardIBUrl).ToString();
    }

    private UriBuilder GetUri(string url)
    {
        return new UriBuilder(url)
        {
            Scheme = Uri.UriSchemeHttps,
            Port = -1,
        };
    }
}
