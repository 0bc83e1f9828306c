/*
 * Opens budgets from a location through the factories registered for the configured database type.
 * Read-only budgets are kept in a static, case-insensitive collection that all instances share. A
 * read-only request looks there under lock first; on a miss the budget is opened, read, closed
 * again and, if it is read-only, stored for later callers. The other methods pass straight through
 * to the budget factory, and VerwijderRefBgrUitRefBgrCollectie takes an entry out again.
 */
using System.IO;
using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Opent begrotingen bij hun locatie in de opslag van het ingestelde databasetype. Begrotingen die
/// alleen gelezen worden (referenties, prijzenboeken) staan in de referentiecollectie en worden
/// gedeeld tot ze eruit verwijderd worden.
/// </summary>
public class BegrotingFactory : IBegrotingFactory
{
    /// <summary>
    /// Keyed by location without regard to case, so locations that differ only in case share one
    /// instance; every access goes through s_Slot.
    /// </summary>
    private static readonly Dictionary<string, IBegrotingDb> s_RefBgrCollectie = new(StringComparer.OrdinalIgnoreCase);
    private static readonly object s_Slot = new();

    public IBegrotingDb? GeefBegrotingNoException(string locatie, bool alleenLezen, out string? melding)
    {
        melding = null;
        // An empty location gives null without a message.
        if (string.IsNullOrEmpty(locatie))
        {
            return null;
        }

        if (alleenLezen)
        {
            // Only read-only requests use a shared instance; writable requests always get a
            // freshly opened budget.
            lock (s_Slot)
            {
                if (s_RefBgrCollectie.TryGetValue(locatie, out var gedeeld))
                {
                    return gedeeld;
                }
            }
        }

        try
        {
            var databaseType = ConfiguratieHelper.DefaultDatabaseType;
            // For SQL Server no location is passed to the database, and the map name is derived
            // from the location instead; file-based types get the location and an openability
            // check.
            bool sqlServer = databaseType == BrinkDatabaseType.MicrosoftSqlServer;
            IBrinkDatabase brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(databaseType).CreateBrinkDatabase(sqlServer ? null : locatie);
            if (!sqlServer)
            {
                var kanOpenen = brinkDatabase.KanOpenen(true);
                // A null check result raises no objection; only an explicit refusal stops here,
                // with its message.
                if (kanOpenen != null && !kanOpenen.KanOpenen)
                {
                    melding = kanOpenen.Melding;
                    return null;
                }

                // Opened read-only when the caller asks for it or when the check only allows
                // reading.
                brinkDatabase.ZetAlleenLezen(alleenLezen || (kanOpenen?.AlleenLezen ?? false));
            }

            string map = sqlServer ? IoC.Resolve<IFileUtilities>().GeefMapNaam(locatie, true) : Path.GetDirectoryName(locatie) ?? string.Empty;
            string naam = Path.GetFileNameWithoutExtension(locatie);
            IBegrotingDb? begrotingDb = IoC.Resolve<IBegrotingDbFactory>(databaseType).MaakBegroting(brinkDatabase, map, naam, alleenLezen);
            // A budget that cannot be created or read gives null without a message.
            if (begrotingDb == null || !begrotingDb.LeesBegroting())
            {
                return null;
            }

            // Read and closed again (with its lock released): whoever works on it opens it again.
            begrotingDb.Sluiten();

            if (alleenLezen)
            {
                lock (s_Slot)
                {
                    // The indexer replaces any entry already stored for this location.
                    s_RefBgrCollectie[locatie] = begrotingDb;
                }
            }

            return begrotingDb;
        }
        catch (Exception ex)
        {
            // Any failure while opening becomes the message and a null result, so no exception
            // leaves this method.
            melding = ex.Message;
            return null;
        }
    }

    public IList<IBegrotingDb> GeefBegrotingen(string directory, string wildcard)
    {
        return IoC.Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType).GeefBegrotingen(directory, wildcard);
    }

    public IList<IBegrotingDb> GeefProjectBegrotingen(string directory)
    {
        var databaseType = ConfiguratieHelper.DefaultDatabaseType;
        IBrinkDatabase brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(databaseType).CreateBrinkDatabase(null);
        return IoC.Resolve<IBegrotingDbFactory>(databaseType).LeesProjectBegrotingen(brinkDatabase, directory);
    }

    public bool ProjectBegrotingenMetLegeElementCodes(int prjId, BBegrotingsRegel.EGegeven codeKolom)
    {
        var databaseType = ConfiguratieHelper.DefaultDatabaseType;
        IBrinkDatabase brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(databaseType).CreateBrinkDatabase(null);
        return IoC.Resolve<IBegrotingDbFactory>(databaseType).ProjectBegrotingenMetLegeElementCodes(brinkDatabase, prjId, codeKolom);
    }

    public int ZoekBegroting(int mapId, string bgrNaam)
    {
        return IoC.Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType).ZoekBegroting(mapId, bgrNaam);
    }

    /// <summary>
    /// Haalt een gedeelde referentiebegroting uit de collectie, bijvoorbeeld omdat het bestand
    /// verplaatst of verwijderd wordt; met sluiten wordt ze ook gesloten.
    /// </summary>
    public static void VerwijderRefBgrUitRefBgrCollectie(string locatie, bool sluiten = true)
    {
        IBegrotingDb? begrotingDb;
        // The entry is removed under the lock, but closed after the lock is released, so other
        // callers do not wait for Sluiten.
        lock (s_Slot)
        {
            if (!s_RefBgrCollectie.TryGetValue(locatie, out begrotingDb))
            {
                return;
            }

            s_RefBgrCollectie.Remove(locatie);
        }

        if (sluiten)
        {
            begrotingDb.Sluiten();
        }
    }
}
