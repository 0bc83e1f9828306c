using System.Globalization;
using System.IO;
using System.Text;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Writes a table to a text file (Windows-1252), one line per row. Without a layout the table's
/// columns are written separated by tabs; with the layout of the grid each layout column gets its
/// width in characters, its decimals, currency sign, thousands separator, zero shown as spaces,
/// alignment (right when asked) and floating decimals. A value wider than its column is cut; that
/// is reported through _logboekmelding. The file is written and closed by the constructor, so
/// disposing holds nothing more to release.
/// </summary>
public class BnaarASCII : IDisposable
{
    private static readonly Encoding s_Codering = Encoding.GetEncoding(1252);

    /// <summary>Writes every column of the table, tab separated, as the table gives the values.</summary>
    public BnaarASCII(string bestand, IROTabel tabel)
    {
        using var schrijver = new StreamWriter(bestand, false, s_Codering);
        for (int rij = 0; rij < tabel.AantalRijen(); rij++)
        {
            var velden = new string[tabel.AantalKolommen()];
            for (int kolom = 0; kolom < velden.Length; kolom++)
            {
                velden[kolom] = (tabel.VeldString(kolom, rij) ?? string.Empty).Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ");
            }

            schrijver.WriteLine(string.Join("\t", velden));
            _AantalGewGeg++;
        }
    }

    /// <summary>
    /// Writes the columns of the layout: per layout column k the table column tabelKolomNrs[k]
    /// with width breedtes[k] characters and the layout's number settings.
    /// </summary>
    public BnaarASCII(string bestand, IROTabel tabel, double[] breedtes, int[] tabelKolomNrs, int[] decimalen, string[] valutaTekens,
        bool[] duizendTekens, bool[] nulAlsSpatie, bool[] rechtsUitlijnen, bool[] drijvendeKomma)
    {
        using var schrijver = new StreamWriter(bestand, false, s_Codering);
        var regel = new StringBuilder();
        for (int rij = 0; rij < tabel.AantalRijen(); rij++)
        {
            regel.Clear();
            for (int k = 0; k < tabelKolomNrs.Length; k++)
            {
                int kolom = tabelKolomNrs[k];
                int breedte = k < breedtes.Length ? Math.Max(0, (int)breedtes[k]) : 0;
                string tekst;
                EDatatype datatype = tabel.KolomDatatype(kolom)._Datatype;
                if (datatype is EDatatype.Double or EDatatype.Integer)
                {
                    double waarde = datatype == EDatatype.Double
                        ? tabel.VeldDouble(kolom, rij, out bool geenWaarde)
                        : tabel.VeldInteger(kolom, rij, out geenWaarde);
                    tekst = geenWaarde || (waarde == 0 && Element(nulAlsSpatie, k))
                        ? string.Empty
                        : Getal(waarde, k < decimalen.Length ? decimalen[k] : 0, Element(duizendTekens, k), Element(drijvendeKomma, k),
                            k < valutaTekens.Length ? valutaTekens[k] : null);
                }
                else
                {
                    tekst = (tabel.VeldString(kolom, rij) ?? string.Empty).Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ");
                }

                if (tekst.Length > breedte)
                {
                    tekst = tekst.Substring(0, breedte);
                    _logboekmelding = true;
                }

                regel.Append(Element(rechtsUitlijnen, k) ? tekst.PadLeft(breedte) : tekst.PadRight(breedte));
            }

            schrijver.WriteLine(regel.ToString().TrimEnd());
            _AantalGewGeg++;
        }
    }

    /// <summary>The number of rows written.</summary>
    public int _AantalGewGeg { get; }

    /// <summary>True when a value did not fit its column and was cut.</summary>
    public bool _logboekmelding { get; }

    private static bool Element(bool[] waarden, int index) => index < waarden.Length && waarden[index];

    private static string Getal(double waarde, int decimalen, bool duizendTeken, bool drijvendeKomma, string? valutaTeken)
    {
        string formaat = drijvendeKomma
            ? (duizendTeken ? "#,0.###############" : "0.###############")
            : (duizendTeken ? "N" : "F") + Math.Max(0, decimalen);
        string tekst = waarde.ToString(formaat, CultureInfo.CurrentCulture);
        return string.IsNullOrEmpty(valutaTeken) ? tekst : valutaTeken + " " + tekst;
    }

    public void Dispose()
    {
    }
}
