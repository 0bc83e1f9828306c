namespace TalviNix.Configuratie;

/// <summary>
/// A configured web address, by the name of its setting.
/// </summary>
public sealed class VerbindingUrl
{
    public VerbindingUrl(string key, Uri url)
    {
        Key = key;
        Url = url;
    }

    public string Key { get; }

    public Uri Url { get; }

    public override string ToString() => Url.ToString();
}
