using System.IO;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Maakt de databases van losse dBase/FoxPro-tabellen (een map met tabellen of een begroting in
/// het oude formaat).
/// </summary>
public class BrinkDatabaseFactoryFoxPro : IBrinkDatabaseFactoryFoxPro
{
    /// <summary>De tabel die een begroting in het oude formaat altijd heeft.</summary>
    public const string c_BegrotingTabel = "bgr";

    public IBrinkDatabase CreateBrinkDatabase(string? location, bool EnableJournalling = false)
    {
        return new BrinkDatabaseFoxPro(location ?? string.Empty, EnableJournalling);
    }

    public IList<IBrinkDatabase> CreateBrinkDatabases(string directory, string wildcard, string extensie, bool zipFormat)
    {
        if (!Directory.Exists(directory))
        {
            return new List<IBrinkDatabase>();
        }

        string patroon = (string.IsNullOrEmpty(wildcard) ? "*" : wildcard) + (string.IsNullOrEmpty(extensie) ? BrinkDatabaseFoxPro.c_Extensie : extensie);
        try
        {
            return Directory.GetFiles(directory, patroon)
                .Select(bestand => CreateBrinkDatabase(bestand, zipFormat))
                .ToList();
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            // Een map zonder leesrecht geeft een lege lijst, zoals in de SQLite-laag.
            return new List<IBrinkDatabase>();
        }
    }

    /// <summary>Losse tabellen kennen geen lokale database (codes, valuta en afbeeldingen).</summary>
    public IBrinkDatabase? CreateLocalDatabase(string location) => null;

    public IBrinkDatabase? GeefFoxProDatabase(BrinkDatabaseType doelType, string bestand, bool alleenLezen)
    {
        if (!File.Exists(bestand))
        {
            return null;
        }

        var database = new BrinkDatabaseFoxPro(bestand, false);
        try
        {
            if (!database.Bestaat(c_BegrotingTabel))
            {
                return null;
            }
        }
        catch (InvalidDataException)
        {
            // Geen zip-archief: dit is geen begroting in het oude formaat.
            return null;
        }

        database.ZetAlleenLezen(alleenLezen);
        return database;
    }
}
