using System.IO;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Eén dBase/FoxPro-tabel van een database van losse tabellen, met de manier waarop ze geopend is:
/// toegang 2 is alleen lezen, 4 is lezen en schrijven.
/// </summary>
public class BrinkTabelFoxPro
{
    public const int c_ToegangLezen = 2;
    public const int c_ToegangSchrijven = 4;

    public BrinkTabelFoxPro(IBrinkDatabaseFoxPro database, string tabelNaam, int btoegang)
    {
        _Database = database;
        _TabelNaam = tabelNaam;
        _Toegang = btoegang;
        if (!database.IsOpen())
        {
            database.Openen();
        }

        _Tabel = database.LeesTabel(tabelNaam) ?? throw new FileNotFoundException(database.GeefTabelPad(tabelNaam));
    }

    public IBrinkDatabaseFoxPro _Database { get; }

    public string _TabelNaam { get; }

    public int _Toegang { get; }

    public bool _AlleenLezen => _Toegang == c_ToegangLezen;

    public DbfTabel _Tabel { get; }

    /// <summary>Schrijft de tabel onder een (andere) naam in een (andere) database.</summary>
    public void OpslaanAls(IBrinkDatabaseFoxPro database, string tabelNaam)
    {
        if (!database.IsOpen())
        {
            database.Openen();
        }

        database.SchrijfTabel(tabelNaam, _Tabel);
    }

    /// <summary>
    /// Kopieert een tabel (met zijn memobestand en, met kopieerIndex, zijn index) naar een andere map
    /// en naam; geeft terug of de tabel een index heeft.
    /// </summary>
    public static bool Kopieren(string vanMap, string vanTabel, string naarMap, string naarTabel, bool kopieerIndex)
    {
        Directory.CreateDirectory(naarMap);
        KopieerBestand(vanMap, vanTabel, naarMap, naarTabel, DbfTabel.c_Extensie);
        KopieerBestand(vanMap, vanTabel, naarMap, naarTabel, DbfTabel.c_MemoExtensie);
        bool indexBestaat = File.Exists(Path.Combine(vanMap, vanTabel + DbfTabel.c_IndexExtensie));
        if (kopieerIndex)
        {
            KopieerBestand(vanMap, vanTabel, naarMap, naarTabel, DbfTabel.c_IndexExtensie);
        }

        return indexBestaat;
    }

    /// <summary>Verwijdert een tabel met zijn memo- en indexbestand.</summary>
    public static void Verwijderen(string map, string tabel)
    {
        foreach (string extensie in new[] { DbfTabel.c_Extensie, DbfTabel.c_MemoExtensie, DbfTabel.c_IndexExtensie })
        {
            string pad = Path.Combine(map, tabel + extensie);
            if (File.Exists(pad))
            {
                File.Delete(pad);
            }
        }
    }

    private static void KopieerBestand(string vanMap, string vanTabel, string naarMap, string naarTabel, string extensie)
    {
        string bron = Path.Combine(vanMap, vanTabel + extensie);
        if (File.Exists(bron))
        {
            File.Copy(bron, Path.Combine(naarMap, naarTabel + extensie), true);
        }
    }
}
