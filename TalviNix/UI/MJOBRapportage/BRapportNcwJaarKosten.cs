/*
 * Accumulates costs per year, scales them, indexes them from a reference year and discounts the
 * indexed amount to a present value, then copies each year into a flat row of public properties.
 * Each step reads the field set by the step before it, so calls go Toevoegen, OpslagToepassen,
 * Indexeren, BerekenNCWaarde.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.UI.MJOBRapportage
{
    internal class BRapportNcwJaarKosten
    {
        private readonly int m_Jaar;
        private double m_KostenBto;
        private double m_KostenNto;
        private double m_NCWaarde;

        internal int _Jaar
        {
            get { return m_Jaar; }
        }

        internal double _KostenBto
        {
            get { return m_KostenBto; }
        }

        internal double _KostenNto
        {
            get { return m_KostenNto; }
        }

        internal double _NCWaarde
        {
            get { return m_NCWaarde; }
        }

        private BRapportNcwJaarKosten() { }

        private BRapportNcwJaarKosten(int jaar)
        {
            m_Jaar = jaar;
        }

        /// <summary>
        /// Toevoegen van een bedrag voor een jaar  
        /// </summary>
        internal static void Toevoegen(int jaar, double kosten, List<BRapportNcwJaarKosten> lijst)
        {
            // A null list drops the amount; a later call for a year already in the list adds to
            // that entry instead of creating another.
            if (lijst != null)
            {
                BRapportNcwJaarKosten ncwJaar = lijst.Find(x => x._Jaar == jaar);
                if (ncwJaar == null)
                {
                    ncwJaar = new BRapportNcwJaarKosten(jaar);
                    lijst.Add(ncwJaar);
                }

                ncwJaar.m_KostenBto += kosten;
            }
        }

        /// <summary>
        /// Indexeren van de kosten
        /// </summary>
        internal void Indexeren(int peiljaar, double indexFactor)
        {
            // This is derived from the base cost, so a surcharge applied after this call does not
            // reach the indexed cost; two years after the reference year with factor 1.02 gives
            // base × 1.0404.
            this.m_KostenNto = this.m_KostenBto * Math.Pow(indexFactor, (this.m_Jaar - peiljaar));
        }

        /// <summary>
        /// Opslag en inkoopkorting toevoegen aan de kosten
        /// </summary>
        internal void OpslagToepassen(double factor)
        {
            this.m_KostenBto = this.m_KostenBto * factor;
        }

        /// <summary>
        /// Berekenen netto contante waarde van een geïndexeerde kostensoort
        /// </summary>
        internal void BerekenNCWaarde(double kapitaalRente, int ncwJaar)
        {
            double ntoKapitaalrente = (1 + kapitaalRente / 100);
            // Costs are taken at mid-year, hence the half year; years before the present value
            // year are compounded.
            double powerFactor = (ncwJaar - this.m_Jaar) - 0.5;

            // With rate 4 and ncwJaar equal to this year the exponent is −0.5, giving indexed cost
            // ÷ √1.04 ≈ 0.9806 × cost; with a positive rate, later years are discounted further.
            this.m_NCWaarde = this.m_KostenNto * Math.Pow(ntoKapitaalrente, powerFactor);
        }
    }

    internal class BRapportNcwRegel
    {
        public int jaar { get; set; }
        public double kosten { get; set; }
        public double geindexeerdekosten { get; set; }
        public double ncwaarde { get; set; }

        private BRapportNcwRegel() { }

        internal BRapportNcwRegel(BRapportNcwJaarKosten ncwJaarKosten)
        {
            // The current values are copied, so later changes to the source entry do not show in
            // this row.
            jaar = ncwJaarKosten._Jaar;
            kosten = ncwJaarKosten._KostenBto;
            geindexeerdekosten = ncwJaarKosten._KostenNto;
            ncwaarde = ncwJaarKosten._NCWaarde;
        }
    }
}
