using System.Windows.Forms;

namespace TalviNix.Configuratie.Interfaces;

public interface ITradConfiguratie
{
    /// <summary>
    /// Shows the application management (configuratiebeheer) dialog.
    /// </summary>
    void StartIxtavoConfiguratieBeheer(IWin32Window owner, bool disableNodeSelection = false);
}
