/*
 * Holds three strings for an IMeetstaatModelListItem; they are set once in the constructor and are
 * only read back afterwards through getter-only properties.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public class BModelInfo : IMeetstaatModelListItem
    {
        private readonly string m_ModelNaam;
        private readonly string m_ModelSoort;
        private readonly string m_ModelOms;

        #region Properties
        public string _ModelNaam
        {
            get
            {
                return m_ModelNaam;
            }
        }

        public string _ModelSoort
        {
            get
            {
                return m_ModelSoort;
            }
        }

        public string _ModelOms
        {
            get
            {
                return m_ModelOms;
            }
        }
        #endregion

        /// <summary>
        /// Arguments are stored in order into m_ModelNaam, m_ModelSoort and m_ModelOms without any
        /// checks, so null or empty values pass straight through to the properties.
        /// </summary>
        public BModelInfo(string tabelnaam, 
                          string tabelsoort, 
                          string tabeloms)
        {
            m_ModelNaam = tabelnaam;
            m_ModelSoort = tabelsoort;
            m_ModelOms = tabeloms;
        }
    }
}
