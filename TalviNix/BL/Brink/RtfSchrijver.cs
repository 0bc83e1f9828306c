using System.Text;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Writes rows of a table as an RTF table (for the clipboard, so word processors paste a table):
/// the columns of the layout with their widths and names as a header row, then the selected rows
/// with the texts the table shows.
/// </summary>
public class RtfSchrijver
{
    /// <summary>Twips per pixel of a layout column width (96 dpi).</summary>
    private const int c_TwipsPerPixel = 15;

    private readonly StringBuilder m_Rtf = new();

    public void MaakTabel(IROTabel tabel, BTabelOpmaak opmaak, BSelectie selectie)
    {
        var kolommen = new List<BOpmaakKolom>();
        for (int k = 0; k < opmaak.AantalKolommen(); k++)
        {
            var kolom = opmaak.GeefKolom(k);
            if (kolom != null && kolom._Breedte > 0) kolommen.Add(kolom);
        }

        m_Rtf.Clear();
        m_Rtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0 Arial;}}\f0\fs18").AppendLine();
        SchrijfRij(kolommen, kolommen.Select(k => k._Naam));
        foreach (int rij in selectie.GeefIndexen())
        {
            if (rij < 0 || rij >= tabel.AantalRijen()) continue;
            SchrijfRij(kolommen, kolommen.Select(k => tabel.VeldString(k._TabelKolomNr, rij)));
        }
        m_Rtf.Append('}');
    }

    public string RtfText() => m_Rtf.ToString();

    private void SchrijfRij(IList<BOpmaakKolom> kolommen, IEnumerable<string> teksten)
    {
        m_Rtf.Append(@"\trowd\trgaph60");
        int rechts = 0;
        foreach (var kolom in kolommen)
        {
            rechts += kolom._Breedte * c_TwipsPerPixel;
            m_Rtf.Append(@"\cellx").Append(rechts);
        }
        foreach (string tekst in teksten)
        {
            m_Rtf.Append(@"\pard\intbl ").Append(Escape(tekst)).Append(@"\cell");
        }
        m_Rtf.Append(@"\row").AppendLine();
    }

    /// <summary>The text with RTF's special characters escaped and characters beyond ASCII as \uN.</summary>
    private static string Escape(string? tekst)
    {
        var sb = new StringBuilder();
        foreach (char c in tekst ?? string.Empty)
        {
            switch (c)
            {
                case '\\': sb.Append(@"\\"); break;
                case '{': sb.Append(@"\{"); break;
                case '}': sb.Append(@"\}"); break;
                case '\t': sb.Append(@"\tab "); break;
                case '\r': break;
                case '\n': sb.Append(@"\line "); break;
                default:
                    if (c < 128) sb.Append(c);
                    else sb.Append(@"\u").Append((short)c).Append('?');
                    break;
            }
        }
        return sb.ToString();
    }
}
