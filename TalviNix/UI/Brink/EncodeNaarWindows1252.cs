using System.Text;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Zet unicode teksten om naar teksten die binnen Windows-1252 passen.
    /// </summary>
    internal class EncodeNaarWindows1252
    {
        private static EncodeNaarWindows1252 instance;

        /// <summary>
        /// De enige instantie van deze klasse.
        /// </summary>
        public static EncodeNaarWindows1252 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EncodeNaarWindows1252();
                }

                return instance;
            }
        }

        public EncodeNaarWindows1252()
        {
        }

        /// <summary>
        /// Zet een unicode tekst om naar een Windows-1252 tekst.
        /// </summary>
        /// <param name="unicodeString">De unicode tekst.</param>
        /// <returns>De omgezette tekst, null indien de invoer null is.</returns>
        public string StringNaarWindows1252(string unicodeString)
        {
            if (unicodeString == null)
            {
                return null;
            }

            // On .NET 8, code page 1252 is only available after CodePagesEncodingProvider has been
            // registered. Without that, GetEncoding throws NotSupportedException.
            Encoding unicode = Encoding.Unicode;
            Encoding windows1252 = Encoding.GetEncoding(1252);

            byte[] unicodeBytes = unicode.GetBytes(unicodeString);
            // This converts to Windows-1252 and back. Characters that have no 1252 mapping are
            // replaced by the encoding's default fallback, so the result holds only characters
            // that 1252 can represent. Empty input gives an empty string.
            byte[] windows1252Bytes = Encoding.Convert(unicode, windows1252, unicodeBytes);

            char[] karakters = new char[windows1252.GetCharCount(windows1252Bytes, 0, windows1252Bytes.Length)];
            windows1252.GetChars(windows1252Bytes, 0, windows1252Bytes.Length, karakters, 0);

            return new string(karakters);
        }
    }
}
