/*
 * Tests BBegrotingZonderProductieFactor.MaakBegroting, which builds a factor-free estimate. In the
 * first test, a cost item gets production factor 2 and the estimate is computed; a copy is then
 * converted, and amounts, hour norm and the untouched source are compared. In the second test, two
 * cost items share one resource but only one has a factor, so no estimate is made and the input
 * stays as it was.
 */
using System.Linq;
using TalviNix.BL;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// "Opslaan zonder productiefactor": the factors go into the hour norms of the resources, the
/// amounts stay, and the estimate that was copied keeps its own factors.
/// </summary>
public class BegrotingZonderProductieFactorTests
{
    [Fact]
    public void FactorGaatInDeUurnormEnDeBedragenBlijven()
    {
        var begroting = BegrotingTests.MaakBegroting();
        var kostenpost = begroting._Stu.GeefAlleKostenposten().First();
        kostenpost.WijzigProductieFactor(2.0);
        begroting.Rekenen(ERekendiepte.Alles);
        double arbeid = begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
        Assert.Equal(400.0, arbeid, 6);

        // The copy is converted, so that the original can still be checked for its own factor and
        // hour norm afterwards.
        var zonder = new BBegrotingZonderProductieFactor().MaakBegroting(BBegroting.MaakKopie(begroting));

        Assert.NotNull(zonder);
        Assert.False(zonder!.HeeftProductieFactor());
        Assert.Equal(arbeid, zonder.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde, 6);
        // The source norm of 0.5 times factor 2.0 gives a norm of 1.0 in the result, which keeps
        // net labour at 400 without a factor.
        Assert.Equal(1.0, zonder._Stu.GeefAlleKostenposten().First()._Middel.GeefUurnorm(EUurnrmtpe.Uneto_Vrij), 6);
        Assert.Equal(0.5, kostenpost._Middel.GeefUurnorm(EUurnrmtpe.Uneto_Vrij), 6);
        Assert.True(begroting.HeeftProductieFactor());
    }

    [Fact]
    public void EenMiddelMetTweeFactorenGeeftGeenBegroting()
    {
        var begroting = BegrotingTests.MaakBegroting();
        var posten = begroting._Stu.GeefAlleKostenposten();
        // Both items now share one resource, but only one gets factor 2, so no single folded hour
        // norm fits them both.
        posten[1]._Middel = posten[0]._Middel;
        posten[0].WijzigProductieFactor(2.0);

        Assert.Null(new BBegrotingZonderProductieFactor().MaakBegroting(begroting));
        // After the null result, the factor and the resource's 0.5 norm are unchanged.
        Assert.Equal(2.0, posten[0]._ProdFactor);
        Assert.Equal(0.5, posten[0]._Middel._UurNrm, 6);
    }
}
