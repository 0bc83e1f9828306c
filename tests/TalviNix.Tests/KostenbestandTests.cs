using System.Net;
using System.Net.Sockets;
using Ixtavo.Core.Interfaces;
using KostenbestandService;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using Xunit;

// IoC is one container for the whole process: tests that call IoC.Init must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalviNix.Tests;

public class KostenbestandTests
{
    /// <summary>
    /// Through the program's own client (BKostenModel, KostenDbClient, KostenDbHttpClient on the named
    /// client whose address is the setting Kostenbestand.ApiUrl) against the stand-in: the search tree
    /// leads to a class, the search in it returns the elements of the stand-in's data, and an element's
    /// price is the sum of what underpins it.
    /// </summary>
    [Fact]
    public void ZoekenInHetKostenbestandGeeftDeElementenUitDeGegevens()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int poort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string gegevens = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kostenbestand.json");
        using var server = new KostenbestandServer(poort, gegevens);
        server.Start();

        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKdb_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User");
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton<IIdentityClient, Aanmelding>();
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        services.AddHttpClient("KostenbestandClient", httpClient => httpClient.BaseAddress = manager.LanraVan.Kostenbestand.ApiUrl.Value);
        services.RegisterKostenbestandDependencies();
        IoC.Init(services);
        var model = IoC.Resolve<IKostenModel>();

        var kb = model.KostenBestandenLezen().Single(k => k.kenmerk == EKenmerk.NieuwBouw);
        var boom = model.GeefZoekbomen(kb.id, EEntiteitType.Element).Single();
        var ruwbouw = model.GeefZoekboom(kb.id, EEntiteitType.Element, boom.id).Single(k => k.code == "2");
        Assert.True(ruwbouw.heeftKinderen);
        Assert.Equal(new[] { "21", "22", "23" }, model.GeefZoekboomKinderen(kb.id, ruwbouw.id, EEntiteitType.Element, boom.id).Select(k => k.code));

        var gevonden = model.ElementenLezen(kb.id, -1, 0, EStandaardFilter.Alle, string.Empty, EFilterCode.Code, "wand", boom.id, ruwbouw.id);
        Assert.True(model.Ingelogd);
        Assert.Equal(new[] { "21.10", "22.10" }, gevonden.Entiteiten.Select(e => e.code));

        var activiteit = model.GeefOnderbouwingElement(kb.id, gevonden.Entiteiten[0].id).Single();
        var middelen = model.GeefOnderbouwingActiviteit(kb.id, activiteit.id);
        // Metselaar 0,9 uur x 48,50 + baksteen 70 x 0,62 + mortel 0,02 x 95,00.
        Assert.Equal(88.95m, middelen.Sum(m => m.Totaalprijs));
        Assert.Equal(88.95m, gevonden.Entiteiten[0].eenheidsprijs);
    }

    /// <summary>A paged read that the server answers with a non-success status comes back as a failure.</summary>
    [Fact]
    public void EenMislukteGepagineerdeLeesactieGeeftEenFout()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IKostenDbHttpClient, Serverfout>();
        IoC.Init(services);

        var result = new KostenDbClient().GetVerzameling<BElement>("elementen", new BLeesQuery()).Result;

        Assert.True(result.Fout);
        Assert.Equal("InternalServerError", result.Melding);
    }

    private sealed class Serverfout : IKostenDbHttpClient
    {
        public Task<(string? content, string statusCode)> Get(string query) => Task.FromResult<(string?, string)>((null, "InternalServerError"));

        public Task<(string? content, string statusCode)> Post(string query, string? body) => Task.FromResult<(string?, string)>((null, "InternalServerError"));
    }

    /// <summary>The sign-in service is not under test: here it hands out a token as a signed-in user gets one.</summary>
    private sealed class Aanmelding : IIdentityClient
    {
        public Task<string> AcquireAccessTokenAsync() => Task.FromResult("token-" + Environment.UserName);

        public Task<string?> AcquireIdTokenAsync() => Task.FromResult<string?>(null);
    }
}
