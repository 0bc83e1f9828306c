/*
 * Implements the database for loose dBase tables in one of two forms, chosen once in the
 * constructor: a plain directory whose files are used in place, or an archive file whose entries
 * Openen unpacks into a private working directory. All table and loose-file operations go through
 * _TabelMap, which points to that working directory while the database is open and to the location
 * otherwise. Every change sets m_Gewijzigd, and Sluiten packs the working directory back into the
 * archive only if something changed and the database is not read-only. Static state keeps a
 * working root per process and a list of open instances, so EindeApplicatie can close them all.
 */
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Een database van losse dBase/FoxPro-tabellen. Staat de locatie voor een map, dan zijn de
/// .dbf-bestanden in die map de tabellen. Staat ze voor een bestand (een begroting in het oude
/// formaat, .xtbf), dan is dat een zip-archief met de tabellen: openen pakt het uit in een eigen
/// werkmap, sluiten schrijft gewijzigde tabellen terug in het archief en ruimt de werkmap op.
/// </summary>
public class BrinkDatabaseFoxPro : BrinkDatabase, IBrinkDatabaseFoxPro
{
    public const string c_Extensie = ".xtbf";

    /// <summary>
    /// Guards s_Geopend and s_WerkMap, which all instances share with the static start and end
    /// methods.
    /// </summary>
    private static readonly object s_Slot = new();
    private static readonly List<BrinkDatabaseFoxPro> s_Geopend = new();
    /// <summary>
    /// A per-process directory named after the process id; each opened archive gets its own GUID
    /// subdirectory below it.
    /// </summary>
    private static string? s_WerkMap;

    private readonly bool m_Archief;
    private readonly bool m_Journaal;
    private string? m_TabelMap;
    private bool m_Gewijzigd;

    public BrinkDatabaseFoxPro(string locatie, bool enableJournalling)
    {
        m_Journaal = enableJournalling;
        // An existing file, or a path ending in the archive extension, is treated as an archive
        // even if it does not exist yet, so Aanmaken can create it; anything else is treated as a
        // directory.
        m_Archief = File.Exists(locatie) || string.Equals(Path.GetExtension(locatie), c_Extensie, StringComparison.OrdinalIgnoreCase);
        if (m_Archief)
        {
            // For an archive, the location is the folder and the file name becomes DatabaseName,
            // so _ArchiefPad can join them again.
            Location = Path.GetDirectoryName(locatie);
            DatabaseName = Path.GetFileName(locatie);
        }
        else
        {
            Location = locatie;
        }
    }

    public override BrinkDatabaseType _DatabaseType => BrinkDatabaseType.Xtbf;

    public override bool _InDirectory => !m_Archief;

    public override bool _SingleFile => m_Archief;

    /// <summary>Het archief van een begroting in het oude formaat; leeg bij een map met tabellen.</summary>
    public string _ArchiefPad => m_Archief ? Path.Combine(_Locatie, DatabaseName ?? string.Empty) : string.Empty;

    /// <summary>
    /// Falls back to the location while the database is closed; for an archive that is the folder
    /// containing the archive, not the tables.
    /// </summary>
    public string _TabelMap => m_TabelMap ?? _Locatie;

    #region Applicatie

    /// <summary>
    /// Bij het starten van het programma: legt de werkmap vast waarin archieven worden uitgepakt en
    /// ruimt de werkmappen op die een eerder, niet netjes afgesloten programma heeft laten staan.
    /// </summary>
    public static void BeginApplicatie()
    {
        lock (s_Slot)
        {
            // Subdirectories are named after process ids. A directory whose process no longer runs
            // was left by an earlier run and is removed; names that are not numbers are left
            // alone.
            string basis = Path.Combine(Path.GetTempPath(), "TalviNixFoxPro");
            Directory.CreateDirectory(basis);
            foreach (string map in Directory.GetDirectories(basis))
            {
                if (int.TryParse(Path.GetFileName(map), out int procesId) && !ProcesLeeft(procesId))
                {
                    VerwijderMap(map);
                }
            }

            // The current process id names the working root, so the next start can tell whether it
            // belongs to a running or an ended process.
            s_WerkMap = Path.Combine(basis, Process.GetCurrentProcess().Id.ToString());
            Directory.CreateDirectory(s_WerkMap);
        }
    }

    /// <summary>
    /// Bij het afsluiten van het programma: sluit de databases die nog open staan (gewijzigde
    /// archieven worden teruggeschreven) en verwijdert de werkmap.
    /// </summary>
    public static void EindeApplicatie()
    {
        List<BrinkDatabaseFoxPro> open;
        lock (s_Slot)
        {
            // The list is copied under the lock because Sluiten removes each database from
            // s_Geopend, which would otherwise change the list during the loop; the databases are
            // then closed outside the lock.
            open = s_Geopend.ToList();
        }

        foreach (BrinkDatabaseFoxPro database in open)
        {
            database.Sluiten();
        }

        lock (s_Slot)
        {
            if (s_WerkMap != null)
            {
                VerwijderMap(s_WerkMap);
                s_WerkMap = null;
            }
        }
    }

    private static bool ProcesLeeft(int procesId)
    {
        try
        {
            // GetProcessById throws ArgumentException when no process with that id is running,
            // which counts as not alive.
            return !Process.GetProcessById(procesId).HasExited;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    private static void VerwijderMap(string map)
    {
        try
        {
            // Failures are swallowed, so cleanup never stops start-up or shutdown.
            Directory.Delete(map, true);
        }
        catch (IOException)
        {
            // Een map die nog in gebruik is blijft staan tot een volgende start.
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    private static string MaakWerkMap()
    {
        lock (s_Slot)
        {
            // Calls BeginApplicatie if it has not run yet; the monitor lock is re-entrant, so the
            // nested lock inside it is allowed.
            if (s_WerkMap == null)
            {
                BeginApplicatie();
            }

            string map = Path.Combine(s_WerkMap!, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(map);
            return map;
        }
    }

    #endregion

    #region Openen en sluiten

    public override bool Bestaat() => m_Archief ? File.Exists(_ArchiefPad) : Directory.Exists(_Locatie);

    public override bool Bestaat(string tabelNaam, string database) => Bestaat(tabelNaam);

    /// <summary>
    /// When the database is open, or is a directory, the table file is checked on disk; a closed
    /// archive is searched for an entry named after the table plus ".dbf", ignoring case.
    /// </summary>
    public override bool Bestaat(string tabelNaam)
    {
        if (IsOpen() || !m_Archief)
        {
            return File.Exists(GeefTabelPad(tabelNaam));
        }

        if (!File.Exists(_ArchiefPad))
        {
            return false;
        }

        using ZipArchive archief = ZipFile(_ArchiefPad, ZipArchiveMode.Read);
        return archief.Entries.Any(e => string.Equals(e.Name, tabelNaam + DbfTabel.c_Extensie, StringComparison.OrdinalIgnoreCase));
    }

    public override BestandOpenenWelNietMogelijk KanOpenen(bool readCache) => KanOpenen(readCache, string.Empty);

    public override BestandOpenenWelNietMogelijk KanOpenen(bool readCache, string tabelNaam)
    {
        var resultaat = new BestandOpenenWelNietMogelijk { AlleenLezen = _AlleenLezen };
        // For an archive, the archive file is checked whatever the table name; for a directory,
        // either the directory or a single table file. A missing target gives KanOpenen false with
        // the path as Melding, and a read-only file forces AlleenLezen.
        string pad = m_Archief ? _ArchiefPad : string.IsNullOrEmpty(tabelNaam) ? _Locatie : GeefTabelPad(tabelNaam);
        bool bestaat = m_Archief || !string.IsNullOrEmpty(tabelNaam) ? File.Exists(pad) : Directory.Exists(pad);
        if (!bestaat)
        {
            resultaat.KanOpenen = false;
            resultaat.Melding = pad;
        }
        else if (File.Exists(pad) && (File.GetAttributes(pad) & FileAttributes.ReadOnly) != 0)
        {
            resultaat.AlleenLezen = true;
        }

        return resultaat;
    }

    /// <summary>
    /// The database is open exactly when m_TabelMap is set; Openen sets it and Sluiten clears it.
    /// </summary>
    public override bool IsOpen() => m_TabelMap != null;

    public override void Openen()
    {
        if (IsOpen())
        {
            return;
        }

        if (m_Archief)
        {
            // A new, empty working directory every time. If the archive file does not exist yet,
            // the database opens empty, which Aanmaken relies on.
            string map = MaakWerkMap();
            if (File.Exists(_ArchiefPad))
            {
                using ZipArchive archief = ZipFile(_ArchiefPad, ZipArchiveMode.Read);
                // Entries with an empty name are directory entries and are skipped. Every other
                // entry is written flat, under its file name, into the working directory,
                // overwriting an earlier entry with the same name.
                foreach (ZipArchiveEntry entry in archief.Entries.Where(e => e.Name.Length > 0))
                {
                    using Stream bron = entry.Open();
                    using FileStream doel = File.Create(Path.Combine(map, entry.Name));
                    bron.CopyTo(doel);
                }
            }

            m_TabelMap = map;
        }
        else
        {
            m_TabelMap = _Locatie;
        }

        // Reset so that only changes made during this opening are written back on close.
        m_Gewijzigd = false;
        lock (s_Slot)
        {
            s_Geopend.Add(this);
        }
    }

    public override void Sluiten()
    {
        if (!IsOpen())
        {
            return;
        }

        if (m_Archief)
        {
            // Writing is skipped when nothing changed or the database is read-only, but the
            // working directory is always deleted, so changes to a read-only archive are
            // discarded.
            if (m_Gewijzigd && !_AlleenLezen)
            {
                SchrijfArchief();
            }

            VerwijderMap(m_TabelMap!);
        }

        m_TabelMap = null;
        lock (s_Slot)
        {
            s_Geopend.Remove(this);
        }
    }

    /// <summary>
    /// For an archive, the folder is created and the database is opened with an empty working
    /// directory. It is then marked as changed, so the next Sluiten writes the archive file even if
    /// no table was added.
    /// </summary>
    public override void Aanmaken()
    {
        if (m_Archief)
        {
            Directory.CreateDirectory(_Locatie);
            Openen();
            m_Gewijzigd = true;
        }
        else
        {
            Directory.CreateDirectory(_Locatie);
        }
    }

    private void SchrijfArchief()
    {
        // Writes to a side file first and replaces the archive only once the new file is complete,
        // so a failure while packing leaves the old archive in place.
        string tijdelijk = _ArchiefPad + ".tmp";
        using (ZipArchive archief = ZipFile(tijdelijk, ZipArchiveMode.Create))
        {
            // Only top-level files are packed, each as an entry named after its file name.
            foreach (string bestand in Directory.GetFiles(m_TabelMap!))
            {
                ZipArchiveEntry entry = archief.CreateEntry(Path.GetFileName(bestand));
                using Stream doel = entry.Open();
                using FileStream bron = File.OpenRead(bestand);
                bron.CopyTo(doel);
            }
        }

        if (File.Exists(_ArchiefPad))
        {
            File.Delete(_ArchiefPad);
        }

        File.Move(tijdelijk, _ArchiefPad);
        m_Gewijzigd = false;
    }

    /// <summary>
    /// Read mode opens an existing file; create mode creates or truncates one. The ZipArchive owns
    /// the stream and closes it when disposed.
    /// </summary>
    private static ZipArchive ZipFile(string pad, ZipArchiveMode modus) =>
        new(modus == ZipArchiveMode.Read ? File.OpenRead(pad) : File.Create(pad), modus);

    #endregion

    #region Tabellen

    /// <summary>
    /// Uses _TabelMap, so while an archive is closed the path points next to the archive rather
    /// than into it.
    /// </summary>
    public string GeefTabelPad(string tabelNaam) => Path.Combine(_TabelMap, tabelNaam + DbfTabel.c_Extensie);

    public DbfTabel? LeesTabel(string tabelNaam)
    {
        string pad = GeefTabelPad(tabelNaam);
        // A missing table gives null instead of an exception.
        return File.Exists(pad) ? DbfTabel.Lezen(pad) : null;
    }

    public void SchrijfTabel(string tabelNaam, DbfTabel tabel)
    {
        string pad = GeefTabelPad(tabelNaam);
        // With journalling and an existing table, the new table is written under the name with "~"
        // appended, then its .dbf and .fpt are swapped in; without journalling the table file is
        // overwritten directly.
        if (m_Journaal && File.Exists(pad))
        {
            // Eerst volledig naast het origineel schrijven; pas daarna worden de bestanden verwisseld.
            string nieuw = Path.Combine(_TabelMap, tabelNaam + "~" + DbfTabel.c_Extensie);
            tabel.Schrijven(nieuw);
            Verwisselen(nieuw, pad);
            Verwisselen(Path.ChangeExtension(nieuw, DbfTabel.c_MemoExtensie), Path.ChangeExtension(pad, DbfTabel.c_MemoExtensie));
        }
        else
        {
            tabel.Schrijven(pad);
        }

        m_Gewijzigd = true;
    }

    /// <summary>
    /// Does nothing if the side file was never produced, for example a memo file for a table
    /// without memo fields; otherwise the old file is deleted and the new one renamed into its
    /// place.
    /// </summary>
    private static void Verwisselen(string nieuw, string pad)
    {
        if (!File.Exists(nieuw))
        {
            return;
        }

        if (File.Exists(pad))
        {
            File.Delete(pad);
        }

        File.Move(nieuw, pad);
    }

    #endregion

    #region Losse bestanden

    public override bool KentLosseBestanden() => true;

    /// <summary>
    /// Only the file-name part is kept, so loose files always sit directly in the table directory.
    /// </summary>
    public override bool BestandOpzoeken(string bestandNaam) => File.Exists(Path.Combine(_TabelMap, Path.GetFileName(bestandNaam)));

    public override bool BestandToevoegen(string bestand)
    {
        if (!File.Exists(bestand))
        {
            return false;
        }

        // Overwrites any file with the same name already in the table directory.
        File.Copy(bestand, Path.Combine(_TabelMap, Path.GetFileName(bestand)), true);
        m_Gewijzigd = true;
        return true;
    }

    public override bool BestandVerwijderen(string bestandNaam)
    {
        string pad = Path.Combine(_TabelMap, Path.GetFileName(bestandNaam));
        if (!File.Exists(pad))
        {
            return false;
        }

        File.Delete(pad);
        m_Gewijzigd = true;
        return true;
    }

    public override void MarkeerAlsAlleenLezen(bool alleenLezen) => ZetAlleenLezen(alleenLezen);

    #endregion
}
