namespace TalviNix.Business.Interfaces;

using System.Collections.Generic;
using TalviNix.BL;

/// <summary>
/// De opslag van de autorisatie (rollen, gebruikers, functiegroepen) per programma. Alleen de
/// SQL Server-laag heeft er een (AutorisatieDb); de schrijfmethoden kijken naar de mutatiestatus
/// van wat ze krijgen (nieuw, gewijzigd, verwijderd).
/// </summary>
public interface IAutorisatieDB
{
    /// <summary>Gooit de bewaarde rollen en functiegroepen weg, zodat ze opnieuw gelezen worden.</summary>
    void Verversen();

    /// <summary>De rollen van programma <paramref name="appId"/>.</summary>
    IList<BRol> LeesRollen(int appId);

    /// <summary>Eén rol met zijn gebruikers, functies, rapporten en objecten.</summary>
    BRol LeesRol(int rolId);

    /// <summary>Schrijft de rol volgens zijn mutatiestatus; geeft het (nieuwe) id van de rol.</summary>
    int SchrijfRol(BRol rol);

    /// <summary>Schrijft de gebruiker volgens zijn mutatiestatus; geeft het id, -1 na verwijderen.</summary>
    int SchrijfUser(BGebruiker gebruiker);

    /// <summary>Het id van de gebruiker met deze naam, 0 als die er niet is.</summary>
    int LeesUser(string usernaam);

    IList<BGebruiker> LeesUsers();

    /// <summary>De functiegroepen van programma <paramref name="appId"/>.</summary>
    IList<BFunctieGroep> LeesFunctieGroepen(int appId);
}
