namespace TalviNix.Data.FoxPro;

/// <summary>
/// Eén veld (kolom) van een dBase/FoxPro-tabel: naam (hoogstens 10 tekens), type ('C' tekst,
/// 'N'/'F' getal, 'L' logisch, 'D' datum, 'I' geheel getal, 'B' double, 'Y' valuta, 'T' datum/tijd,
/// 'M' memo), breedte in bytes en het aantal decimalen.
/// </summary>
public sealed class DbfVeld
{
    public const int c_MaxNaamLengte = 10;

    public DbfVeld(string naam, char type, int lengte, int decimalen = 0)
    {
        Naam = naam.Length > c_MaxNaamLengte ? naam.Substring(0, c_MaxNaamLengte) : naam;
        Type = char.ToUpperInvariant(type);
        Lengte = lengte;
        Decimalen = decimalen;
    }

    public string Naam { get; }

    public char Type { get; }

    public int Lengte { get; }

    public int Decimalen { get; }

    /// <summary>De plaats van het veld in het record (na de verwijdermarkering).</summary>
    public int Positie { get; internal set; }

    public static DbfVeld Tekst(string naam, int lengte) => new(naam, 'C', lengte);

    public static DbfVeld Getal(string naam, int lengte, int decimalen) => new(naam, 'N', lengte, decimalen);

    public static DbfVeld Logisch(string naam) => new(naam, 'L', 1);

    public static DbfVeld Datum(string naam) => new(naam, 'D', 8);

    public static DbfVeld Memo(string naam) => new(naam, 'M', 10);

    public bool IsNumeriek => Type is 'N' or 'F' or 'I' or 'B' or 'Y';

    public override string ToString() => $"{Naam} {Type}({Lengte},{Decimalen})";
}
