/*
 * Builds database objects for the SQLite store in three ways: one from a full file path, a list
 * from the matching files in a folder, or the shared local database set up for a folder. A file
 * path is split into its folder and file name before these are handed to the resolved database
 * object. An I/O or access error while listing a folder is logged and shown to the user in a
 * message window, and the list gathered up to that point is returned.
 */
using System.Collections.Generic;
using System.IO;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite;

public class BrinkDatabaseFactorySQLite : IBrinkDatabaseFactory
{
    private readonly IMeldingVenster _meldingVenster = IoC.Resolve<IMeldingVenster>();
    private readonly ILogger<BrinkDatabaseFactorySQLite> _logger = IoC.ResolveLogger<BrinkDatabaseFactorySQLite>();
    private readonly IBrinkDatabaseLocal _brinkDatabaseLocal = IoC.Resolve<IBrinkDatabaseLocal>();

    private const string DefaultName = "Default";

    public BrinkDatabaseType Type => BrinkDatabaseType.FileBased;

    public IBrinkDatabase CreateBrinkDatabase(string location, bool zipFormat)
    {
        // A path like "C:\data\x.bgr" gives the name "x.bgr" and the location "C:\data".
        var name = Path.GetFileName(location) ?? DefaultName;
        location = Path.GetDirectoryName(location);

        var database = IoC.Resolve<IBrinkDatabaseBegroting>();
        database.Init(location!, name);

        return database;
    }

    public IList<IBrinkDatabase> CreateBrinkDatabases(string directory, string wildcard, string extensie, bool zipFormat)
    {
        IList<IBrinkDatabase> retval = new List<IBrinkDatabase>();
        try
        {
            if (!Directory.Exists(directory))
            {
                throw new DirectoryBestaatNietException($"Directory {directory} bestaat niet");
            }
            // The search pattern is the wildcard followed by the extension, so "*" and ".bgr" give
            // "*.bgr".
            var bestandsLijst = Directory.GetFiles(directory.SanitizePath(), wildcard + extensie);
            foreach (var bestand in bestandsLijst)
            {
                var brinkDatabase = IoC.Resolve<IBrinkDatabaseBegroting>();
                brinkDatabase.DatabaseName = Path.GetFileName(bestand);
                brinkDatabase.Location = Path.GetDirectoryName(bestand);
                // A file is added only if it still exists at the combined path when checked.
                if (brinkDatabase.Bestaat())
                {
                    retval.Add(brinkDatabase);
                }
            }
        }
        catch (System.Exception e) when (e is IOException or System.UnauthorizedAccessException)
        {
            _logger.LogExceptionWithMessage(e);
            GeenToegangMelding(directory);
        }
        return retval;
    }

    /// <summary>
    /// The same injected instance is returned on every call and is re-initialised for the given
    /// folder, so all callers share it.
    /// </summary>
    public IBrinkDatabase? CreateLocalDatabase(string location)
    {
        _brinkDatabaseLocal.Init(location);
        return _brinkDatabaseLocal;
    }

    private void GeenToegangMelding(string map)
    {
        var msg = string.Format(Properties.DataResources.B0083110, map);
        _meldingVenster.ToonMelding(msg);
    }
}
