using System.Xml;

namespace TalviNix.BL.Brink;

/// <summary>
/// Writes the items of a settings file (such as a stored selection) as XML elements with their
/// text value.
/// </summary>
public class BSchrijfXml
{
    private readonly XmlWriter m_Schrijver;

    public BSchrijfXml(XmlWriter schrijver)
    {
        m_Schrijver = schrijver;
    }

    /// <summary>
    /// Writes an element with a text value: &lt;naam&gt;waarde&lt;/naam&gt;.
    /// </summary>
    public void Item(string naam, string waarde)
    {
        m_Schrijver.WriteElementString(naam, waarde ?? string.Empty);
    }
}
