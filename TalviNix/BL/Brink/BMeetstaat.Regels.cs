using System.Text;

namespace TalviNix.BL.Brink;

/// <summary>
/// Moving rows and copying rows between measurement sheets.
/// </summary>
public partial class BMeetstaat
{
    /// <summary>The view the sheet's commands belong to (for undo grouping).</summary>
    public EViewKey _ViewNr { get; set; } = EViewKey.Meetstaat;

    /// <summary>
    /// Swaps two rows (not the totals row) and computes the sheet again.
    /// </summary>
    public void RijVerwisselen(int rij1, int rij2)
    {
        if (rij1 == rij2 || rij1 < 0 || rij2 < 0 || IsTotaalRegel(rij1) || IsTotaalRegel(rij2) || rij1 >= m_Regels.Count || rij2 >= m_Regels.Count)
        {
            return;
        }

        (m_Regels[rij1], m_Regels[rij2]) = (m_Regels[rij2], m_Regels[rij1]);
        OpslaanAlsGewijzigd();
        Rekenen();
    }

    /// <summary>
    /// The selected rows as text: the first line the column names, then a line per row with the
    /// cell texts (numbers, formulas, texts), separated by tabs.
    /// </summary>
    public string GeefMeetstaatData(BSelectie selectie)
    {
        var tekst = new StringBuilder();
        tekst.Append(string.Join("\t", Enumerable.Range(0, AantalKolommen()).Select(KolomNaam))).Append("\r\n");
        foreach (int rij in (selectie?.GeefIndexen() ?? Enumerable.Empty<int>()).Where(r => r >= 0 && r < m_Regels.Count))
        {
            tekst.Append(string.Join("\t", Enumerable.Range(0, AantalKolommen()).Select(k => (VeldString(k, rij) ?? string.Empty).Replace('\t', ' ')))).Append("\r\n");
        }

        return tekst.ToString();
    }

    /// <summary>
    /// Puts the rows of <see cref="GeefMeetstaatData"/> (of this or another sheet) after the row
    /// given; each value goes to the column of the same name. False when there were no rows.
    /// </summary>
    public bool ToevoegenRegels(int naRij, string meetstaatData)
    {
        var regels = (meetstaatData ?? string.Empty).Replace("\r\n", "\n").Split('\n').Where(r => r.Length > 0).ToList();
        if (regels.Count < 2)
        {
            return false;
        }

        int[] kolommen = regels[0].Split('\t').Select(KolomIndex).ToArray();
        int rij = Math.Max(naRij, 0);
        foreach (string regel in regels.Skip(1))
        {
            rij = RijToevoegen(rij);
            string[] velden = regel.Split('\t');
            for (int v = 0; v < velden.Length && v < kolommen.Length; v++)
            {
                if (kolommen[v] >= 0)
                {
                    VeldString(kolommen[v], rij, velden[v], false);
                }
            }
        }

        Rekenen();
        return true;
    }
}
