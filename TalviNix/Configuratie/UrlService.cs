/*
 * Collects the configured web addresses of the connected services as VerbindingUrl pairs of
 * setting path and value, skipping settings whose value is null.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.Configuratie;

/// <summary>
/// The web address settings that have a value, each under its setting's path.
/// </summary>
public class UrlService : IUrlService
{
    private readonly ILanraVan _lanraVan;

    public UrlService(ILanraVan lanraVan)
    {
        _lanraVan = lanraVan;
    }

    /// <summary>
    /// The list is rebuilt on every read, so it reflects the current setting values. The result
    /// keeps the order of this array, and an empty string is kept because only null is dropped.
    /// </summary>
    public IEnumerable<VerbindingUrl> VerbindingUrls =>
        new[]
            {
                _lanraVan.Crm.ApiUrl,
                _lanraVan.Kostenbestand.ApiUrl,
                _lanraVan.CalculerenApi.ApiUrl,
                _lanraVan.DataService.Url,
                _lanraVan.BimConfiguration.BimReaderUrl,
                _lanraVan.Ixtavo2BA.UnifeedUrl,
                _lanraVan.Webviewer2Url,
                _lanraVan.AppInstallerUrl,
                _lanraVan.DownloadService.Url,
            }
            .Where(setting => setting.Value != null)
            .Select(setting => new VerbindingUrl(setting.Path, setting.Value!))
            .ToList();
}
