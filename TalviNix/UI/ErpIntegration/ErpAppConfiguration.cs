using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Ixtavo.ErpIntegration.Interfaces;

namespace TalviNix.UI.ErpIntegration
{
    /// <summary>
    /// The services are resolved from IoC when the object is constructed, so the container must be
    /// configured before this is created.
    /// </summary>
    public class ErpAppConfiguration : IAppConfiguration
    {
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly TalviNix.Configuratie.Interfaces.ILanraVan _lanraVan = IoC.Resolve<TalviNix.Configuratie.Interfaces.ILanraVan>();

        /// <summary>
        /// De naam waarop de ERP applicatie wordt geïdentificeerd.
        /// </summary>
        public string AppName => _applicatie.ApplicatieNaamTechnisch;

        /// <summary>
        /// Moet gelijk zijn aan LanraVan.DataService.Url
        /// </summary>
        public string DataServiceUrl => _lanraVan.DataService.Url.Value?.ToString() ?? string.Empty;
    }
}
