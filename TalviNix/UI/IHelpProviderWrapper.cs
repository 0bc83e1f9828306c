using System.Windows.Forms;

namespace TalviNix.UI
{
    /// <summary>
    /// De HelpProvider van het programma, met de helppagina's als HelpNamespace.
    /// </summary>
    public interface IHelpProviderWrapper
    {
        HelpProvider HelpProvider { get; }
    }
}
