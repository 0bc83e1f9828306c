/*
 * Gives access to the code lists through the code list database, resolved anew on each call for
 * the default database type. One shared instance caches the lists read, keyed by kind with case
 * ignored. Adding, renaming or deleting a kind in the database drops the cached list, so the next
 * GeefCodeLijst reads it again. Opslaan writes a list's deletions first, then its additions and
 * changes, and then clears the list's marks.
 */
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.BL.Brink;

/// <summary>
/// The code lists of the program, read from and written to the code table of the configured
/// database; lists that were read are kept until they are reset.
/// </summary>
public class BCodeBeheer : ICodeBeheer
{
    private static BCodeBeheer? s_Instance;
    private readonly Dictionary<string, BCodeLijst> m_Lijsten = new(StringComparer.OrdinalIgnoreCase);

    public static BCodeBeheer GeefInstance() => s_Instance ??= new BCodeBeheer();

    private static ICodeLijstDb CodeDb => IoC.Resolve<ICodeLijstDb>(ConfiguratieHelper.DefaultDatabaseType);

    public string Naam => "Codes";

    /// <summary>
    /// Reads a code list from the database.
    /// </summary>
    public Func<string, BCodeLijst>? _LeesCodeLijstDlgte => soort => CodeDb.LeesCodeLijst(soort);

    /// <summary>
    /// Probes the table by reading the kinds; only InvalidOperationException and IOException count
    /// as an unavailable table, and any other exception still propagates.
    /// </summary>
    public bool CodeTabelBestaat(bool melden)
    {
        try
        {
            CodeDb.LeesCodeSoorten();
            return true;
        }
        catch (Exception ex) when (ex is InvalidOperationException or IOException)
        {
            if (melden)
            {
                BLogging.MeldingLoggen("De codetabel is niet beschikbaar: " + ex.Message);
            }

            return false;
        }
    }

    public string[] GeefCodeSoorten() => CodeDb.LeesCodeSoorten();

    public BCodeLijst GeefCodeLijst(string soort, bool opnieuwLezen)
    {
        // opnieuwLezen forces a fresh read that replaces the cached list, so earlier holders keep
        // the old object, which is no longer cached.
        if (opnieuwLezen || !m_Lijsten.TryGetValue(soort, out BCodeLijst lijst))
        {
            lijst = CodeDb.LeesCodeLijst(soort);
            m_Lijsten[soort] = lijst;
        }

        return lijst;
    }

    public void Opslaan(BCodeLijst lijst)
    {
        ICodeLijstDb db = CodeDb;
        // Entries from _Aantal up to _TotaalAantal are taken as removed and are deleted first,
        // counting down from the last.
        for (int i = lijst._TotaalAantal - 1; i >= lijst._Aantal; i--)
        {
            db.VerwijderCode(lijst[i]._Id, lijst._Soort);
        }

        foreach (BCode code in lijst)
        {
            switch (code._MutatieStatus)
            {
                case BewaarItemMutatieStatus.Nieuw:
                    // A new code gets the id that the database returns for it.
                    code._Id = db.ToevoegenCode(lijst._Soort, code._Categorie, code._Omschrijving, code._Code);
                    break;
                case BewaarItemMutatieStatus.Gewijzigd:
                    db.HerschrijfCode(code);
                    break;
            }
        }

        // This is reached only when every write above succeeded; an exception skips it and leaves
        // the marks in place.
        lijst.MutatiesVerwerkt();
    }

    public void Reset(BCodeLijst lijst) => m_Lijsten.Remove(lijst._Soort);

    public int ToevoegenCode(string soort, string categorie, string omschrijving, string code)
    {
        m_Lijsten.Remove(soort);
        return CodeDb.ToevoegenCode(soort, categorie, omschrijving, code);
    }

    public void HernoemCodeLijst(string soortOud, string soortNieuw)
    {
        CodeDb.HernoemCodeSoort(soortOud, soortNieuw);
        // Both names are dropped, since a cached list under either name no longer matches the
        // database.
        m_Lijsten.Remove(soortOud);
        m_Lijsten.Remove(soortNieuw);
    }

    public void VerwijderCodeLijst(string soort)
    {
        CodeDb.VerwijderCodeSoort(soort);
        m_Lijsten.Remove(soort);
    }
}
