/*
 * Holds the quote comparison of one project in four lists: parts, part lines, quotes and quote
 * prices. Lines and quotes point to their part through _Ondid, and prices point to their quote
 * through _Oftid and to a line through _Onsid. Toevoegen and OnderdelenSorteren rebuild the part
 * list so that its order and the string line numbers agree. An exchange file is checked with
 * Valideer on the same reader before LeesXML reads it, and SchrijfXML writes the same nesting
 * back. IsGewijzigd reports whether any list holds unsaved changes.
 */
using System.Globalization;
using System.Linq;
using System.Xml;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The quote comparison of the project that is open. The XML exchange file holds the parts with
/// their lines and quotes: &lt;Offerteoverzicht project valuta&gt; &lt;Onderdeel ...&gt; &lt;Spec/&gt;
/// &lt;Offerte&gt; &lt;Prijs/&gt; &lt;/Offerte&gt; &lt;/Onderdeel&gt;.
/// </summary>
public class BOfferteOverzicht : IOfferteOverzicht
{
    /// <summary>
    /// Numbers and line numbers go through the invariant culture, so a file written under one
    /// locale parses the same when LeesXML reads it under another.
    /// </summary>
    private static readonly CultureInfo s_Inv = CultureInfo.InvariantCulture;

    public int _PrjId { get; set; }

    public BBewaarItemLijst<BOnderdeel> _OnderdeelVzl { get; } = new();

    public BBewaarItemLijst<BOnderdeelSpec> _OnderdeelSpecVzl { get; } = new();

    public BBewaarItemLijst<BOfferte> _OfferteVzl { get; } = new();

    public BBewaarItemLijst<BOfferteSpec> _OfferteSpecVzl { get; } = new();

    /// <summary>
    /// True once any item of the four lists has left the Origineel status, or when the part list's
    /// _TotaalAantal and _Aantal differ; only the part list is checked on those counts.
    /// </summary>
    public bool IsGewijzigd() =>
        _OnderdeelVzl._TotaalAantal != _OnderdeelVzl._Aantal || _OnderdeelVzl.Any(o => o._MutatieStatus != BewaarItemMutatieStatus.Origineel)
        || _OfferteVzl.Any(o => o._MutatieStatus != BewaarItemMutatieStatus.Origineel)
        || _OfferteSpecVzl.Any(o => o._MutatieStatus != BewaarItemMutatieStatus.Origineel)
        || _OnderdeelSpecVzl.Any(o => o._MutatieStatus != BewaarItemMutatieStatus.Origineel);

    /// <summary>
    /// Empties all four lists together, so no line, quote or price is left pointing to a part that
    /// is gone.
    /// </summary>
    public void Legen()
    {
        _OnderdeelVzl.Leegmaken();
        _OnderdeelSpecVzl.Leegmaken();
        _OfferteVzl.Leegmaken();
        _OfferteSpecVzl.Leegmaken();
    }

    /// <summary>
    /// Gives the first part with that id, or null when none has it.
    /// </summary>
    public BOnderdeel? GeefOnderdeel(int ondid) => _OnderdeelVzl.FirstOrDefault(o => o._Ondid == ondid);

    /// <summary>Adds a part; with bij given, right before or after that part (the line numbers follow the order).</summary>
    public void Toevoegen(BOnderdeel nieuw, BOnderdeel? bij, bool ervoor)
    {
        // The part takes the overview's project id whatever it held before.
        nieuw._Prjid = _PrjId;
        var lijst = _OnderdeelVzl.ToList();
        // Example: bij at index 2 gives index 2 with ervoor and 3 without. When bij is not in the
        // list and ervoor is set, IndexOf gives -1 and the next line moves the part to the end.
        int index = bij == null ? lijst.Count : lijst.IndexOf(bij) + (ervoor ? 0 : 1);
        if (index < 0) index = lijst.Count;
        lijst.Insert(index, nieuw);
        // The list is cleared and filled again in the new order, because its order is what the
        // line numbers follow.
        _OnderdeelVzl.Leegmaken();
        for (int i = 0; i < lijst.Count; i++)
        {
            // Only parts whose number really changes are marked changed. Example: inserting before
            // the second of three parts gives the new part "2", moves the old second and third to
            // "3" and "4", and leaves the first untouched.
            if (lijst[i]._Rglnr != (i + 1).ToString(s_Inv))
            {
                lijst[i]._Rglnr = (i + 1).ToString(s_Inv);
                lijst[i].OpslaanAlsGewijzigd();
            }
            _OnderdeelVzl.Toevoegen(lijst[i]);
        }
    }

    /// <summary>Orders the parts on their code and numbers them again.</summary>
    public void OnderdelenSorteren()
    {
        // OrderBy is stable, so parts with equal codes keep their earlier order; the comparison
        // follows the current culture and ignores case.
        var lijst = _OnderdeelVzl.OrderBy(o => o._Code, System.StringComparer.CurrentCultureIgnoreCase).ToList();
        _OnderdeelVzl.Leegmaken();
        for (int i = 0; i < lijst.Count; i++)
        {
            // Unlike Toevoegen, every part is numbered and marked changed, even when its number
            // stays the same.
            lijst[i]._Rglnr = (i + 1).ToString(s_Inv);
            lijst[i].OpslaanAlsGewijzigd();
            _OnderdeelVzl.Toevoegen(lijst[i]);
        }
    }

    /// <summary>
    /// Checks an exchange file before it is read: false when it is no quote overview of a project.
    /// When its project code or currency differs from the project's, bevestigingsmelding tells so
    /// (the user confirms before it is read); otherwise it is null. Leaves the reader on the root.
    /// </summary>
    public static bool Valideer(XmlTextReader reader, out string? bevestigingsmelding, string valuta, string projectCode)
    {
        bevestigingsmelding = null;
        // MoveToContent skips the declaration, comments and whitespace. Any root other than
        // Offerteoverzicht rejects the file.
        if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "Offerteoverzicht") return false;
        string bestandProject = reader.GetAttribute("project") ?? string.Empty;
        string bestandValuta = reader.GetAttribute("valuta") ?? string.Empty;
        // A file without a project code is rejected, while a missing currency only counts as a
        // difference.
        if (bestandProject.Length == 0) return false;
        if (!string.Equals(bestandProject, projectCode, System.StringComparison.OrdinalIgnoreCase))
            bevestigingsmelding = $"Project {bestandProject} <> {projectCode}";
        // Both differences are joined on separate lines. Example: file P1/EUR against project
        // P2/USD gives "Project P1 <> P2" and then "Valuta EUR <> USD"; a null valuta is compared
        // as empty.
        if (!string.Equals(bestandValuta, valuta ?? string.Empty, System.StringComparison.OrdinalIgnoreCase))
            bevestigingsmelding = (bevestigingsmelding == null ? string.Empty : bevestigingsmelding + System.Environment.NewLine) + $"Valuta {bestandValuta} <> {valuta}";
        return true;
    }

    /// <summary>
    /// Writes only the root element and its content; the caller owns the writer and the document
    /// start and end.
    /// </summary>
    public void SchrijfXML(string projectCode, string valuta, XmlTextWriter writer)
    {
        writer.WriteStartElement("Offerteoverzicht");
        writer.WriteAttributeString("project", projectCode ?? string.Empty);
        writer.WriteAttributeString("valuta", valuta ?? string.Empty);
        foreach (var ond in _OnderdeelVzl)
        {
            writer.WriteStartElement("Onderdeel");
            writer.WriteAttributeString("code", ond._Code);
            writer.WriteAttributeString("rglnr", ond._Rglnr);
            writer.WriteAttributeString("oms", ond._Omschrijving);
            writer.WriteAttributeString("enh", ond._Eenheid);
            writer.WriteAttributeString("hvh", ond._Hvh.ToString(s_Inv));
            writer.WriteAttributeString("opsteller", ond._OpstellerNaam);
            writer.WriteAttributeString("inkoop", ond._InkTksBedrag.ToString(s_Inv));
            writer.WriteAttributeString("totaal", ond._CalculatieTotaal.ToString(s_Inv));
            // Lines and quotes are nested under the part whose _Ondid they carry, and prices under
            // the quote whose _Oftid they carry.
            foreach (var spec in _OnderdeelSpecVzl.Where(s => s._Ondid == ond._Ondid))
            {
                writer.WriteStartElement("Spec");
                // The line's own id is written, so that a Prijs "spec" attribute can be matched to
                // it when the file is read back.
                writer.WriteAttributeString("id", spec._Onsid.ToString(s_Inv));
                writer.WriteAttributeString("code", spec._Code);
                writer.WriteAttributeString("rglnr", spec._Rglnr.ToString(s_Inv));
                writer.WriteAttributeString("oms", spec._Omschrijving);
                writer.WriteAttributeString("enh", spec._Eenheid);
                writer.WriteAttributeString("hvh", spec._Hvh.ToString(s_Inv));
                writer.WriteAttributeString("prijs", spec._Prijs.ToString(s_Inv));
                writer.WriteEndElement();
            }
            foreach (var oft in _OfferteVzl.Where(o => o._Ondid == ond._Ondid))
            {
                writer.WriteStartElement("Offerte");
                writer.WriteAttributeString("naam", oft._Naam);
                writer.WriteAttributeString("datum", oft._Datum);
                writer.WriteAttributeString("opmerking", oft._Opmerking);
                writer.WriteAttributeString("totaal", oft._Totaal.ToString(s_Inv));
                foreach (var prijs in _OfferteSpecVzl.Where(p => p._Oftid == oft._Oftid))
                {
                    writer.WriteStartElement("Prijs");
                    // Holds the _Onsid of the priced line, the same value as that line's Spec
                    // "id".
                    writer.WriteAttributeString("spec", prijs._Onsid.ToString(s_Inv));
                    writer.WriteAttributeString("prijs", prijs._Prijs.ToString(s_Inv));
                    writer.WriteAttributeString("inclusief", prijs._Inclusief ? "J" : "N");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Reads an exchange file into the project: its parts (unless offerteToevoegen, when only the
    /// quotes are added to the parts with the same code). New items get negative ids until stored.
    /// </summary>
    public bool LeesXML(XmlTextReader reader, int prjId, string prjOms, bool offerteToevoegen)
    {
        _PrjId = prjId;
        // One counter feeds every new item of every kind, so ids stay unique across the lists.
        // Example: part -1, its line -2, a quote -3, its price -4.
        int nieuwId = -1;
        BOnderdeel? onderdeel = null;
        BOfferte? offerte = null;
        // Maps a line id from the file to the negative id its new line was given.
        var specIds = new System.Collections.Generic.Dictionary<string, int>();
        // Valideer may have put the reader on the root element already.
        bool gelezen = reader.NodeType == XmlNodeType.Element && reader.Name == "Offerteoverzicht";
        while (reader.Read())
        {
            if (reader.NodeType != XmlNodeType.Element) continue;
            // Both helpers read the element the reader is on: a missing attribute gives "" and a
            // missing or unparseable number gives 0.0.
            string A(string n) => reader.GetAttribute(n) ?? string.Empty;
            double D(string n) => double.TryParse(reader.GetAttribute(n), NumberStyles.Any, s_Inv, out double d) ? d : 0.0;
            switch (reader.Name)
            {
                case "Offerteoverzicht":
                    gelezen = true;
                    break;
                case "Onderdeel":
                    // When quotes are added, the part is matched on its exact, case-sensitive
                    // code; an unmatched code and every part of a normal read become new parts.
                    onderdeel = offerteToevoegen ? _OnderdeelVzl.FirstOrDefault(o => o._Code == A("code")) : null;
                    if (onderdeel == null)
                    {
                        onderdeel = new BOnderdeel(nieuwId--, prjId, A("code"), A("rglnr"), A("oms"), A("enh"), D("hvh"), A("opsteller"), D("inkoop"), false, D("totaal"));
                        _OnderdeelVzl.Toevoegen(onderdeel);
                    }
                    break;
                // Lines are only taken on a normal read; when quotes are added, the matched part
                // keeps its own lines.
                case "Spec" when onderdeel != null && !offerteToevoegen:
                    var spec = new BOnderdeelSpec(nieuwId--, onderdeel._Ondid, A("code"), (int)D("rglnr"), D("hvh"), A("enh"), D("prijs"), ' ', A("oms"),
                        0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    // A repeated file id overwrites the earlier mapping, so later prices point to
                    // the last line with that id.
                    specIds[A("id")] = spec._Onsid;
                    _OnderdeelSpecVzl.Toevoegen(spec);
                    break;
                case "Offerte" when onderdeel != null:
                    // A date that does not parse with the invariant culture becomes the current
                    // time.
                    var datum = System.DateTime.TryParse(A("datum"), s_Inv, DateTimeStyles.None, out var dt) ? dt : System.DateTime.Now;
                    offerte = new BOfferte(nieuwId--, datum, A("naam"), A("opmerking"), onderdeel._Ondid, D("totaal"));
                    // Any quote read marks its part as having quotes.
                    onderdeel._OfferteIndicatie = true;
                    _OfferteVzl.Toevoegen(offerte);
                    break;
                case "Prijs" when offerte != null:
                    // A file id known from this read maps to its new line. Otherwise the number in
                    // the file is taken as is, which is how added quotes point to lines already in
                    // the project.
                    int onsid = specIds.TryGetValue(A("spec"), out int s) ? s : (int)D("spec");
                    // Read prices are always marked entered (true), and "J" makes them inclusive.
                    _OfferteSpecVzl.Toevoegen(new BOfferteSpec(nieuwId--, onsid, offerte._Oftid, D("prijs"), true, A("inclusief") == "J", string.Empty));
                    break;
            }
        }
        // False only when no Offerteoverzicht element was met, even if other elements were read.
        return gelezen;
    }
}
