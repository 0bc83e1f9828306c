/*
 * Converts a string into a readable MemoryStream using a chosen encoding.
 */
using System.IO;
using System.Text;

namespace TalviNix.UI.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Encoding.GetBytes writes no byte-order mark, so the stream holds only the encoded
        /// characters. A null value or encoding throws.
        /// </summary>
        public static MemoryStream AsMemoryStream(this string value, Encoding encoding)
        {
            byte[] buffer = encoding.GetBytes(value);
            MemoryStream memoryStream = new MemoryStream(buffer.Length);
            memoryStream.Write(buffer, 0, buffer.Length);
            // Rewinding lets the caller read the bytes immediately without seeking first.
            memoryStream.Seek(0, SeekOrigin.Begin);

            return memoryStream;
        }
    }
}
