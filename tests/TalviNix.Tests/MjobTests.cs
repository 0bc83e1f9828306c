using System.Data;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.MJOBRapportage;
using Xunit;

namespace TalviNix.Tests;

public class MjobTests
{
    /// <summary>
    /// Through the estimate's stored maintenance parameters (BBrinkKostenbestandEigenschappen) and the
    /// report's scenario (BRapportScenario): a part of 100 m2 whose action costs 20 per m2 every 10
    /// years, delivered 2020, over 30 years at 2% index and 4% capital interest, costs
    /// 2000 x (1.02^10 + 1.02^20 + 1.02^30) in the plan and that discounted mid-year to 2020 as its
    /// net present value.
    /// </summary>
    [Fact]
    public void ScenarioGeeftMjobBedragEnContanteWaardeUitDeParameters()
    {
        IoC.Init(new ServiceCollection().AddLogging().RegisterModelDependencies());
        var eigenschappen = new BBrinkKostenbestandEigenschappen(
            "id=6f1c2a47-0d7e-4c55-9b0e-3f3b1d2c4e5a;naam=Onderhoud 2020;peildatum=2020-01-01",
            "mjobperiode=30;mjobopleverjaar=2020;mjobindex=2;mjobopslagen=0;contantewaardejaar=2020;contantewaardekapitaalrente=4;contantewaardeprognosebtw=0",
            2024);
        Assert.Equal(2020, eigenschappen._Peildatum.Year);

        var regels = new DataTable();
        foreach (var kolom in new[] { "ondcode", "ondeenh", "ondhoevh", "hndcode", "hndoms", "hierarch", "cyclus", "hndhoevh", "hndeenh", "bedrag" })
            regels.Columns.Add(kolom);
        var regel = regels.Rows.Add("DAK01", "m2", "100", "VERV", "Vervangen", "0", "10", "1", "m2", "20");

        var scenario = new BRapportScenario(regel, eigenschappen);
        scenario.LeesStandaardScenario(regels);

        Assert.Equal(9033, scenario._MjobBedrag);
        Assert.Equal(4040, scenario._ContanteWaarde);
        Assert.Equal(new[] { 2030, 2040, 2050 }, scenario._OnderdeelKostenbestand._Handelingen[0]._MjobContanteWaarde.Select(w => w._Jaar).Where(j => j <= 2050));
    }

    /// <summary>
    /// An action without a group (hierarch -1) is not phased with the actions of a real group: the
    /// grouped action keeps its own years 2030, 2040 and 2050.
    /// </summary>
    [Fact]
    public void ScenarioFaseertHandelingZonderGroepNietMetEenGroep()
    {
        IoC.Init(new ServiceCollection().AddLogging().RegisterModelDependencies());
        var eigenschappen = new BBrinkKostenbestandEigenschappen(
            "id=6f1c2a47-0d7e-4c55-9b0e-3f3b1d2c4e5a;naam=Onderhoud 2020;peildatum=2020-01-01",
            "mjobperiode=30;mjobopleverjaar=2020;mjobindex=2;mjobopslagen=0;contantewaardejaar=2020;contantewaardekapitaalrente=4;contantewaardeprognosebtw=0",
            2024);

        var regels = new DataTable();
        foreach (var kolom in new[] { "ondcode", "ondeenh", "ondhoevh", "hndcode", "hndoms", "hierarch", "cyclus", "hndhoevh", "hndeenh", "bedrag" })
            regels.Columns.Add(kolom);
        var regel = regels.Rows.Add("DAK01", "m2", "100", "VERV", "Vervangen", "101", "10", "1", "m2", "20");
        regels.Rows.Add("DAK01", "m2", "100", "REIN", "Reinigen", "-1", "10", "1", "m2", "5");

        var scenario = new BRapportScenario(regel, eigenschappen);
        scenario.LeesStandaardScenario(regels);

        Assert.Equal(new[] { 2030, 2040, 2050 }, scenario._OnderdeelKostenbestand._Handelingen[0]._MjobContanteWaarde.Select(w => w._Jaar).Where(j => j <= 2050));
    }

    /// <summary>
    /// Discounting mid-year to 2025 at 4%: an amount of 1000 in 2024 is compounded half a year and
    /// one in 2026 discounted one and a half, in the MJOB scenario and in the net present value report.
    /// </summary>
    [Fact]
    public void ContanteWaardeVanEenJaarVoorHetContanteWaardeJaarWordtOpgerent()
    {
        foreach (var (jaar, exponent) in new[] { (2024, 0.5), (2025, -0.5), (2026, -1.5) })
        {
            var waarde = new BRapportMjobContanteWaarde(jaar, 1000);
            waarde.ToepassenIndexContanteWaarde(jaar, 1.02);
            waarde.BerekenenContanteWaarde(4, 2025);
            Assert.Equal(1000 * Math.Pow(1.04, exponent), waarde._ContanteWaarde, 6);

            var lijst = new List<BRapportNcwJaarKosten>();
            BRapportNcwJaarKosten.Toevoegen(jaar, 1000, lijst);
            lijst[0].Indexeren(jaar, 1.02);
            lijst[0].BerekenNCWaarde(4, 2025);
            Assert.Equal(1000 * Math.Pow(1.04, exponent), lijst[0]._NCWaarde, 6);
        }
    }
}
