using System.Globalization;
using System.Text;
using System.Xml;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement sheet ("meetstaat"): a table whose columns are those of its model and whose rows
/// hold the measured sizes, every row a measurement from row 0 on, as the sheet window shows and
/// the sheet print prints them; the last row is the sheet's totals row. <see cref="Rekenen"/>
/// computes the formula columns of each row from the other columns and the model's variables, and
/// totals the number columns over the rows that count; the total of the model's default linked
/// column is the sheet's quantity.
/// </summary>
public partial class BMeetstaat : BBewaarItem, IFCTabel
{
    public const int COLNR_STUURCODE = 0;
    public const int COLNR_AFDRUKKEN = 1;
    public const int COLNR_ACTIEF = 2;

    /// <summary>The code of a row that shows the totals of the rows above it.</summary>
    public const string c_StuurcodeOptellen = "T";

    private const string c_TabelSoort = "mst";

    /// <summary>
    /// What happens to the measurement sheets (and links) of lines that are copied.
    /// </summary>
    public enum EKopieerKoppeling
    {
        Null = -1,
        MeetstaatAnders = 0,
        MeetstaatKopieeren = 1,
        MeetstaatKoppelen = 2,
        MeetstaatKoppelenOverschreven = 3,
        GlobaleHoeveelheden = 4
    }

    private static int s_KopieerKoppelingExtern = (int)EKopieerKoppeling.MeetstaatKopieeren;

    private readonly List<BMeetstaatRegel> m_Regels = new();
    private readonly Dictionary<int, double> m_Totalen = new();
    private string m_Omschrijving = string.Empty;
    private string m_Opmaak = string.Empty;

    /// <summary>
    /// A sheet of a model; a new sheet starts with its totals row.
    /// </summary>
    public BMeetstaat(IMeetstaatModel model, bool nieuw) : base(nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Origineel)
    {
        _Model = model;
        if (nieuw)
        {
            m_Regels.Add(MaakRegel());
            m_Regels[0]._Stuurkode = c_StuurcodeOptellen;
        }
    }

    public int _Id { get; set; }

    public IMeetstaatModel _Model { get; }

    public IMeetstaatDocument? _MeetstaatDocument { get; set; }

    public string _Omschrijving => m_Omschrijving;

    /// <summary>
    /// The name of the layout the sheet is shown in.
    /// </summary>
    public string _Opmaak => m_Opmaak;

    public List<BMeetstaatRegel> _Regels => m_Regels;

    public bool _Leeg => m_Regels.Count == 0;

    public bool _AlleenLezen { get; set; }

    /// <summary>
    /// The message of the last read of the stored sheet; empty when it went well or did not happen.
    /// </summary>
    public string _LeesResultaat { get; private set; } = string.Empty;

    /// <summary>
    /// The sheet's quantity: the total of the model's default linked column.
    /// </summary>
    public double _Hoeveelheid
    {
        get
        {
            int kolomNr = GeefKolomNr(_Model._StandaardGekoppeldeKolomId);
            return kolomNr >= 0 ? GeefTotaal(kolomNr) : 0;
        }
    }

    #region Statics

    public static string TabelSoort(IMeetstaatModel model) => c_TabelSoort;

    public static string TabelNaam(IMeetstaatModel model) => model._ModelId.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// A code starting with '*' or '-' makes a row a comment; '-' also repeats it when printing.
    /// </summary>
    public static bool IsCommentaarStuurcode(string stuurcode)
    {
        return !string.IsNullOrEmpty(stuurcode) && (stuurcode[0] == '*' || stuurcode[0] == '-');
    }

    /// <summary>
    /// A code starting with 'E' links the row to an element.
    /// </summary>
    public static bool IsElementStuurcode(string stuurcode)
    {
        return !string.IsNullOrEmpty(stuurcode) && char.ToUpperInvariant(stuurcode[0]) == 'E';
    }

    /// <summary>
    /// The row type a code gives: its first character, '\0' for an empty code.
    /// </summary>
    public static char RijSoort(string stuurcode)
    {
        return string.IsNullOrEmpty(stuurcode) ? '\0' : stuurcode[0];
    }

    /// <summary>
    /// Sets what copying lines does with their measurement sheets (-1 keeps the setting) and
    /// returns the setting it had.
    /// </summary>
    public static int WijzigKopieerKoppelingExtern(int kopieerKoppeling)
    {
        int oud = s_KopieerKoppelingExtern;
        if (kopieerKoppeling >= 0)
        {
            s_KopieerKoppelingExtern = kopieerKoppeling;
        }

        return oud;
    }

    public static EKopieerKoppeling KopieerKoppeling => (EKopieerKoppeling)s_KopieerKoppelingExtern;

    /// <summary>
    /// True when copying is set to do something other than the default (copying the sheets).
    /// </summary>
    public static bool KopieerKoppeling_InstellingenGewijzigd()
    {
        return s_KopieerKoppelingExtern != (int)EKopieerKoppeling.MeetstaatKopieeren;
    }

    /// <summary>
    /// Sorts the rows (all but the totals row, or only the selected ones) on a column; a mask keeps
    /// the rows whose value matches it at the top, condensing puts empty rows last.
    /// </summary>
    public static void SorteerMeetstaat(BMeetstaat meetstaat, int kolomNr, BSelectie? selectie, string masker, bool omgekeerd, bool verdichten)
    {
        List<int> rijen = Enumerable.Range(0, meetstaat.m_Regels.Count)
            .Where(r => !meetstaat.IsTotaalRegel(r) && (selectie == null || selectie.Bevat(r)))
            .ToList();
        if (rijen.Count < 2)
        {
            return;
        }

        bool isTekst = kolomNr < meetstaat._Model._Kolommen.Count && meetstaat._Model._Kolommen[kolomNr]._Datatype == EMeetstaatDatatype.DatatypeTekst;
        List<BMeetstaatRegel> regels = rijen.Select(r => meetstaat.m_Regels[r]).ToList();

        int Groep(BMeetstaatRegel regel)
        {
            BMeetstaatCel cel = regel.GeefCel(kolomNr);
            bool leeg = cel == null || (isTekst ? string.IsNullOrEmpty(cel._Tekst) : cel._Getal == 0);
            if (verdichten && leeg) return 2;
            if (!string.IsNullOrEmpty(masker) && cel != null && !PastOpMasker(isTekst ? cel._Tekst : cel._Getal.ToString(CultureInfo.CurrentCulture), masker)) return 1;
            return 0;
        }

        IOrderedEnumerable<BMeetstaatRegel> gesorteerd = regels.OrderBy(Groep);
        gesorteerd = isTekst
            ? (omgekeerd ? gesorteerd.ThenByDescending(r => r.GeefCel(kolomNr)?._Tekst, StringComparer.CurrentCultureIgnoreCase) : gesorteerd.ThenBy(r => r.GeefCel(kolomNr)?._Tekst, StringComparer.CurrentCultureIgnoreCase))
            : (omgekeerd ? gesorteerd.ThenByDescending(r => r.GeefCel(kolomNr)?._Getal ?? 0) : gesorteerd.ThenBy(r => r.GeefCel(kolomNr)?._Getal ?? 0));
        List<BMeetstaatRegel> volgorde = gesorteerd.ToList();
        for (int i = 0; i < rijen.Count; i++)
        {
            meetstaat.m_Regels[rijen[i]] = volgorde[i];
        }

        meetstaat.OpslaanAlsGewijzigd();
    }

    /// <summary>
    /// A mask with '?' for one character and '*' for any characters, not case sensitive.
    /// </summary>
    private static bool PastOpMasker(string waarde, string masker)
    {
        string patroon = "^" + System.Text.RegularExpressions.Regex.Escape(masker).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        return System.Text.RegularExpressions.Regex.IsMatch(waarde ?? string.Empty, patroon, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    }

    #endregion

    #region Gegevens

    public void WijzigOmschrijving(string omschrijving)
    {
        if (m_Omschrijving != (omschrijving ?? string.Empty))
        {
            m_Omschrijving = omschrijving ?? string.Empty;
            OpslaanAlsGewijzigd();
        }
    }

    public void WijzigOpmaak(string opmaak)
    {
        if (m_Opmaak != (opmaak ?? string.Empty))
        {
            m_Opmaak = opmaak ?? string.Empty;
            OpslaanAlsGewijzigd();
        }
    }

    private BMeetstaatRegel MaakRegel() => new(_Model._Kolommen);

    public int AantalRijen() => m_Regels.Count;

    public BMeetstaatRegel? GeefRegel(int rij) => GeefRegel(rij, false);

    /// <summary>
    /// The row at an index; with <paramref name="maak"/> rows are added up to it, otherwise null
    /// is returned outside the sheet.
    /// </summary>
    public BMeetstaatRegel? GeefRegel(int rij, bool maak)
    {
        if (rij < 0)
        {
            return null;
        }

        if (rij >= m_Regels.Count)
        {
            if (!maak)
            {
                return null;
            }

            while (m_Regels.Count <= rij)
            {
                m_Regels.Add(MaakRegel());
            }

            OpslaanAlsGewijzigd();
        }

        return m_Regels[rij];
    }

    /// <summary>
    /// Inserts an empty row after the row given (at the end, before the totals row, when it is
    /// past the last row) and returns its index.
    /// </summary>
    public int RijToevoegen(int naRij)
    {
        int index = Math.Min(Math.Max(naRij + 1, 0), IsTotaalRegel(m_Regels.Count - 1) ? m_Regels.Count - 1 : m_Regels.Count);
        m_Regels.Insert(index, MaakRegel());
        OpslaanAlsGewijzigd();
        return index;
    }

    public void RijVerwijderen(int rij)
    {
        if (rij >= 0 && rij < m_Regels.Count && !IsTotaalRegel(rij))
        {
            m_Regels.RemoveAt(rij);
            OpslaanAlsGewijzigd();
            Rekenen();
        }
    }

    /// <summary>
    /// True for the sheet's totals row: its last row, with the totals code.
    /// </summary>
    public bool IsTotaalRegel(int rij) => rij >= 0 && rij == m_Regels.Count - 1 && m_Regels[rij]._OptelRegel;

    /// <summary>
    /// A row id not used yet in this sheet.
    /// </summary>
    public int MaakRegelId() => m_Regels.Count == 0 ? 1 : m_Regels.Max(r => r._Id) + 1;

    /// <summary>
    /// True when a row refers to a measurement that is not there.
    /// </summary>
    public bool HeeftPassiefIncorrect() => m_Regels.Any(r => r._ObjectId != 0 && r._Meting == null);

    #endregion

    #region Velden

    private BMeetstaatCel? Cel(int kolomNr, int rij) => rij >= 0 && rij < m_Regels.Count ? m_Regels[rij].GeefCel(kolomNr) : null;

    public double VeldDouble(int kolomNr, int rij, out bool ok)
    {
        BMeetstaatCel cel = Cel(kolomNr, rij);
        ok = cel != null;
        return cel?._Getal ?? 0;
    }

    public void VeldDouble(int kolomNr, int rij, double waarde) => VeldDouble(kolomNr, rij, waarde, true);

    public void VeldDouble(int kolomNr, int rij, double waarde, bool herrekenen)
    {
        BMeetstaatCel cel = GeefRegel(rij, true).GeefCel(kolomNr);
        if (cel == null)
        {
            return;
        }

        cel._Getal = waarde;
        cel._Formule = string.Empty;
        OpslaanAlsGewijzigd();
        if (herrekenen)
        {
            Rekenen();
        }
    }

    public int VeldInteger(int kolomNr, int rij, out bool ok) => (int)Math.Round(VeldDouble(kolomNr, rij, out ok));

    public void VeldInteger(int kolomNr, int rij, int waarde) => VeldDouble(kolomNr, rij, waarde, true);

    public string VeldString(int kolomNr, int rij)
    {
        BMeetstaatCel cel = Cel(kolomNr, rij);
        if (cel == null)
        {
            return string.Empty;
        }

        if (cel._Datatype == EMeetstaatDatatype.DatatypeTekst)
        {
            return cel._Tekst;
        }

        return !string.IsNullOrEmpty(cel._Formule) ? cel._Formule : cel._Getal.ToString(CultureInfo.CurrentCulture);
    }

    public void VeldString(int kolomNr, int rij, string waarde) => VeldString(kolomNr, rij, waarde, true);

    /// <summary>
    /// Sets a cell from text: a text cell takes it converted as its column says; a cell of a
    /// column with formulas per cell takes it as its formula; any other number cell parses it.
    /// </summary>
    public void VeldString(int kolomNr, int rij, string waarde, bool herrekenen)
    {
        BMeetstaatCel cel = GeefRegel(rij, true).GeefCel(kolomNr);
        if (cel == null)
        {
            return;
        }

        waarde ??= string.Empty;
        BMeetstaatKolom kolom = kolomNr < _Model._Kolommen.Count ? _Model._Kolommen[kolomNr] : null;
        if (cel._Datatype == EMeetstaatDatatype.DatatypeTekst)
        {
            cel._Tekst = kolom is BMeetstaatTekstKolom tekstKolom && kolomNr != COLNR_STUURCODE ? tekstKolom.Converteer(waarde) : waarde;
        }
        else if (kolom is BMeetstaatGetalKolom { _MeetstaatRekenen: EMeetstaatRekenen.meetstaatCummulatieveWaarde })
        {
            cel._Formule = waarde;
        }
        else
        {
            cel._Formule = string.Empty;
            cel._Getal = double.TryParse(waarde, NumberStyles.Float, CultureInfo.CurrentCulture, out double getal)
                         || double.TryParse(waarde, NumberStyles.Float, CultureInfo.InvariantCulture, out getal)
                ? getal
                : 0;
        }

        OpslaanAlsGewijzigd();
        if (herrekenen)
        {
            Rekenen();
        }
    }

    #endregion

    #region Rekenen

    /// <summary>The table column of a model column id; -1 when the model has no such column.</summary>
    public int GeefKolomNr(int kolomId)
    {
        for (int i = 0; i < _Model._Kolommen.Count; i++)
        {
            if (_Model._Kolommen[i]._Id == kolomId)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// The value a link passes on to its line: the linked cell, or the sheet's quantity for a link
    /// through the model's default column (column id 0).
    /// </summary>
    public double GeefWaarde(BMeetstaatKoppeling koppeling)
    {
        if (koppeling._KolomId == 0)
        {
            return _Hoeveelheid;
        }

        return m_Regels.FirstOrDefault(r => r._Id == koppeling._RegelId)?.GeefCel(GeefKolomNr(koppeling._KolomId))?._Getal ?? 0;
    }

    /// <summary>
    /// The total of a number column as the last <see cref="Rekenen"/> computed it.
    /// </summary>
    public double GeefTotaal(int kolomNr) => m_Totalen.TryGetValue(kolomNr, out double totaal) ? totaal : 0;

    /// <summary>
    /// True when the row counts in the totals: no comment, not crossed out and no totals row.
    /// </summary>
    public bool TeltMee(int rij)
    {
        if (rij < 0 || rij >= m_Regels.Count)
        {
            return false;
        }

        BMeetstaatRegel regel = m_Regels[rij];
        return !regel._IsCommentaar && !regel._OptelRegel && (regel.GeefCel(COLNR_ACTIEF)?._Getal ?? 0) == 0;
    }

    /// <summary>
    /// Computes the formula columns of every row and the totals of the number columns, which the
    /// totals row shows.
    /// </summary>
    public void Rekenen()
    {
        IList<BMeetstaatKolom> kolommen = _Model._Kolommen;
        List<int> formuleKolommen = Enumerable.Range(0, kolommen.Count)
            .Where(k => kolommen[k] is BMeetstaatGetalKolom { _MeetstaatRekenen: EMeetstaatRekenen.meetstaatDirectRekenen })
            .OrderBy(k => ((BMeetstaatGetalKolom)kolommen[k])._RekenVolgorde)
            .ThenBy(k => k)
            .ToList();

        var subtotalen = new Dictionary<int, double>();
        m_Totalen.Clear();
        for (int rij = 0; rij < m_Regels.Count; rij++)
        {
            BMeetstaatRegel regel = m_Regels[rij];
            if (regel._IsCommentaar)
            {
                continue;
            }

            if (regel._OptelRegel)
            {
                foreach (int k in Enumerable.Range(0, kolommen.Count).Where(k => kolommen[k] is BMeetstaatGetalKolom && k > COLNR_ACTIEF))
                {
                    regel.GeefCel(k)._Getal = subtotalen.TryGetValue(k, out double sub) ? sub : 0;
                }

                subtotalen.Clear();
                continue;
            }

            for (int k = 0; k < kolommen.Count; k++)
            {
                if (kolommen[k] is BMeetstaatGetalKolom { _MeetstaatRekenen: EMeetstaatRekenen.meetstaatCummulatieveWaarde } && !string.IsNullOrEmpty(regel.GeefCel(k)?._Formule))
                {
                    regel.GeefCel(k)._Getal = BerekenVeilig(regel.GeefCel(k)._Formule, naam => WaardeInRegel(regel, naam));
                }
            }

            foreach (int k in formuleKolommen)
            {
                var kolom = (BMeetstaatGetalKolom)kolommen[k];
                regel.GeefCel(k)._Getal = BerekenVeilig(kolom._Formule, naam => WaardeInRegel(regel, naam));
            }

            if (!TeltMee(rij))
            {
                continue;
            }

            for (int k = COLNR_ACTIEF + 1; k < kolommen.Count; k++)
            {
                if (kolommen[k] is BMeetstaatGetalKolom getalKolom && getalKolom._Optellen != BMeetstaatGetalKolom.EOptellen.NietOptellen)
                {
                    double waarde = regel.GeefCel(k)._Getal;
                    m_Totalen[k] = GeefTotaal(k) + waarde;
                    subtotalen[k] = (subtotalen.TryGetValue(k, out double sub) ? sub : 0) + waarde;
                }
            }
        }

        foreach (int k in m_Totalen.Keys.ToList())
        {
            m_Totalen[k] = ((BMeetstaatGetalKolom)kolommen[k]).RondAf(m_Totalen[k]);
        }

        for (int k = 0; k < kolommen.Count; k++)
        {
            if (kolommen[k] is BMeetstaatGetalKolom { _MeetstaatRekenen: EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen } totaalKolom)
            {
                m_Totalen[k] = totaalKolom.RondAf(BerekenVeilig(totaalKolom._Formule, WaardeInTotalen));
            }
        }

        if (IsTotaalRegel(m_Regels.Count - 1))
        {
            foreach (KeyValuePair<int, double> totaal in m_Totalen)
            {
                m_Regels[m_Regels.Count - 1].GeefCel(totaal.Key)._Getal = totaal.Value;
            }
        }
    }

    private static double BerekenVeilig(string formule, Func<string, double?> naam)
    {
        if (string.IsNullOrWhiteSpace(formule))
        {
            return 0;
        }

        try
        {
            return BMeetstaatFormule.Bereken(formule, naam);
        }
        catch (FormatException)
        {
            return 0;
        }
    }

    private double? WaardeInRegel(BMeetstaatRegel regel, string naam)
    {
        int k = KolomIndex(naam);
        if (k >= 0)
        {
            BMeetstaatCel cel = regel.GeefCel(k);
            if (cel == null)
            {
                return 0;
            }

            return cel._Datatype == EMeetstaatDatatype.DatatypeGetal
                ? cel._Getal
                : double.TryParse(cel._Tekst, NumberStyles.Float, CultureInfo.CurrentCulture, out double getal) ? getal : 0;
        }

        return Variabele(naam);
    }

    private double? WaardeInTotalen(string naam)
    {
        int k = KolomIndex(naam);
        return k >= 0 ? GeefTotaal(k) : Variabele(naam);
    }

    private double? Variabele(string naam)
    {
        return _Model._Variabelen.FirstOrDefault(v => string.Equals(v._Naam, naam, StringComparison.OrdinalIgnoreCase))?._Waarde;
    }

    /// <summary>
    /// A formula as the user writes it (the standard form is what the user sees).
    /// </summary>
    public string FormuleInGebruikersformat(string formule) => formule ?? string.Empty;

    /// <summary>
    /// Checks a cell formula for a column and row (1-based); returns a message when it is wrong,
    /// otherwise null, and gives the formula to compute with.
    /// </summary>
    public string GeldigeFormule(int kolomNr, int regelNr, string gebruikersFormule, out string rekenFormule)
    {
        rekenFormule = gebruikersFormule?.Trim() ?? string.Empty;
        if (rekenFormule.Length == 0)
        {
            return null;
        }

        BMeetstaatRegel regel = GeefRegel(regelNr - 1) ?? MaakRegel();
        string eigenNaam = kolomNr >= 0 && kolomNr < _Model._Kolommen.Count ? _Model._Kolommen[kolomNr]._Naam : string.Empty;
        try
        {
            BMeetstaatFormule.Bereken(rekenFormule, naam =>
                string.Equals(naam, eigenNaam, StringComparison.OrdinalIgnoreCase)
                    ? throw new FormatException($"De formule mag de eigen kolom '{eigenNaam}' niet gebruiken.")
                    : WaardeInRegel(regel, naam));
            return null;
        }
        catch (FormatException ex)
        {
            return ex.Message;
        }
    }

    #endregion

    #region Metingen

    /// <summary>
    /// Puts the result of a graphic measurement object in a row of the sheet: the row gets (or
    /// keeps) its measurement, the object is added to it when asked, and the link gets the
    /// measurement's id.
    /// </summary>
    public void MetingHoeveelheid(BGrafischObject grafischObject, IList<BMeting> verwijderdeMetingen, int rij, BucDigitObjectDlgte? digitObjectDlgte,
        bool voegToe, ref BMetingKoppeling koppeling, bool herrekenen)
    {
        BMeetstaatRegel regel = GeefRegel(rij, true);
        if (regel._Meting == null)
        {
            regel._Meting = new BMeting(Guid.NewGuid(), BMeting.GeefNieuwMetingId(), EMetingProvider.DGT, grafischObject._SchaalX, grafischObject._SchaalY);
            verwijderdeMetingen?.Remove(regel._Meting);
        }

        regel._ObjectId = regel._Meting._MetingId;
        if (voegToe && regel._Meting.GeefGrafischObject(grafischObject._GrafischObjectId) == null)
        {
            regel._Meting.ToevoegenGrafischObject(grafischObject);
            digitObjectDlgte?.Invoke(grafischObject, EDigitObjectActie.Toevoegen);
        }

        if (herrekenen && koppeling != null)
        {
            regel._Meting.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        }

        OpslaanAlsGewijzigd();
        Rekenen();
    }

    #endregion

    #region Opslaan

    /// <summary>
    /// The sheet's rows as the text that is stored.
    /// </summary>
    public string SchrijvenCpt()
    {
        var tekst = new StringBuilder();
        using (XmlWriter xw = XmlWriter.Create(tekst, new XmlWriterSettings { OmitXmlDeclaration = true }))
        {
            xw.WriteStartElement("mst");
            foreach (BMeetstaatRegel regel in m_Regels)
            {
                xw.WriteStartElement("r");
                xw.WriteAttributeString("id", regel._Id.ToString(CultureInfo.InvariantCulture));
                if (regel._ObjectId != 0) xw.WriteAttributeString("obj", regel._ObjectId.ToString(CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(regel._Url)) xw.WriteAttributeString("url", regel._Url);
                for (int k = 0; k < regel.AantalCellen; k++)
                {
                    BMeetstaatCel cel = regel.GeefCel(k);
                    xw.WriteStartElement("c");
                    if (cel._Datatype == EMeetstaatDatatype.DatatypeTekst)
                    {
                        xw.WriteAttributeString("t", cel._Tekst);
                    }
                    else
                    {
                        xw.WriteAttributeString("g", cel._Getal.ToString("R", CultureInfo.InvariantCulture));
                        if (!string.IsNullOrEmpty(cel._Formule)) xw.WriteAttributeString("f", cel._Formule);
                    }

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        return tekst.ToString();
    }

    /// <summary>
    /// Reads the rows from their stored text (replacing the rows there are) and computes the sheet.
    /// A text that cannot be read leaves a message in <see cref="_LeesResultaat"/>.
    /// </summary>
    public void LezenCpt(string xml)
    {
        _LeesResultaat = string.Empty;
        if (string.IsNullOrEmpty(xml))
        {
            return;
        }

        var regels = new List<BMeetstaatRegel>();
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement r in doc.DocumentElement.SelectNodes("r"))
            {
                BMeetstaatRegel regel = MaakRegel();
                regel._Id = int.Parse(r.GetAttribute("id"), CultureInfo.InvariantCulture);
                regel._ObjectId = r.HasAttribute("obj") ? int.Parse(r.GetAttribute("obj"), CultureInfo.InvariantCulture) : 0;
                regel._Url = r.GetAttribute("url");
                int k = 0;
                foreach (XmlElement c in r.SelectNodes("c"))
                {
                    BMeetstaatCel cel = regel.GeefCel(k++);
                    if (cel == null)
                    {
                        break;
                    }

                    if (cel._Datatype == EMeetstaatDatatype.DatatypeTekst)
                    {
                        cel._Tekst = c.GetAttribute("t");
                    }
                    else
                    {
                        cel._Getal = c.HasAttribute("g") ? double.Parse(c.GetAttribute("g"), CultureInfo.InvariantCulture) : 0;
                        cel._Formule = c.GetAttribute("f");
                    }
                }

                regels.Add(regel);
            }
        }
        catch (Exception ex) when (ex is XmlException or FormatException)
        {
            _LeesResultaat = $"De meetstaat '{m_Omschrijving}' kon niet worden gelezen: {ex.Message}";
            return;
        }

        m_Regels.Clear();
        m_Regels.AddRange(regels);
        Rekenen();
    }

    #endregion

    #region IFCTabel

    public string TabelSoort() => c_TabelSoort;

    public string TabelNaam() => TabelNaam(_Model);

    public int AantalKolommen() => _Model._Kolommen.Count;

    public string KolomNaam(int kolomNr) => kolomNr >= 0 && kolomNr < _Model._Kolommen.Count ? _Model._Kolommen[kolomNr]._Naam : string.Empty;

    public int KolomIndex(string kolomNaam)
    {
        for (int i = 0; i < _Model._Kolommen.Count; i++)
        {
            if (string.Equals(_Model._Kolommen[i]._Naam, kolomNaam, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Text columns hold text (the control code one character), the print and crossed-out flags
    /// whole numbers (0 or 1), number columns doubles.
    /// </summary>
    public SDatatype KolomDatatype(int kolomNr)
    {
        if (kolomNr < 0 || kolomNr >= _Model._Kolommen.Count)
        {
            return new SDatatype(EDatatype.Onbekend);
        }

        if (kolomNr == COLNR_STUURCODE)
        {
            return new SDatatype(EDatatype.Tekst, 1);
        }

        if (kolomNr is COLNR_AFDRUKKEN or COLNR_ACTIEF)
        {
            return new SDatatype(EDatatype.Integer);
        }

        return _Model._Kolommen[kolomNr]._Datatype == EMeetstaatDatatype.DatatypeTekst
            ? new SDatatype(EDatatype.Tekst)
            : new SDatatype(EDatatype.Double);
    }

    /// <summary>
    /// The row types of a sheet: plain rows, comment rows and totals rows.
    /// </summary>
    public string RijSoorten() => " *-" + c_StuurcodeOptellen;

    public string RijSoortNaam(char rijSoort) => rijSoort switch
    {
        '*' => "Commentaar",
        '-' => "Commentaar (herhalen)",
        'T' => "Totaal",
        _ => "Regel"
    };

    #endregion
}
