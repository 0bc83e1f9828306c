/*
 * Opens the configuration management dialog modally over a given owner window.
 */
using System.Windows.Forms;
using TalviNix.Configuratiebeheer;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Programma
{
    public sealed class TradConfiguratie : ITradConfiguratie
    {
        #region Methoden (Interface)

        /// <summary>
        /// disableNodeSelection is passed unchanged to the dialog's constructor.
        /// </summary>
        public void StartIxtavoConfiguratieBeheer(IWin32Window owner, bool disableNodeSelection = false)
        {
            using IxtavoApplicatieBeheer ixtavoApplicatieBeheer = new(IoC.Resolve<ILanraVanManager>().LanraVan.Dialog.ConfigurationBeheerForm, disableNodeSelection);
            // ShowDialog blocks until the dialog closes, and the using declaration then disposes
            // it.
            ixtavoApplicatieBeheer.ShowDialog(owner);
        }

        #endregion Methoden (Interface)
    }
}
