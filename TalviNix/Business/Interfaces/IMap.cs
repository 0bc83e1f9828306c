namespace TalviNix.Business.Interfaces;

using System.Collections.Generic;

/// <summary>
/// De mappen en documenten waarin begrotingen en andere bestanden staan. In bestandsmodus is dat
/// het bestandssysteem (BrinkDirectorySqLite), in SQL Server-modus de mappen van de server (MapServer).
/// Paden zijn mapnamen gescheiden door <see cref="MapSeparation"/>.
/// </summary>
public interface IMap
{
    /// <summary>Het scheidingsteken tussen mapnamen in een pad.</summary>
    string MapSeparation { get; }

    /// <summary>Maakt de map <paramref name="naam"/> in <paramref name="pad"/>; true als het gelukt is.</summary>
    bool Aanmaken(string pad, string naam);

    /// <summary>Maakt de map <paramref name="dir"/> (met de ontbrekende bovenliggende mappen).</summary>
    bool Aanmaken(string dir);

    /// <summary>Het aantal documenten in de map.</summary>
    int AantalDocumentenInMap(string mapNaam);

    /// <summary>Het aantal documenten van de gegeven soort(en) in de map.</summary>
    int AantalDocumentenInMap(string mapNaam, int documentSoort);

    /// <summary>Of het document bestaat; <paramref name="gebruiker"/> is wie het in gebruik heeft.</summary>
    bool DocumentBestaat(string pad, out string? gebruiker);

    void DocumentHernoem(string? bronBestand, string doelBestand);

    void DocumentKopieer(string? bronBestand, string doelBestand, bool overschrijf);

    void DocumentVerplaats(string? bronBestand, string doelBestand);

    void DocumentVerwijder(string bronBestand);

    /// <summary>Of het doel van een kopie al bestaat (<paramref name="naarFile"/>: het doel is een bestand op schijf).</summary>
    bool DoelDocumentBestaat(bool naarFile, string? doelbestand);

    /// <summary>De eerste map op het hoogste niveau.</summary>
    string? GeefEersteRootMap();

    /// <summary>Of de aangemelde gebruiker de map in deze context mag gebruiken.</summary>
    bool IsGebruikerGeautoriseerdVoorMap(string mapNaam, EMapContext context);

    /// <summary>Een nieuw, leeg tijdelijk bestand waarvan de naam met <paramref name="basisNaam"/> begint.</summary>
    string MaakTijdelijkBestand(string basisNaam);

    /// <summary>Een naam in <paramref name="directory"/> die nog niet bestaat, afgeleid van <paramref name="naam"/>.</summary>
    string MaakUniekbestand(string directory, string naam);

    /// <summary>Een naam met de extensie in <paramref name="directory"/> die nog niet bestaat.</summary>
    string MaakUniekNaam(string directory, string naam, string extensie);

    bool MapBestaat(string pad);

    bool MapHernoemen(string parentMap, string oudeNaam, string nieuweNaam);

    /// <summary>Kopieert <paramref name="bronDir"/> als <paramref name="naamNieuweDir"/> in <paramref name="doelDir"/>.</summary>
    void MapKopieer(string bronDir, string doelDir, string naamNieuweDir);

    /// <summary>Verplaatst de map; <paramref name="melding"/> krijgt een tekst als het (deels) niet lukte.</summary>
    void MapVerplaats(string bronDir, string doelDir, ref string melding);

    bool MapVerwijderen(string pad, bool recursief);

    /// <summary>De submappen, met of zonder het volledige pad.</summary>
    List<string> Submappen(string parentMap, bool volledigPad);

    /// <summary>De bestanden in de map.</summary>
    List<string> MapBestanden(string mapNaam);
}
