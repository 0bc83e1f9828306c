namespace TalviNix.UI.MJOBRapportage
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// onderdeel uit kostenbestand met cyclus voor handelingen, opslag, verliening
    /// </summary>
    public class BRapportScenarioOnderdeel
    {
        ///<summary>Gets code value</summary>
        public string _Code { get { return m_Code; } }
        ///<summary>Gets omschrijving value</summary>
        public string _Omschrijving { get { return m_Omschrijving; } }
        ///<summary>Gets hoeveelheid value</summary>
        public double _Hoeveelheid { get { return m_Hoeveelheid; } }
        ///<summary>Gets handelingen value</summary>
        public List<BRapportScenarioHandeling> _Handelingen { get { return m_Handelingen; } }
        
        /// <summary>
        /// A component with its quantity and the list of actions built from the scenario table.
        /// </summary>
        private readonly string m_Code;                                     //code van het onderdeel
        private readonly string m_Omschrijving;                             //omschrijving van het onderdeel
        private readonly double m_Hoeveelheid;                              //hoevelheid van het onderdeel
        private readonly List<BRapportScenarioHandeling> m_Handelingen = [];
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="omschrijving"></param>
        /// <param name="hoeveelheid"></param>
        /// <param name="scenario"></param>
        public BRapportScenarioOnderdeel(string code, string omschrijving, double hoeveelheid, DataTable scenario)
        {
            m_Code = code;
            m_Omschrijving = omschrijving;
            m_Hoeveelheid = hoeveelheid;

            // There is one action per scenario row, in row order. Phasing depends on this order
            // because it scans from the end.
            foreach (DataRow handeling in scenario.Rows)
                m_Handelingen.Add(new BRapportScenarioHandeling(handeling));
        }
    }
}
