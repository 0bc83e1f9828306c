/*
 * Starts a cost database server and registers the program's services against it through
 * StartKostenbestand. Each test then drives the report service or an estimate with that setup. Two
 * tests feed c_Onderhoudsxml, a heading plus one line for part K-01, into report data and the
 * maintenance export. The third gives an estimate line code K-01, reads its actions and computes a
 * twelve-year scenario.
 */
using System.Data;
using System.Xml.Linq;
using Ixtavo.Core.Interfaces;
using KostenbestandService;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.MJOBRapportage;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The report service through the program's registrations, against the cost database stand-in
/// whose maintenance cost database holds part K-01 (window frames) with the action SCH (painting,
/// every 6 years, 0,35 hour painter at 44,00 + 0,12 l paint at 21,50 = 17,98 per m1).
/// </summary>
public class RapportServiceTests
{
    /// <summary>
    /// Level 1 is a heading with line number 0; the level 2 line has maintenance code K-01, 12 m1
    /// and regelid 7.
    /// </summary>
    private const string c_Onderhoudsxml =
        "<?xml version=\"1.0\" encoding=\"utf-16\"?><onderhoudsxml>" +
        "<ond niv=\"1\" rglnr=\"0\" code=\"3\" oms=\"Afbouw\" />" +
        "<ond niv=\"2\" rglnr=\"1\" code=\"31.20\" oms=\"Kozijnen\" ondcode=\"K-01\" hvh=\"12\" enh=\"m1\" regelid=\"7\" />" +
        "</onderhoudsxml>";

    [Fact]
    public void RapportDataVanEenOnderhoudsregelGeeftDeHandelingen()
    {
        // The using disposes the server when the test ends.
        using var server = StartKostenbestand();
        var rapportService = IoC.Resolve<IRapportService>();

        var id = rapportService.RapportDataToevoegen(c_Onderhoudsxml, 3, "Kantoor", "ONDERHOUD");
        var rijen = rapportService.RapportDataLezen(id)!;

        // Two rows come back: the heading row, with ondregelnr -1, and the K-01 line with its
        // action.
        Assert.Equal(2, rijen.Rows.Count);
        Assert.Equal(-1L, rijen.Rows[0]["ondregelnr"]);
        var regel = new BRapportDataRegel(rijen.Rows[1]);
        // The amount is per m1, 17.98, and is not multiplied by the line's 12 m1.
        Assert.Equal(("SCH", 6, 17.98), (regel._HndCode, regel._Cyclus, regel._Bedrag));
    }

    [Fact]
    public void BeheerexportGeeftDeOnderhoudsonderdelenMetHunHandelingen()
    {
        using var server = StartKostenbestand();

        var resultaat = XDocument.Parse(IoC.Resolve<IRapportService>().Trad2MainXml(3, c_Onderhoudsxml, 2025, "Kantoor", "K1")!);

        // One beheeronderdeel comes from the K-01 line and carries its regelid 7.
        var onderdeel = Assert.Single(resultaat.Root!.Elements("beheeronderdeel"));
        Assert.Equal("7", (string?)onderdeel.Attribute("regelid"));
        var handeling = Assert.Single(onderdeel.Elements("handeling"));
        Assert.Equal(("SCH", 6), ((string?)handeling.Attribute("code"), (int)handeling.Attribute("cyclus")!));
    }

    [Fact]
    public void OnderhoudsgegevensVanEenBegrotingsregelGevenHaarScenario()
    {
        using var server = StartKostenbestand();
        var begroting = BegrotingTests.MaakBegroting();
        begroting.WijzigStringBgrRegel(true, 1, BBegrotingsRegel.EGegeven.OndCde, "K-01", null, out _);
        begroting.WijzigDoubleBgrRegel(1, BBegrotingsRegel.EGegeven.Hoeveelheid, 10);

        var handelingen = begroting.HaalOnderhoudsGegevensUitDeCloud(Guid.Parse("6b000001-0000-4000-8000-000000000002"), 1);

        // The cycle comes back as long, so it is cast that way here.
        Assert.Equal(("SCH", 6L), ((string)handelingen.Rows[0]["hndcode"], (long)handelingen.Rows[0]["cyclus"]));
        // Delivered 2020, over 12 years without index: painting in 2026 and 2032, 2 x 10 m1 x 17,98.
        var eigenschappen = new BBrinkKostenbestandEigenschappen(string.Empty,
            "mjobperiode=12;mjobopleverjaar=2020;mjobindex=0;mjobopslagen=0;contantewaardejaar=2020;contantewaardekapitaalrente=0;contantewaardeprognosebtw=0", 2020);
        var scenario = new BRapportScenario(begroting.GeefBegrotingsRegel(1)!, eigenschappen);
        scenario.LeesStandaardScenario(handelingen);
        Assert.Equal((360.0, "<Scenario><Onderdeel><Handeling><Code>SCH</Code><ScenarioCyclus>6</ScenarioCyclus></Handeling></Onderdeel></Scenario>", true),
            (scenario._MjobBedrag, scenario.SchrijfScenario(), scenario.IsGewijzigd));
    }

    /// <summary>
    /// The server is started first, so its address can become the ApiUrl setting. That setting
    /// feeds the named HttpClient's base address, and IoC.Init comes last. The server is returned
    /// so the caller can dispose it.
    /// </summary>
    private static KostenbestandServer StartKostenbestand()
    {
        var server = KostenbestandPaneelTests.StartServer();
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixRpt_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User");
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton<IIdentityClient, Aanmelding>();
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        // The lambda reads ApiUrl.Value only when a client is made, so it sees the value set
        // above.
        services.AddHttpClient("KostenbestandClient", httpClient => httpClient.BaseAddress = manager.LanraVan.Kostenbestand.ApiUrl.Value);
        services.RegisterKostenbestandDependencies().RegisterModelDependencies();
        IoC.Init(services);
        return server;
    }

    /// <summary>
    /// Gives a token built from the user name and no id token, so the services can sign in without
    /// an identity provider.
    /// </summary>
    private sealed class Aanmelding : IIdentityClient
    {
        public Task<string> AcquireAccessTokenAsync() => Task.FromResult("token-" + Environment.UserName);

        public Task<string?> AcquireIdTokenAsync() => Task.FromResult<string?>(null);
    }
}
