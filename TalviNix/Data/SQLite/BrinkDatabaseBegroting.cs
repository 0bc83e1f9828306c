using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TalviNix.BL;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Exceptions;
using TalviNix.Data.SQLite.Extensions;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Ixtavo.FileLocking.Interfaces;
using FileLocking = Ixtavo.FileLocking;
using LazyProxy.ServiceProvider;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite;

/// <summary>
/// One cost-estimate database kept as a single SQLite file at Location/DatabaseName, with an
/// optional single-user file lock held while it is open for writing.
/// </summary>
public class BrinkDatabaseBegroting : IBrinkDatabaseBegroting
{
    #region ========== Fields ==========

    /// <summary>
    /// Applied only once, right after a new file has been created and migrated; existing files keep
    /// the journal mode they already have.
    /// </summary>
    private const string JournalMode = "MEMORY";

    private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();
    private readonly IFileLockProvider _fileLockProvider = IoC.Resolve<IDelegatingLockProvider>();
    private readonly IFileAvailabilityCache _cachedFileAvailabilities = IoC.Resolve<IFileAvailabilityCache>(BrinkDatabaseType.FileBased);
    private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly ILogger<BrinkDatabaseBegroting> _logger = IoC.ResolveLogger<BrinkDatabaseBegroting>();

    private string? _name;
    private bool _alleenLezen;

    #endregion

    #region ========== Properties ==========

    public BegrotingDbContext? Context { get; set; }

    public string DatabaseName
    {
        // The null-forgiving access hides an unset name; FilePath still copes with null because it
        // falls back to an empty string.
        get => _name!;
        set => _name = value;
    }

    public BrinkDatabaseType _DatabaseType => BrinkDatabaseType.FileBased;

    public string? Location { get; set; }

    public bool _InDirectory => false;

    public bool _SingleFile => true;

    public bool _AlleenLezen => _alleenLezen;

    public bool _OnServer => false;

    public string _Locatie => Location ?? string.Empty;

    /// <summary>
    /// With both parts null this yields an empty string, which Open and ReadDatabaseAvailablity
    /// treat as "no database".
    /// </summary>
    private string FilePath => Path.Combine(Location ?? string.Empty, DatabaseName ?? string.Empty);

    #endregion

    #region ========== Public Methods - IBrinkDatabase ==========

    public bool Bestaat() => File.Exists(FilePath);

    /// <summary>
    /// Both arguments are ignored, because the whole database is one file.
    /// </summary>
    public bool Bestaat(string tableName, string database) => File.Exists(FilePath);

    /// <summary>
    /// This checks the context type for a property with that name, not the file on disk, so it
    /// works without opening the database.
    /// </summary>
    public bool Bestaat(string tableName) => TableExists(tableName);

    public void Verplaatsen(string newLocation, string newName, bool overwrite)
    {
        if (string.IsNullOrEmpty(newLocation))
        {
            throw new ArgumentNullException(nameof(newLocation));
        }

        if (string.IsNullOrEmpty(newName))
        {
            throw new ArgumentNullException(nameof(newName));
        }

        if (!Bestaat())
        {
            throw new DatabaseBestaatNietException();
        }

        if (!Directory.Exists(newLocation))
        {
            throw new DatabaseLocatieGeenDirException();
        }

        // The new name is given without an extension; the current file's extension is kept.
        // Example: "a.bgr" moved as "b" becomes "b.bgr".
        var fileName = newName + Path.GetExtension(DatabaseName);
        var newFilePath = Path.Combine(newLocation, fileName);

        // The paths are compared as exact strings, so a difference only in case still counts as a
        // move.
        if (FilePath == newFilePath)
        {
            return;
        }

        var newFile = new FileInfo(newFilePath);
        if (newFile.Exists)
        {
            if (overwrite)
            {
                // The target is deleted before the move because File.Move is called without
                // overwrite and would throw on an existing file.
                File.Delete(newFilePath);
            }
            else
            {
                throw new BestandBestaatReedsException();
            }
        }
        else
        {
            // This branch checks the current Location, not newLocation. newLocation was already
            // confirmed to exist above.
            if (!Directory.Exists(Location))
            {
                Directory.CreateDirectory(newLocation);
            }
        }

        // The open Context is neither closed nor repointed, so Location and DatabaseName still
        // refer to the old path after the move.
        File.Move(FilePath, newFilePath);
    }

    public void ZetLocatie(string location)
    {
        // Splits a full file path: "C:\x\a.bgr" gives Location "C:\x" and DatabaseName "a.bgr".
        Location = Path.GetDirectoryName(location);
        DatabaseName = Path.GetFileName(location);
    }

    public bool Opslaan(bool sluiten)
    {
        var retval = false;
        try
        {
            // Pending changes are traced before saving so that a failed save can be matched
            // against the logged state.
            Context?.ChangeTracker.LogTrace(_logger);
            Context?.SaveChanges();

            retval = true;
        }
        catch (Exception dbe)
        {
            Context?.ChangeTracker.LogError(_logger, dbe);
            // Walks the whole InnerException chain, because SQLite and EF Core wrap the actual
            // cause one or more levels deep.
            for (var fouten = dbe; fouten.InnerException is not null; fouten = fouten.InnerException)
            {
                _logger.LogError(fouten.InnerException, "{message}", fouten.InnerException.Message);
            }

            throw;
        }
        finally
        {
            // Closes only after a successful save. On failure the exception is rethrown and the
            // context stays open, so the unsaved changes are not lost.
            if (sluiten & retval)
            {
                Sluiten();
            }
        }

        return retval;
    }

    public void Sluiten()
    {
        if (!IsOpen())
        {
            return;
        }

        // The lock is released only in write mode, because read-only opens never take it.
        _asyncHelper.RunSync(() => Sluiten(!_AlleenLezen));
    }

    private async Task Sluiten(bool clearLock)
    {
        if (clearLock)
        {
            // The lock is released before the context is disposed.
            await RemoveSingleUserBegrotingsLock();
        }

        if (Context is not null)
        {
            // Context is reset to null because IsOpen and Open test for null.
            Context.Dispose();
            Context = null;
        }
    }

    public string GeefParentLocatie() => Location is null ? string.Empty : Directory.GetParent(Location)?.FullName ?? string.Empty;

    public void Openen()
    {
        // The lock is taken only when not read-only. Read-only state must be set through
        // ZetAlleenLezen before opening.
        _asyncHelper.RunSync(() => Open(!_AlleenLezen));
    }

    private async Task Open(bool setLock)
    {
        // Opening a second time is a no-op, which keeps the existing context and lock.
        if (Context is not null)
        {
            return;
        }

        if (string.IsNullOrEmpty(FilePath))
        {
            throw new DatabaseBestaatNietException("Datasource =" + FilePath);
        }

        // canCreate is true, so opening a file that has gone missing in write mode creates a new,
        // empty estimate file.
        await CreateDatabase(FilePath, _AlleenLezen, true);
        if (setLock)
        {
            await SetSingleUserBegrotingsLock();
        }
    }

    private string GetConnectionString(string filePath, bool isReadonly, bool canCreate)
    {
        // default is ReadWriteCreate
        var mode = isReadonly ? SqliteOpenMode.ReadOnly : canCreate ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite;
        // With pooling off, disposing the context really closes the file handle, so the file can
        // be moved or deleted afterwards.
        return new SqliteConnectionStringBuilder
        {
            Mode = mode,
            Cache = SqliteCacheMode.Private,
            DataSource = filePath,
            Pooling = false,
        }.ToString();
    }

    public void Openen(string tabel)
    {
        // The table name is ignored, and the lock is requested even when _alleenLezen is set.
        // SetSingleUserBegrotingsLock then skips it.
        _asyncHelper.RunSync(() => Open(true));
    }

    /// <summary>
    /// Two instances are equal only if both are SQLite estimates with the same location and the
    /// same file name, ignoring case.
    /// </summary>
    public bool IsGelijk(IBrinkDatabase? brinkDatabase) =>
        Location is not null
        && brinkDatabase?.Location is not null
        && brinkDatabase is IBrinkDatabaseBegroting brinkBegroting
        && string.Compare(Location, brinkBegroting.Location, StringComparison.CurrentCultureIgnoreCase) == 0
        && string.Compare(DatabaseName, brinkBegroting.DatabaseName, StringComparison.CurrentCultureIgnoreCase) == 0;

    public bool IsOpen() => Context is not null;

    public IDatabaseHeader? LeesHeader()
    {
        return null;
    }

    public void ResetFileheader()
    {
    }

    public void SchrijfHeader(IDatabaseHeader databaseHeader)
    {
    }

    public bool MistHeader()
    {
        return false;
    }

    public void SetLockRequired(bool required)
    {
    }

    public DateTime LaatstGewijzigd() => File.GetLastWriteTime(FilePath);

    public OpenDatabase OpenDatabase(bool alleenLezen)
    {
        if (!IsOpen())
        {
            // Read-only state can change only while closed. If the database is already open, the
            // requested mode is ignored.
            ZetAlleenLezen(alleenLezen);

            Openen();
        }
        // The second argument is true when a lock is expected, that is, in write mode.
        return new OpenDatabase(this, !alleenLezen); // locRequired
    }

    public void GeopendKopieren(string tempDir, string tempNaam, bool canOverride)
    {
        throw new NotSupportedException();
    }

    public void Kopieren(string parentDir, string bgrNaam, bool canOverride)
    {
        if (string.IsNullOrEmpty(Location) || string.IsNullOrEmpty(DatabaseName))
        {
            throw new DatabaseBestaatNietException();
        }

        if (string.IsNullOrEmpty(parentDir))
        {
            parentDir = Location;
        }

        if (!Bestaat())
        {
            throw new DatabaseBestaatNietException();
        }

        // Kopieren naar dezelfde locatie met NAAR dezelfde naam?? dan niets doen
        if (string.CompareOrdinal(parentDir, Location) == 0 && string.CompareOrdinal(Path.GetFileNameWithoutExtension(_name), bgrNaam) == 0)
        {
            return;
        }

        var filePath = Path.Combine(parentDir, bgrNaam + Path.GetExtension(_name));

        // This check exists for the exception type; CopyTo would throw its own IOException
        // otherwise.
        if (File.Exists(filePath) && !canOverride)
        {
            throw new BestandBestaatReedsException();
        }

        var fileInfo = new FileInfo(Path.Combine(Location, DatabaseName));
        fileInfo.CopyTo(filePath, canOverride);
    }

    public void WijzigLocatie(string newLocationPath)
    {
        // The database is closed first, so the context and lock never refer to a location that is
        // no longer current.
        Sluiten();

        if (!Directory.Exists(newLocationPath))
        {
            throw new DirectoryBestaatNietException(newLocationPath);
        }

        Location = newLocationPath;
    }

    public void ZetAlleenLezen(bool alleenLezen)
    {
        // Closing first makes the new mode take effect on the next Openen, including taking or
        // skipping the lock.
        if (IsOpen())
        {
            Sluiten();
        }

        _alleenLezen = alleenLezen;
    }

    public void ResetDbStatus()
    {
    }

    public void Hernoemen(string newName, bool canOverride)
    {
        var fileInfo = new FileInfo(FilePath);
        // Kijk eerst of de bestandsnamen identiek zijn

        // Als dat zo is, dan niets doen
        if (fileInfo.Name == newName + fileInfo.Extension)
        {
            return;
        }

        // Nieuwe bestandsnaam bepalen
        var newFilePath = Path.Combine(Location ?? string.Empty, newName + Path.GetExtension(DatabaseName));
        if (File.Exists(newFilePath))
        {
            if (canOverride)
            {
                File.Delete(newFilePath);
            }
            else
            {
                throw new BestandBestaatReedsException();
            }
        }

        // The file is moved before the estimate record is renamed. If the file is open, Windows
        // will refuse the move.
        fileInfo.MoveTo(newFilePath);
        // Clears read-only so that HernoemBegroting can open the file for writing.
        fileInfo.IsReadOnly = false;
        Location = Path.GetDirectoryName(newFilePath);
        DatabaseName = Path.GetFileName(newFilePath);

        HernoemBegroting(newName);
    }

    public void HernoemBegroting(string newName)
    {
        // Remembers the earlier state so that the database is closed again only if this method
        // opened it.
        var isOpen = IsOpen();
        // This switches to write mode even if the caller opened the database read-only, and
        // closing takes effect here.
        ZetAlleenLezen(false);
        if (!IsOpen())
        {
            Openen();
        }

        // Assumes the file holds exactly one estimate record. Creation adds one if the table is
        // empty.
        Context!.Begrotingen.First().Naam = newName;
        Opslaan(!isOpen); // sluiten indien nog niet open
    }

    public void Verwijderen()
    {
        if (string.IsNullOrEmpty(Location) || string.IsNullOrEmpty(DatabaseName))
        {
            throw new DatabaseBestaatNietException(FilePath);
        }
        if (IsOpen())
        {
            // Deleting while open would fail on the file handle held by the unpooled connection.
            throw new DatabaseOpenException(FilePath);
        }
        File.Delete(FilePath);
    }

    public bool GewijzigdTov(DateTime dateTime)
    {
        throw new NotSupportedException();
    }

    public void Aanmaken()
    {
        _asyncHelper.RunSync(() => CreateDatabase(FilePath, false, true));
    }

    private async Task CreateDatabase(string filePath, bool isReadonly, bool canCreate)
    {
        // Checked before the connection can create the file, because afterwards the file always
        // exists.
        var isNewDatabase = !File.Exists(filePath);

        var optionsBuilder = new DbContextOptionsBuilder<BegrotingDbContext>();
        // Uses the FilePath property rather than the filePath parameter; all current callers pass
        // FilePath.
        var connectionString = GetConnectionString(FilePath, isReadonly, canCreate);
        optionsBuilder.UseSqlite(connectionString);

        try
        {
            optionsBuilder.EnableSensitiveDataLogging(_lanraVan.EnableSensitiveDataLogging.Value ?? false);

            Context = new BegrotingDbContext(optionsBuilder.Options);

            // A file migrated by a newer program version has migrations this build does not know.
            // Opening it would risk downgrading it, so it is refused.
            if (DatabaseHasUnknownMigrations())
            {
                _logger.LogInformation("Onbekende versie - bestand {File} kan niet worden geopend", filePath);
                Context.Dispose();
                Context = null;
                throw new OnbekendeVersieException();
            }

            // Read-only opens skip migration and seeding, so an older file opened read-only keeps
            // its old schema.
            if (isReadonly == false) // i.e. can write
                                     // mode is create
            {
                Context.Database.Migrate();

                if (isNewDatabase)
                {
                    /*
                     From https://www.sqlite.org/pragma.html#pragma_journal_mode
                   
                    Possible settings for journal_mode are "DELETE", "TRUNCATE", "PERSIST",
                    "MEMORY" and “OFF”, corresponding to one of the SQLite rollback journal
                    modes described above, or "WAL" for the persistent WAL mode, or "OFF"
                    to disable journaling. These are the same journaling mode strings that
                    can also be used in SQLite ATTACH statements. As of SQLite version
                    3.7.10 ("WAL" support was added in 3.7.0), the default journal mode
                    is DELETE. See the documentation on the journal modes for additional 
                    information about the available modes.

                    The RETURN data values are the journal mode setting after the invocation
                    of the PRAGMA statement. Normally this will be the value requested, however
                    if the journal mode could not be changed from its original setting
                    (because of database locks or corruption) then the original journal
                    mode value might be returned. Cases where the journal mode might not be
                    changed to the requested value include:
                    - Attempting to switch into or out of WAL mode if the database is an in-memory database.
                    - Attempting to switch from WAL mode back to some other mode if there are other
                      database connections using the database and one or more of those connections
                      are in the middle of a transaction.
                    - Attempting to switch from OFF mode to any other mode is always a no-op that returns OFF
                      because of the strong encouragement in the SQLite documentation to never change
                      journal_mode to OFF since doing so can result in a corrupt database file.

                    Note that "journal_mode" refers to a specific database. Each database has
                    its own journaling mode. An RDBMS might employ multiple database connections.
                    Each can be configured with a different default journaling mode.
                      
                    https://www.sqlite.org/wal.html
                    Advantages of WAL Mode
                    --When WAL is enabled, writers do not block readers. Writers do not interfere with readers
                      at all. Readers can always read the database while another thread is writing.
                     And readers can always read during a checkpoint. No readers are blocked by a checkpoint.

                    --WAL fsyncs the database file less often, so it performs better, and is not as vulnerable
                      to power failures that occur in the middle of the fsync. In other words, transactions
                      are more durable in WAL mode.
                     In some cases, this advantage can be used to run with synchronous=NORMAL instead of FULL,
                      resulting in faster transactions and commits while still retaining durability.
                     This also helps SAN and NFS users, as writes are less frequent and fsyncs often dominate
                      write time on those platforms.

                    Disadvantages of WAL Mode
                    --* All processes using a database must be on the same host computer; WAL does not
                      work over a network filesystem.
                    --* WAL does not work on databases located on Sun's NFS. If you have complied SQLite
                      with ENABLE_LOCKING_STYLE=1 on NFS, the WAL will work. However, if one process uses WAL
                      and another does not, the WAL process will not set LOCKING_STYLE=1 but will default to
                      LOCKING_STYLE=7 or whatever the default is for that platform and will thus be unable to
                      connect to the non-WAL processes.

                      And even if all processes are WAL processes, WAL might fail to work if one or more of
                      those processes were created using SQLite versions prior to 3.7.4. The locking strategy
                      changed as of 3.7.4 to make concurrent WAL work more reliable. Hence, WAL only works
                      if all processes are using SQLite version 3.7.4 or later. WAL only works on NFS if all
                      processes are using SQLite 3.7.5 or later.

                    --* WAL mode only works on databases attached to the process (a database connection).
                      WAL mode cannot be used with a read-only database. Practical consequences from
                      this limitation include the fact that a database cannot be placed into WAL mode if
                      read-only database, and WAL will not work for in-memory databases. One consequence
                      of WAL lacking support in-memory databases is that the various temporary databases
                      used by SQLite are also prevented from using WAL.

                    --* Transactions that involve changes against multiple ATTACH-ed databases are atomic
                      for each individual database, but are not atomic across all databases as a set.

                    https://sqlite.org/lockingv3.html
                    --* Writers do not block readers.
                    --* Readers do not block writers.
                    --* Read transactions can be started while a write transaction is pending.
                    --* Multiple readers and one writer can work at the same time.
                     All read transactions started before the write transaction started will continue
                     to see the old version of the database file.
                     When a write transaction finally commits,
                     any new read transactions will see the changes made by the write transaction.
                    --* The system still only permits one writer at a time.
                     If one process is writing, other processes must wait until the writer is finished
                     before starting their own write transactions.

                    --** Advantages ********************************************
                    -->> reading, writing data at the same time
                    ***********************************************************
                     
                    https://sqlite.org/fileformat2.html
                    Two separate rollback journal modes
                    In non-WAL mode, there are two separate journal modes to choose from:
                    "rollback priority journal" and "persist journal". The difference
                    between these two modes has to do with the way the rollback journal
                    is finalized, and can be important in situations where multiple
                    processes have the database open at the same time. These two journal modes
                    are called "journal_mode=truncate" and "journal_mode=persist" respectively
                    in the PRAGMA journal_mode statement.

                    https://www.sqlite.org/howtocorrupt.html
                    Deleting a hot rollback journal
                     -- Backup journal isn't deleted, but contents is filled with random content that can cause corruption
                     -- Furthermore, the database size is not restored, as described in How To Corrupt An SQLite Database File

                    https://www.sqlite.org/pragma.html#pragma_journal_mode
                    MEMORY: The MEMORY journaling mode stores the rollback journal in volatile RAM.
                     This saves disk I/O but at the expense of database safety and integrity.
                     If the application using SQLite crashes in the middle of a transaction when
                     the MEMORY journaling mode is set, then the database file will very likely go corrupt.

                     */
                    _ = Context.Database.ExecuteSqlRaw($"PRAGMA journal_mode={JournalMode}");
                }

                // Guarantees one estimate record, which HernoemBegroting relies on through
                // First().
                if (Context.Begrotingen.FirstOrDefault() is null)
                {
                    AddEmptyBegrotingToDatabaseFile(_name!).Gebruiker = string.Empty;

                    Context.SaveChanges();
                }
            }
        }
        catch (SqliteException exception) when (exception.SqliteErrorCode == 14)
        {
            _logger.LogError(exception, "SqliteException ErrorCode: 14, ConnectionString: {ConnectionString}", connectionString);
            throw;
        }
        catch (SqliteException exception) when (exception.SqliteErrorCode == 11)
        {
            _logger.LogError(exception, "SqliteException ErrorCode: 11, ConnectionString: {ConnectionString}", connectionString);

            throw new MalformedSqliteDatabaseException("Malformed Sqlite bestand", exception);
        }
    }

    private bool DatabaseHasUnknownMigrations()
    {
        var appliedMigrations = Context!.Database.GetAppliedMigrations();
        var definedMigrations = Context!.Database.GetMigrations();
        // True when the file has any applied migration missing from this build's list. Fewer
        // applied migrations are fine; they are migrated later.
        return appliedMigrations.Any(x => !definedMigrations.Contains(x));
    }

    /// <summary>
    /// A header/footer text is made in a temporary file: saved under a name, the layouts of its
    /// table take their place in the local database of the folder it is saved in; after the last
    /// one the temporary file goes.
    /// </summary>
    public void Positioneren(string pad, string naam, bool laatste)
    {
        var doel = (IBrinkDatabaseSQLite)IoC.Resolve<IBrinkDatabaseFactory>(_DatabaseType).CreateLocalDatabase(Path.GetDirectoryName(pad))!;
        doel.Openen();
        foreach (var opmaak in Context!.Opmaken.AsNoTracking().Where(o => o.TabelNaam == naam).ToList())
        {
            opmaak.OpmaakId = 0;
            doel.Opmaken.Add(opmaak);
        }

        doel.Opslaan(true);
        if (laatste)
        {
            // So the next new text gets the name "kopvoet" that its window renames again.
            Sluiten();
            Verwijderen();
        }
    }

    public BestandOpenenWelNietMogelijk KanOpenen(bool readCache)
    {
        if (!Bestaat())
        {
            return new BestandOpenenWelNietMogelijk { KanOpenen = false, Melding = Properties.DataResources.B0003 };
        }
        var retval = new BestandOpenenWelNietMogelijk();
        // With readCache set, the cached status may be stale; otherwise the lock provider is
        // queried.
        var availability = _asyncHelper.RunSync(() => ReadDatabaseAvailablity(readCache));
        if (availability is null)
        {
            retval.KanOpenen = false;
            retval.KanVrijgeven = false;
            return retval;
        }
        // The file can be opened only read-only when its availability depends on its open status
        // or when someone else has it open for reading.
        var alleenLezen = availability.LockStatus == FileLocking.FileAvailability.Status.AvailabilityDeterminedByOpenStatus || availability.LockStatus == FileLocking.FileAvailability.Status.NotAvailableOpenedForRead;

        // Release is offered only when availability depends on the open status.
        retval.KanVrijgeven = availability.LockStatus == FileLocking.FileAvailability.Status.AvailabilityDeterminedByOpenStatus;
        var status = _fileUtilities.GeefBestandStatus(FilePath, alleenLezen, out var melding);
        retval.Melding = melding;

        switch (status)
        {
            case EBestandStatus.Open:
                break;

            case EBestandStatus.OpenAlleenLezen:
                retval.AlleenLezen = true;
                break;

            // Any status other than Open or OpenAlleenLezen blocks opening, with the message from
            // GeefBestandStatus.
            default:
                retval.KanOpenen = false;
                break;
        }
        return retval;
    }

    public BestandOpenenWelNietMogelijk KanOpenen(bool readCache, string tabelNaam)
    {
        return KanOpenen(readCache);
    }

    /// <summary>
    /// This queries the database only when it is open; when closed it always answers false.
    /// </summary>
    public bool BestandOpzoeken(string documentName) => Context?.BegrotingDocumenten.Any(d => d.Naam == documentName) ?? false;

    public bool KentLosseBestanden()
    {
        throw new NotSupportedException();
    }

    public string[] GeefBestanden(string filter) => Context?.BegrotingDocumenten.Select(d => d.Naam).ToArray() ?? Array.Empty<string>();

    /// <summary>
    /// Kijkt of een bestand reeds als attachment in de database aanwezig is.
    /// </summary>
    public bool BestandToevoegen(string documentName)
    {
        // With no file yet there can be no duplicate document, so adding is allowed.
        if (!Bestaat())
        {
            return true;
        }

        // A file that exists but is closed gives false, so callers must open the database first.
        return Context?.BegrotingDocumenten.All(d => d.Naam != documentName) ?? false;
    }

    /// <summary>
    /// Kijkt of een bestand aanwezig is als attachment in de database.
    /// </summary>
    public bool BestandVerwijderen(string bestandNaam)
    {
        if (!Bestaat())
        {
            return false;
        }

        return Context?.BegrotingDocumenten.Any(d => d.Naam == bestandNaam) ?? false;
    }

    public void Init(string location, string name)
    {
        Location = location;
        DatabaseName = name;
    }

    public bool IsBeschikbaar(out string gebruiker)
    {
        var availability = _asyncHelper.RunSync(() => ReadDatabaseAvailablity(true));
        if (availability is null)
        {
            gebruiker = string.Empty;
            return false;
        }
        gebruiker = availability.UserName;
        // Available means free according to file attributes or only opened for reading by others;
        // the user name is returned either way.
        return availability.LockStatus == FileLocking.FileAvailability.Status.AvailabilityDeterminedByFileSystemAttributes || availability.LockStatus == FileLocking.FileAvailability.Status.AvailableOpenedForRead;
    }

    private async Task<FileLocking.FileAvailability?> ReadDatabaseAvailablity(bool readCache)
    {
        if (string.IsNullOrEmpty(FilePath))
        {
            return null;
        }

        if (readCache)
        {
            var availability = _cachedFileAvailabilities.GetFileAvailability(FilePath);
            return availability;
        }

        return await _fileLockProvider.GetFileAvailabilityAsync(FilePath, readCache);
    }

    private Begroting AddEmptyBegrotingToDatabaseFile(string name)
    {
        // The date is stored as text in the current culture's format.
        var begroting = new Begroting { Naam = name, Type = EBgrTpe.Traditioneel, Datum = DateTime.Now.ToString() };
        Context!.Begrotingen.Add(begroting);
        return begroting;
    }

    private bool TableExists(string tableName)
    {
        var dboContext = typeof(BegrotingDbContext).GetProperties().ToList();

        return dboContext.Any(p => p.Name == tableName);
    }

    public void Dispose()
    {
        Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Context?.Dispose();
            Context = null;
        }
    }
    #endregion

    #region ========== Interface IBrinkDatabaseBegroting ==========

    public void MarkeerAlsAlleenLezen(bool alleenLezen)
    {
        _alleenLezen = alleenLezen;
    }

    #endregion

    #region ========== SingleUser Access ==========

    private async Task SetSingleUserBegrotingsLock()
    {
        if (!_AlleenLezen)
        {
            // The result of the acquire attempt is ignored, so opening goes on even when another
            // user holds the lock.
            await _fileLockProvider.TryAcquireLockAsync(FilePath);
        }
    }

    private async Task<bool> RemoveSingleUserBegrotingsLock()
    {
        // Releases only a lock this process holds, so closing never removes another user's lock.
        if (_AlleenLezen || !await _fileLockProvider.IsLockedByCurrentProcessAsync(FilePath))
        {
            return false;
        }
        await _fileLockProvider.ReleaseLockAsync(FilePath);
        return true;
    }

    /// <summary>
    /// This releases without checking ownership, unlike RemoveSingleUserBegrotingsLock.
    /// </summary>
    public Task<bool> Vrijgeven() => _fileLockProvider.ReleaseLockAsync(FilePath);

    public Task FileLockVerversenAsync() => _fileLockProvider.RefreshLockAsync(FilePath);

    #endregion

    #region ========== IBrinkDatabaseMeetstaat ==========

    /// <summary>
    /// These throw a NullReferenceException unless the database is open.
    /// </summary>
    public DbSet<MeetstaatModel> MeetstaatModellen => Context!.MeetstaatModellen;
    public DbSet<MeetstaatModelVariabele> MeetstaatModelVariabelen => Context!.MeetstaatModelVariabelen;
    public DbSet<MeetstaatModelKolom> MeetstaatModelKolommen => Context!.MeetstaatModelKolommen;
    public DbSet<MeetstaatOpmaak> MeetstaatOpmaken => Context!.MeetstaatOpmaken;
    public DbSet<Opmaak> Opmaken => Context!.Opmaken;

    #endregion
}
