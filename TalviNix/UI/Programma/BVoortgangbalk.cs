using System;
using System.Windows.Forms;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De voortgangsbalk van het lint: een klik toont het volgende tabblad van het hoofdvenster
    /// waarin een bestand geladen is, na het actieve en na het laatste weer het eerste.
    /// </summary>
    public class BVoortgangbalk
    {
        private readonly Form m_Hoofdvenster;

        public BVoortgangbalk(Form hoofdvenster)
        {
            m_Hoofdvenster = hoofdvenster;
        }

        public void ToonVolgendLaadTabblad()
        {
            var tabbladen = m_Hoofdvenster.MdiChildren;
            if (tabbladen.Length == 0)
            {
                return;
            }

            int actief = Array.IndexOf(tabbladen, m_Hoofdvenster.ActiveMdiChild);
            tabbladen[(actief + 1) % tabbladen.Length].Activate();
        }
    }
}
