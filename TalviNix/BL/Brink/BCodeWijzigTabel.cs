using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A code list of one kind as a table to edit: one row per code (code, description, category).
/// The table works on the list the code management holds, so what is changed here is what
/// <see cref="ICodeBeheer.Opslaan"/> writes. A filter shows only the codes that contain the texts
/// given.
/// </summary>
public class BCodeWijzigTabel : IFCTabel
{
    public const int c_KolomCode = 0;
    public const int c_KolomOmschrijving = 1;
    public const int c_KolomCategorie = 2;

    private const string c_TabelSoort = "cds";
    private const int c_AantalKolommen = 3;

    private readonly BCodeLijst m_CodeLijst;
    private readonly bool m_Wijzigbaar;
    private readonly bool m_Sorteer;
    private readonly List<BCode> m_Rijen = new();
    private string m_FilterCode = string.Empty;
    private string m_FilterOmschrijving = string.Empty;
    private string m_FilterCategorie = string.Empty;
    private int m_Versie;

    /// <summary>
    /// The table of the list of a kind as the code management holds it.
    /// </summary>
    public BCodeWijzigTabel(string codeSoort, bool wijzigbaar, bool sorteer)
        : this(BCodeBeheer.GeefInstance().GeefCodeLijst(codeSoort, false), wijzigbaar, sorteer)
    {
    }

    private BCodeWijzigTabel(BCodeLijst codeLijst, bool wijzigbaar, bool sorteer)
    {
        m_CodeLijst = codeLijst;
        m_Wijzigbaar = wijzigbaar;
        m_Sorteer = sorteer;
        Filteren(string.Empty, string.Empty, string.Empty);
    }

    public BCodeLijst _CodeLijst => m_CodeLijst;

    /// <summary>
    /// An example table for the layout editor: the first code list of the database, read-only.
    /// </summary>
    public static BCodeWijzigTabel VoorbeeldTabel()
    {
        BCodeBeheer beheer = BCodeBeheer.GeefInstance();
        string soort = beheer.GeefCodeSoorten().FirstOrDefault() ?? string.Empty;
        BCodeLijst lijst = beheer._LeesCodeLijstDlgte?.Invoke(soort) ?? new BCodeLijst(soort);
        return new BCodeWijzigTabel(lijst, false, true);
    }

    /// <summary>
    /// Shows only the codes whose code, description and category contain the texts given (not
    /// case sensitive; an empty text lets every code pass).
    /// </summary>
    public void Filteren(string code, string omschrijving, string categorie)
    {
        m_FilterCode = code ?? string.Empty;
        m_FilterOmschrijving = omschrijving ?? string.Empty;
        m_FilterCategorie = categorie ?? string.Empty;

        m_Rijen.Clear();
        m_Rijen.AddRange(m_CodeLijst.Where(PastInFilter));
        if (m_Sorteer)
        {
            m_Rijen.Sort((a, b) => string.Compare(a._Code, b._Code, StringComparison.CurrentCultureIgnoreCase));
        }

        m_Versie++;
    }

    private bool PastInFilter(BCode code) =>
        Bevat(code._Code, m_FilterCode) && Bevat(code._Omschrijving, m_FilterOmschrijving) && Bevat(code._Categorie, m_FilterCategorie);

    private static bool Bevat(string waarde, string filter) =>
        filter.Length == 0 || (waarde ?? string.Empty).IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;

    private BCode? GeefCode(int rijNr) => rijNr >= 0 && rijNr < m_Rijen.Count ? m_Rijen[rijNr] : null;

    #region IROTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => c_TabelSoort;

    public int AantalKolommen() => c_AantalKolommen;

    public string KolomNaam(int kolomNr) => kolomNr switch
    {
        c_KolomCode => "Code",
        c_KolomOmschrijving => "Omschrijving",
        c_KolomCategorie => "Categorie",
        _ => string.Empty
    };

    public int KolomIndex(string kolomNaam)
    {
        for (int k = 0; k < c_AantalKolommen; k++)
        {
            if (string.Equals(KolomNaam(k), kolomNaam, StringComparison.CurrentCultureIgnoreCase))
            {
                return k;
            }
        }

        return -1;
    }

    /// <summary>
    /// Text columns as long as the code table stores them.
    /// </summary>
    public SDatatype KolomDatatype(int kolomNr) => kolomNr switch
    {
        c_KolomCode => new SDatatype(EDatatype.Tekst, 50),
        c_KolomOmschrijving => new SDatatype(EDatatype.Tekst, 50),
        c_KolomCategorie => new SDatatype(EDatatype.Tekst, 20),
        _ => new SDatatype(EDatatype.Onbekend)
    };

    public bool KolomVergelijkbaar(int kolomNr) => kolomNr >= 0 && kolomNr < c_AantalKolommen;

    public int AantalRijen() => m_Rijen.Count;

    public char[] RijSoorten() => new[] { 'c' };

    public char RijSoort(int rijNr) => 'c';

    public string RijSoortNaam(char rijSoort) => "code";

    public string VeldString(int kolomNr, int rijNr)
    {
        BCode? code = GeefCode(rijNr);
        if (code == null)
        {
            return string.Empty;
        }

        return kolomNr switch
        {
            c_KolomCode => code._Code,
            c_KolomOmschrijving => code._Omschrijving,
            c_KolomCategorie => code._Categorie,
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

    public bool AlleenLezen() => !m_Wijzigbaar;

    public bool KolomWijzigbaar(int kolomNr) => m_Wijzigbaar && kolomNr >= 0 && kolomNr < c_AantalKolommen;

    public bool IsGewijzigd() => m_CodeLijst.HeefWijzigingen();

    public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        if (viewVersie == m_Versie)
        {
            return;
        }

        for (int rij = m_Rijen.Count - 1; rij >= 0; rij--)
        {
            dlgte(rij);
        }

        viewVersie = m_Versie;
    }

    public bool RijToevoegen(int rijNr) => RijToevoegen(rijNr, false);

    /// <summary>
    /// Adds a new empty code to the list, shown before or after the row given.
    /// </summary>
    public bool RijToevoegen(int rijNr, bool ervoor)
    {
        if (!m_Wijzigbaar)
        {
            return false;
        }

        var code = new BCode(string.Empty, string.Empty, string.Empty, m_CodeLijst._Soort, 0);
        m_CodeLijst.Toevoegen(code);
        int index = ervoor ? rijNr : rijNr + 1;
        m_Rijen.Insert(Math.Min(Math.Max(index, 0), m_Rijen.Count), code);
        m_Versie++;
        return true;
    }

    /// <summary>
    /// Removes the code of a row from the list (it is deleted when the list is saved).
    /// </summary>
    public bool RijVerwijderen(int rijNr)
    {
        BCode? code = GeefCode(rijNr);
        if (!m_Wijzigbaar || code == null)
        {
            return false;
        }

        m_CodeLijst.Verwijderen(code);
        m_Rijen.RemoveAt(rijNr);
        m_Versie++;
        return true;
    }

    public bool VeldString(int kolomNr, int rijNr, string waarde)
    {
        BCode? code = GeefCode(rijNr);
        if (!KolomWijzigbaar(kolomNr) || code == null)
        {
            return false;
        }

        waarde ??= string.Empty;
        int lengte = KolomDatatype(kolomNr)._Lengte;
        if (waarde.Length > lengte)
        {
            waarde = waarde.Substring(0, lengte);
        }

        switch (kolomNr)
        {
            case c_KolomCode:
                code.Wijzig(waarde, code._Omschrijving, code._Categorie);
                break;
            case c_KolomOmschrijving:
                code.Wijzig(code._Code, waarde, code._Categorie);
                break;
            case c_KolomCategorie:
                code.Wijzig(code._Code, code._Omschrijving, waarde);
                break;
        }

        m_Versie++;
        return true;
    }

    public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

    public bool VeldInteger(int kolomNr, int rijNr, int waarde) => false;

    public bool VeldDouble(int kolomNr, int rijNr, double waarde) => false;

    public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    #endregion
}
