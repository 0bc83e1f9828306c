/*
 * Collects costs per year in a shared list, one entry per year, and derives each year's indexed
 * costs, interest and end balance. Toevoegen adds gross costs to the list, and OpslagToepassen
 * scales those gross costs. Indexeren reads the gross costs at the moment it is called, so a
 * surcharge applied afterwards is not reflected in the indexed costs. Callers set Saldo and
 * Reservering from outside, and BerekenRente then works from them and from the indexed costs.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.UI.MJOBRapportage
{
    internal class BRapportJaarKosten
    {
        private readonly int m_Jaar;
        private double m_KostenBto = 0;
        private double m_KostenNto = 0;
        private double m_Saldo = 0;
        private double m_Rente = 0;
        private double m_Reservering = 0;

        internal int _Jaar { get { return m_Jaar; } }
        internal double _KostenBto { get { return m_KostenBto; } }
        internal double _KostenNto { get { return m_KostenNto; } }
        internal double _Saldo { get { return m_Saldo; } set { m_Saldo = value; } }
        internal double _Rente { get { return m_Rente; } set { m_Rente = value; } }
        internal double _Reservering { get { return m_Reservering; } set { m_Reservering = value; } }
        /// <summary>
        /// For example, opening balance 1000 plus reservation 500 minus indexed costs 800 plus
        /// interest 14 gives 714.
        /// </summary>
        internal double _EindSaldo { get { return (m_Saldo + m_Reservering - m_KostenNto + m_Rente); } }

        private BRapportJaarKosten() { }

        private BRapportJaarKosten( int jaar )
        {
            m_Jaar = jaar;
        }

        internal static void Toevoegen( int jaar, double kosten, List<BRapportJaarKosten> lijst )
        {
            if ( lijst != null )
            {
                // A repeated year adds to the existing entry, so each year appears at most once;
                // with a null list the call does nothing.
                BRapportJaarKosten jaarKosten = lijst.Find( x => x._Jaar.Equals( jaar ) );
                
                if ( jaarKosten == null )
                {
                    jaarKosten = new BRapportJaarKosten( jaar );
                    lijst.Add( jaarKosten );
                }
                
                jaarKosten.m_KostenBto += kosten;
                }
        }

        internal void Indexeren( int peiljaar, double indexFactor )
        {
            // For example, 1000 with factor 1.02 two years after peiljaar gives 1040.4; a year
            // before peiljaar raises the factor to a negative power.
            m_KostenNto = m_KostenBto * Math.Pow( indexFactor, m_Jaar - peiljaar );
        }

        internal void OpslagToepassen( double factor )
        {
            m_KostenBto *= factor;
        }

        internal void BerekenRente( double creditRente, double debetRente )
        {
            // Rates are percentages of the balance before interest, so 700 at 2 gives 14; a zero
            // balance takes the credit branch and yields 0.
            double kalenderjaarSaldo = m_Saldo + m_Reservering - m_KostenNto;

            if ( kalenderjaarSaldo >= 0 )
            {
                m_Rente = kalenderjaarSaldo * creditRente / 100;
            }
            else
            {
                m_Rente = kalenderjaarSaldo * debetRente / 100;
            }
        }
    }
}
