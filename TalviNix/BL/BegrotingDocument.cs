using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using TalviNix.BL.Brink;
using TalviNix.BL.Office;

namespace TalviNix.BL;

/// <summary>
/// A document (e.g. a Word file) kept with an estimate. It is stored with the estimate
/// (BewaarLocatie) and edited in a working copy (BewerkLocatie); a file watcher on the working
/// copy marks the document changed when it is saved there.
/// </summary>
public class BegrotingDocument
{
    private FileSystemWatcher? m_Watcher;

    public string Naam { get; set; } = string.Empty;

    public BewaarItemMutatieStatus Status { get; set; } = BewaarItemMutatieStatus.Nieuw;

    public DateTime? GewijzigdOp { get; set; }

    public string? BewaarLocatie { get; set; }

    public string? BewerkLocatie { get; set; }

    /// <summary>True while the working copy is open in another program (it cannot be opened for writing).</summary>
    public bool IsInBewerking()
    {
        if (string.IsNullOrEmpty(BewerkLocatie) || !File.Exists(BewerkLocatie)) return false;
        try
        {
            using var stream = File.Open(BewerkLocatie, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            return false;
        }
        catch (IOException)
        {
            return true;
        }
    }

    /// <summary>Watches the working copy; a write marks the document changed.</summary>
    public void InstellenFileWatcher()
    {
        Sluiten();
        if (string.IsNullOrEmpty(BewerkLocatie)) return;
        string? map = Path.GetDirectoryName(BewerkLocatie);
        if (string.IsNullOrEmpty(map) || !Directory.Exists(map)) return;
        m_Watcher = new FileSystemWatcher(map, Path.GetFileName(BewerkLocatie))
        {
            NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size
        };
        m_Watcher.Changed += (_, _) =>
        {
            GewijzigdOp = DateTime.Now;
            if (Status == BewaarItemMutatieStatus.Origineel) Status = BewaarItemMutatieStatus.Gewijzigd;
        };
        m_Watcher.EnableRaisingEvents = true;
    }

    /// <summary>Stops watching the working copy.</summary>
    public void Sluiten()
    {
        if (m_Watcher == null) return;
        m_Watcher.EnableRaisingEvents = false;
        m_Watcher.Dispose();
        m_Watcher = null;
    }

    /// <summary>A new, empty folder under the temp folder for unpacking documents.</summary>
    public static string GeefLegeTempFolder()
    {
        string map = Path.Combine(Path.GetTempPath(), "TalviNix", "Documenten", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(map);
        return map;
    }

    /// <summary>
    /// Makes a new Word document (.docx) in the storage folder under a free name "Document n":
    /// from a template with the estimate's properties for the template's fields, or without a
    /// template an empty one; the table, when given, is written at its end.
    /// </summary>
    public static BegrotingDocument MaakNieuwDocument(IBegroting begroting, string locatie, string? sjabloon, IxtavoWordTabel? tabel)
    {
        var namen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var d in begroting.GeefDocumenten()) namen.Add(d.Naam);
        int n = 1;
        string naam;
        do
        {
            naam = $"Document {n++}.docx";
        } while (namen.Contains(naam) || File.Exists(Path.Combine(locatie, naam)));
        string pad = Path.Combine(locatie, naam);
        if (string.IsNullOrEmpty(sjabloon))
            new IxtavoWordDocument(pad).MaakDocument(null, false, [], null);
        else
            new IxtavoWordDocument(pad).MaakDocument(sjabloon, false, BegrotingEigenschap.MaakBegrotingLijst(begroting), null);
        tabel?.Schrijven(pad);
        return new BegrotingDocument { Naam = naam, Status = BewaarItemMutatieStatus.Nieuw, BewaarLocatie = pad, BewerkLocatie = pad, GewijzigdOp = DateTime.Now };
    }

    /// <summary>Marks every document changed that is not removed (all of them are written again).</summary>
    public static void InstellenStatusGewijzigd(IEnumerable<BegrotingDocument> documenten)
    {
        foreach (var d in documenten)
            if (d.Status != BewaarItemMutatieStatus.Verwijderd) d.Status = BewaarItemMutatieStatus.Gewijzigd;
    }

    /// <summary>Name for sorting: numbers in it are padded so "Document 10" comes after "Document 9".</summary>
    public static string GeefSorteerNaam(string naam) =>
        Regex.Replace(naam ?? string.Empty, @"\d+", m => m.Value.PadLeft(10, '0'));

    public static int Vergelijk(string naam1, string naam2) =>
        string.Compare(GeefSorteerNaam(naam1), GeefSorteerNaam(naam2), StringComparison.CurrentCultureIgnoreCase);
}
