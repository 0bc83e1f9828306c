using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting;

/// <summary>
/// The filtered budget table: the rows of the budget that meet a selection (the rows selected
/// before and/or a saved selection file, the format the selection wizard writes). Rows may be
/// changed, not added or removed; the order can be sorted on a column.
/// </summary>
public class BBegrFilterFilter : BGefilterdeTabel, IBegrotingTabel
{
    private readonly BBegrotingUi m_BegrotingUi;
    private readonly string m_Extensie;
    private BSelectie? m_SelectieOud;
    private int m_SorteerKolom = -1;
    private int m_SorteerVolgorde = 1;

    /// <param name="begrotingUi">The budget whose rows are filtered.</param>
    /// <param name="extensie">The extension of the selection files.</param>
    /// <param name="soort">The kind of filter as the caller gives it; not interpreted here.</param>
    public BBegrFilterFilter(BBegrotingUi begrotingUi, string extensie, int soort)
        : base(begrotingUi)
    {
        m_BegrotingUi = begrotingUi;
        m_Extensie = extensie;
        Filter(0);
    }

    /// <summary>The selection file of the filter (empty: only the rows selected before).</summary>
    public string _SelectieBestand { get; private set; } = string.Empty;

    /// <summary>The budget total of the rows shown (a line under a shown element is counted in the element).</summary>
    public double _Totaal { get; private set; }

    /// <summary>The total quantity of the rows shown, counted as _Totaal.</summary>
    public double _TotaalHvh { get; private set; }

    /// <summary>
    /// In the filter view rows are not added, removed or moved: commands that change the budget's
    /// structure are refused.
    /// </summary>
    public static bool ValideerOpdracht(BOpdracht opdracht) =>
        opdracht is not (BBegroting.BInvoegenRegels or BBegroting.BMaakSubElement or BBegroting.BWijzigNiveauBgrRegel
            or BBegroting.BVerplaatsBgrRegels or BBegroting.BKopieerBgrRegels);

    /// <summary>
    /// Filters on the rows selected before and the selection file (name in the folder of work files,
    /// as BSelectieBestanden lists them). False when there is nothing to filter on or the file cannot be read.
    /// </summary>
    public bool Filteren(BSelectie? selectieOud, string? bestandNaam)
    {
        string bestand = bestandNaam ?? string.Empty;
        if (selectieOud == null && bestand.Length == 0)
        {
            return false;
        }

        string vorigBestand = _SelectieBestand;
        BSelectie? vorigeSelectie = m_SelectieOud;
        m_SelectieOud = selectieOud == null ? null : new BSelectie(selectieOud);
        _SelectieBestand = bestand;
        m_SorteerKolom = -1;
        try
        {
            FilterVerversen();
        }
        catch (Exception e) when (e is IOException or System.Xml.XmlException or UnauthorizedAccessException)
        {
            _SelectieBestand = vorigBestand;
            m_SelectieOud = vorigeSelectie;
            return false;
        }

        return true;
    }

    /// <summary>Applies the selection again (the budget changed) and sorts as before.</summary>
    public void FilterVerversen()
    {
        IEnumerable<int> rijen;
        if (_SelectieBestand.Length == 0)
        {
            int aantal = m_BegrotingUi.AantalRijen();
            rijen = (m_SelectieOud?.GeefIndexen() ?? Enumerable.Empty<int>()).Where(r => r >= 0 && r < aantal);
        }
        else
        {
            var criteria = new BTradSelectieCriteria(m_BegrotingUi) { _SelectieOud = m_SelectieOud };
            BwrKlmSelectieDlg.LeesCriteria(GeefPad(_SelectieBestand), criteria, m_BegrotingUi);
            rijen = criteria.Toepassen().GeefIndexen();
        }

        int[] filter = rijen.Distinct().OrderBy(r => r).ToArray();
        Filter(filter.Length);
        Array.Copy(filter, GeefFilter(), filter.Length);
        Sorteer(m_SorteerKolom, m_SorteerVolgorde);
        Rekenen();
    }

    private string GeefPad(string bestandNaam)
    {
        if (Path.IsPathRooted(bestandNaam))
        {
            return bestandNaam;
        }

        string map = IoC.Resolve<ILanraVan>().GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;
        string naam = Path.HasExtension(bestandNaam) ? bestandNaam : bestandNaam + m_Extensie;
        return Path.Combine(map, naam);
    }

    /// <summary>True when the filter differs from <paramref name="filter"/>.</summary>
    public bool VergelijkFilter(int[] filter) => !GeefFilter().SequenceEqual(filter ?? Array.Empty<int>());

    /// <summary>
    /// Sorts the rows on a table column (volgorde 1 ascending, otherwise descending); column -1
    /// gives the budget's order back.
    /// </summary>
    public void Sorteer(int kolomNr, int volgorde)
    {
        m_SorteerKolom = kolomNr;
        m_SorteerVolgorde = volgorde;
        int[] filter = GeefFilter();
        IEnumerable<int> gesorteerd;
        if (kolomNr < 0)
        {
            gesorteerd = filter.OrderBy(r => r);
        }
        else
        {
            var sleutels = filter.ToDictionary(r => r, r => SorteerSleutel(kolomNr, r));
            Comparison<int> vergelijk = (a, b) =>
            {
                int c = Comparer<IComparable>.Default.Compare(sleutels[a], sleutels[b]);
                return c != 0 ? c : a.CompareTo(b);
            };
            gesorteerd = volgorde == 1 ? filter.OrderBy(r => r, Comparer<int>.Create(vergelijk))
                : filter.OrderByDescending(r => r, Comparer<int>.Create(vergelijk));
        }

        int[] nieuw = gesorteerd.ToArray();
        Array.Copy(nieuw, filter, nieuw.Length);
    }

    private IComparable SorteerSleutel(int kolomNr, int bronRij)
    {
        SDatatype datatype = m_BegrotingUi.KolomDatatype(kolomNr);
        if (datatype.IsNumeriek() || datatype._Datatype == EDatatype.Boolean)
        {
            return m_BegrotingUi.VeldDouble(kolomNr, bronRij, out _);
        }

        return datatype._Datatype == EDatatype.Datum ? m_BegrotingUi.VeldDatum(kolomNr, bronRij, out _)
            : m_BegrotingUi.VeldString(kolomNr, bronRij);
    }

    /// <summary>
    /// Computes the totals of the rows shown; a row under a shown element is already in that
    /// element's total.
    /// </summary>
    public void Rekenen()
    {
        var getoond = new HashSet<int>(GeefFilter().Select(r => m_BegrotingUi.StuIndex(r)));
        IStructuur stu = m_BegrotingUi._Stu;
        double totaal = 0, totaalHvh = 0;
        foreach (int rij in GeefFilter())
        {
            bool inElement = false;
            for (int ouder = stu.ZoekParent(m_BegrotingUi.StuIndex(rij)); ouder > 0 && !inElement; ouder = stu.ZoekParent(ouder))
            {
                inElement = getoond.Contains(ouder);
            }

            if (inElement)
            {
                continue;
            }

            totaal += m_BegrotingUi.VeldDouble(BBegrotingsRegel.c_idTotaal, rij, out _);
            totaalHvh += m_BegrotingUi.VeldDouble(BBegrotingsRegel.c_idTotHvh, rij, out _);
        }

        _Totaal = totaal;
        _TotaalHvh = totaalHvh;
    }

    #region IBegrotingTabel

    public int StuIndex(int rijIndex) => BronRij(rijIndex) < 0 ? -1 : m_BegrotingUi.StuIndex(BronRij(rijIndex));

    public int RijIndex(int stuIndex) => Array.IndexOf(GeefFilter(), m_BegrotingUi.RijIndex(stuIndex));

    /// <summary>The last row shown of the line at stuIndex and the lines under it (-1: none shown).</summary>
    public int LaatsteRijIndexVoor(int stuIndex)
    {
        int laatste = m_BegrotingUi.LaatsteRijIndexVoor(stuIndex);
        int eerste = m_BegrotingUi.RijIndex(stuIndex);
        int[] filter = GeefFilter();
        for (int i = filter.Length - 1; i >= 0; i--)
        {
            if (filter[i] >= eerste && filter[i] <= laatste)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>The rows shown of the lines of structure index van up to tot (not included); with gridIndexen, their rows.</summary>
    public int AantalRijen(int van, int tot, int[]? gridIndexen)
    {
        int aantal = 0;
        int[] filter = GeefFilter();
        for (int i = 0; i < filter.Length; i++)
        {
            int stuIndex = m_BegrotingUi.StuIndex(filter[i]);
            if (stuIndex < van || stuIndex >= tot)
            {
                continue;
            }

            if (gridIndexen != null && aantal < gridIndexen.Length)
            {
                gridIndexen[aantal] = i;
            }

            aantal++;
        }

        return aantal;
    }

    public IBegrotingsRegel? GeefBegrotingsRegel(int rijIndex) =>
        BronRij(rijIndex) < 0 ? null : m_BegrotingUi.GeefBegrotingsRegel(BronRij(rijIndex));

    public int GeefNiveau(int rijIndex) => BronRij(rijIndex) < 0 ? 0 : m_BegrotingUi.GeefNiveau(BronRij(rijIndex));

    public EOnderbouwing GeefOnderbouwingstype(int rijIndex) =>
        BronRij(rijIndex) < 0 ? default : m_BegrotingUi.GeefOnderbouwingstype(BronRij(rijIndex));

    public bool Omzetten(int rijIndex, EOnderbouwing nieuwType) =>
        BronRij(rijIndex) >= 0 && !AlleenLezen() && m_BegrotingUi.Omzetten(BronRij(rijIndex), nieuwType);

    public void RijToevoegenSpeciaal() => m_BegrotingUi.RijToevoegenSpeciaal();

    #endregion IBegrotingTabel
}
