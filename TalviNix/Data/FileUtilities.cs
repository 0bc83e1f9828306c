/*
 * Provides file helpers that act directly on the file system: name validation, a check of whether
 * a file can be opened, directory-name extraction and unique file names. MaakUniekBestand does the
 * work for all the unique-name methods: it tries the plain name, then adds a counter in
 * parentheses until no file or directory has that name. The temp variant first makes a new
 * GUID-named subdirectory under the application's temporary location, which is resolved through
 * IoC each time it is read.
 */
using System.IO;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// Hulpfuncties voor bestanden en mappen: unieke namen (een teller tussen haakjes, "naam(1).ext"),
/// tijdelijke bestanden in de tijdelijke map van het programma en de toestand van een bestand.
/// </summary>
public class FileUtilities : IFileUtilities
{
    private static readonly string[] s_AfbeeldingExtensies = { ".bmp", ".jpg", ".jpeg", ".gif", ".png", ".tif", ".tiff", ".ico", ".emf", ".wmf" };

    /// <summary>
    /// Resolved on every read, so IoC must have an IApplicatie registered before any temp file is
    /// made.
    /// </summary>
    public string TempPath => IoC.Resolve<IApplicatie>().TempLocation;

    public int ControleerBestandsnaam(string bestandsnaam)
    {
        // Returns the index of the first forbidden character, or -1 when the name can be used.
        // Path separators and wildcard characters are rejected even where the platform would allow
        // them, and a null name counts as empty and gives -1.
        return (bestandsnaam ?? string.Empty).IndexOfAny(Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray());
    }

    /// <summary>
    /// Tests the file by actually opening and closing it with FileShare.ReadWrite, so the result
    /// reflects the locks other processes hold at that moment. melding holds the path when the file
    /// is missing and the exception text when access fails.
    /// </summary>
    public EBestandStatus GeefBestandStatus(string bestand, bool alleenLezen, out string melding)
    {
        melding = string.Empty;
        if (!File.Exists(bestand))
        {
            melding = bestand;
            return EBestandStatus.BestaatNiet;
        }

        try
        {
            // A read-only file, or one that is asked for reading only, is opened for reading.
            if (alleenLezen || new FileInfo(bestand).IsReadOnly)
            {
                using (File.Open(bestand, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { }
                return EBestandStatus.OpenAlleenLezen;
            }

            using (File.Open(bestand, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)) { }
            return EBestandStatus.Open;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            melding = ex.Message;
            return EBestandStatus.GeenToegang;
        }
    }

    /// <summary>
    /// With sqlServer the path is cut at its last backslash only, so "srv\inst\db" gives "srv\inst"
    /// and a name without a backslash gives an empty string; otherwise the platform's directory
    /// rules apply.
    /// </summary>
    public string GeefMapNaam(string pad, bool sqlServer = false)
    {
        if (string.IsNullOrEmpty(pad))
        {
            return string.Empty;
        }

        if (sqlServer)
        {
            int index = pad.LastIndexOf('\\');
            return index < 0 ? string.Empty : pad.Substring(0, index);
        }

        return Path.GetDirectoryName(pad) ?? string.Empty;
    }

    public bool HeeftAfbeeldingExtensie(string bestand)
    {
        // Compares the extension, dot included, ignoring case, so "foto.JPG" matches; a name
        // without an extension gives "" and therefore false.
        return s_AfbeeldingExtensies.Contains(Path.GetExtension(bestand ?? string.Empty), StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The counter starts at 1: if "a.txt" exists, the next tries are "a(1).txt", "a(2).txt" and so
    /// on, and a directory with that name also counts as taken. The name is reserved only when
    /// aanmaken is true; then the directory is created and an empty file is written.
    /// </summary>
    public string MaakUniekBestand(string directory, string naam, bool aanmaken)
    {
        string bestand = Path.Combine(directory, naam);
        string basis = Path.GetFileNameWithoutExtension(naam);
        string extensie = Path.GetExtension(naam);
        for (int teller = 1; File.Exists(bestand) || Directory.Exists(bestand); teller++)
        {
            bestand = Path.Combine(directory, $"{basis}({teller}){extensie}");
        }

        if (aanmaken)
        {
            Directory.CreateDirectory(directory);
            File.Create(bestand).Dispose();
        }

        return bestand;
    }

    public string MaakUniekNaam(string directory, string naam, string extensie)
    {
        // The extension is added before the check and removed from the result, so only the base
        // name with its counter is returned.
        return Path.GetFileNameWithoutExtension(MaakUniekBestand(directory, naam + extensie, false));
    }

    public string MaakUniekNieuwBestand(string directory, string naam, string bestand)
    {
        // Takes only the extension from bestand and puts it after naam; the full unique path is
        // returned.
        return MaakUniekBestand(directory, naam + Path.GetExtension(bestand ?? string.Empty), false);
    }

    public string MaakUniekTempBestand(string naam, out string pad)
    {
        // Because each call gets a new GUID directory, naam is normally free at once; the
        // directory path goes back through pad so the caller can remove it later.
        pad = Path.Combine(TempPath, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(pad);
        return MaakUniekBestand(pad, naam, false);
    }
}
