/*
 * Builds BegrotingDbSQLite wrappers, exposed as IBegrotingDb, over SQLite-backed IBrinkDatabase
 * instances stored as .xtb files. An existing database that implements IBrinkDatabaseBegroting is
 * either wrapped directly with a name and map id or looked up by document id. Alternatively, a new
 * file is placed in a directory under a unique name and then loaded through LeesBegroting, which
 * yields null when loading fails. GeefBegrotingen scans a directory, opens each matching file
 * read-only, loads it, and closes it again before returning the loaded estimates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Extensions;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite
{
    public class BegrotingDbFactorySQLite : IBegrotingDbFactory
    {
        /// <summary>
        /// Appended to the estimate name when a new file is created, and passed as the extension
        /// filter when a directory is scanned.
        /// </summary>
        public const string Extensie = ".xtb";
        public bool _sSQLAutoOpslaan { get; set; }

        private readonly ILogger<BegrotingDbFactorySQLite> _logger = IoC.ResolveLogger<BegrotingDbFactorySQLite>();

        public IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, string location, string name, bool readOnly)
        {
            IBegrotingDb result = null;
            if (brinkDatabase is IBrinkDatabaseBegroting brinkDatabaseBegroting)
            {
                result = new BegrotingDbSQLite(brinkDatabaseBegroting, 0, name, readOnly);
            }

            return result;
        }

        public IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, int docId, bool readOnly)
        {
            IBegrotingDb result = null;
            if (brinkDatabase is IBrinkDatabaseBegroting brinkDatabaseBegroting)
            {
                // When Context is null, the lookup yields null and the method returns null, just
                // as when no row has that BegrotingId; otherwise the row's MapId and Naam are
                // passed to the wrapper.
                var begroting = brinkDatabaseBegroting.Context?.Begrotingen.FirstOrDefault(b => b.BegrotingId == docId);
                if (begroting == null) return null;

                var mapId = begroting.MapId;
                result = new BegrotingDbSQLite(brinkDatabaseBegroting, mapId, begroting.Naam, readOnly);
            }

            return result;
        }

        public IBegrotingDb MaakBegroting(IBegroting begrotingBl, string parentDir)
        {
            IBrinkDatabase brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.FileBased).CreateBrinkDatabase(parentDir, false);

            // A direct cast, so an InvalidCastException is thrown if the resolved factory returns
            // a database that does not implement IBrinkDatabaseBegroting.
            var brinkDatabaseBegroting = (IBrinkDatabaseBegroting)brinkDatabase;

            // Check if filename already exist, if so alter it.
            var fi = new FileInfo(Path.Combine(parentDir, begrotingBl._Naam + Extensie)).MakeNameUnique();
            var uniqueName = fi.FullName;

            // Zet de locatie van de nieuwe begroting
            brinkDatabaseBegroting.ZetLocatie(uniqueName);
            // The final name is taken from the unique file name without its extension, so
            // "Plan.xtb" gives "Plan". It is written to both the database and begrotingBl so that
            // the file, the database and the business object agree.
            var begrotingsNaam = Path.GetFileNameWithoutExtension(fi.Name);
            brinkDatabaseBegroting.HernoemBegroting(begrotingsNaam);
            begrotingBl._Naam = begrotingsNaam;

            // Delegates to the overload below, which loads the estimate and returns null if that
            // fails.
            return MaakBegroting(brinkDatabase, begrotingBl);
        }

        public IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, IBegroting begrotingBl)
        {
            if (!(brinkDatabase is IBrinkDatabaseBegroting brinkDatabaseBegroting)) return null;

            var result = new BegrotingDbSQLite(brinkDatabaseBegroting, begrotingBl);
            // A false result is logged with the location and database name combined, with null
            // parts replaced by empty strings so Path.Combine gets no null. Null is returned
            // rather than a partly loaded object.
            var success = result.LeesBegroting();
            if (!success)
            {
                _logger.LogInformation("De database met de locatie {Locatie} kan niet geopend worden.", Path.Combine(brinkDatabaseBegroting._Locatie ?? string.Empty, brinkDatabaseBegroting.DatabaseName ?? string.Empty));
                return null;
            }

            return result;
        }

        /// <summary>
        /// Follows the same steps as the previous overload, but any exception thrown by the
        /// constructor or by LeesBegroting is logged with its message and turned into a null
        /// return.
        /// </summary>
        public IBegrotingDb MaakBegrotingNoException(IBrinkDatabase brinkDatabase, IBegroting begrotingBl)
        {
            try
            {
                if (!(brinkDatabase is IBrinkDatabaseBegroting brinkDatabaseBegroting)) return null;

                var result = new BegrotingDbSQLite(brinkDatabaseBegroting, begrotingBl);
                var success = result.LeesBegroting();
                if (!success)
                {
                    _logger.LogInformation("De database met de locatie {Locatie} kan niet geopend worden.", Path.Combine(brinkDatabaseBegroting._Locatie ?? string.Empty, brinkDatabaseBegroting.DatabaseName ?? string.Empty));
                    return null;
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogInformation("{Method} failed: {Message}", nameof(MaakBegrotingNoException), ex.Message);
            }

            return null;
        }

        public bool BestaatBegroting(IBrinkDatabase brinkDatabase, string mapnaam, string bgrnaam)
        {
            throw new System.NotImplementedException();
        }

        public List<IBegrotingDb> LeesProjectBegrotingen(IBrinkDatabase brinkDatabase, string pad)
        {
            throw new System.NotImplementedException();
        }

        public bool ProjectBegrotingenMetLegeElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom)
        {
            throw new System.NotImplementedException();
        }

        public bool ProjectBegrotingenMetDubbeleElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom)
        {
            throw new System.NotImplementedException();
        }

        public int ZoekBegroting(int mapid, string bgrNaam)
        {
            return -1;
        }

        public IList<IBegrotingDb> LeesBegrotingen(IBrinkDatabase brinkDatabase, string directory)
        {
            throw new System.NotImplementedException();
        }

        public IList<string> GeefBegrotingen(int mapId)
        {
            throw new System.NotImplementedException();
        }

        public IList<IBegrotingDb> GeefBegrotingen(string directory, string wildcard)
        {
            IList<IBrinkDatabase> brinkDatabases = IoC.Resolve<IBrinkDatabaseFactory>(ConfiguratieHelper.DefaultDatabaseType).CreateBrinkDatabases(directory, wildcard, BegrotingDbFactorySQLite.Extensie, true);

            var begrotingenLst = new List<IBegrotingDb>();

            // Walks the list from the last entry to the first; the Reverse at the end restores the
            // order of brinkDatabases, minus the entries that were skipped.
            for (int i = brinkDatabases.Count - 1; i >= 0; i--)
            {
                IBegrotingDb begroting = null;
                var brinkDatabase = brinkDatabases[i];
                if (begroting == null)
                {
                    try
                    {
                        // The read-only flag is set before opening. The finally block closes the
                        // database and clears the flag whether loading succeeds, returns null, or
                        // is skipped through continue, so each returned estimate wraps a closed
                        // database.
                        brinkDatabase.ZetAlleenLezen(true);
                        brinkDatabase.Openen();
                        // Null is passed as the business object to the wrapper.
                        begroting = MaakBegroting(brinkDatabase, null);
                    }
                    catch (OnbekendeVersieException)
                    {
                        // Files with an unknown version are skipped silently, DbException is
                        // logged and skipped, and any other exception propagates after the finally
                        // block has run.
                        continue;
                    }
                    catch (DbException ex)
                    {
                        _logger?.LogError(ex, "{Message}", ex);
                        continue;
                    }
                    finally
                    {
                        brinkDatabase.Sluiten();
                        brinkDatabase.ZetAlleenLezen(false);
                    }
                }

                // A null result from MaakBegroting, meaning LeesBegroting returned false, also
                // leaves this file out of the list.
                if (begroting != null)
                {
                    begrotingenLst.Add(begroting);
                }
            }

            begrotingenLst.Reverse();
            return begrotingenLst;
        }
    }
}
