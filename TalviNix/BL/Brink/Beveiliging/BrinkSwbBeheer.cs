using System.Diagnostics;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Licentie;

namespace TalviNix.BL.Brink.Beveiliging;

/// <summary>
/// The licensed modules, read from the licence that comes with the user's sign-in (its packaging
/// and pricing level). Without a sign-in or without a level there is no module: the program
/// runs as demo version.
/// </summary>
public class BrinkSwbBeheer : IBrinkSwbBeheer
{
    private const string c_UpdateSite = "https://www.vendor.example/product";

    /// <summary>
    /// The packaging and pricing levels with their module digit and name.
    /// </summary>
    private static readonly (string Level, string Module, string Naam)[] s_Niveaus =
    {
        ("start", "1", "Start"),
        ("pro", "2", "Pro"),
        ("expert", "3", "Expert")
    };

    public string KlantNaam => IoC.Resolve<ICrmService>()?.KlantNaam ?? string.Empty;

    /// <summary>
    /// The licensed modules of the signed-in user; empty without a licence.
    /// </summary>
    public static string LeesModule() => GeefNiveau().Module;

    string IBrinkSwbBeheer.LeesModule() => LeesModule();

    public string LeesPackagingAndPricingNaam() => GeefNiveau().Naam;

    public bool IsPricingModule() => GeefNiveau().Module.Length > 0;

    public void ToonUpdateSite()
    {
        Process.Start(new ProcessStartInfo(c_UpdateSite) { UseShellExecute = true });
    }

    private static (string Level, string Module, string Naam) GeefNiveau()
    {
        IBrinkSwbProvider? provider = IoC.Resolve<IBrinkSwbProvider>();
        if (provider == null || !provider.IsIngelogd())
        {
            return (string.Empty, string.Empty, string.Empty);
        }

        string level = provider.PackagingAndPricingLevel ?? string.Empty;
        foreach (var niveau in s_Niveaus)
        {
            if (string.Equals(niveau.Level, level, StringComparison.OrdinalIgnoreCase))
            {
                return niveau;
            }
        }

        return (string.Empty, string.Empty, string.Empty);
    }
}
