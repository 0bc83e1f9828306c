/*
 * Opens a single SQLite file as a database through Entity Framework Core, with the file path, lock
 * and update signal all supplied by the location manager. Init sets the location; Openen or
 * OpenDatabase then applies any pending migrations once per instance and creates a LocalDbContext,
 * which is kept in Context while an access lock is held. Opslaan and the image methods write
 * through that context, and Opslaan and migration call StartUpdateFile on the location manager
 * after writing. Sluiten and Dispose release the context and the lock. The read-only flag only
 * takes effect at open time, so ZetAlleenLezen closes and reopens to apply it.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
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

namespace TalviNix.Data.SQLite;

public class BrinkDatabaseLocal : IBrinkDatabaseLocal, IBrinkDatabaseSQLite
{
    private const string JournalMode = "MEMORY";

    private readonly ILogger<BrinkDatabaseLocal> _logger = IoC.ResolveLogger<BrinkDatabaseLocal>();
    private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();

    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

    private readonly ILanraVan
        _lanraVan = IoC.Resolve<ILanraVan>();

    private readonly ILocalDatabaseLocationManager _localDatabaseLocationManager =
        IoC.Resolve<ILocalDatabaseLocationManager>();

    /// <summary>
    /// Taken in CreateDatabase just before the context is built and held for the context's
    /// lifetime. It is released by SluitenAsync, by Dispose, or in CreateDatabase's finally block
    /// when no context came into being.
    /// </summary>
    private IDisposable? _accessLock;
    /// <summary>
    /// Set only after a migration check succeeds and never reset, including when Location changes,
    /// so migrations run at most once per instance.
    /// </summary>
    private bool _isMigrated;

    public BrinkDatabaseType _DatabaseType => BrinkDatabaseType.FileBased;

    /// <summary>
    /// Null means closed; IsOpen and every data method test this instead of keeping a separate
    /// flag.
    /// </summary>
    public LocalDbContext? Context { get; set; }

    public string? Location
    {
        get => _localDatabaseLocationManager.Location;
        set => _localDatabaseLocationManager.Location = value;
    }

    public string? DatabaseName => _localDatabaseLocationManager.DatabaseName;

    public bool _InDirectory => false;

    /// <summary>
    /// Altijd als losse file bestand.
    /// </summary>
    public bool _SingleFile => true;

    /// <summary>
    /// Read only when a connection is opened, so changing it directly while open has no effect
    /// until the next open.
    /// </summary>
    public bool _AlleenLezen { get; set; }

    public bool _OnServer => false;

    /// <summary>
    /// Locatie van de file
    /// </summary>
    public string? _Locatie => _localDatabaseLocationManager.FilePath;

    private string? FilePath => _localDatabaseLocationManager.FilePath;

    public bool Bestaat()
    {
        return File.Exists(FilePath);
    }

    public bool Bestaat(string tabelNaam, string database)
    {
        throw new NotImplementedException();
    }

    public bool Bestaat(string tabelNaam)
    {
        throw new NotImplementedException();
    }

    public void Verplaatsen(string nieuweLocatie, string nieuweNaam, bool overschrijven)
    {
        throw new NotImplementedException();
    }

    public void ZetLocatie(string location)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Returns false instead of throwing on any exception, after logging the change tracker, and in
    /// that case does not close. When Context is null, SaveChanges is skipped but StartUpdateFile
    /// still runs and the result is true.
    /// </summary>
    public bool Opslaan(bool sluiten)
    {
        try
        {
            Context?.ChangeTracker.LogTrace(_logger);
            Context?.SaveChanges();

            _localDatabaseLocationManager.StartUpdateFile();

            if (sluiten)
            {
                Sluiten();
            }

            return true;
        }
        catch (Exception ex)
        {
            Context?.ChangeTracker.LogError(_logger, ex);

            return false;
        }
    }

    /// <summary>
    /// Does nothing when already closed; otherwise runs the async close synchronously through the
    /// helper.
    /// </summary>
    public void Sluiten()
    {
        if (!IsOpen())
        {
            return;
        }

        _asyncHelper.RunSync(SluitenAsync);
    }

    private async Task SluitenAsync()
    {
        if (Context is not null)
        {
            Context.Dispose();
            Context = null;
            // The lock is only released when a context existed, and the field keeps its reference,
            // so Dispose may call Dispose on it again.
            _accessLock?.Dispose();
        }
    }

    /// <summary>
    /// Returns an empty string when Location is null or has no parent, for example a drive root
    /// such as "C:\".
    /// </summary>
    public string GeefParentLocatie()
    {
        if (Location == null)
        {
            return string.Empty;
        }

        var dir = Directory.GetParent(Location);
        if (dir == null)
        {
            return string.Empty;
        }

        return dir.FullName;
    }

    public void Openen()
    {
        _asyncHelper.RunSync(OpenAsync);
    }

    /// <summary>
    /// Does nothing when a context is already open. It always allows creation, so a missing file at
    /// a non-empty path is created rather than reported.
    /// </summary>
    private async Task OpenAsync()
    {
        if (Context is not null)
        {
            return;
        }

        if (string.IsNullOrEmpty(FilePath))
        {
            throw new DatabaseBestaatNietException("Datasource=" + FilePath);
        }

        await CreateDatabase(FilePath, _AlleenLezen, true);
    }

    private async Task CreateDatabase(string filePath, bool isReadonly, bool canCreate)
    {
        // Existence is checked before migrating because the migration connection may create the
        // file.
        var isNewDatabase = !File.Exists(filePath);
        await MigrateDatabase(canCreate || isNewDatabase);

        var optionsBuilder = new DbContextOptionsBuilder<LocalDbContext>();

        // Read-only mode is honoured only for an existing file: with isReadonly true and the file
        // missing, isNewDatabase is true and the mode becomes ReadWriteCreate.
        var connectionString = GetConnectionString(FilePath!, isReadonly && !isNewDatabase, canCreate || isNewDatabase);
        try
        {
            _accessLock = _localDatabaseLocationManager.GetAccessLock();
            optionsBuilder.UseSqlite(connectionString);
            optionsBuilder.EnableSensitiveDataLogging(_lanraVan.EnableSensitiveDataLogging.Value.GetValueOrDefault());

            Context = new LocalDbContext(optionsBuilder.Options);
            if (isNewDatabase)
            {
                // The journal mode is set once, on the connection that created the file.
                Context.Database.ExecuteSqlRaw("PRAGMA journal_mode=" + JournalMode);
            }

            return;
        }
        catch (SqliteException e) when (e.SqliteErrorCode == 14)
        {
            // Only SQLite error code 14 is logged here with the connection string; other
            // exceptions pass through unlogged.
            _logger.LogError(e, @"SqliteException ErrorCode: 14, ConnectionString: {ConnectionString}",
                connectionString);
            throw;
        }
        finally
        {
            // A null Context here means construction failed, so the lock taken above is released
            // and cleared instead of being left held with nothing open.
            if (Context is null)
            {
                _accessLock?.Dispose();
                _accessLock = null;
            }
        }
    }

    /// <summary>
    /// Uses its own short-lived read-write context under a lock that is released at the end of the
    /// using block, separate from the context kept in Context. StartUpdateFile is only called when
    /// migrations were actually applied.
    /// </summary>
    private async Task MigrateDatabase(bool canCreate)
    {
        if (_isMigrated)
        {
            return;
        }

        var optionsBuilder = new DbContextOptionsBuilder<LocalDbContext>();

        var connectionString = GetConnectionString(FilePath!, false, canCreate);
        try
        {
            using (_localDatabaseLocationManager.GetAccessLock())
            {
                optionsBuilder.UseSqlite(connectionString);
                optionsBuilder.EnableSensitiveDataLogging(_lanraVan.EnableSensitiveDataLogging.Value.GetValueOrDefault());

                var migrateContext = new LocalDbContext(optionsBuilder.Options);

                if (migrateContext.Database.GetPendingMigrations().Any())
                {
                    migrateContext.Database.Migrate();
                    _localDatabaseLocationManager.StartUpdateFile();
                }

                migrateContext.Dispose();
                // Reached only when no exception occurred, so a failed migration is retried on the
                // next open.
                _isMigrated = true;
            }
        }
        catch (SqliteException e) when (e.SqliteErrorCode == 14)
        {
            _logger.LogError(e, @"SqliteException ErrorCode: 14, ConnectionString: {ConnectionString}",
                connectionString);
            throw;
        }
    }

    /// <summary>
    /// Verkrijgt een connection string op basis van de bestandslocatie.
    /// </summary>
    /// <param name="filePath">De bestandslocatie.</param>
    /// <param name="isReadonly">Geeft aan of het bestand alleen gelezen moet worden.</param>
    /// <param name="canCreate">Geeft aan of het bestand aangemaakt mag worden bij geen toegang.</param>
    private string GetConnectionString(string filePath, bool isReadonly, bool canCreate)
    {
        // Read-only takes precedence over canCreate. For example, isReadonly false with canCreate
        // true gives ReadWriteCreate, and both false gives ReadWrite, which fails on a missing
        // file.
        var connectionString = new SqliteConnectionStringBuilder
        {
            Mode = isReadonly
                ? SqliteOpenMode.ReadOnly
                : canCreate
                    ? SqliteOpenMode.ReadWriteCreate
                    : SqliteOpenMode.ReadWrite,
            Cache = SqliteCacheMode.Private,
            DataSource = filePath,
            Pooling = true
        }.ToString();

        return connectionString;
    }

    public void Openen(string tabel)
    {
        Openen();
    }

    /// <summary>
    /// Two databases match only when both locations are non-null, the other one also implements
    /// IBrinkDatabaseLocal, and the paths are equal ignoring case under the current culture.
    /// </summary>
    public bool IsGelijk(IBrinkDatabase brinkDatabase)
    {
        return Location != null && brinkDatabase != null && brinkDatabase.Location != null &&
               brinkDatabase is IBrinkDatabaseLocal ixtavoDb &&
               string.Compare(Location, ixtavoDb.Location, StringComparison.CurrentCultureIgnoreCase) ==
               0;
    }

    public bool IsOpen()
    {
        return Context is not null;
    }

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

    public void MarkeerAlsAlleenLezen(bool alleenLezen)
    {
        _AlleenLezen = alleenLezen;
    }

    public DateTime LaatstGewijzigd()
    {
        return File.GetLastWriteTime(FilePath!);
    }

    /// <summary>
    /// The read-only flag is only applied when opening here. If the database is already open,
    /// alleenLezen only sets writeAccess on the returned object and does not change the connection
    /// mode.
    /// </summary>
    public OpenDatabase OpenDatabase(bool alleenLezen)
    {
        if (!IsOpen())
        {
            MarkeerAlsAlleenLezen(alleenLezen);
            Openen();
        }

        return new OpenDatabase(this, writeAccess: !alleenLezen)!;
    }

    public void GeopendKopieren(string tempDir, string tempNaam, bool canOverride)
    {
        throw new NotImplementedException();
    }

    public void Kopieren(string parentDir, string bgrNaam, bool canOverride)
    {
        throw new NotImplementedException();
    }

    public void WijzigLocatie(string newLocationPath)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Closing and reopening is needed because the connection mode is fixed when the connection is
    /// opened.
    /// </summary>
    public void ZetAlleenLezen(bool alleenLezen)
    {
        var isOpen = false;
        if (IsOpen())
        {
            isOpen = true;
            Sluiten();
        }

        _AlleenLezen = alleenLezen;
        if (isOpen)
        {
            Openen();
        }
    }

    public void ResetDbStatus()
    {
    }

    public void Hernoemen(string nieuweNaam, bool overschrijven)
    {
        throw new NotImplementedException();
    }

    public void Verwijderen()
    {
        throw new NotImplementedException();
    }

    public bool GewijzigdTov(DateTime dateTime)
    {
        throw new NotImplementedException();
    }

    public void Aanmaken()
    {
        // Creates the file if needed, migrates it and opens it through the same CreateDatabase
        // path that Openen uses.
        _asyncHelper.RunSync(() => CreateDatabase(FilePath!, _AlleenLezen, true));
    }

    public void Positioneren(string pad, string naam, bool laatste)
    {
    }

    public BestandOpenenWelNietMogelijk? KanOpenen(bool readCache, string tabelNaam)
    {
        return KanOpenen(readCache);
    }

    /// <summary>
    /// Decides on file existence alone; readCache is not used.
    /// </summary>
    public BestandOpenenWelNietMogelijk? KanOpenen(bool readCache)
    {
        return Bestaat()
            ? new BestandOpenenWelNietMogelijk { KanOpenen = true }
            : new BestandOpenenWelNietMogelijk { KanOpenen = false };
    }

    /// <summary>
    /// Writes the stored bytes to the application temp folder under the same name, replacing any
    /// file that is already there. Returns false when closed, when the name is not found, or when
    /// the content is null.
    /// </summary>
    public bool BestandOpzoeken(string bestandNaam)
    {
        if (!IsOpen())
        {
            return false;
        }

        var afbeelding = Context!.Afbeeldingen.Find(bestandNaam);
        if (afbeelding == null || afbeelding.Inhoud == null)
        {
            return false;
        }

        File.WriteAllBytes(Path.Combine(_applicatie.TempLocation, bestandNaam), afbeelding.Inhoud);

        return true;
    }

    public bool KentLosseBestanden()
    {
        return true;
    }

    public string[]? GeefBestanden(string filter)
    {
        // The filter is not applied: every stored image name is returned, or an empty array when
        // closed.
        return IsOpen() ? Context!.Afbeeldingen.Select(afbeelding => afbeelding.Naam).ToArray() : [];
    }

    /// <summary>
    /// Returns false when closed, when the database file is missing, or when the source file is
    /// missing. An existing image with the same name is removed and saved before the new one is
    /// added and saved in a second SaveChanges.
    /// </summary>
    public bool BestandToevoegen(string bestand)
    {
        if (!IsOpen())
        {
            return false;
        }

        if (!Bestaat() || !File.Exists(bestand))
        {
            return false;
        }

        // The key is the bare file name, so "C:\a\logo.png" and "D:\b\logo.png" both store under
        // "logo.png".
        var bestandNaam = Path.GetFileName(bestand);
        if (HeeftAfbeelding(bestandNaam))
        {
            BestandVerwijderen(bestandNaam);
        }

        Context!.Afbeeldingen.Add(new Afbeelding()
        {
            Naam = bestandNaam,
            Inhoud = LeesBestand(bestand)
        });

        try
        {
            Context.ChangeTracker.LogTrace(_logger);
            Context.SaveChanges();
        }
        catch (Exception e)
        {
            Context.ChangeTracker.LogError(_logger, e);
            throw;
        }

        return true;
    }

    private static byte[] LeesBestand(string bestand)
    {
        return File.ReadAllBytes(bestand);
    }

    private bool HeeftAfbeelding(string naam)
    {
        return Context?.Afbeeldingen.Find(naam) != null;
    }

    /// <summary>
    /// Returns true whenever the database is open, even when no image had that name. Save errors
    /// are logged and rethrown.
    /// </summary>
    public bool BestandVerwijderen(string bestandNaam)
    {
        if (!IsOpen())
        {
            return false;
        }

        var afbeelding = Context?.Afbeeldingen.Find(bestandNaam);
        if (afbeelding != null)
        {
            Context!.Afbeeldingen.Remove(afbeelding);
            try
            {
                Context?.ChangeTracker.LogTrace(_logger);
                Context?.SaveChanges();
            }
            catch (Exception ex)
            {
                Context?.ChangeTracker.LogError(_logger, ex);
                throw;
            }
        }

        return true;
    }

    public void SetLockRequired(bool required)
    {
    }

    /// <summary>
    /// A missing directory is created. If that fails, the error is logged, shown in a message box
    /// and thrown as ConfigurationErrorsException. A null location also throws, and nothing is
    /// changed in that case.
    /// </summary>
    public void Init(string location)
    {
        if (location != null && !Directory.Exists(location))
        {
            try
            {
                Directory.CreateDirectory(location);
            }
            catch (Exception e)
            {
                _logger.LogError(e, Data.Properties.DataResources.ErrorTalviNixDbIsReadOnly, location);
                MessageBox.Show(string.Format(Data.Properties.DataResources.ErrorTalviNixDbIsReadOnly, location),
                    Data.Properties.DataResources.MessageBoxHeaderError, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                throw new ConfigurationErrorsException("Database location '" + location + "' in not available and can not be created", e);
            }
        }

        Location = location ?? throw new ConfigurationErrorsException("location is null");
    }

    /// <summary>
    /// These sets return null when closed, whereas the sets further down use the null-forgiving
    /// operator and throw NullReferenceException when closed.
    /// </summary>
    public DbSet<Codes?>? Codes => Context?.Codes;

    public DbSet<Afbeelding>? Afbeeldingen => Context?.Afbeeldingen;

    public DbSet<Valuta?>? Valutas => Context?.Valutas;

    public void Dispose()
    {
        Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Sluiten();
            _accessLock?.Dispose();
        }
    }

    /// <summary>
    /// Closes only when a context exists, then releases the lock either way.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (Context is not null)
        {
            await SluitenAsync();
        }

        _accessLock?.Dispose();
    }

    public DbSet<MeetstaatModel> MeetstaatModellen => Context!.MeetstaatModellen;
    public DbSet<MeetstaatModelVariabele> MeetstaatModelVariabelen => Context!.MeetstaatModelVariabelen;
    public DbSet<MeetstaatModelKolom> MeetstaatModelKolommen => Context!.MeetstaatModelKolommen;

    public DbSet<MeetstaatOpmaak> MeetstaatOpmaken => Context!.MeetstaatOpmaken;

    public DbSet<Opmaak> Opmaken => Context!.Opmaken;
}
