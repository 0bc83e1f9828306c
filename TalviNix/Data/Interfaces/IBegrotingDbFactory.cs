/*
 * Declares a factory for estimate stores of one database type. It builds a store from a database
 * with a location and name, from a document id, or from an estimate object, and it lists or checks
 * the estimates in a folder, a folder id or a project.
 */
using TalviNix.BL;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Maakt, zoekt en leest begrotingen van één databasetype; geregistreerd per BrinkDatabaseType.
/// </summary>
public interface IBegrotingDbFactory
{
    bool _sSQLAutoOpslaan { get; set; }

    IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, string location, string name, bool readOnly);

    IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, int docId, bool readOnly);

    /// <summary>
    /// Een nieuwe opslag voor de gegeven begroting in de map parentDir.
    /// </summary>
    IBegrotingDb MaakBegroting(IBegroting begrotingBl, string parentDir);

    IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, IBegroting begrotingBl);

    IBegrotingDb MaakBegrotingNoException(IBrinkDatabase brinkDatabase, IBegroting begrotingBl);

    bool BestaatBegroting(IBrinkDatabase brinkDatabase, string mapnaam, string bgrNaam);

    int ZoekBegroting(int mapId, string bgrNaam);

    IList<IBegrotingDb> LeesBegrotingen(IBrinkDatabase brinkDatabase, string directory);

    List<IBegrotingDb> LeesProjectBegrotingen(IBrinkDatabase brinkDatabase, string directory);

    /// <summary>
    /// Both project checks take a project id and the code column to inspect, and answer with a
    /// bool.
    /// </summary>
    bool ProjectBegrotingenMetLegeElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom);

    bool ProjectBegrotingenMetDubbeleElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom);

    IList<string> GeefBegrotingen(int mapId);

    IList<IBegrotingDb> GeefBegrotingen(string directory, string wildcard);
}
