/*
 * Copies one year's figures into plain settable properties at construction, so later changes to
 * the source object do not show up here.
 */
namespace TalviNix.UI.MJOBRapportage
{
	class BRapportKapRegel
	{
        public int jaar { get; set; }
        public double kosten { get; set; }
        public double geindexeerdekosten { get; set; }
        public double saldo { get; set; }
        public double rente { get; set; }
        public double reservering { get; set; }

        private BRapportKapRegel() { }

        internal BRapportKapRegel( BRapportJaarKosten jaarKosten ) 
        {
            jaar = jaarKosten._Jaar;
            kosten = jaarKosten._KostenBto;
            geindexeerdekosten = jaarKosten._KostenNto;
            saldo = jaarKosten._Saldo;
            rente = jaarKosten._Rente;
            reservering = jaarKosten._Reservering;
        }
    }
}
