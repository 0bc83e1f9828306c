/*
 * Reads and edits code lists kept as rows of the Codes set in a local Brink database, grouped by
 * their Soort value. Each data method opens the database when it is not open and returns an empty
 * result or 0 when Codes is null. The two read methods close the database in a finally block. The
 * write methods change tracked rows and then persist them with Opslaan(true).
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Data.SQLite.Extensions;
using System;
using TalviNix.Data.SQLite.Interfaces;
using Microsoft.Extensions.Logging;
using System.Linq;

namespace TalviNix.Data.SQLite;

internal class CodeLijstSQLite : CodeDb, ICodeLijstDb
{
    private readonly ILogger<CodeLijstSQLite> _logger = IoC.ResolveLogger<CodeLijstSQLite>();

    public CodeLijstSQLite(IBrinkDatabaseLocal database)
    {
        // Every operation goes through this injected database; the class holds no rows of its own.
        BrinkDatabaseLocal = database;
    }
    #region ICodeLijstBestand Members

    /// <summary>
    /// Nothing has to be created here, because the rows live in the database passed to the
    /// constructor.
    /// </summary>
    protected override void Aanmaken()
    {
    }

    private IBrinkDatabaseLocal BrinkDatabaseLocal { get; }

    #endregion
    #region CodeDb
    /// <summary>
    /// Leest een codelijst met een gegeven code soort.
    /// </summary>
    /// <param name="codeSoort">De code soort.</param>
    /// <returns>De codelijst</returns>
    public override BCodeLijst LeesCodeLijst(string codeSoort)
    {

        try
        {
            // The list is built before the null check so that, with no Codes set, an empty list
            // for the requested soort is still returned.
            var codeList = new BCodeLijst(codeSoort);
            // The finally block calls Sluiten on every exit, including when the database was
            // already open before this call.
            if (!BrinkDatabaseLocal.IsOpen())
                BrinkDatabaseLocal.Openen();

            if (BrinkDatabaseLocal.Codes == null)
                return codeList;

            // ToList runs the query before rows are added. With rows of soort "land", "land" and
            // "valuta" and codeSoort "land", two BCode items are added, each carrying its CodeId.
            BrinkDatabaseLocal.Codes.Where(c => c.Soort == codeSoort)
                .ToList()
                .ForEach(
                    code =>
                        codeList.Toevoegen(new BCode(
                            code.Code,
                            code.Omschrijving,
                            code.Categorie,
                            code.Soort,
                            code.CodeId), true));

            return codeList;
        }
        finally
        {
            BrinkDatabaseLocal.Sluiten();
        }
    }

    public override string[] LeesCodeSoorten()
    {
        try
        {
            if (!BrinkDatabaseLocal.IsOpen())
                BrinkDatabaseLocal.Openen();

            if (BrinkDatabaseLocal.Codes == null)
                return Array.Empty<string>();

            // A null Soort becomes an empty string, and Distinct folds repeats. For example, "a",
            // "a" and null give { "a", "" }.
            return BrinkDatabaseLocal.Codes.Select(c => c.Soort ?? string.Empty).Distinct().ToArray();
        }
        finally
        {
            BrinkDatabaseLocal.Sluiten();
        }
    }

    /// <summary>
    /// Voegt een code toe.
    /// </summary>
    /// <param name="soort">De soort code.</param>
    /// <param name="categorie">De categorie </param>
    /// <param name="omschrijving">De omschrijving</param>
    /// <param name="code">De code.</param>
    /// <returns>Id van de row</returns>
    public override int ToevoegenCode(string soort, string categorie, string omschrijving, string code)
    {
        if (!BrinkDatabaseLocal.IsOpen())
            BrinkDatabaseLocal.Openen();

        // Returning 0 here means nothing was added.
        if (BrinkDatabaseLocal.Codes == null)
            return 0;

        // CodeId is left unset and is read back after Opslaan, so the caller gets the id the saved
        // row received.
        var newCode = new Models.Codes
        {
            Soort = soort,
            Categorie = categorie,
            Omschrijving = omschrijving,
            Code = code
        };

        BrinkDatabaseLocal.Codes.Add(newCode);
        BrinkDatabaseLocal.Opslaan(true);

        return newCode.CodeId;
    }

    /// <summary>
    /// Verwijdert een code met de gegeven id en soort.
    /// </summary>
    /// <param name="id">De id van de code</param>
    /// <param name="soort">De soort van de code</param>
    /// <returns>1 indien gelukt, anders 0.</returns>
    public override int VerwijderCode(int id, string soort)
    {
        if (!BrinkDatabaseLocal.IsOpen())
            BrinkDatabaseLocal.Openen();

        if (BrinkDatabaseLocal.Codes == null)
            return 0;

        // Find looks the row up by its key id; 0 is returned when no row has that id.
        var code = BrinkDatabaseLocal.Codes.Find(id);
        if (code == null)
            return 0;

        BrinkDatabaseLocal.Codes.Remove(code);
        BrinkDatabaseLocal.Opslaan(true);

        return 1;
    }

    /// <summary>
    /// HerSchrijft een code.
    /// </summary>
    /// <param name="code">De code.</param>
    /// <returns>1 indien ok, anders 0</returns>
    public override int HerschrijfCode(BCode code)
    {
        if (!BrinkDatabaseLocal.IsOpen())
            BrinkDatabaseLocal.Openen();

        if (BrinkDatabaseLocal.Codes == null)
            return 0;

        // Only Omschrijving, Code and Categorie are copied from the BCode, so the row's Soort
        // stays unchanged.
        var codeRow = BrinkDatabaseLocal.Codes.Find(code._Id);
        if (codeRow == null)
            return 0;

        codeRow.Omschrijving = code._Omschrijving;
        codeRow.Code = code._Code;
        codeRow.Categorie = code._Categorie;
        BrinkDatabaseLocal.Opslaan(true);

        return 1;
    }

    /// <summary>
    /// Verwijdert de codes in een code soort.
    /// </summary>
    /// <param name="soort">De soort code.</param>
    /// <returns>1 indien gelukt, anders 0.</returns>
    public override int VerwijderCodeSoort(string soort)
    {
        if (!BrinkDatabaseLocal.IsOpen())
            BrinkDatabaseLocal.Openen();

        if (BrinkDatabaseLocal.Codes == null)
            return 0;

        // Every row of the soort is removed in one RemoveRange; 1 is returned even when no row
        // matched.
        BrinkDatabaseLocal.Codes.RemoveRange(BrinkDatabaseLocal.Codes.Where(c => c.Soort == soort));
        BrinkDatabaseLocal.Opslaan(true);

        return 1;
    }

    public override int HernoemCodeSoort(string soortOud, string soortNieuw)
    {
        if (!BrinkDatabaseLocal.IsOpen())
            BrinkDatabaseLocal.Openen();

        if (BrinkDatabaseLocal.Codes == null)
            return 0;

        // ToList materializes the matching rows before their Soort is rewritten, so the query is
        // not enumerated while rows change. The result is 1 however many rows matched.
        BrinkDatabaseLocal.Codes.Where(c => c.Soort == soortOud)
            .ToList()
            .ForEach(
                c =>
                    c.Soort = soortNieuw);

        BrinkDatabaseLocal.Opslaan(true);

        return 1;
    }
    #endregion CodeDb
    #region Explicit ICodeLijstBestand Members

    /// <summary>
    /// The explicit interface member passes the base class Initialized value through.
    /// </summary>
    bool ICodeLijstDb.Initialized => base.Initialized;

    #endregion Explicit ICodeLijstBestand Members
}
