namespace TalviNix.UI.Begroting;

/// <summary>
/// The sign-in of the program with the 2BA article portal, and the portal pages (relative to its
/// address) the 2BA browser shows.
/// </summary>
public interface I2BAAutorisatie
{
    bool IsIngelogd { get; }

    /// <summary>Tries to sign in again with the stored link; false when that does not succeed.</summary>
    bool OpnieuwInloggen();

    /// <summary>The page where the user links the program with his 2BA account.</summary>
    string GeefKoppelUrl();

    /// <summary>True when the sign-in has not been validated, so no article can be shown.</summary>
    bool NietGevalideerd();

    string GeefContextArtikelUrl(Ixtavo2baContext context);

    string GeefArtikelUrl(long productId);

    string GeefArtikelUrl(string fabrikantGln, string fabrikantArtikelCode);

    /// <summary>The page with the time standards of a manufacturer's article.</summary>
    string GeefTijdnormenUrl(string fabrikantGln, string fabrikantArtikelCode);

    /// <summary>Signs in with the authorisation code the portal returned after linking.</summary>
    void Inloggen(string autorisatieCode);

    void Uitloggen();
}
