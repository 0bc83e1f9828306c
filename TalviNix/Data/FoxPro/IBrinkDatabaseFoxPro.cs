using TalviNix.Data.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Een database van losse dBase/FoxPro-tabellen: een map met .dbf-bestanden, of een begroting in
/// het oude formaat (.xtbf, een archief met de tabellen van één begroting).
/// </summary>
public interface IBrinkDatabaseFoxPro : IBrinkDatabase
{
    /// <summary>De map waarin de tabellen staan zolang de database open is.</summary>
    string _TabelMap { get; }

    /// <summary>Het volledige pad van de .dbf van een tabel.</summary>
    string GeefTabelPad(string tabelNaam);

    /// <summary>Leest een tabel; null als de database die tabel niet heeft.</summary>
    DbfTabel? LeesTabel(string tabelNaam);

    /// <summary>Schrijft een tabel in de database (een nieuwe of een bestaande).</summary>
    void SchrijfTabel(string tabelNaam, DbfTabel tabel);
}
