namespace TalviNix.UI.MJOBRapportage
{
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// handeling uit kostenbestand met cyclus; hierarchie;
    /// </summary>
    public class BRapportScenarioHandeling
    {
        ///<summary>Gets code value</summary>
        public string _Code { get { return m_Code; } }
        ///<summary>Gets omschrijving value</summary>
        public string _Omschrijving { get { return m_Omschrijving; } }
        ///<summary>Gets hierachie value</summary>
        public int _Hierarchie { get { return m_Hierarchie; } }
        ///<summary>Gets hierachie value</summary>
        public int _Hie { get { if (m_Hierarchie < 0) return -1; return m_Hierarchie % 100; } }
        ///<summary>Gets hierachie value</summary>
        public int _HieGroep { get { if (m_Hierarchie < 0) return -1; return m_Hierarchie / 100; } }
        ///<summary>Gets cyclus value</summary>
        public int _Cyclus { get { return m_Cyclus; } }
        ///<summary>Gets or sets scenariocyclus possible values from 0 > </summary>
        public int _ScenarioCyclus { get { return m_ScenarioCyclus; } set { if (value >= 0) m_ScenarioCyclus = value; } }
        ///<summary>Gets hoeveelheid value</summary>
        public double _Hoeveelheid { get { return m_Hoeveelheid; } }
        ///<summary>Gets eenheid value</summary>
        public string _Eenheid { get { return m_Eenheid; } }        
        ///<summary>Gets bedrag value</summary>
        public double _Bedrag { get { return m_Bedrag; } }
        ///<summary>Gets or sets totaalMjobBedrag</summary>
        public double _TotaalMjobBedrag { get { return m_TotaalMjobBedrag; } set { m_TotaalMjobBedrag = value; } }
        ///<summary>Gets or sets totaalContanteWaarde</summary>
        public double _TotaalContanteWaarde { get { return m_TotaalContanteWaarde; } set { m_TotaalContanteWaarde = value; } }
        ///<summary>Gets mjobContanteWaarde</summary>
        public List<BRapportMjobContanteWaarde> _MjobContanteWaarde { get { return m_MjobContanteWaarde; } }

        /// <summary>
        /// An action with its cycle and its hierarchy value. _HieGroep is the hundreds part, _Hie
        /// is the remainder, and both are -1 when the value is negative.
        /// </summary>
        private readonly string m_Code;                                                     //code van de handeling
        private readonly string m_Omschrijving;                                             //omschrijving van de handeling
        private readonly int m_Hierarchie;                                                  //hierarchie van de handeling
        private readonly int m_Cyclus;                                                      //cyclus van de handeling
        private int m_ScenarioCyclus;                                                       //cyclus in scenario
        private readonly double m_Hoeveelheid;                                              //hoevelheid van de handeling
        private readonly string m_Eenheid;                                                  //eenheid van de handeling
        private readonly double m_Bedrag;                                                   //bedrag van handelling
        private double m_TotaalMjobBedrag;                                                  //mjob-bedrag van alle mjob-jaren
        private double m_TotaalContanteWaarde;                                              //contanteWaarde van handelling
        private readonly List<BRapportMjobContanteWaarde> m_MjobContanteWaarde;   //lijst met jaren waarin handeling mjob mee krijgt

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="handeling"></param>
        public BRapportScenarioHandeling(DataRow handeling)
        {
            m_Code = handeling["hndcode"].ToString();
            m_Omschrijving = handeling["hndoms"].ToString();
            m_Hierarchie = int.Parse(handeling["hierarch"].ToString(), CultureInfo.InvariantCulture);
            m_Cyclus = int.Parse(handeling["cyclus"].ToString(), CultureInfo.InvariantCulture);
            // The scenario cycle starts equal to the base cycle. The setter ignores negative
            // values, so the cycle can never go below 0.
            m_ScenarioCyclus = int.Parse(handeling["cyclus"].ToString(), CultureInfo.InvariantCulture);
            m_Hoeveelheid = double.Parse(handeling["hndhoevh"].ToString(), CultureInfo.InvariantCulture);
            m_Eenheid = handeling["hndeenh"].ToString();
            // The amount is parsed with the current culture, while the other numbers use the
            // invariant culture. The stored text must match the format each one expects.
            m_Bedrag = double.Parse(handeling["bedrag"].ToString(), CultureInfo.CurrentCulture);
            m_MjobContanteWaarde = [];
        }

        /// <summary>
        /// This clears the totals and years so the next calculation starts fresh. It must be called
        /// before new years are added.
        /// </summary>
        public void reset()
        {
            m_TotaalMjobBedrag = 0;
            m_TotaalContanteWaarde = 0;
            m_MjobContanteWaarde.Clear();
        }

        /// <summary>
        /// toevoegen mjob en ncw per jaar
        /// </summary>
        /// <param name="jaar"></param>
        /// <param name="kosten"></param>
        public void ToevoegenMjobContanteWaarde(int jaar, double kosten)
        {
            m_MjobContanteWaarde.Add(new BRapportMjobContanteWaarde(jaar, kosten));
        }
    }
}
