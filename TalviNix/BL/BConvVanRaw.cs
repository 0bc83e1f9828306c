using System;
using System.Xml;

namespace TalviNix.BL;

/// <summary>
/// Conversion of a RAW estimate (from a RAW specification file of a given kind) to a stand-alone
/// file (.zsx). The .zsx layout is described nowhere in this code base: it is the estimate's XML
/// (root "Tradbegroting", as BegrotingXmlSchrijver writes it and BBegroting.LeesXml reads it) with
/// the RAW file kind, the source RAW file and the customer's CRM number as attributes of the root.
/// </summary>
public class BConvVanRaw
{
    /// <summary>The kind (supplier) of a RAW specification file.</summary>
    public enum ERawBestandType
    {
        Educom
    }

    private readonly IBegroting m_Begroting;
    private readonly string m_RawBestand;
    private readonly ERawBestandType m_BestandType;

    public BConvVanRaw(IBegroting begroting, string rawBestand, ERawBestandType bestandType)
    {
        m_Begroting = begroting;
        m_RawBestand = rawBestand ?? string.Empty;
        m_BestandType = bestandType;
    }

    /// <summary>The CRM number of the customer (licence holder) that makes the file.</summary>
    public string _Crownummer { get; set; } = string.Empty;

    /// <summary>
    /// The quantity of a RAW post as element quantity: a RAW specification gives quantities with
    /// at most three decimals, so the value is rounded to three decimals.
    /// </summary>
    public static double BepaalElementHoeveelheid(double waarde) => Math.Round(waarde, 3, MidpointRounding.AwayFromZero);

    /// <summary>Writes the estimate as stand-alone file (.zsx) to <paramref name="bestand"/>.</summary>
    public void MaakZSX(string bestand)
    {
        using XmlWriter schrijver = XmlWriter.Create(bestand, new XmlWriterSettings { Indent = true });
        schrijver.WriteStartDocument();
        schrijver.WriteStartElement("Tradbegroting");
        schrijver.WriteAttributeString("rawbestandtype", m_BestandType.ToString());
        schrijver.WriteAttributeString("rawbestand", m_RawBestand);
        schrijver.WriteAttributeString("crownummer", _Crownummer ?? string.Empty);
        m_Begroting.SchrijfXml(schrijver, EBgrXmlMode.VerwerkTotaal, 17, false, false);
        schrijver.WriteEndElement();
        schrijver.WriteEndDocument();
    }
}
