using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// The properties of a cost file an estimate uses, read from its identification. (Declared by the
/// model area for the estimate; the brink area owns this type.)
/// The estimate keeps them as two texts: <see cref="_Identificatie"/> (which cost file and how it is
/// applied) and <see cref="_Onderhoud"/> (the MJOB, reserve and present-value parameters). Both are
/// "key=value" pairs separated by ';', values escaped, numbers and dates invariant.
/// </summary>
public class BBrinkKostenbestandEigenschappen
{
    /// <summary>
    /// De kolom (tekencode) van de onderhoudscode in een kostenbestand zonder eigen instelling;
    /// bij het opstarten gezet.
    /// </summary>
    public static int _sDefaultOnderhoudcodeKolom { get; set; }

    public BBrinkKostenbestandEigenschappen(string identificatie)
    {
        _OhdCodeKolom = _sDefaultOnderhoudcodeKolom;
        _Identificatie = identificatie ?? string.Empty;
    }

    public BBrinkKostenbestandEigenschappen(string identificatie, string onderhoud) : this(identificatie)
    {
        _Onderhoud = onderhoud ?? string.Empty;
    }

    /// <summary>
    /// As (identificatie, onderhoud); <paramref name="jaar"/> is the year the MJOB handover year and
    /// the present-value year start from when the parameters do not hold them.
    /// </summary>
    public BBrinkKostenbestandEigenschappen(string identificatie, string onderhoud, int jaar) : this(identificatie)
    {
        _MJOBOpleverJaar = jaar;
        _MJOBEindeExploitatie = jaar + c_MaxPeriode;
        _ContanteWaardeJaar = jaar;
        _Onderhoud = onderhoud ?? string.Empty;
    }

    /// <summary>The longest MJOB period the settings offer (1 to 50 years).</summary>
    private const int c_MaxPeriode = 50;

    public Guid? _KostenbestandId { get; set; }

    public string _Naam { get; set; } = string.Empty;

    public DateTime _Peildatum { get; set; }

    public DateTime _Wijzigdatum { get; set; }

    public bool _AltijdLaatsteVersie { get; set; }

    public bool _ProductieFactorenToepassen { get; set; }

    public int _ElementenNiveau { get; set; }

    public int _ActiviteitenNiveau { get; set; }

    public int _OhdCodeKolom { get; set; }

    public bool _MJOBActiefBerekenen { get; set; }

    public int _MJOBPeriode { get; set; } = 1;

    public int _MJOBJaar { get; set; } = 1;

    public int _MJOBOpleverJaar { get; set; }

    public int _MJOBEindeExploitatie { get; set; }

    public double _MJOBIndex { get; set; }

    public double _MJOBOpslagen { get; set; }

    public double _ReserveringIndex { get; set; }

    public double _ReserveringStartSaldo { get; set; }

    public double _ReserveringEindSaldo { get; set; }

    public double _ReserveringDebetRente { get; set; }

    public double _ReserveringCreditRente { get; set; }

    public double _ReserveringPrognoseBtw { get; set; }

    public int _ContanteWaardeJaar { get; set; }

    public double _ContanteWaardeKapitaalRente { get; set; }

    public double _ContanteWaardePrognoseBTW { get; set; }

    /// <summary>
    /// Which cost file and how it is applied, as the estimate stores it; empty when no cost file is
    /// linked. Setting it reads the pairs back (a text without pairs is an id or a name).
    /// </summary>
    public string _Identificatie
    {
        get
        {
            if (_KostenbestandId == null && string.IsNullOrEmpty(_Naam))
            {
                return string.Empty;
            }

            return Schrijf(new (string, string)[]
            {
                ("id", _KostenbestandId?.ToString() ?? string.Empty),
                ("naam", _Naam),
                ("peildatum", _Peildatum.ToString("o", CultureInfo.InvariantCulture)),
                ("wijzigdatum", _Wijzigdatum.ToString("o", CultureInfo.InvariantCulture)),
                ("laatsteversie", _AltijdLaatsteVersie ? "1" : "0"),
                ("productiefactoren", _ProductieFactorenToepassen ? "1" : "0"),
                ("elementenniveau", Tekst(_ElementenNiveau)),
                ("activiteitenniveau", Tekst(_ActiviteitenNiveau)),
                ("ohdcodekolom", Tekst(_OhdCodeKolom)),
            });
        }
        set
        {
            var paren = Lees(value);
            if (paren == null)
            {
                // Oude vorm: alleen het id of de naam van het kostenbestand.
                string tekst = (value ?? string.Empty).Trim();
                _KostenbestandId = Guid.TryParse(tekst, out Guid id) ? id : null;
                _Naam = _KostenbestandId == null ? tekst : string.Empty;
                return;
            }

            _KostenbestandId = paren.TryGetValue("id", out string? s) && Guid.TryParse(s, out Guid g) ? g : null;
            _Naam = paren.TryGetValue("naam", out s) ? s : string.Empty;
            _Peildatum = LeesDatum(paren, "peildatum", _Peildatum);
            _Wijzigdatum = LeesDatum(paren, "wijzigdatum", _Wijzigdatum);
            _AltijdLaatsteVersie = LeesInt(paren, "laatsteversie", _AltijdLaatsteVersie ? 1 : 0) != 0;
            _ProductieFactorenToepassen = LeesInt(paren, "productiefactoren", _ProductieFactorenToepassen ? 1 : 0) != 0;
            _ElementenNiveau = LeesInt(paren, "elementenniveau", _ElementenNiveau);
            _ActiviteitenNiveau = LeesInt(paren, "activiteitenniveau", _ActiviteitenNiveau);
            _OhdCodeKolom = LeesInt(paren, "ohdcodekolom", _OhdCodeKolom);
        }
    }

    /// <summary>
    /// The MJOB (multi-year maintenance plan), reserve and present-value parameters, as the estimate
    /// stores them. Setting it reads the pairs back; a missing pair keeps its current value.
    /// </summary>
    public string _Onderhoud
    {
        get => Schrijf(new (string, string)[]
        {
            ("mjobactief", _MJOBActiefBerekenen ? "1" : "0"),
            ("mjobperiode", Tekst(_MJOBPeriode)),
            ("mjobjaar", Tekst(_MJOBJaar)),
            ("mjobopleverjaar", Tekst(_MJOBOpleverJaar)),
            ("mjobeindeexploitatie", Tekst(_MJOBEindeExploitatie)),
            ("mjobindex", Tekst(_MJOBIndex)),
            ("mjobopslagen", Tekst(_MJOBOpslagen)),
            ("reserveringindex", Tekst(_ReserveringIndex)),
            ("reserveringstartsaldo", Tekst(_ReserveringStartSaldo)),
            ("reserveringeindsaldo", Tekst(_ReserveringEindSaldo)),
            ("reserveringdebetrente", Tekst(_ReserveringDebetRente)),
            ("reserveringcreditrente", Tekst(_ReserveringCreditRente)),
            ("reserveringprognosebtw", Tekst(_ReserveringPrognoseBtw)),
            ("contantewaardejaar", Tekst(_ContanteWaardeJaar)),
            ("contantewaardekapitaalrente", Tekst(_ContanteWaardeKapitaalRente)),
            ("contantewaardeprognosebtw", Tekst(_ContanteWaardePrognoseBTW)),
        });
        set
        {
            var paren = Lees(value);
            if (paren == null)
            {
                return;
            }

            _MJOBActiefBerekenen = LeesInt(paren, "mjobactief", _MJOBActiefBerekenen ? 1 : 0) != 0;
            _MJOBPeriode = LeesInt(paren, "mjobperiode", _MJOBPeriode);
            _MJOBJaar = LeesInt(paren, "mjobjaar", _MJOBJaar);
            _MJOBOpleverJaar = LeesInt(paren, "mjobopleverjaar", _MJOBOpleverJaar);
            _MJOBEindeExploitatie = LeesInt(paren, "mjobeindeexploitatie", _MJOBEindeExploitatie);
            _MJOBIndex = LeesDouble(paren, "mjobindex", _MJOBIndex);
            _MJOBOpslagen = LeesDouble(paren, "mjobopslagen", _MJOBOpslagen);
            _ReserveringIndex = LeesDouble(paren, "reserveringindex", _ReserveringIndex);
            _ReserveringStartSaldo = LeesDouble(paren, "reserveringstartsaldo", _ReserveringStartSaldo);
            _ReserveringEindSaldo = LeesDouble(paren, "reserveringeindsaldo", _ReserveringEindSaldo);
            _ReserveringDebetRente = LeesDouble(paren, "reserveringdebetrente", _ReserveringDebetRente);
            _ReserveringCreditRente = LeesDouble(paren, "reserveringcreditrente", _ReserveringCreditRente);
            _ReserveringPrognoseBtw = LeesDouble(paren, "reserveringprognosebtw", _ReserveringPrognoseBtw);
            _ContanteWaardeJaar = LeesInt(paren, "contantewaardejaar", _ContanteWaardeJaar);
            _ContanteWaardeKapitaalRente = LeesDouble(paren, "contantewaardekapitaalrente", _ContanteWaardeKapitaalRente);
            _ContanteWaardePrognoseBTW = LeesDouble(paren, "contantewaardeprognosebtw", _ContanteWaardePrognoseBTW);
        }
    }

    private static string Tekst(int waarde) => waarde.ToString(CultureInfo.InvariantCulture);

    private static string Tekst(double waarde) => waarde.ToString("R", CultureInfo.InvariantCulture);

    private static string Schrijf(IEnumerable<(string Sleutel, string Waarde)> paren) =>
        string.Join(";", paren.Select(p => p.Sleutel + "=" + Uri.EscapeDataString(p.Waarde ?? string.Empty)));

    /// <summary>The pairs of a stored text; null when the text holds none.</summary>
    private static Dictionary<string, string>? Lees(string? tekst)
    {
        if (string.IsNullOrEmpty(tekst) || tekst!.IndexOf('=') < 0)
        {
            return null;
        }

        var paren = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string deel in tekst.Split(';'))
        {
            int ix = deel.IndexOf('=');
            if (ix > 0)
            {
                paren[deel.Substring(0, ix).Trim()] = Uri.UnescapeDataString(deel.Substring(ix + 1));
            }
        }

        return paren;
    }

    private static int LeesInt(Dictionary<string, string> paren, string sleutel, int standaard) =>
        paren.TryGetValue(sleutel, out string? s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : standaard;

    private static double LeesDouble(Dictionary<string, string> paren, string sleutel, double standaard) =>
        paren.TryGetValue(sleutel, out string? s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : standaard;

    private static DateTime LeesDatum(Dictionary<string, string> paren, string sleutel, DateTime standaard) =>
        paren.TryGetValue(sleutel, out string? s) && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime d) ? d : standaard;
}
