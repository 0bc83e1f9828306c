// Stand-in for the cost database web API (a host these machines lack): the data of the stand-in,
// loaded from its data file, and the answers computed from it.
using System.Collections.ObjectModel;
using System.IO;
using Newtonsoft.Json.Linq;

namespace KostenbestandService;

/// <summary>
/// The cost databases of the data file with their search trees, classes, entities (elements,
/// handelingen, activiteiten, middelen) and the links between them. Prices of activities, handelingen
/// and elements are computed from what underpins them; a middel's labour cost is its hour norm times
/// its wage.
/// </summary>
public sealed class Kostengegevens
{
    /// <summary>Names of the entity types in the order of their numbers (EEntiteitType).</summary>
    private static readonly string[] s_EntiteitTypen = ["Element", "Handeling", "Activiteit", "Middel", "Uurloon", "ElHndActMid", "Bestand"];

    private readonly JArray m_Kostenbestanden;
    private readonly JArray m_Zoekbomen;
    private readonly JArray m_Klassen;
    private readonly JArray m_Entiteiten;
    private readonly JArray m_Onderbouwing;

    public Kostengegevens(string bestand)
    {
        var gegevens = JObject.Parse(File.ReadAllText(bestand));
        m_Kostenbestanden = (JArray)gegevens["kostenbestanden"];
        m_Zoekbomen = (JArray)gegevens["zoekbomen"];
        m_Klassen = (JArray)gegevens["klassen"];
        m_Entiteiten = (JArray)gegevens["entiteiten"];
        m_Onderbouwing = (JArray)gegevens["onderbouwing"];
    }

    /// <summary>The entity type by name or number, as the client sends it; null when unknown.</summary>
    public static string EntiteitType(string waarde)
    {
        if (int.TryParse(waarde, out int nummer))
        {
            return nummer >= 0 && nummer < s_EntiteitTypen.Length ? s_EntiteitTypen[nummer] : null;
        }
        return s_EntiteitTypen.FirstOrDefault(t => string.Equals(t, waarde, StringComparison.OrdinalIgnoreCase));
    }

    public static string EntiteitType(int nummer) => EntiteitType(nummer.ToString());

    public bool BestaatKostenbestand(Guid kbId) => m_Kostenbestanden.Any(kb => (Guid)kb["id"] == kbId);

    public JArray Kostenbestanden() => new(m_Kostenbestanden.Select(kb => kb.DeepClone()));

    /// <summary>The search trees of a cost database for one entity type.</summary>
    public JArray Zoekbomen(Guid kbId, string type) =>
        new(m_Zoekbomen
            .Where(z => (Guid)z["kostendatabaseId"] == kbId && (string)z["type"] == type)
            .Select(z => new JObject
            {
                ["type"] = Array.IndexOf(s_EntiteitTypen, type),
                ["id"] = z["id"],
                ["naam"] = z["naam"],
                ["oms"] = z["oms"],
            }));

    /// <summary>
    /// The classes of a search tree directly below the parent class (null: the top classes), in code
    /// order; heeftKinderen says whether a class has classes below it.
    /// </summary>
    public JArray Klassen(Guid kbId, string type, Guid zkbId, Guid? prtId)
    {
        bool boomHoortBij = m_Zoekbomen.Any(z => (Guid)z["id"] == zkbId && (Guid)z["kostendatabaseId"] == kbId && (string)z["type"] == type);
        return new(m_Klassen
            .Where(k => boomHoortBij && (Guid)k["zoekboomId"] == zkbId && (Guid?)k["prtId"] == prtId)
            .OrderBy(k => (string)k["code"], StringComparer.Ordinal)
            .Select(k => new JObject
            {
                ["type"] = Array.IndexOf(s_EntiteitTypen, type),
                ["id"] = k["id"],
                ["zoekboomId"] = k["zoekboomId"],
                ["code"] = k["code"],
                ["naam"] = k["naam"],
                ["heeftKinderen"] = m_Klassen.Any(kind => (Guid?)kind["prtId"] == (Guid)k["id"]),
            }));
    }

    /// <summary>
    /// One page of the entities of a type that pass the query (BLeesQuery): cost database, search tree
    /// or class (with the classes below it), the field filters and the standard filter. Van -1 gives
    /// all, otherwise Aantal entities from number Van (counting from 1).
    /// </summary>
    public JObject Verzameling(string type, JObject query)
    {
        Guid kbId = (Guid)query["KostendatabaseId"];
        Guid? zkbId = (Guid?)query["ZoekboomId"];
        Guid? klasseId = (Guid?)query["KlassId"];
        int van = (int?)query["Van"] ?? -1;
        int aantal = (int?)query["Aantal"] ?? 0;
        int standaardFilter = (int?)query["StandaardFilter"] ?? 0;

        var vanType = m_Entiteiten.Cast<JObject>().Where(e => (Guid)e["kostendatabaseId"] == kbId && (string)e["type"] == type).ToList();

        HashSet<Guid> klassen = null;
        if (klasseId != null)
        {
            klassen = MetOnderliggendeKlassen(klasseId.Value);
        }
        else if (zkbId != null)
        {
            klassen = new HashSet<Guid>(m_Klassen.Where(k => (Guid)k["zoekboomId"] == zkbId.Value).Select(k => (Guid)k["id"]));
        }

        var selectie = vanType
            .Where(e => klassen == null || ((JArray)e["klassen"] ?? new JArray()).Any(k => klassen.Contains((Guid)k)))
            .Where(e => (query["Filters"] as JArray ?? new JArray()).All(f => VoldoetAanFilter(e, (JObject)f)))
            .Where(e => VoldoetAanStandaardFilter((Guid)e["id"], standaardFilter))
            .OrderBy(e => (string)e["code"], StringComparer.Ordinal)
            .ToList();

        var pagina = van == -1 ? selectie : selectie.Skip(Math.Max(0, van - 1)).Take(aantal).ToList();

        return new JObject
        {
            ["Aantal"] = pagina.Count,
            ["Van"] = van,
            ["totaalInVerzamening"] = selectie.Count,
            ["totaalAantal"] = vanType.Count,
            ["Entiteiten"] = new JArray(pagina.Select(e => Regel(e, null))),
        };
    }

    /// <summary>
    /// The entities of a type that underpin the parent, each with the quantity of its link, the link's
    /// id as relatieid and its line number.
    /// </summary>
    public JArray Onderbouwing(Guid kbId, Guid ouderId, string type)
    {
        var regels = new JArray();
        int regelnummer = 0;
        foreach (var koppeling in m_Onderbouwing.Where(o => (Guid)o["ouder"] == ouderId))
        {
            var kind = Entiteit((Guid)koppeling["kind"]);
            if (kind != null && (Guid)kind["kostendatabaseId"] == kbId && (string)kind["type"] == type)
            {
                var regel = Regel(kind, (JObject)koppeling);
                regel["regelnummer"] = ++regelnummer;
                regels.Add(regel);
            }
        }
        return regels;
    }

    private JObject Entiteit(Guid id) => (JObject)m_Entiteiten.FirstOrDefault(e => (Guid)e["id"] == id);

    private HashSet<Guid> MetOnderliggendeKlassen(Guid klasseId)
    {
        var klassen = new HashSet<Guid> { klasseId };
        var teDoen = new Queue<Guid>(klassen);
        while (teDoen.Count > 0)
        {
            Guid ouder = teDoen.Dequeue();
            foreach (var kind in m_Klassen.Where(k => (Guid?)k["prtId"] == ouder).Select(k => (Guid)k["id"]))
            {
                if (klassen.Add(kind)) teDoen.Enqueue(kind);
            }
        }
        return klassen;
    }

    /// <summary>BFilter: Type names the field, FilterType (EFilterType) the comparison, case-insensitive.</summary>
    private static bool VoldoetAanFilter(JObject entiteit, JObject filter)
    {
        string veld = ((string)entiteit[(string)filter["Type"]] ?? string.Empty).ToLowerInvariant();
        string waarde = ((string)filter["Waarde"] ?? string.Empty).ToLowerInvariant();
        return ((int?)filter["FilterType"] ?? 0) switch
        {
            0 => veld.Contains(waarde),
            1 => veld == waarde,
            2 => veld.StartsWith(waarde, StringComparison.Ordinal),
            3 => veld != waarde,
            4 => !veld.Contains(waarde),
            5 => veld.EndsWith(waarde, StringComparison.Ordinal),
            _ => false,
        };
    }

    /// <summary>
    /// EStandaardFilter: Alle, Onderbouwd (has entities below it), NietOnderbouwd, Gekoppeld (used by
    /// an entity above it), NietGekoppeld, LosseItems (neither).
    /// </summary>
    private bool VoldoetAanStandaardFilter(Guid id, int standaardFilter)
    {
        bool onderbouwd = m_Onderbouwing.Any(o => (Guid)o["ouder"] == id);
        bool gekoppeld = m_Onderbouwing.Any(o => (Guid)o["kind"] == id);
        return standaardFilter switch
        {
            1 => onderbouwd,
            2 => !onderbouwd,
            3 => gekoppeld,
            4 => !gekoppeld,
            5 => !onderbouwd && !gekoppeld,
            _ => true,
        };
    }

    /// <summary>
    /// The entity as the client reads it, with its computed prices; under a parent with the link's
    /// quantity (and for a middel whether that is a production rate).
    /// </summary>
    private JObject Regel(JObject entiteit, JObject koppeling)
    {
        var prijs = Prijs(entiteit, new HashSet<Guid>());
        var regel = new JObject
        {
            ["id"] = entiteit["id"],
            ["code"] = entiteit["code"],
            ["oms"] = entiteit["oms"],
            ["hoeveelheid"] = koppeling != null ? (decimal)koppeling["hoeveelheid"] : 1m,
            ["eenheid"] = entiteit["eenheid"],
            ["uurnorm"] = prijs.Uurnorm,
            ["arbeid"] = prijs.Arbeid,
            ["materiaal"] = prijs.Materiaal,
            ["materieel"] = prijs.Materieel,
            ["onderaanneming"] = prijs.Onderaanneming,
            ["bestekcode"] = entiteit["bestekcode"],
            ["altcode"] = entiteit["altcode"],
            ["wijzigdatum"] = entiteit["wijzigdatum"],
        };

        string type = (string)entiteit["type"];
        if (type != "Handeling")
        {
            regel["ohcode"] = entiteit["ohcode"];
        }
        if (type != "Element")
        {
            regel["relatieid"] = koppeling?["id"];
            regel["regelnummer"] = 0;
        }
        if (type == "Handeling")
        {
            regel["cyclus"] = entiteit["cyclus"];
            regel["hiearch"] = entiteit["hiearch"];
        }
        if (type == "Middel")
        {
            regel["IsProductie"] = koppeling != null && ((bool?)koppeling["isProductie"] ?? false);
            regel["uurlooncode"] = entiteit["uurlooncode"];
            regel["uurloon"] = (decimal?)entiteit["uurloon"] ?? 0m;
            regel["eancode"] = entiteit["eancode"];
            foreach (var bwc in new[] { "bwcarb", "bwcmta", "bwcmte", "bwcoda" })
            {
                regel[bwc] = entiteit[bwc];
            }
        }
        return regel;
    }

    /// <summary>
    /// Price per unit: a middel's own (labour = hour norm x wage), otherwise the sum over the linked
    /// entities of their price times the link's quantity (a production rate r counts as 1/r).
    /// </summary>
    private Kosten Prijs(JObject entiteit, HashSet<Guid> bezig)
    {
        if ((string)entiteit["type"] == "Middel")
        {
            decimal uurnorm = (decimal?)entiteit["uurnorm"] ?? 0m;
            return new Kosten(
                uurnorm,
                uurnorm * ((decimal?)entiteit["uurloon"] ?? 0m),
                (decimal?)entiteit["materiaal"] ?? 0m,
                (decimal?)entiteit["materieel"] ?? 0m,
                (decimal?)entiteit["onderaanneming"] ?? 0m);
        }

        var som = new Kosten(0m, 0m, 0m, 0m, 0m);
        Guid id = (Guid)entiteit["id"];
        if (!bezig.Add(id)) return som;
        foreach (var koppeling in m_Onderbouwing.Where(o => (Guid)o["ouder"] == id))
        {
            var kind = Entiteit((Guid)koppeling["kind"]);
            if (kind == null) continue;
            decimal hoeveelheid = (decimal)koppeling["hoeveelheid"];
            if ((bool?)koppeling["isProductie"] ?? false)
            {
                hoeveelheid = hoeveelheid == 0m ? 0m : 1m / hoeveelheid;
            }
            som = som.Plus(Prijs(kind, bezig), hoeveelheid);
        }
        bezig.Remove(id);
        return som;
    }

    private sealed class Kosten(decimal uurnorm, decimal arbeid, decimal materiaal, decimal materieel, decimal onderaanneming)
    {
        public decimal Uurnorm { get; } = uurnorm;
        public decimal Arbeid { get; } = arbeid;
        public decimal Materiaal { get; } = materiaal;
        public decimal Materieel { get; } = materieel;
        public decimal Onderaanneming { get; } = onderaanneming;

        public Kosten Plus(Kosten k, decimal hoeveelheid) => new(
            Uurnorm + k.Uurnorm * hoeveelheid,
            Arbeid + k.Arbeid * hoeveelheid,
            Materiaal + k.Materiaal * hoeveelheid,
            Materieel + k.Materieel * hoeveelheid,
            Onderaanneming + k.Onderaanneming * hoeveelheid);
    }
}
