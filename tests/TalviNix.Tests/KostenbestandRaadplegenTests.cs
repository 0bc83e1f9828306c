using Ixtavo.Core.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL.Brink;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using Xunit;

namespace TalviNix.Tests;

public class KostenbestandRaadplegenTests
{
    /// <summary>
    /// Through the program's registrations against the cost database stand-in, which holds the
    /// maintenance cost database "Onderhoudskosten" at price level 2024 and 2026: an estimate that
    /// always uses the latest version gets the 2024 one in 2025 and the 2026 one in 2026, one that
    /// keeps its version keeps 2024, and with only new build licensed it is not found.
    /// </summary>
    [Fact]
    public void HetTeGebruikenKostenbestandIsDeLaatsteVersieInHetJaar()
    {
        using var server = KostenbestandPaneelTests.StartServer();
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKdb_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User");
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton<IIdentityClient, Aanmelding>();
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        services.AddHttpClient("KostenbestandClient", httpClient => httpClient.BaseAddress = manager.LanraVan.Kostenbestand.ApiUrl.Value);
        services.RegisterKostenbestandDependencies();
        IoC.Init(services);

        var raadplegen = IoC.Resolve<IKostenbestandRaadplegen>();
        // The maintenance database "Onderhoudskosten" can only be found while maintenance is among
        // the licensed kinds, as the final null result shows.
        raadplegen.ZetKostenbestandKenmerkOpOnderhoudEnNieuwBouw();
        var versie2024 = Guid.Parse("6b000001-0000-4000-8000-000000000002");
        var eigenschappen = new BBrinkKostenbestandEigenschappen(string.Empty, string.Empty)
        {
            _KostenbestandId = versie2024, _Naam = "Onderhoudskosten", _AltijdLaatsteVersie = true,
        };

        // In 2025 the 2026 version is not yet valid, so the latest version for that year is still
        // the 2024 one.
        Assert.Equal(versie2024, raadplegen.LeesTegebruikenKostenBestand(eigenschappen, 2025)._KostenbestandId);
        var gebruikt = raadplegen.LeesTegebruikenKostenBestand(eigenschappen, 2026);
        Assert.Equal(Guid.Parse("6b000001-0000-4000-8000-000000000003"), gebruikt._KostenbestandId);
        Assert.Equal(2026, gebruikt._Peildatum.Year);
        Assert.True(gebruikt._AltijdLaatsteVersie);

        // With the flag off, the stored version is kept even when a newer one exists for the year.
        eigenschappen._AltijdLaatsteVersie = false;
        Assert.Equal(versie2024, raadplegen.LeesTegebruikenKostenBestand(eigenschappen, 2026)._KostenbestandId);
        // The kind is set through a newly resolved instance, yet it still changes what raadplegen
        // returns, so the licensed kinds are state shared between the two.
        IoC.Resolve<IKostenbestandRaadplegen>().ZetKostenbestandKenmerkOpNieuwBouw();
        Assert.Null(raadplegen.LeesTegebruikenKostenBestand(eigenschappen, 2026));
    }

    /// <summary>
    /// Hands out a fixed token built from the user name and no id token, so no sign-in service has
    /// to run.
    /// </summary>
    private sealed class Aanmelding : IIdentityClient
    {
        public Task<string> AcquireAccessTokenAsync() => Task.FromResult("token-" + Environment.UserName);

        public Task<string?> AcquireIdTokenAsync() => Task.FromResult<string?>(null);
    }
}
