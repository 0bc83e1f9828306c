using System.Xml;

namespace TalviNix.BL.Brink;

/// <summary>
/// The codes of one kind ("soort"), with what changed since they were read.
/// </summary>
public class BCodeLijst : BBewaarItemVzl<BCode>
{
    public BCodeLijst(string soort)
    {
        _Soort = soort ?? string.Empty;
    }

    public string _Soort { get; }

    /// <summary>
    /// Adds a code; one that was read from the database counts as unchanged.
    /// </summary>
    public void Toevoegen(BCode code, bool gelezen)
    {
        if (gelezen)
        {
            code.MutatieVerwerkt();
        }

        Toevoegen(code);
    }

    public BCode? Zoek(string code) => this.FirstOrDefault(c => string.Equals(c._Code, code, StringComparison.OrdinalIgnoreCase));

    public bool HeefWijzigingen() => _TotaalAantal > _Aantal || this.Any(c => c._MutatieStatus != BewaarItemMutatieStatus.Origineel);

    /// <summary>
    /// Writes the codes as an XML export (one element per code, with code, oms and cat), the
    /// form <see cref="LeesXml"/> reads.
    /// </summary>
    public void SchrijfXml(XmlWriter schrijver)
    {
        schrijver.WriteStartElement("codes");
        schrijver.WriteAttributeString("soort", _Soort);
        foreach (BCode code in this)
        {
            schrijver.WriteStartElement("code");
            schrijver.WriteAttributeString("code", code._Code);
            schrijver.WriteAttributeString("oms", code._Omschrijving);
            schrijver.WriteAttributeString("cat", code._Categorie);
            schrijver.WriteEndElement();
        }

        schrijver.WriteEndElement();
    }

    /// <summary>
    /// Reads codes from an XML export (elements with the attributes code, oms and cat): a known
    /// code is changed, a new one added. Returns the messages about what could not be read.
    /// </summary>
    public string LeesXml(XmlReader lezer)
    {
        var meldingen = new List<string>();
        while (lezer.Read())
        {
            if (lezer.NodeType != XmlNodeType.Element || lezer.Name == "codes" || !lezer.HasAttributes)
            {
                continue;
            }

            string code = lezer.GetAttribute("code");
            if (string.IsNullOrEmpty(code))
            {
                meldingen.Add($"Element '{lezer.Name}' zonder code overgeslagen.");
                continue;
            }

            string oms = lezer.GetAttribute("oms") ?? string.Empty;
            string cat = lezer.GetAttribute("cat") ?? string.Empty;
            BCode bestaand = Zoek(code);
            if (bestaand != null)
            {
                bestaand.Wijzig(code, oms, cat);
            }
            else
            {
                Toevoegen(new BCode(code, oms, cat, _Soort, 0));
            }
        }

        return string.Join(Environment.NewLine, meldingen);
    }
}
