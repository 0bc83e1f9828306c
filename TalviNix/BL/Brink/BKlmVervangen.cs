using System.Globalization;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Find and replace in the cells of a table as the replace dialog is set (ILanraVan.Dialog.Replace):
/// the text to find and its replacement, one column or all columns (in the order of the layout),
/// down or up from the start cell, on to the other rows or not, only the selected rows, case
/// ignored or not, asking before each replacement or not, replacing all or stopping at the first
/// found. With Search set the text is only found, not replaced. Numbers are found in the text the
/// layout shows (its decimals, or those of the regional settings).
/// </summary>
public class BKlmVervangen
{
    /// <summary>
    /// Asks whether the old text of a cell (row, layout column) becomes the new text; stoppen ends
    /// the replace.
    /// </summary>
    public delegate bool ControleVraagDlgte(string oudeWaarde, string nieuweWaarde, int rijNr, int klmNr, out bool stoppen);

    private readonly IFCTabel m_Tabel;
    private readonly int m_StartRij;
    private readonly int m_StartPositie;
    private readonly int[] m_TabelKolomNrs;
    private readonly int[,] m_OpmaakDecimalen;
    private readonly BSelectie? m_Selectie;
    private readonly ILanraVan m_LanraVan = IoC.Resolve<ILanraVan>();

    /// <param name="tabel">The table searched.</param>
    /// <param name="startRij">The row of the active cell.</param>
    /// <param name="startPositie">The caret in the active cell; only text after it is searched there.</param>
    /// <param name="tabelKolomNrs">Table column per layout column.</param>
    /// <param name="opmaakDecimalen">Decimals per layout column: [k, 0] of the layout, [k, 1] of the regional settings; -1 for no number.</param>
    /// <param name="selectie">The selected rows, or null.</param>
    public BKlmVervangen(IFCTabel tabel, int startRij, int startPositie, int[] tabelKolomNrs, int[,] opmaakDecimalen, BSelectie? selectie)
    {
        m_Tabel = tabel;
        m_StartRij = startRij;
        m_StartPositie = Math.Max(0, startPositie);
        m_TabelKolomNrs = tabelKolomNrs;
        m_OpmaakDecimalen = opmaakDecimalen;
        m_Selectie = selectie;

        var instellingen = m_LanraVan.Dialog.Replace;
        _ZoekTekst = instellingen.SearchText.Value ?? string.Empty;
        _VervangTekst = instellingen.ReplaceText.Value ?? string.Empty;
    }

    public ControleVraagDlgte? _ControleVraagDlgte { get; set; }

    public string _ZoekTekst { get; }

    public string _VervangTekst { get; }

    /// <summary>True when the text was found (in the last cell reported by _Regelnr).</summary>
    public bool _Gevonden { get; private set; }

    /// <summary>The row where the text was found last.</summary>
    public int _Regelnr { get; private set; } = -1;

    public int _AantalVervangen { get; private set; }

    /// <summary>
    /// Walks the cells from the start cell and finds (and replaces) the text. Without ReplaceAll it
    /// stops at the first cell found; its table column is put in Replace.ColumnIndex for the caller.
    /// </summary>
    public void Uitvoeren()
    {
        var instellingen = m_LanraVan.Dialog.Replace;
        if (_ZoekTekst.Length == 0)
        {
            return;
        }

        bool omlaag = instellingen.SearchDown.Value ?? true;
        bool vragen = instellingen.AskToReplace.Value ?? false;
        bool negeerCase = instellingen.IgnoreCasing.Value ?? false;
        bool allesVervangen = instellingen.ReplaceAll.Value ?? false;
        bool alleenSelectie = (instellingen.SearchSelectedRows.Value ?? false) && m_Selectie != null;
        bool alleKolommen = instellingen.SearchAllColumns.Value ?? false;
        bool alleRijen = instellingen.SearchAllRows.Value ?? false;
        bool alleenZoeken = instellingen.Search.Value ?? false;
        int decimalenIndex = (instellingen.UseOpmaakDecimals.Value ?? true) ? 0 : 1;
        int startKolom = instellingen.StartColumn.Value ?? 0;
        var vergelijking = negeerCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;

        var kolommen = new List<int>();
        if (alleKolommen)
        {
            for (int k = 0; k < m_TabelKolomNrs.Length; k++)
            {
                kolommen.Add(k);
            }
        }
        else
        {
            int opmaakKolom = Array.IndexOf(m_TabelKolomNrs, instellingen.ColumnIndex.Value ?? -1);
            if (opmaakKolom >= 0)
            {
                kolommen.Add(opmaakKolom);
            }
        }

        if (!omlaag)
        {
            kolommen.Reverse();
        }

        foreach (int rij in Rijen(omlaag, alleRijen))
        {
            if (alleenSelectie && !m_Selectie!.Bevat(rij))
            {
                continue;
            }

            foreach (int opmaakKolom in kolommen)
            {
                // In the start row only the cells from the start column on (in the search
                // direction) are searched, in the start cell only after the caret.
                bool startRij = rij == m_StartRij;
                if (startRij && alleKolommen && (omlaag ? opmaakKolom < startKolom : opmaakKolom > startKolom))
                {
                    continue;
                }

                int tabelKolom = m_TabelKolomNrs[opmaakKolom];
                if (!m_Tabel.KolomWijzigbaar(tabelKolom))
                {
                    continue;
                }

                string tekst = CelTekst(tabelKolom, opmaakKolom, rij, decimalenIndex);
                int vanaf = startRij && (!alleKolommen || opmaakKolom == startKolom) ? Math.Min(m_StartPositie, tekst.Length) : 0;
                int index = tekst.IndexOf(_ZoekTekst, vanaf, vergelijking);
                if (index < 0)
                {
                    continue;
                }

                _Gevonden = true;
                _Regelnr = rij;
                instellingen.ColumnIndex.SetValue(tabelKolom, "User");
                if (alleenZoeken)
                {
                    return;
                }

                string nieuw = Vervang(tekst, index, vergelijking, allesVervangen);
                bool vervangen = true;
                if (vragen && _ControleVraagDlgte != null)
                {
                    vervangen = _ControleVraagDlgte(tekst, nieuw, rij, opmaakKolom, out bool stoppen);
                    if (stoppen)
                    {
                        return;
                    }
                }

                if (vervangen)
                {
                    SchrijfCel(tabelKolom, rij, nieuw);
                    _AantalVervangen++;
                }

                if (!allesVervangen)
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The rows in search order: from the start row to the end (or the start), and with
    /// <paramref name="alleRijen"/> on from the other end up to the start row.
    /// </summary>
    private IEnumerable<int> Rijen(bool omlaag, bool alleRijen)
    {
        int aantal = m_Tabel.AantalRijen();
        int start = Math.Min(Math.Max(m_StartRij, 0), Math.Max(aantal - 1, 0));
        for (int i = 0; i < aantal; i++)
        {
            int rij = omlaag ? start + i : start - i;
            if (rij >= aantal || rij < 0)
            {
                if (!alleRijen)
                {
                    yield break;
                }

                rij = omlaag ? rij - aantal : rij + aantal;
            }

            yield return rij;
        }
    }

    /// <summary>The text of a cell as the search sees it; numbers as the layout shows them.</summary>
    private string CelTekst(int tabelKolom, int opmaakKolom, int rij, int decimalenIndex)
    {
        EDatatype datatype = m_Tabel.KolomDatatype(tabelKolom)._Datatype;
        switch (datatype)
        {
            case EDatatype.Double:
                double waarde = m_Tabel.VeldDouble(tabelKolom, rij, out bool geenWaarde);
                if (geenWaarde)
                {
                    return string.Empty;
                }

                int decimalen = opmaakKolom < m_OpmaakDecimalen.GetLength(0) ? m_OpmaakDecimalen[opmaakKolom, decimalenIndex] : -1;
                return decimalen >= 0 ? waarde.ToString("F" + decimalen, CultureInfo.CurrentCulture) : waarde.ToString(CultureInfo.CurrentCulture);
            case EDatatype.Integer:
                int getal = m_Tabel.VeldInteger(tabelKolom, rij, out bool leeg);
                return leeg ? string.Empty : getal.ToString(CultureInfo.CurrentCulture);
            default:
                return m_Tabel.VeldString(tabelKolom, rij) ?? string.Empty;
        }
    }

    /// <summary>
    /// The text with the found occurrence (and with <paramref name="alle"/> every later one)
    /// replaced.
    /// </summary>
    private string Vervang(string tekst, int index, StringComparison vergelijking, bool alle)
    {
        var resultaat = new System.Text.StringBuilder(tekst.Substring(0, index));
        int positie = index;
        while (positie >= 0)
        {
            resultaat.Append(_VervangTekst);
            int volgende = positie + _ZoekTekst.Length;
            positie = alle ? tekst.IndexOf(_ZoekTekst, volgende, vergelijking) : -1;
            resultaat.Append(tekst, volgende, (positie >= 0 ? positie : tekst.Length) - volgende);
        }

        return resultaat.ToString();
    }

    /// <summary>
    /// Writes the new text; a number column takes it as a number (FormatException when it is none).
    /// </summary>
    private void SchrijfCel(int tabelKolom, int rij, string tekst)
    {
        switch (m_Tabel.KolomDatatype(tabelKolom)._Datatype)
        {
            case EDatatype.Double:
                m_Tabel.VeldDouble(tabelKolom, rij, tekst.Trim().Length == 0 ? 0 : tekst.ToDouble());
                break;
            case EDatatype.Integer:
                m_Tabel.VeldInteger(tabelKolom, rij, tekst.Trim().Length == 0 ? 0 : int.Parse(tekst, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture));
                break;
            default:
                m_Tabel.VeldString(tabelKolom, rij, tekst);
                break;
        }
    }
}
