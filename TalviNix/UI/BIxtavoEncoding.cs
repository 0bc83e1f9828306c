using System.Text;
using TalviNix.Interfaces;

namespace TalviNix.UI
{
    /// <summary>
    /// Geeft de tekencoderingen waarin het programma zijn bestanden schrijft.
    /// </summary>
    public class BIxtavoEncoding : IIxtavoEncoding
    {
        public Encoding Windows1252 { get; } = Encoding.GetEncoding(1252);
    }
}
