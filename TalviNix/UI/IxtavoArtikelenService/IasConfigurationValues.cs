/*
 * Supplies article-service settings, read on every access from IoC-resolved configuration,
 * application and user services. Missing values fall back to an empty string, 100, or a fixed
 * default domain.
 */
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Ixtavo.IBArtikelenService.Interfaces;

namespace TalviNix.UI.IxtavoArtikelenService;

internal class IasConfigurationValues : IConfigurationValues
{
    private readonly ILanraVan _lanraVan = TalviNix.DependencyConfiguration.IoC.Resolve<ILanraVan>();
    
    private readonly IApplicatie _applicatie = TalviNix.DependencyConfiguration.IoC.Resolve<IApplicatie>();
    
    private readonly IBrinkSwbProvider _brinkSwbProvider = TalviNix.DependencyConfiguration.IoC.Resolve<IBrinkSwbProvider>();
    
    /// <summary>
    /// The application code depends only on whether this is the installation version.
    /// </summary>
    public string Application => _applicatie.IsInstallatieVersie ? "ICVIT" : "ICVB";

    public string CalculerenApiUrl => _lanraVan.CalculerenApi.ApiUrl.Value?.ToString() ?? string.Empty;

    public int IBQueryLimit => _lanraVan.ArtikelenService.QueryLimit.Value ?? 100;

    public string StandaardIBUrl => _lanraVan.ArtikelenService.StandaardOmgeving.Value ?? "artikelen.example";
    
    public string IxtavoUser => _brinkSwbProvider.Emailadres;

    public string WebViewer2Url => _lanraVan.Webviewer2Url.Value?.ToString() ?? string.Empty;
}
