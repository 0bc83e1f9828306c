/*
 * Builds a quote overview for project 7 with one part, two spec lines and two quotes, then checks
 * the mirror table on it. Rows are ordered by line number, so A comes first although it was added
 * second. Each quote adds two columns, and prices entered in the mirror update the line totals and
 * the quote total. The test also checks the mirror's format and the overview table.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using Xunit;

namespace TalviNix.Tests;

public class OfferteSpiegelTests
{
    [Fact]
    public void SpiegelToontRegelsEnOffertesVanHetOnderdeelEnRekentDeOfferteprijsDoor()
    {
        var overzicht = new BOfferteOverzicht { _PrjId = 7 };
        var onderdeel = new BOnderdeel(1, 7, "K1", "1", "Kozijnen", "st", 1, "", 0, true, 500);
        overzicht._OnderdeelVzl.Toevoegen(onderdeel);
        overzicht._OnderdeelSpecVzl.Toevoegen(Spec(12, 2, "B", 4));
        overzicht._OnderdeelSpecVzl.Toevoegen(Spec(11, 1, "A", 3));
        overzicht._OfferteVzl.Toevoegen(new BOfferte(21, DateTime.Today, "Smit", "", 1, 0));
        overzicht._OfferteVzl.Toevoegen(new BOfferte(22, DateTime.Today, "Jansen", "", 1, 0));

        var spiegel = new BOfferteSpiegelTabel(onderdeel, overzicht);
        Assert.Equal(2, spiegel.AantalRijen());
        Assert.Equal("A", spiegel.VeldString((int)BOfferteSpiegelTabel.EBasisKolom.Code, 0));
        // Two quotes with two columns each (price and total) give four extra columns.
        Assert.Equal(BOfferteSpiegelTabel.c_AantalBasisKolommen + 4, spiegel.AantalKolommen());

        // The price of the first quote for both lines: its total column and the quote's total follow.
        int prijsKolom = BOfferteSpiegelTabel.c_AantalBasisKolommen;
        Assert.True(spiegel.VeldDouble(prijsKolom, 0, 10));
        Assert.True(spiegel.VeldDouble(prijsKolom, 1, 5));
        // Price 10 times line A's quantity 3 gives 30; quote 21 totals 30 + 5×4 = 50.
        Assert.Equal(30, spiegel.VeldDouble(prijsKolom + 1, 0, out _));
        Assert.Equal(50, overzicht._OfferteVzl.First(o => o._Oftid == 21)._Totaal);

        var opmaak = spiegel.MaakSpiegelOpmaak(new BTabelOpmaak(BOfferteSpiegelTabel.VoorbeeldTabel(), "OFS"));
        Assert.Equal(BOfferteSpiegelTabel.c_AantalBasisKolommen + 4, opmaak.AantalKolommen());

        var tabel = new BOfferteOverzichtTabel(overzicht);
        Assert.Equal(2, tabel.VeldDouble((int)BOfferteOverzichtTabel.EKolom.AantalOffertes, 0, out _));
        Assert.Equal("Smit", tabel.VeldString((int)BOfferteOverzichtTabel.EKolom.LaagsteOfferte, 0));
    }

    /// <summary>
    /// Only the part id, line number, code and quantity vary; the code also fills a later text
    /// field, and the rest are zero or empty.
    /// </summary>
    private static BOnderdeelSpec Spec(int onsid, int rglnr, string code, double hvh) =>
        new(onsid, 1, code, rglnr, hvh, "st", 0, ' ', code, 0, 0, 0, "", "", "", "", "", "", "", "", "", "");
}
