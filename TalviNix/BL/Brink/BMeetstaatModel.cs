using System.Globalization;
using System.Text;
using System.Xml;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement sheet model: the columns of its sheets (the control code, print and crossed-out
/// columns first, then the model's own), the variables its formulas use, and its layouts.
/// </summary>
public class BMeetstaatModel : BBewaarItem, IMeetstaatModel, IMeetstaatModelListItem
{
    public const string c_elMeetstaatModel = "MEETSTAATMODEL";

    private const string c_TabelSoort = "mst";

    /// <summary>
    /// Where two models differ; the Sluit* values leave a part out of the comparison.
    /// </summary>
    [Flags]
    public enum EMatch
    {
        Gelijk = 0,
        Naam = 1,
        Gegevens = 2,
        Kolommen = 4,
        Variabelen = 8,
        Opmaken = 16,
        SluitStVw = 32,
        SluitOpSl = 64
    }

    private readonly KolomLijst m_Kolommen = new();

    /// <summary>
    /// The model's columns. The fixed columns are there from the start; a stored copy of one of
    /// them (same id) that is added replaces it, so stores that keep them and stores that do not
    /// both give the same columns.
    /// </summary>
    private sealed class KolomLijst : System.Collections.ObjectModel.Collection<BMeetstaatKolom>
    {
        protected override void InsertItem(int index, BMeetstaatKolom item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i]._Verplicht && this[i]._Id == item._Id)
                {
                    item._Verplicht = true;
                    SetItem(i, item);
                    return;
                }
            }

            base.InsertItem(index, item);
        }
    }
    private readonly List<BMeetstaatModelVariabele> m_Variabelen = new();
    private List<BOpmaakSjabloon>? m_OpmaakSjablonen = new();
    private int m_ModelId;
    private int m_StandaardGekoppeldeKolomId;
    private string m_WijzigDatum;

    /// <summary>
    /// A new model with the fixed columns of every measurement sheet.
    /// </summary>
    public BMeetstaatModel() : base(BewaarItemMutatieStatus.Nieuw)
    {
        VasteKolommenToevoegen();
        m_ModelId = -1;
        _Naam = string.Empty;
        Omschrijving = string.Empty;
        _Toelichting = string.Empty;
        _UrlLink = string.Empty;
        _PrintOpmaak = string.Empty;
        m_WijzigDatum = NuAlsTekst();
    }

    private void VasteKolommenToevoegen()
    {
        m_Kolommen.Add(new BMeetstaatTekstKolom(BMeetstaatKolom.c_EersteTekstKolomId, "Stuurcode", string.Empty) { _Verplicht = true });
        m_Kolommen.Add(new BMeetstaatGetalKolom(1, "Afdrukken", string.Empty) { _Optellen = BMeetstaatGetalKolom.EOptellen.NietOptellen, _Verplicht = true });
        m_Kolommen.Add(new BMeetstaatGetalKolom(2, "Actief", string.Empty) { _Optellen = BMeetstaatGetalKolom.EOptellen.NietOptellen, _Verplicht = true });
    }

    /// <summary>
    /// A copy of another model under an id and status (a null date keeps the other's date).
    /// </summary>
    public BMeetstaatModel(int modelId, IMeetstaatModel bron, BewaarItemMutatieStatus status, string? wijzigDatum)
        : this(modelId, bron._Naam, bron.Omschrijving, bron._Toelichting, bron._UrlLink, bron._StandaardGekoppeldeKolomId, bron._PrintOpmaak, wijzigDatum ?? bron._WijzigDatum)
    {
        foreach (BMeetstaatKolom kolom in bron._Kolommen)
        {
            m_Kolommen.Add(kolom.Kopie());
        }
        m_Variabelen.AddRange(bron._Variabelen.Select(v => v.Kopie()));
        if (bron._OpmaakSjablonen != null)
        {
            m_OpmaakSjablonen = bron._OpmaakSjablonen.Select(s => new BOpmaakSjabloon(s, true)).ToList();
        }

        _TabelModel = bron._TabelModel;
        ZetMutatieStatus(status);
    }

    /// <summary>
    /// A model as stored.
    /// </summary>
    public BMeetstaatModel(int modelId, string naam, string omschrijving, string toelichting, string url, int standaardGekoppeldeKolomId, string printOpmaak, string wijzigDatum)
        : base(BewaarItemMutatieStatus.Origineel)
    {
        m_ModelId = modelId;
        _Naam = naam ?? string.Empty;
        Omschrijving = omschrijving ?? string.Empty;
        _Toelichting = toelichting ?? string.Empty;
        _UrlLink = url ?? string.Empty;
        m_StandaardGekoppeldeKolomId = standaardGekoppeldeKolomId;
        _PrintOpmaak = printOpmaak ?? string.Empty;
        m_WijzigDatum = wijzigDatum ?? string.Empty;
        VasteKolommenToevoegen();
    }

    private static string NuAlsTekst() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    public int _ModelId => m_ModelId;

    public string _Naam { get; set; }

    public string Omschrijving { get; set; }

    public string _Toelichting { get; set; }

    public string _UrlLink { get; set; }

    public int _StandaardGekoppeldeKolomId => m_StandaardGekoppeldeKolomId;

    public string _PrintOpmaak { get; set; }

    public string _WijzigDatum => m_WijzigDatum;

    public string _TabelNaam => m_ModelId.ToString(CultureInfo.InvariantCulture);

    public IList<BMeetstaatKolom> _Kolommen => m_Kolommen;

    public IList<BMeetstaatModelVariabele> _Variabelen => m_Variabelen;

    public List<BOpmaakSjabloon>? _OpmaakSjablonen => m_OpmaakSjablonen;

    public BTabelModel? _TabelModel { get; set; }

    string IMeetstaatModelListItem._ModelNaam => _Naam;

    string IMeetstaatModelListItem._ModelSoort => c_TabelSoort;

    string IMeetstaatModelListItem._ModelOms => Omschrijving;

    public override void ZetMutatieStatus(BewaarItemMutatieStatus status)
    {
        base.ZetMutatieStatus(status);
        if (status != BewaarItemMutatieStatus.Origineel)
        {
            m_WijzigDatum = NuAlsTekst();
        }
    }

    #region Kolommen en variabelen

    public BMeetstaatKolom? GeefKolom(string naam) => m_Kolommen.FirstOrDefault(k => string.Equals(k._Naam, naam, StringComparison.OrdinalIgnoreCase));

    /// <summary>The column with this id (as a measurement-sheet link keeps it), or null.</summary>
    public BMeetstaatKolom? GeefKolom(int kolomId) => m_Kolommen.FirstOrDefault(k => k._Id == kolomId);

    /// <summary>
    /// Adds a column; a column without an id (or with one in use) gets a free id of its kind.
    /// </summary>
    public void KolomToevoegen(BMeetstaatKolom kolom, bool bCalculerenAchteraf = true)
    {
        bool tekst = kolom._Datatype == EMeetstaatDatatype.DatatypeTekst;
        if (kolom._Id <= 0 || m_Kolommen.Any(k => k._Id == kolom._Id) || BMeetstaatKolom.GeefDatatype(kolom._Id) != kolom._Datatype)
        {
            int eerste = tekst ? BMeetstaatKolom.c_EersteTekstKolomId : 1;
            int id = eerste;
            while (m_Kolommen.Any(k => k._Id == id))
            {
                id++;
            }

            kolom._Id = id;
        }

        m_Kolommen.Add(kolom);
        OpslaanAlsGewijzigd();
    }

    public bool KolomVerwijderen(BMeetstaatKolom kolom)
    {
        bool verwijderd = m_Kolommen.Remove(kolom);
        if (verwijderd)
        {
            OpslaanAlsGewijzigd();
        }

        return verwijderd;
    }

    /// <summary>
    /// Adds a variable; returns a message when its name cannot be used, otherwise null.
    /// </summary>
    public string VariabeleToevoegen(BMeetstaatModelVariabele variabele)
    {
        string melding = BMeetstaatKolom.ControleerNaam(variabele._Naam, this, variabele);
        if (melding == null)
        {
            m_Variabelen.Add(variabele);
            OpslaanAlsGewijzigd();
        }

        return melding;
    }

    /// <summary>
    /// Makes the column the one whose total is the quantity of the sheets.
    /// </summary>
    public void StandaardGekoppeldeKolom(BMeetstaatKolom kolom)
    {
        m_StandaardGekoppeldeKolomId = kolom._Id;
        OpslaanAlsGewijzigd();
    }

    /// <summary>
    /// Whether a name is used by another column (than <paramref name="behalve"/>) or by a variable.
    /// </summary>
    public EMeetstaatNaam BevatNaam(string naam, object? behalve)
    {
        if (m_Kolommen.Any(k => k != behalve && string.Equals(k._Naam, naam, StringComparison.OrdinalIgnoreCase)))
        {
            return EMeetstaatNaam.DubbeleKolom;
        }

        if (m_Variabelen.Any(v => v != behalve && string.Equals(v._Naam, naam, StringComparison.OrdinalIgnoreCase)))
        {
            return EMeetstaatNaam.DubbeleModel;
        }

        return EMeetstaatNaam.GeenDubbele;
    }

    /// <summary>
    /// The columns a cell formula of a column may use: the other number columns.
    /// </summary>
    public List<string> GeldigeKolomnamenInCelformule(string kolomNaam)
    {
        return m_Kolommen.Skip(BMeetstaat.COLNR_ACTIEF + 1)
            .Where(k => k._Datatype == EMeetstaatDatatype.DatatypeGetal && !string.Equals(k._Naam, kolomNaam, StringComparison.OrdinalIgnoreCase))
            .Select(k => k._Naam)
            .ToList();
    }

    /// <summary>
    /// Checks the model: a name, valid columns and formulas that only use known names. Returns a
    /// message when something is wrong, otherwise null.
    /// </summary>
    public string? GeldigModel()
    {
        if (string.IsNullOrWhiteSpace(_Naam))
        {
            return "Het model heeft geen naam.";
        }

        foreach (BMeetstaatKolom kolom in m_Kolommen)
        {
            string melding = kolom.GeldigeKolom(this);
            if (melding != null)
            {
                return melding;
            }

            if (kolom is BMeetstaatGetalKolom getal && !string.IsNullOrWhiteSpace(getal._Formule))
            {
                string onbekend = BMeetstaatFormule.GeefNamen(getal._Formule).FirstOrDefault(n => BevatNaam(n, null) == EMeetstaatNaam.GeenDubbele);
                if (onbekend != null)
                {
                    return $"De formule van kolom '{kolom._Naam}' gebruikt de onbekende naam '{onbekend}'.";
                }
            }
        }

        return null;
    }

    #endregion

    #region Opmaken

    public bool BetreftTabel(IROTabel tabel)
    {
        return tabel != null && tabel.TabelSoort() == c_TabelSoort && tabel.TabelNaam() == _TabelNaam;
    }

    public void OpmaakToevoegen(BOpmaakSjabloon sjabloon)
    {
        m_OpmaakSjablonen ??= new List<BOpmaakSjabloon>();
        m_OpmaakSjablonen.RemoveAll(s => string.Equals(s.Naam, sjabloon.Naam, StringComparison.OrdinalIgnoreCase));
        m_OpmaakSjablonen.Add(sjabloon);
    }

    public void OpmaakVerwijderen(BOpmaakSjabloon sjabloon)
    {
        m_OpmaakSjablonen?.RemoveAll(s => string.Equals(s.Naam, sjabloon.Naam, StringComparison.OrdinalIgnoreCase));
    }

    public void OpmakenGelezen(List<BOpmaakSjabloon> sjablonen, BTabelModel? tabelModel)
    {
        m_OpmaakSjablonen = sjablonen ?? new List<BOpmaakSjabloon>();
        if (tabelModel != null)
        {
            _TabelModel = tabelModel;
        }
    }

    /// <summary>
    /// The layout a sheet is shown in by default (the print layout when <paramref name="afdrukken"/>).
    /// </summary>
    public string GeefDefaultOpmaakNaam(bool afdrukken)
    {
        if (afdrukken && !string.IsNullOrEmpty(_PrintOpmaak))
        {
            return _PrintOpmaak;
        }

        return m_OpmaakSjablonen?.FirstOrDefault(s => !s.IsModelSjabloon)?.Naam ?? string.Empty;
    }

    public BOpmaakSjabloon? GeefOpmaakSjabloon(string naam) => BOpmaakSjabloon.ZoekOpmaakNaam(m_OpmaakSjablonen, naam);

    /// <summary>
    /// The print layout (or the default layout when it has none or it is not read).
    /// </summary>
    public BTabelOpmaak GeefPrintOpmaak() => GeefOpmaakSjabloon(GeefDefaultOpmaakNaam(true))?.Opmaak ?? GeefStandaardModelOpmaak();

    /// <summary>
    /// The default layout of the model's sheets, with the model's table properties.
    /// </summary>
    public BTabelOpmaak GeefStandaardModelOpmaak()
    {
        var opmaak = new BTabelOpmaak(GeefVoorbeeldMeetstaat(false), _Naam);
        opmaak.ModelEigenschappenToevoegen(_TabelModel, true);
        return opmaak;
    }

    /// <summary>
    /// An empty sheet of the model, as a table to build layouts on.
    /// </summary>
    public BMeetstaat GeefVoorbeeldMeetstaat(bool metRegels) => new(this, metRegels);

    public BMeetstaat GeefVoorbeeldMeetstaat() => GeefVoorbeeldMeetstaat(true);

    #endregion

    #region Opslaan en vergelijken

    /// <summary>
    /// After the model was stored as new: it takes the id the database gave it, and so do its
    /// layouts' table names.
    /// </summary>
    public void OpslaanNieuw(int modelId)
    {
        m_ModelId = modelId;
        if (m_OpmaakSjablonen != null)
        {
            m_OpmaakSjablonen = m_OpmaakSjablonen.Select(s => s.OpslaanAlsNieuw(_TabelNaam)).ToList();
        }
    }

    public bool Vergelijk(IMeetstaatModel? ander) => ander != null && MatchModel(ander, EMatch.Gelijk, false) == EMatch.Gelijk;

    /// <summary>
    /// Where the other model differs from this one, leaving out what <paramref name="mode"/> says
    /// (SluitStVw: the default linked column and variable values; SluitOpSl: the layouts).
    /// </summary>
    public EMatch MatchModel(IMeetstaatModel ander, EMatch mode, bool naamNegeren)
    {
        EMatch verschil = EMatch.Gelijk;
        if (!naamNegeren && !string.Equals(_Naam, ander._Naam, StringComparison.OrdinalIgnoreCase))
        {
            verschil |= EMatch.Naam;
        }

        if (Omschrijving != ander.Omschrijving || _Toelichting != ander._Toelichting || _UrlLink != ander._UrlLink
            || ((mode & EMatch.SluitStVw) == 0 && _StandaardGekoppeldeKolomId != ander._StandaardGekoppeldeKolomId))
        {
            verschil |= EMatch.Gegevens;
        }

        if (KolommenTekst(this) != KolommenTekst(ander))
        {
            verschil |= EMatch.Kolommen;
        }

        bool metWaarden = (mode & EMatch.SluitStVw) == 0;
        if (VariabelenTekst(this, metWaarden) != VariabelenTekst(ander, metWaarden))
        {
            verschil |= EMatch.Variabelen;
        }

        if ((mode & EMatch.SluitOpSl) == 0
            && string.Join("|", (_OpmaakSjablonen ?? new()).Select(s => s.Naam).OrderBy(n => n))
            != string.Join("|", (ander._OpmaakSjablonen ?? new()).Select(s => s.Naam).OrderBy(n => n)))
        {
            verschil |= EMatch.Opmaken;
        }

        return verschil;
    }

    private static string KolommenTekst(IMeetstaatModel model) =>
        string.Join("|", model._Kolommen.Select(k => k is BMeetstaatGetalKolom g
            ? $"{k._Naam};{g._Formule};{g._MeetstaatRekenen};{g._Optellen};{g._RekenVolgorde}"
            : $"{k._Naam};{((BMeetstaatTekstKolom)k)._Masker};{((BMeetstaatTekstKolom)k)._MeetstaatTekstConversie}"));

    private static string VariabelenTekst(IMeetstaatModel model, bool metWaarden) =>
        string.Join("|", model._Variabelen.Select(v => metWaarden ? $"{v._Naam};{v._StandaardWaarde.ToString("R", CultureInfo.InvariantCulture)}" : v._Naam));

    #endregion

    #region Xml en klembord

    /// <summary>
    /// Writes the model (data, columns, variables) as an element of a model export.
    /// </summary>
    public void SchrijfXml(XmlWriter xw, IMoetExporterenHandler? moetExporterenHandler)
    {
        xw.WriteStartElement(c_elMeetstaatModel);
        xw.WriteAttributeString("NAAM", _Naam);
        xw.WriteAttributeString("OMS", Omschrijving);
        xw.WriteAttributeString("TOELICHTING", _Toelichting);
        xw.WriteAttributeString("URL", _UrlLink);
        xw.WriteAttributeString("PRINTOPMAAK", _PrintOpmaak);
        xw.WriteAttributeString("STANDAARDKOLOM", _StandaardGekoppeldeKolomId.ToString(CultureInfo.InvariantCulture));
        foreach (BMeetstaatKolom kolom in m_Kolommen)
        {
            xw.WriteStartElement("KOLOM");
            xw.WriteAttributeString("ID", kolom._Id.ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString("NAAM", kolom._Naam);
            if (kolom is BMeetstaatGetalKolom getal)
            {
                xw.WriteAttributeString("FORMULE", getal._Formule);
                xw.WriteAttributeString("REKENEN", getal._MeetstaatRekenen.ToString());
                xw.WriteAttributeString("OPTELLEN", getal._Optellen.ToString());
                xw.WriteAttributeString("VOLGORDE", getal._RekenVolgorde.ToString());
            }
            else if (kolom is BMeetstaatTekstKolom tekst)
            {
                xw.WriteAttributeString("MASKER", tekst._Masker);
                xw.WriteAttributeString("INSLUITEN", tekst._Insluiten);
                xw.WriteAttributeString("UITSLUITEN", tekst._Uitsluiten);
                xw.WriteAttributeString("CONVERSIE", tekst._MeetstaatTekstConversie.ToString());
            }

            xw.WriteEndElement();
        }

        foreach (BMeetstaatModelVariabele variabele in m_Variabelen)
        {
            xw.WriteStartElement("VARIABELE");
            xw.WriteAttributeString("NAAM", variabele._Naam);
            xw.WriteAttributeString("OMS", variabele._Omschrijving);
            xw.WriteAttributeString("WAARDE", variabele._StandaardWaarde.ToString("R", CultureInfo.InvariantCulture));
            xw.WriteEndElement();
        }

        xw.WriteEndElement();
    }

    /// <summary>
    /// Reads a model element written by <see cref="SchrijfXml"/>; the reader stands on its start.
    /// Returns null for an element without a name.
    /// </summary>
    public static BMeetstaatModel? LeesMeetstaatModelXml(XmlReader xr, BTabelModel.MetaModelInfo metaModelInfo)
    {
        var element = (XmlElement)new XmlDocument().ReadNode(xr);
        string naam = element.GetAttribute("NAAM");
        if (string.IsNullOrEmpty(naam))
        {
            return null;
        }

        var model = new BMeetstaatModel(-1, naam, element.GetAttribute("OMS"), element.GetAttribute("TOELICHTING"), element.GetAttribute("URL"),
            int.TryParse(element.GetAttribute("STANDAARDKOLOM"), out int sgk) ? sgk : 0, element.GetAttribute("PRINTOPMAAK"), NuAlsTekst());
        foreach (XmlElement kolom in element.SelectNodes("KOLOM"))
        {
            int id = int.Parse(kolom.GetAttribute("ID"), CultureInfo.InvariantCulture);
            if (BMeetstaatKolom.GeefDatatype(id) == EMeetstaatDatatype.DatatypeGetal)
            {
                var getal = new BMeetstaatGetalKolom(id, kolom.GetAttribute("NAAM"), kolom.GetAttribute("FORMULE"));
                if (Enum.TryParse(kolom.GetAttribute("REKENEN"), out EMeetstaatRekenen rekenen)) getal._MeetstaatRekenen = rekenen;
                if (Enum.TryParse(kolom.GetAttribute("OPTELLEN"), out BMeetstaatGetalKolom.EOptellen optellen)) getal._Optellen = optellen;
                string volgorde = kolom.GetAttribute("VOLGORDE");
                if (volgorde.Length == 1) getal._RekenVolgorde = volgorde[0];
                model.m_Kolommen.Add(getal);
            }
            else
            {
                var tekst = new BMeetstaatTekstKolom(id, kolom.GetAttribute("NAAM"), kolom.GetAttribute("MASKER"))
                {
                    _Insluiten = kolom.GetAttribute("INSLUITEN"),
                    _Uitsluiten = kolom.GetAttribute("UITSLUITEN")
                };
                if (Enum.TryParse(kolom.GetAttribute("CONVERSIE"), out EMeetstaatTekstConversie conversie)) tekst._MeetstaatTekstConversie = conversie;
                model.m_Kolommen.Add(tekst);
            }
        }

        foreach (XmlElement variabele in element.SelectNodes("VARIABELE"))
        {
            model.m_Variabelen.Add(new BMeetstaatModelVariabele(variabele.GetAttribute("NAAM"), variabele.GetAttribute("OMS"),
                double.Parse(variabele.GetAttribute("WAARDE"), CultureInfo.InvariantCulture)));
        }

        metaModelInfo.ModelNaam = naam;
        model.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
        return model;
    }

    /// <summary>
    /// The models as clipboard text: one line per model holding its export.
    /// </summary>
    public static string GeefMeetstaatModelData(IList<BMeetstaatModel> modellen)
    {
        var tekst = new StringBuilder();
        foreach (BMeetstaatModel model in modellen)
        {
            var xml = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                model.SchrijfXml(xw, null);
            }

            tekst.Append("mdl\t").Append(xml).Append("\r\n");
        }

        return tekst.ToString();
    }

    /// <summary>
    /// Adds the models on the clipboard (see <see cref="GeefMeetstaatModelData"/>) to a collection.
    /// </summary>
    public static void LeesClipboard(BClipboardLezer lezer, IMeetstaatModelVzl vzl)
    {
        while (lezer.LeesNieuweRegel())
        {
            if (!lezer.BegintMet("mdl"))
            {
                continue;
            }

            using var xr = XmlReader.Create(new StringReader(lezer.LeesTekst(1)));
            xr.MoveToContent();
            BMeetstaatModel model = LeesMeetstaatModelXml(xr, new BTabelModel.MetaModelInfo(string.Empty));
            if (model != null)
            {
                vzl.SchrijfMeetstaatModel(model, ESchrijfMeetstaatModelMode.NieuwImport, -1, true);
            }
        }
    }

    #endregion

    public override string ToString() => _Naam;
}
