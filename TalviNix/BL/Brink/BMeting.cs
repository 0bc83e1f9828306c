/*
 * Holds one measurement's graphic objects with its provider and scales, and turns those objects
 * into stored XML text and back. Two static counters are shared by all measurements: ids seen in
 * the session push them upward, and the GeefNieuw methods hand out the next number. Adding or
 * removing an object sets _NietBewaard and calls OpslaanAlsGewijzigd. Reading the stored text
 * replaces the objects without doing either.
 */
using System.Globalization;
using System.Text;
using System.Xml;
using TalviNix.BL.MetenInBim;

namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement: the graphic objects measured for a line or measurement sheet row, the program
/// that measured them and the scales used.
/// </summary>
public class BMeting : BBewaarItem
{
    /// <summary>
    /// Both counters only rise, through Math.Max when ids are seen and Interlocked.Increment when
    /// new ones are handed out. Example: after measurements with ids 4 and 9 are built,
    /// GeefNieuwMetingId returns 10.
    /// </summary>
    private static int s_LaatsteGoId;
    private static int s_LaatsteMetingId;
    private readonly List<BGrafischObject> m_MetingObjecten = new();

    /// <summary>
    /// A measurement as stored: the provider is its stored code ("DGT", "BIM", "M2D", "M3D").
    /// </summary>
    public BMeting(Guid mtnGuid, int metingId, string provider, double schaalX, double schaalY)
        : this(mtnGuid, metingId, MaakProvider(provider), schaalX, schaalY)
    {
        // This constructor takes the stored provider code, and it marks the measurement Origineel.
        ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
    }

    public BMeting(Guid mtnGuid, int metingId, EMetingProvider provider, double schaalX, double schaalY)
    {
        _MtnGuid = mtnGuid;
        _MetingId = metingId;
        _MetingProvider = provider;
        _MetingSchaalX = schaalX;
        _MetingSchaalY = schaalY;
        s_LaatsteMetingId = Math.Max(s_LaatsteMetingId, metingId);
    }

    public Guid _MtnGuid { get; }

    public int _MetingId { get; }

    public EMetingProvider _MetingProvider { get; set; }

    public double _MetingSchaalX { get; set; }

    public double _MetingSchaalY { get; set; }

    /// <summary>
    /// True while changes are not written.
    /// </summary>
    public bool _NietBewaard { get; set; } = true;

    public List<BGrafischObject> _MetingObjecten => m_MetingObjecten;

    /// <summary>
    /// Unknown codes, "DGT" itself included, all map to DGT.
    /// </summary>
    public static EMetingProvider MaakProvider(string provider) => provider switch
    {
        "BIM" => EMetingProvider.BIM,
        "M2D" => EMetingProvider.M2D,
        "M3D" => EMetingProvider.M3D,
        _ => EMetingProvider.DGT
    };

    /// <summary>
    /// A graphic object id not handed out before in this session.
    /// </summary>
    public static int GeefNieuwGoId() => Interlocked.Increment(ref s_LaatsteGoId);

    /// <summary>
    /// A measurement id higher than every one read or made in this session.
    /// </summary>
    public static int GeefNieuwMetingId() => Interlocked.Increment(ref s_LaatsteMetingId);

    /// <summary>
    /// True when measurements of this provider belong to the BIM application.
    /// </summary>
    public static bool ApplicationMatchesMetingProvider(EBimApplication application, EMetingProvider provider)
    {
        return application switch
        {
            EBimApplication.IxtavoDelen => provider is EMetingProvider.Vib or EMetingProvider.Lcb,
            EBimApplication.IxtavoMeten => provider is EMetingProvider.M2D or EMetingProvider.M3D,
            _ => provider == EMetingProvider.BIM
        };
    }

    public BGrafischObject? GeefGrafischObject(int grafischObjectId) => m_MetingObjecten.FirstOrDefault(g => g._GrafischObjectId == grafischObjectId);

    public void ToevoegenGrafischObject(BGrafischObject grafischObject)
    {
        m_MetingObjecten.Add(grafischObject);
        _NietBewaard = true;
        OpslaanAlsGewijzigd();
    }

    public bool VerwijderGrafischObject(int grafischObjectId)
    {
        // Removes every object with that id, not just the first; nothing is marked when none
        // matched.
        int aantal = m_MetingObjecten.RemoveAll(g => g._GrafischObjectId == grafischObjectId);
        if (aantal > 0)
        {
            _NietBewaard = true;
            OpslaanAlsGewijzigd();
        }

        return aantal > 0;
    }

    /// <summary>
    /// The graphic objects as stored text.
    /// </summary>
    public string SchrijvenCpt()
    {
        var tekst = new StringBuilder();
        // No XML declaration is written, so the text starts at the mtn root element.
        using (XmlWriter xw = XmlWriter.Create(tekst, new XmlWriterSettings { OmitXmlDeclaration = true }))
        {
            xw.WriteStartElement("mtn");
            foreach (BGrafischObject go in m_MetingObjecten)
            {
                xw.WriteStartElement("go");
                xw.WriteAttributeString("id", go._GrafischObjectId.ToString(CultureInfo.InvariantCulture));
                xw.WriteAttributeString("type", go._MetingType.ToString());
                // lijn is written only for line pieces and h only for a polygon with a nonzero
                // height; the reader defaults them to Lege_lijn and 0.
                if (go is BGOLijnstuk lijnstuk) xw.WriteAttributeString("lijn", lijnstuk._LijnstukType.ToString());
                if (go is BGOVeelhoek veelhoek && veelhoek._Hoogte != 0) xw.WriteAttributeString("h", veelhoek._Hoogte.ToString("R", CultureInfo.InvariantCulture));
                // Doubles are written with "R" and the invariant culture, so they read back to the
                // same value with '.' as the decimal separator.
                xw.WriteAttributeString("sx", go._SchaalX.ToString("R", CultureInfo.InvariantCulture));
                xw.WriteAttributeString("sy", go._SchaalY.ToString("R", CultureInfo.InvariantCulture));
                xw.WriteAttributeString("dicht", go._Gesloten ? "1" : "0");
                xw.WriteString(go.Schrijven());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        return tekst.ToString();
    }

    /// <summary>
    /// Reads the graphic objects from their stored text.
    /// </summary>
    public void LeesXmlCpt(string xml)
    {
        // Existing objects are cleared first, so null or empty text leaves the measurement with
        // none.
        m_MetingObjecten.Clear();
        if (string.IsNullOrEmpty(xml))
        {
            return;
        }

        var doc = new XmlDocument();
        doc.LoadXml(xml);
        foreach (XmlElement e in doc.DocumentElement.SelectNodes("go"))
        {
            int id = int.Parse(e.GetAttribute("id"), CultureInfo.InvariantCulture);
            double sx = double.Parse(e.GetAttribute("sx"), CultureInfo.InvariantCulture);
            double sy = double.Parse(e.GetAttribute("sy"), CultureInfo.InvariantCulture);
            List<BCoordinaat> punten = BGrafischObject.LeesCoordinaten(e.InnerText);
            // A type name that does not parse leaves the enum's default value; that type, and any
            // type not listed below, becomes a BGOVeelhoek.
            Enum.TryParse(e.GetAttribute("type"), out EMetingType type);
            BGrafischObject go = type switch
            {
                EMetingType.Cirkel => new BGOCirkel(id, sx, sy, punten),
                EMetingType.Rechthoek => new BGORechthoek(id, sx, sy, punten),
                EMetingType.Aantal => new BGOAantal(id, sx, sy, punten),
                EMetingType.Lijnstuk => new BGOLijnstuk(id, Enum.TryParse(e.GetAttribute("lijn"), out ELijnstukType lijn) ? lijn : ELijnstukType.Lege_lijn, sx, sy, punten),
                _ => new BGOVeelhoek(id, sx, sy, punten)
                {
                    _Hoogte = e.HasAttribute("h") ? double.Parse(e.GetAttribute("h"), CultureInfo.InvariantCulture) : 0
                }
            };
            // The parsed type is also set on the object after it is built, so a polygon built for
            // a type not listed still reports the stored type.
            go._MetingType = type;
            go._Gesloten = e.GetAttribute("dicht") == "1";
            // Ids that are read raise the object counter, so after reading objects 2 and 5 the
            // next GeefNieuwGoId returns at least 6.
            s_LaatsteGoId = Math.Max(s_LaatsteGoId, id);
            m_MetingObjecten.Add(go);
        }
    }
}
