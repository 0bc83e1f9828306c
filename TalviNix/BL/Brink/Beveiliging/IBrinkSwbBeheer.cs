namespace TalviNix.BL.Brink.Beveiliging;

/// <summary>
/// The licensed modules of the program and the customer who holds the licence.
/// </summary>
public interface IBrinkSwbBeheer
{
    /// <summary>
    /// The name of the customer who holds the licence.
    /// </summary>
    string KlantNaam { get; }

    /// <summary>
    /// The licensed modules as digits: "1" start, "2" pro, "3" expert; empty without a licence
    /// (the demo version).
    /// </summary>
    string LeesModule();

    /// <summary>
    /// The name of the licensed packaging and pricing level; empty without a licence.
    /// </summary>
    string LeesPackagingAndPricingNaam();

    /// <summary>
    /// True when the licence is one of the packaging and pricing levels.
    /// </summary>
    bool IsPricingModule();

    /// <summary>
    /// Opens the site where updates of the program are found.
    /// </summary>
    void ToonUpdateSite();
}
