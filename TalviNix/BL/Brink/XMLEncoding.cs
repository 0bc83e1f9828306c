using System.Text;
using System.Xml;

namespace TalviNix.BL.Brink;

/// <summary>
/// XML writers with the encoding the exchange files use.
/// </summary>
public static class XMLEncoding
{
    /// <summary>Windows-1252 (Western European), the encoding of the exported estimate files.</summary>
    public static Encoding Encoding1252 => Encoding.GetEncoding(1252);

    /// <summary>A writer that creates (or overwrites) the file and writes it in Windows-1252.</summary>
    public static XmlTextWriter XmlTextWriter1252(string bestand) => new XmlTextWriter(bestand, Encoding1252);
}
