using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Which code list belongs to each code of a budget line (calculation code, specification code,
/// ...): one row per code, column 0 the code's name, column 1 the code list linked to it or
/// <see cref="_sTaalversieGeen"/>. The links are the program's CodeLinks settings (key: the code's
/// column, as the budget grid asks for them); <see cref="Opslaan"/> writes them back.
/// </summary>
public class BCodeKoppelTabel : IFCTabel
{
    /// <summary>
    /// No code list linked.
    /// </summary>
    public const string _sTaalversieGeen = "geen";

    public const int c_KolomCode = 0;
    public const int c_KolomCodelijst = 1;

    private const string c_TabelSoort = "cdk";

    private readonly IReadOnlyList<KeyValuePair<string, string>> m_Codes;
    private readonly string[] m_Koppelingen;
    private readonly string[] m_BronSoorten;
    private bool m_Gewijzigd;
    private int m_Versie;

    /// <param name="toepassingsCodes">Per code its column key and its name.</param>
    /// <param name="bronSoorten">The code lists that can be linked.</param>
    public BCodeKoppelTabel(IReadOnlyList<KeyValuePair<string, string>> toepassingsCodes, string[] bronSoorten)
    {
        m_Codes = toepassingsCodes;
        m_BronSoorten = bronSoorten;
        var codeLinks = IoC.Resolve<ILanraVan>().CodeLinks;
        m_Koppelingen = m_Codes.Select(c => codeLinks.GetValue(c.Key, _sTaalversieGeen) ?? _sTaalversieGeen).ToArray();
    }

    /// <summary>
    /// Writes the links to the settings.
    /// </summary>
    public void Opslaan()
    {
        var codeLinks = IoC.Resolve<ILanraVan>().CodeLinks;
        for (int i = 0; i < m_Codes.Count; i++)
        {
            codeLinks.AddOrUpdate(m_Codes[i].Key, m_Koppelingen[i]);
        }

        m_Gewijzigd = false;
    }

    private bool IsRij(int rijNr) => rijNr >= 0 && rijNr < m_Codes.Count;

    #region IROTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => c_TabelSoort;

    public int AantalKolommen() => 2;

    public string KolomNaam(int kolomNr) => kolomNr switch
    {
        c_KolomCode => "Code",
        c_KolomCodelijst => "Codelijst",
        _ => string.Empty
    };

    public int KolomIndex(string kolomNaam)
    {
        for (int k = 0; k < AantalKolommen(); k++)
        {
            if (string.Equals(KolomNaam(k), kolomNaam, StringComparison.CurrentCultureIgnoreCase))
            {
                return k;
            }
        }

        return -1;
    }

    public SDatatype KolomDatatype(int kolomNr) => kolomNr switch
    {
        c_KolomCode => new SDatatype(EDatatype.Tekst, 15),
        c_KolomCodelijst => new SDatatype(EDatatype.Tekst, 20),
        _ => new SDatatype(EDatatype.Onbekend)
    };

    public bool KolomVergelijkbaar(int kolomNr) => kolomNr is c_KolomCode or c_KolomCodelijst;

    public int AantalRijen() => m_Codes.Count;

    public char[] RijSoorten() => new[] { 'k' };

    public char RijSoort(int rijNr) => 'k';

    public string RijSoortNaam(char rijSoort) => "koppeling";

    public string VeldString(int kolomNr, int rijNr)
    {
        if (!IsRij(rijNr))
        {
            return string.Empty;
        }

        return kolomNr switch
        {
            c_KolomCode => m_Codes[rijNr].Value,
            c_KolomCodelijst => m_Koppelingen[rijNr],
            _ => string.Empty
        };
    }

    public bool VeldBoolean(int kolomNr, int rijNr) => false;

    public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return 0;
    }

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return 0;
    }

    public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }

    #endregion

    #region IFCTabel

    public bool AlleenLezen() => false;

    public bool KolomWijzigbaar(int kolomNr) => kolomNr == c_KolomCodelijst;

    public bool IsGewijzigd() => m_Gewijzigd;

    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        if (viewVersie == m_Versie)
        {
            return;
        }

        for (int rij = m_Codes.Count - 1; rij >= 0; rij--)
        {
            dlgte(rij);
        }

        viewVersie = m_Versie;
    }

    /// <summary>
    /// The codes are fixed: rows are neither added nor removed.
    /// </summary>
    public bool RijToevoegen(int rijNr) => false;

    public bool RijToevoegen(int rijNr, bool ervoor) => false;

    public bool RijVerwijderen(int rijNr) => false;

    /// <summary>
    /// Links a code list to the code of a row; only a known code list or "none" is taken.
    /// </summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        if (!KolomWijzigbaar(kolomNr) || !IsRij(rijNr))
        {
            return false;
        }

        if (string.IsNullOrEmpty(waarde))
        {
            waarde = _sTaalversieGeen;
        }

        if (waarde != _sTaalversieGeen && !m_BronSoorten.Contains(waarde))
        {
            return false;
        }

        if (m_Koppelingen[rijNr] != waarde)
        {
            m_Koppelingen[rijNr] = waarde;
            m_Gewijzigd = true;
            m_Versie++;
        }

        return true;
    }

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => false;

    public bool VeldDouble(int kolomNr, int rijNr, double waarde) => false;

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion
}
