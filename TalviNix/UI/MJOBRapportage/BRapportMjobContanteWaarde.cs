namespace TalviNix.UI.MJOBRapportage
{
    using System;

    /// <summary>
    /// klasse voor mjob contanteWaarde
    /// </summary>
    public class BRapportMjobContanteWaarde
    {
        ///<summary>Gets or sets jaar</summary>
        public int _Jaar { get { return m_Jaar; } set { m_Jaar = value; } }
        ///<summary>Gets contanteWaarde</summary>
        public double _ContanteWaarde { get { return m_ContanteWaarde; } }
        ///<summary>Gets mjobBedrag</summary>
        public double _MjobBedrag { get { return m_MjobBedrag; } }
        
        /// <summary>
        /// One execution year of an action, with separate cost chains for the MJOB amount and for
        /// the present value.
        /// </summary>
        private int m_Jaar;                         //jaar van mjob
        private double m_KostenMjob;                //kosten van mjob op peiljaar
        private double m_KostenContanteWaarde;      //kosten van contante waarde op peiljaar
        private double m_KostenContanteWaardeGeindexeerd;      //geindexeerde kosten van contante waarde op peiljaar
        private double m_ContanteWaarde;            //contanteWaarde
        private double m_MjobBedrag;                //mjob-bedrag met index tot het jaar van uitvoering

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="jaar"></param>
        /// <param name="kosten"></param>
        public BRapportMjobContanteWaarde(int jaar, double kosten)
        {
            m_Jaar = jaar;
            m_KostenMjob = kosten;
            m_KostenContanteWaarde = kosten;
        }

        /// <summary>
        /// The present value is indexed from the reference year to this year. It uses the cost with
        /// surcharge and VAT, so it must be called after ToepassenOpslagContanteWaarde.
        /// </summary>
        public void ToepassenIndexContanteWaarde(int peiljaar, double indexFactor)
        {
            m_KostenContanteWaardeGeindexeerd = m_KostenContanteWaarde * Math.Pow(indexFactor, m_Jaar - peiljaar);
        }

        public void ToepassenOpslagContanteWaarde(double factor)
        {
            // The factor multiplies in each time it is applied, so applying it twice doubles the
            // surcharge.
            m_KostenContanteWaarde *= factor;
        }

        public void ToepassenOpslagMjobBedrag(double factor)
        {
            m_KostenMjob *= factor;
        }

        /// <summary>
        /// berekenen contanteWaarde
        /// </summary>
        /// <param name="kapitaalRente"></param>
        /// <param name="ncwJaar"></param>
        public void BerekenenContanteWaarde(double kapitaalRente, int ncwJaar)
        {
            double koersFactor = 1 + (kapitaalRente / 100);

            // Discounting is mid-year, so years before the present value year are compounded.
            // Example: present value year 2025, year 2030, rate 4% gives exponent −5.5 and factor
            // 1.04^−5.5; year 2024 gives exponent 0.5.
            double factor = (ncwJaar - m_Jaar) - 0.5;

            m_ContanteWaarde = m_KostenContanteWaardeGeindexeerd * Math.Pow(koersFactor, factor);
        }

        public void BerekenenMjobBedrag(int periode, double indexFactor)
        {
            // The amount is added rather than assigned, so calling this again for the same year
            // adds it twice.
            m_MjobBedrag += m_KostenMjob * Math.Pow(indexFactor, periode);
        }
    }
}
