using System.Collections.Concurrent;
using System.Data;
using System.Xml.Linq;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.Interfaces;

namespace TalviNix.Business;

/// <summary>
/// The report service, kept in the program: the maintenance report data of an estimate (its
/// "onderhoudsxml": per report row level, row number, code, description and, for a maintenance
/// line, its maintenance code, quantity and unit) is joined with the maintenance actions the
/// maintenance cost database holds for that code, and the rows are kept under a new id until the
/// report form reads them.
/// </summary>
public class RapportService : IRapportService
{
    private readonly IKostenModel m_KostenModel;
    private readonly ConcurrentDictionary<Guid, DataTable> m_RapportData = new();

    public RapportService(IKostenModel kostenModel)
    {
        m_KostenModel = kostenModel;
    }

    public Guid RapportDataToevoegen(string rapportData, int rapportId, string begrotingNaam, string soort)
    {
        XDocument xml;
        try
        {
            xml = XDocument.Parse(rapportData ?? string.Empty);
        }
        catch (System.Xml.XmlException)
        {
            return Guid.Empty;
        }

        var regels = xml.Root?.Elements("ond").ToList() ?? [];
        if (regels.Count == 0)
            return Guid.Empty;

        var tabel = MaakRapportTabel();
        var handelingenPerCode = new Dictionary<string, List<BHandeling>>();
        foreach (var ond in regels)
        {
            var ondcode = (string?)ond.Attribute("ondcode") ?? string.Empty;
            if (!string.IsNullOrEmpty(ondcode) && !handelingenPerCode.ContainsKey(ondcode))
                handelingenPerCode[ondcode] = LeesHandelingen(ondcode);

            var handelingen = string.IsNullOrEmpty(ondcode) ? [] : handelingenPerCode[ondcode];
            if (handelingen.Count == 0)
            {
                VoegRijToe(tabel, ond, ondcode, null);
                continue;
            }

            foreach (var handeling in handelingen)
                VoegRijToe(tabel, ond, ondcode, handeling);
        }

        tabel.AcceptChanges();
        var id = Guid.NewGuid();
        m_RapportData[id] = tabel;
        return id;
    }

    /// <summary>
    /// The management export: each maintenance part of the estimate (a row with a maintenance
    /// code) becomes a "beheeronderdeel" with its line id, code, description, quantity and unit,
    /// holding the actions the maintenance cost database gives for its code (code, description,
    /// cycle, hierarchy, quantity, unit and unit price). Null when no part is found in the XML.
    /// </summary>
    public string? Trad2MainXml(int rapportId, string xml, short startJaar, string projectNaam, string projectCode)
    {
        XDocument invoer;
        try
        {
            invoer = XDocument.Parse(xml ?? string.Empty);
        }
        catch (System.Xml.XmlException)
        {
            return null;
        }

        var resultaat = new XElement("trad2main",
            new XAttribute("rapportid", rapportId),
            new XAttribute("startjaar", startJaar),
            new XAttribute("projectnaam", projectNaam ?? string.Empty),
            new XAttribute("projectcode", projectCode ?? string.Empty));
        var handelingenPerCode = new Dictionary<string, List<BHandeling>>();
        foreach (var ond in invoer.Root?.Elements("ond") ?? [])
        {
            var ondcode = (string?)ond.Attribute("ondcode") ?? string.Empty;
            if (string.IsNullOrEmpty(ondcode))
                continue;
            if (!handelingenPerCode.TryGetValue(ondcode, out var handelingen))
                handelingenPerCode[ondcode] = handelingen = LeesHandelingen(ondcode);

            resultaat.Add(new XElement("beheeronderdeel",
                new XAttribute("regelid", (string?)ond.Attribute("regelid") ?? string.Empty),
                new XAttribute("code", (string?)ond.Attribute("code") ?? string.Empty),
                new XAttribute("oms", (string?)ond.Attribute("oms") ?? string.Empty),
                new XAttribute("ondcode", ondcode),
                new XAttribute("hvh", (string?)ond.Attribute("hvh") ?? "0"),
                new XAttribute("enh", (string?)ond.Attribute("enh") ?? string.Empty),
                handelingen.Select(h => new XElement("handeling",
                    new XAttribute("code", h.code ?? string.Empty),
                    new XAttribute("oms", h.oms ?? string.Empty),
                    new XAttribute("cyclus", h.cyclus),
                    new XAttribute("hierarch", h.hiearch),
                    new XAttribute("hvh", h.hoeveelheid),
                    new XAttribute("enh", h.eenheid ?? string.Empty),
                    new XAttribute("bedrag", h.eenheidsprijs)))));
        }

        return resultaat.HasElements ? new XDocument(resultaat).ToString() : null;
    }

    /// <summary>A copy of the rows stored under the id, which the report form may change.</summary>
    public DataTable? RapportDataLezen(Guid id)
    {
        return m_RapportData.TryGetValue(id, out var tabel) ? tabel.Copy() : null;
    }

    /// <summary>
    /// The actions of the part with this maintenance code in the newest available maintenance
    /// cost database that holds it; none when no such part exists.
    /// </summary>
    private List<BHandeling> LeesHandelingen(string ondcode)
    {
        var kostenbestanden = m_KostenModel.KostenBestandenLezen()
            .Where(kb => kb.kenmerk == EKenmerk.Onderhoud && kb.mutatieStatus == EMutatieStatus.Beschikbaar)
            .OrderByDescending(kb => kb.peildatum);
        foreach (var kb in kostenbestanden)
        {
            var elementen = m_KostenModel.ElementenLezen(kb.id, -1, 0, EStandaardFilter.Alle, string.Empty, EFilterCode.Code, string.Empty, null, null);
            var element = elementen?.Entiteiten?.FirstOrDefault(e => e.ohcode == ondcode);
            if (element != null)
                return [.. m_KostenModel.GeefOnderbouwingElementHandeling(kb.id, element.id)];
        }

        return [];
    }

    /// <summary>
    /// The report row columns; the integers are stored as long and the amounts as double, as the
    /// report forms read them.
    /// </summary>
    private static DataTable MaakRapportTabel()
    {
        var tabel = new DataTable("rapportdata");
        foreach (var kolom in new[] { "bgrregelnr", "ondregelnr", "niveau" })
            tabel.Columns.Add(kolom, typeof(long));
        foreach (var kolom in new[] { "bgrcode", "bgroms", "ondcode" })
            tabel.Columns.Add(kolom, typeof(string));
        tabel.Columns.Add("ondhoevh", typeof(double));
        tabel.Columns.Add("ondeenh", typeof(string));
        tabel.Columns.Add("hndcode", typeof(string));
        tabel.Columns.Add("hndhoevh", typeof(double));
        tabel.Columns.Add("hndeenh", typeof(string));
        tabel.Columns.Add("hndoms", typeof(string));
        tabel.Columns.Add("bedrag", typeof(double));
        tabel.Columns.Add("drktot", typeof(double));
        tabel.Columns.Add("cyclus", typeof(long));
        tabel.Columns.Add("hierarch", typeof(long));
        return tabel;
    }

    /// <summary>
    /// One row of a report line; a line without actions gets one row with ondregelnr -1 and no
    /// action. The direct total is left 0: the report form takes it from the estimate.
    /// </summary>
    private static void VoegRijToe(DataTable tabel, XElement ond, string ondcode, BHandeling? handeling)
    {
        var rij = tabel.NewRow();
        rij["bgrregelnr"] = (long?)ond.Attribute("rglnr") ?? 0L;
        rij["niveau"] = (long?)ond.Attribute("niv") ?? 0L;
        rij["bgrcode"] = (string?)ond.Attribute("code") ?? string.Empty;
        rij["bgroms"] = (string?)ond.Attribute("oms") ?? string.Empty;
        rij["ondcode"] = ondcode;
        rij["ondhoevh"] = (double?)ond.Attribute("hvh") ?? 0.0;
        rij["ondeenh"] = (string?)ond.Attribute("enh") ?? string.Empty;
        rij["ondregelnr"] = handeling == null ? -1L : (long)handeling.regelnummer;
        rij["hndcode"] = handeling?.code ?? string.Empty;
        rij["hndhoevh"] = handeling == null ? 0.0 : (double)handeling.hoeveelheid;
        rij["hndeenh"] = handeling?.eenheid ?? string.Empty;
        rij["hndoms"] = handeling?.oms ?? string.Empty;
        rij["bedrag"] = handeling == null ? 0.0 : (double)handeling.eenheidsprijs;
        rij["drktot"] = 0.0;
        rij["cyclus"] = (long)(handeling?.cyclus ?? 0);
        rij["hierarch"] = (long)(handeling?.hiearch ?? -1);
        tabel.Rows.Add(rij);
    }
}
