namespace TalviNix.BL.Office;

/// <summary>
/// Een eigenschap van een begroting zoals een Word-document haar als documenteigenschap toont:
/// de vaste gegevens (naam, omschrijving, datum, gebruiker) en de algemene gegevens van de
/// begroting.
/// </summary>
public class BegrotingEigenschap
{
    private static readonly string[] s_VasteNamen = { "Naam", "Omschrijving", "Datum", "Gebruiker" };

    public BegrotingEigenschap(string naam, string waarde)
    {
        Naam = naam;
        Waarde = waarde ?? string.Empty;
    }

    public string Naam { get; }

    public string Waarde { get; }

    /// <summary>
    /// De eigenschappen die elke begroting heeft, zonder waarde: voor een nieuw sjabloon.
    /// </summary>
    public static List<BegrotingEigenschap> MaakAlgemeneLijst() =>
        s_VasteNamen.Select(naam => new BegrotingEigenschap(naam, string.Empty)).ToList();

    /// <summary>
    /// De eigenschappen van deze begroting: de vaste en daarna de algemene gegevens (behalve de
    /// interne, waarvan de naam met een liggend streepje begint).
    /// </summary>
    public static List<BegrotingEigenschap> MaakBegrotingLijst(IBegroting begroting)
    {
        var lijst = new List<BegrotingEigenschap>
        {
            new("Naam", begroting._Naam),
            new("Omschrijving", begroting._Oms),
            new("Datum", begroting._Dtm_Toonbaar),
            new("Gebruiker", begroting._Gebruiker),
        };

        foreach (var gegeven in begroting._Bgv)
        {
            var naam = gegeven._Nme?.Trim() ?? string.Empty;
            if (naam.Length > 0 && !naam.StartsWith("_") && lijst.All(e => !string.Equals(e.Naam, naam, StringComparison.OrdinalIgnoreCase)))
            {
                lijst.Add(new BegrotingEigenschap(naam, gegeven._Wde));
            }
        }

        return lijst;
    }
}
