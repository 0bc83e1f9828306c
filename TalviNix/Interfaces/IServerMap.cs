/*
 * Works on a folder tree that names each folder both by an integer id and by a location string. It
 * converts between the two, walks parents and subfolders, and creates, renames, moves and deletes
 * folders. It moves projects and budget files between folders and reports what a folder holds,
 * including filtered lists, documents in use and duplicate project codes. Type reports which
 * database kind an implementation runs on.
 */
namespace TalviNix.Interfaces;

/// <summary>
/// De mappenstructuur van de begrotingen en projecten in SQL Server.
/// </summary>
public interface IServerMap
{
    BrinkDatabaseType Type { get; }

    int GeefMapId(string locatie);

    int GeefMapIdGeenMapid(string locatie);

    string GeefLocatie(int mapId);

    int GeefParentMap(int mapId);

    string GeefEersteRootMap();

    int ZoekSubmap(string naam, int prtId);

    List<string> GeefSubmappen(int mapId, bool volledigPad);

    IList<SMapNaamId> GeefSubmappenenIdsGenest(int mapId, IList<SMapNaamId>? lijst = null);

    void MaakSubmap(string naam, string prtLocatie);

    void MaakSubmap(string naam, int prtMapId);

    void MaakOntbrekendeMap(string locatie);

    bool VerwijderSubmap(int mapId, bool inclPrj);

    void HernoemSubmap(int mapId, string naam);

    void VerplaatsMap(int mapIdBron, int mapIdDoel);

    IList<int> LeesProjectenIds(int mapId);

    int LeesProjectId(int mapId, string cd);

    void VerplaatsProject(int mapidDoel, int prjid);

    void VerplaatsBegroting(int mapIdBron, int mapIdDoel, string bronBestand);

    int DocumentenInGebruik(int mapid);

    void VerwijderMapInGebruikBijAutObjRol(int mapid);

    IList<string> GeefBegrotingen(int mapId);

    IDictionary<string, int> GeefDocumentGegevens(int mapId);

    IList<FilterBegroting> GeefFilterBegrotingen(int mapId, string filter, bool zoekInElementOmschrijvingen);

    IList<FilterBegroting> GeefFilterProjecten(int mapId, string filter);

    IList<int> LeesOnderliggendeMapPrj(int mapId);

    IList<int> ControleerBovenliggendeMapPrj(int mapId);

    IList<int> LeesDubbeleProjectCodes(string cd);
}
