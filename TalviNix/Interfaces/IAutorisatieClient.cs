namespace TalviNix.Interfaces;

using System.Collections.Generic;
using TalviNix.BL;
using TalviNix.Business.Interfaces;

/// <summary>
/// De autorisatie zoals het programma die gebruikt: de rollen en functiegroepen van dit programma,
/// de gebruikers, het schrijven ervan (volgens hun mutatiestatus) en de controle of de aangemelde
/// gebruiker een object (een map) mag gebruiken.
/// </summary>
public interface IAutorisatieClient
{
    /// <summary>De rollen van dit programma.</summary>
    IList<BRol> Rollen { get; }

    /// <summary>De functiegroepen van dit programma.</summary>
    IList<BFunctieGroep> FunctieGroepen { get; }

    /// <summary>
    /// Leest de autorisatie opnieuw: <paramref name="direct"/> true leest meteen, false gooit alleen
    /// weg wat bewaard was, zodat de volgende vraag opnieuw leest.
    /// </summary>
    void Verversen(bool direct);

    /// <summary>Alle gebruikers.</summary>
    IList<BGebruiker> LeesUsers();

    /// <summary>Meldt dat de autorisatie gewijzigd is (de rechten van de gebruiker worden opnieuw bepaald).</summary>
    void AutorisatieGewijzigd(bool gewijzigd);

    /// <summary>
    /// Schrijft de rol; geeft de rol zoals die nu bewaard is (na verwijderen met status Verwijderd),
    /// null als het niet lukte.
    /// </summary>
    BRol? SchrijfRol(BRol rol);

    /// <summary>Schrijft de gebruiker; geeft de gebruiker zoals die nu bewaard is.</summary>
    BGebruiker SchrijfUser(BGebruiker gebruiker);

    /// <summary>Of de aangemelde gebruiker het object (een map) in deze context mag gebruiken.</summary>
    bool IsGebruikerGeautoriseerdVoorObject(int objectId, EMapContext context);
}
