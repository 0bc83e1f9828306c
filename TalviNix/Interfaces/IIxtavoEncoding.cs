using System.Text;

namespace TalviNix.Interfaces;

/// <summary>
/// The character encodings the program writes its files in.
/// </summary>
public interface IIxtavoEncoding
{
    /// <summary>Windows-1252 (Western European), the encoding of the program's XML and text files.</summary>
    Encoding Windows1252 { get; }
}
