namespace Ixtavo.IBArtikelenService.Extensions;

using System.Text;

/// <summary>
/// Extensiemethodes voor String
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Geef deze string terug als MemoryStream
    /// </summary>
    /// <param name="value">De string</param>
    /// <param name="encoding">De gebruikte encodering</param>
    /// <returns>memorystream</returns>
    public static MemoryStream AsMemoryStream(this string value, Encoding encoding)
    {
        var bytes = encoding.GetBytes(value);

        var stream = new MemoryStream(bytes.Length);

        stream.Write(bytes, 0, bytes.Length);

        // Rewinds to the start so readers get the bytes from the first one; without it the stream
        // reads as empty.
        stream.Seek(0, SeekOrigin.Begin);

        return stream;
    }
}
