namespace TalviNix.UI.Begroting;

/// <summary>
/// Stand-in for the sign-in with the 2BA article portal, a web API with its own sign-in that these
/// machines cannot reach: the program is never signed in, so the 2BA browser shows no portal pages
/// and the 2BA actualisation reports that the sign-in failed.
/// </summary>
public class B2BAAutorisatie : I2BAAutorisatie
{
    public bool IsIngelogd => false;

    public bool OpnieuwInloggen() => false;

    public string GeefKoppelUrl() => string.Empty;

    public bool NietGevalideerd() => true;

    public string GeefContextArtikelUrl(Ixtavo2baContext context) => string.Empty;

    public string GeefArtikelUrl(long productId) => string.Empty;

    public string GeefArtikelUrl(string fabrikantGln, string fabrikantArtikelCode) => string.Empty;

    public string GeefTijdnormenUrl(string fabrikantGln, string fabrikantArtikelCode) => string.Empty;

    /// <summary>No sign-in service answers here, so the code gives no session.</summary>
    public void Inloggen(string autorisatieCode)
    {
    }

    public void Uitloggen()
    {
    }
}
