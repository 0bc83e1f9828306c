using System.Windows.Forms;

using TalviNix.Configuratie.Interfaces;

namespace TalviNix.UI
{
    /// <summary>
    /// Eén HelpProvider voor alle vensters; de helppagina's staan op het adres van de instelling
    /// HelpUrl (zonder die instelling is er geen help).
    /// </summary>
    public class HelpProviderWrapper : IHelpProviderWrapper
    {
        public HelpProviderWrapper(ILanraVan lanraVan)
        {
            HelpProvider = new HelpProvider
            {
                HelpNamespace = lanraVan.HelpUrl.Value?.ToString()
            };
        }

        public HelpProvider HelpProvider { get; }
    }
}
