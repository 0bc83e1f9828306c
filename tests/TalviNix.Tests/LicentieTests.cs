using Microsoft.Extensions.DependencyInjection;
using LazyProxy.ServiceProvider;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Business.Licentie;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.Identity;
using TalviNix.UI.Licentie;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Programma;
using Xunit;

namespace TalviNix.Tests;

public class LicentieTests
{
    /// <summary>
    /// The machine's user signs in at the sign-in stand-in and asks the licence stand-in for an
    /// activation through LicentieActivatie (the addresses are the settings IxtavoIdentityUrl and
    /// IxtavoApiUrl): the server refuses ("NoLicense"), so the licence is not active and no module
    /// is unlocked.
    /// </summary>
    [Fact]
    public void ActiveringBijDeLicentieserverWordtGeweigerd()
    {
        using var servers = new StartupTests.Servers();

        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixLicentie_" + Guid.NewGuid().ToString("N")));
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton(manager.LanraVan);
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        services.AddSingleton<Ixtavo.Core.Interfaces.IIdentityClient, IdentityClient>();
        services.AddLazySingleton<IBrinkSwbProvider>(_ => B2CLicentie.GeefInstance());
        services.AddLazySingleton<ILicentieActivatie>(_ => LicentieActivatie.GeefInstance());
        services.AddLazySingleton<IBrinkSwbBeheer, BrinkSwbBeheer>();
        services.AddLazySingleton<ILicenseProvider, LicenseProvider>();
        // What the main window's base class resolves when it is made; none of them is used here.
        services.AddLazySingleton<ITradClient, TradClient>();
        services.AddLazySingleton<TalviNix.UI.Brink.IBucStatusbar, TalviNix.UI.Brink.BucStatusbar>();
        services.AddLazySingleton<IApplicatie, TalviNix.BL.Brink.BApplicatie>();
        IoC.Init(services);
        _ = new BClient();

        Assert.True(IoC.Resolve<IBrinkSwbProvider>().Login());
        Assert.Equal(Environment.UserName, B2CLicentie.GeefInstance().Username);

        var activatie = IoC.Resolve<ILicentieActivatie>();
        Assert.Equal(LicentieActivatie.EStatus.GeenLicentie, activatie.ProbeerActivatietokenTeVerlengenIndienNodig());

        Assert.Equal(1, servers.Licentie.Geweigerd);
        Assert.Contains("POST /activaties", servers.Log.ToString());
        Assert.False(activatie.HeeftActivatietoken);
        Assert.Equal(string.Empty, IoC.Resolve<IBrinkSwbBeheer>().LeesModule());
        Assert.False(IoC.Resolve<ILicenseProvider>().HeeftModuleMeten());
        Assert.False(IoC.Resolve<ILicenseProvider>().ControleerModulePricing('1'));
    }

    /// <summary>
    /// The settings dialog asks TradClient.ControleerModule for module 'B' before it builds its
    /// "Meten" page and for 'F' before it offers the database type: behind the licence each holds
    /// with the sign-in's role of its module (meten, sql) and not without it.
    /// </summary>
    [Fact]
    public void ModuleLettersVanHetInstellingenvensterVolgenDeRollen()
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixLicentie_" + Guid.NewGuid().ToString("N")));
        var services = TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>());
        services.AddSingleton<ILicentieActivatie, StartupTests.Activatie>();
        IoC.Init(services);
        var rollen = (List<string>)typeof(B2CLicentie).GetField("_Scopes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(B2CLicentie.GeefInstance())!;
        try
        {
            Assert.False(TradClient.ControleerModule('B'));
            Assert.False(TradClient.ControleerModule('F'));

            rollen.Add("calc-bouw-meten");
            Assert.True(TradClient.ControleerModule('B'));
            Assert.False(TradClient.ControleerModule('F'));

            rollen.Add("calc-bouw-sql");
            Assert.True(TradClient.ControleerModule('F'));
        }
        finally
        {
            rollen.Remove("calc-bouw-meten");
            rollen.Remove("calc-bouw-sql");
        }
    }
}
