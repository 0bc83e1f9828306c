namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: who uses the article service and where it is.
/// </summary>
public interface IConfigurationValues
{
    string Application { get; }

    string CalculerenApiUrl { get; }

    int IBQueryLimit { get; }

    string StandaardIBUrl { get; }

    string IxtavoUser { get; }

    string WebViewer2Url { get; }
}
