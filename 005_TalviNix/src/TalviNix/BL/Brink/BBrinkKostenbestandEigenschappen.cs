using System.Globalization;
using System.Text;

namespace TalviNix.BL.Brink;

/// <summary>
/// The properties of a cost file an estimate uses, read from its identification. (Declared by the
/// model area for the estimate; the brink area owns this type.)
/// The estimate stores two texts: the identification (which cost file, with its dates and the
/// choices made for it) and, for maintenance, the parameters of the multi-year maintenance
/// plan (MJOB), capitalisation (reservering) and net present value (contante waarde). Both are
/// "key=value" pairs separated by ';', numbers and dates in the invariant culture; each property
/// below is read from and written back into its text.
/// </summary>
public class BBrinkKostenbestandEigenschappen
{
    /// <summary>
    /// De kolom (tekencode) van de onderhoudscode in een kostenbestand zonder eigen instelling;
    /// bij het opstarten gezet.
    /// </summary>
    public static int _sDefaultOnderhoudcodeKolom { get; set; }

    private const int c_StandaardPeriode = 30;

    public BBrinkKostenbestandEigenschappen(string identificatie)
    {
        _OhdCodeKolom = _sDefaultOnderhoudcodeKolom;
        _Identificatie = identificatie ?? string.Empty;
    }

    public BBrinkKostenbestandEigenschappen(string identificatie, string onderhoud) : this(identificatie, onderhoud, DateTime.Now.Year)
    {
    }

    /// <summary>
    /// The parameters a maintenance estimate has not set yet start from <paramref name="jaar"/>
    /// (the year the estimate is shown for): delivery and present-value year that year, the end of
    /// use one standard period later.
    /// </summary>
    public BBrinkKostenbestandEigenschappen(string identificatie, string onderhoud, int jaar) : this(identificatie)
    {
        _MJOBOpleverJaar = jaar;
        _ContanteWaardeJaar = jaar;
        _MJOBEindeExploitatie = jaar + c_StandaardPeriode;
        _Onderhoud = onderhoud ?? string.Empty;
    }

    #region Identificatie

    public Guid? _KostenbestandId { get; set; }

    public string _Naam { get; set; } = string.Empty;

    /// <summary>Price reference date of the cost file.</summary>
    public DateTime _Peildatum { get; set; }

    /// <summary>Last change of the cost file.</summary>
    public DateTime _Wijzigdatum { get; set; }

    public bool _AltijdLaatsteVersie { get; set; }

    public bool _ProductieFactorenToepassen { get; set; }

    public int _ElementenNiveau { get; set; }

    public int _ActiviteitenNiveau { get; set; }

    /// <summary>The column (EGegeven) holding the maintenance code; -1 for none.</summary>
    public int _OhdCodeKolom { get; set; }

    /// <summary>
    /// The identification as the estimate stores it; empty when no cost file is linked.
    /// </summary>
    public string _Identificatie
    {
        get
        {
            if ((_KostenbestandId ?? Guid.Empty) == Guid.Empty && string.IsNullOrEmpty(_Naam))
                return string.Empty;

            var tekst = new StringBuilder();
            Schrijf(tekst, "id", (_KostenbestandId ?? Guid.Empty).ToString());
            Schrijf(tekst, "naam", _Naam);
            Schrijf(tekst, "peildatum", _Peildatum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Schrijf(tekst, "wijzigdatum", _Wijzigdatum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Schrijf(tekst, "laatsteversie", _AltijdLaatsteVersie);
            Schrijf(tekst, "productiefactoren", _ProductieFactorenToepassen);
            Schrijf(tekst, "elementenniveau", _ElementenNiveau);
            Schrijf(tekst, "activiteitenniveau", _ActiviteitenNiveau);
            Schrijf(tekst, "ohdcodekolom", _OhdCodeKolom);
            return tekst.ToString();
        }
        set
        {
            foreach (var (sleutel, waarde) in Lees(value))
            {
                switch (sleutel)
                {
                    case "id": _KostenbestandId = Guid.TryParse(waarde, out var id) ? id : null; break;
                    case "naam": _Naam = waarde; break;
                    case "peildatum": _Peildatum = LeesDatum(waarde); break;
                    case "wijzigdatum": _Wijzigdatum = LeesDatum(waarde); break;
                    case "laatsteversie": _AltijdLaatsteVersie = waarde == "1"; break;
                    case "productiefactoren": _ProductieFactorenToepassen = waarde == "1"; break;
                    case "elementenniveau": _ElementenNiveau = LeesInt(waarde, _ElementenNiveau); break;
                    case "activiteitenniveau": _ActiviteitenNiveau = LeesInt(waarde, _ActiviteitenNiveau); break;
                    case "ohdcodekolom": _OhdCodeKolom = LeesInt(waarde, _OhdCodeKolom); break;
                }
            }
        }
    }

    #endregion

    #region Onderhoud (MJOB, reservering, contante waarde)

    public bool _MJOBActiefBerekenen { get; set; }

    /// <summary>Years the plan covers.</summary>
    public int _MJOBPeriode { get; set; } = c_StandaardPeriode;

    /// <summary>Years per column of the plan (a divisor of the period).</summary>
    public int _MJOBJaar { get; set; } = 1;

    public int _MJOBOpleverJaar { get; set; }

    public int _MJOBEindeExploitatie { get; set; }

    /// <summary>Yearly price index, in percent.</summary>
    public double _MJOBIndex { get; set; }

    /// <summary>Surcharges on the maintenance costs, in percent.</summary>
    public double _MJOBOpslagen { get; set; }

    /// <summary>Yearly rise of the reservation, in percent.</summary>
    public double _ReserveringIndex { get; set; }

    public double _ReserveringDebetRente { get; set; }

    public double _ReserveringCreditRente { get; set; }

    public double _ReserveringPrognoseBtw { get; set; }

    public double _ReserveringStartSaldo { get; set; }

    public double _ReserveringEindSaldo { get; set; }

    /// <summary>The year the net present value is taken in.</summary>
    public int _ContanteWaardeJaar { get; set; }

    public double _ContanteWaardeKapitaalRente { get; set; }

    public double _ContanteWaardePrognoseBTW { get; set; }

    /// <summary>
    /// The maintenance parameters as the estimate stores them.
    /// </summary>
    public string _Onderhoud
    {
        get
        {
            var tekst = new StringBuilder();
            Schrijf(tekst, "actief", _MJOBActiefBerekenen);
            Schrijf(tekst, "periode", _MJOBPeriode);
            Schrijf(tekst, "mjobjaar", _MJOBJaar);
            Schrijf(tekst, "opleverjaar", _MJOBOpleverJaar);
            Schrijf(tekst, "eindeexploitatie", _MJOBEindeExploitatie);
            Schrijf(tekst, "index", _MJOBIndex);
            Schrijf(tekst, "opslagen", _MJOBOpslagen);
            Schrijf(tekst, "resindex", _ReserveringIndex);
            Schrijf(tekst, "resdebetrente", _ReserveringDebetRente);
            Schrijf(tekst, "rescreditrente", _ReserveringCreditRente);
            Schrijf(tekst, "resbtw", _ReserveringPrognoseBtw);
            Schrijf(tekst, "resstartsaldo", _ReserveringStartSaldo);
            Schrijf(tekst, "reseindsaldo", _ReserveringEindSaldo);
            Schrijf(tekst, "cwjaar", _ContanteWaardeJaar);
            Schrijf(tekst, "cwrente", _ContanteWaardeKapitaalRente);
            Schrijf(tekst, "cwbtw", _ContanteWaardePrognoseBTW);
            return tekst.ToString();
        }
        set
        {
            foreach (var (sleutel, waarde) in Lees(value))
            {
                switch (sleutel)
                {
                    case "actief": _MJOBActiefBerekenen = waarde == "1"; break;
                    case "periode": _MJOBPeriode = LeesInt(waarde, _MJOBPeriode); break;
                    case "mjobjaar": _MJOBJaar = LeesInt(waarde, _MJOBJaar); break;
                    case "opleverjaar": _MJOBOpleverJaar = LeesInt(waarde, _MJOBOpleverJaar); break;
                    case "eindeexploitatie": _MJOBEindeExploitatie = LeesInt(waarde, _MJOBEindeExploitatie); break;
                    case "index": _MJOBIndex = LeesDouble(waarde, _MJOBIndex); break;
                    case "opslagen": _MJOBOpslagen = LeesDouble(waarde, _MJOBOpslagen); break;
                    case "resindex": _ReserveringIndex = LeesDouble(waarde, _ReserveringIndex); break;
                    case "resdebetrente": _ReserveringDebetRente = LeesDouble(waarde, _ReserveringDebetRente); break;
                    case "rescreditrente": _ReserveringCreditRente = LeesDouble(waarde, _ReserveringCreditRente); break;
                    case "resbtw": _ReserveringPrognoseBtw = LeesDouble(waarde, _ReserveringPrognoseBtw); break;
                    case "resstartsaldo": _ReserveringStartSaldo = LeesDouble(waarde, _ReserveringStartSaldo); break;
                    case "reseindsaldo": _ReserveringEindSaldo = LeesDouble(waarde, _ReserveringEindSaldo); break;
                    case "cwjaar": _ContanteWaardeJaar = LeesInt(waarde, _ContanteWaardeJaar); break;
                    case "cwrente": _ContanteWaardeKapitaalRente = LeesDouble(waarde, _ContanteWaardeKapitaalRente); break;
                    case "cwbtw": _ContanteWaardePrognoseBTW = LeesDouble(waarde, _ContanteWaardePrognoseBTW); break;
                }
            }
        }
    }

    #endregion

    #region Tekst

    private static void Schrijf(StringBuilder tekst, string sleutel, string waarde)
    {
        if (tekst.Length != 0)
            tekst.Append(';');
        tekst.Append(sleutel).Append('=').Append((waarde ?? string.Empty).Replace(";", ","));
    }

    private static void Schrijf(StringBuilder tekst, string sleutel, bool waarde) => Schrijf(tekst, sleutel, waarde ? "1" : "0");

    private static void Schrijf(StringBuilder tekst, string sleutel, int waarde) => Schrijf(tekst, sleutel, waarde.ToString(CultureInfo.InvariantCulture));

    private static void Schrijf(StringBuilder tekst, string sleutel, double waarde) => Schrijf(tekst, sleutel, waarde.ToString("R", CultureInfo.InvariantCulture));

    private static IEnumerable<(string sleutel, string waarde)> Lees(string? tekst)
    {
        foreach (var deel in (tekst ?? string.Empty).Split(';'))
        {
            var is_ = deel.IndexOf('=');
            if (is_ > 0)
                yield return (deel.Substring(0, is_).Trim().ToLowerInvariant(), deel.Substring(is_ + 1));
        }
    }

    private static int LeesInt(string waarde, int anders) =>
        int.TryParse(waarde, NumberStyles.Integer, CultureInfo.InvariantCulture, out var getal) ? getal : anders;

    private static double LeesDouble(string waarde, double anders) =>
        double.TryParse(waarde, NumberStyles.Float, CultureInfo.InvariantCulture, out var getal) ? getal : anders;

    private static DateTime LeesDatum(string waarde) =>
        DateTime.TryParseExact(waarde, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var datum) ? datum : DateTime.MinValue;

    #endregion
}
