namespace TalviNix.UI.Beheer;

/// <summary>
/// Bestaan, hernoemen, kopiëren en verwijderen van begrotingen bij hun locatie.
/// </summary>
public interface IBTradBasis
{
    bool BestaatBegroting(string locatie, out string gebruiker);

    void HernoemBegroting(string bronBestand, string doelBestand);

    void KopieerBegroting(string bronBestand, string doelBestand, bool overschrijf);

    void VerwijderBegroting(string bronBestand);
}
