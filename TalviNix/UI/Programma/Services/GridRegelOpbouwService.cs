using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;

namespace TalviNix.UI.Programma.Services
{
    /// <summary>
    /// Houdt bij welke begroting de regels van de hulpmiddelen opbouwt (de geregistreerde actieve
    /// begroting) en laat die los als het laatste tabblad sluit, zodat een gesloten begroting niet
    /// vastgehouden wordt.
    /// </summary>
    public class GridRegelOpbouwService
    {
        private readonly Form m_Hoofdvenster;
        private readonly IActieveBegrotingContext _actieveBegrotingContext = IoC.Resolve<IActieveBegrotingContext>();

        public GridRegelOpbouwService(Form hoofdvenster)
        {
            m_Hoofdvenster = hoofdvenster;
        }

        /// <summary>
        /// Wordt aangeroepen terwijl het sluitende venster nog open is: is dat het laatste
        /// tabblad, dan wordt de geregistreerde begroting vergeten.
        /// </summary>
        public void ClearInstanceIfLastTab()
        {
            if (m_Hoofdvenster.MdiChildren.Length <= 1)
            {
                _actieveBegrotingContext.Wissen();
            }
        }
    }
}
