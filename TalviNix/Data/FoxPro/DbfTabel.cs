/*
 * Reads and writes a complete dBase/FoxPro table in memory. Lezen parses the 32-byte header and
 * the field descriptors, then decodes each fixed-length record field by field through LeesVeld,
 * taking memo fields from the .fpt file. Schrijven produces the header, descriptors and records
 * again and builds a new memo file next to the table. The constructor gives every field its byte
 * offset in the record, and both reading and writing use those offsets. Records are object arrays
 * in field order; the indexer, ZetWaarde and the record methods mark the table as changed, and
 * Schrijven clears the mark.
 */
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Een dBase/FoxPro-tabel (.dbf, met memo's in .fpt) in het geheugen: de kop met de velden en de
/// records. Lezen neemt de records over die niet als verwijderd gemarkeerd zijn; schrijven maakt
/// het bestand opnieuw (dBase III, of FoxPro 2 als er memovelden zijn). Tekst staat in Windows-1252.
/// Waarden: tekst en memo als string, 'N'/'F'/'Y' als decimal, 'B' als double, 'I' als int,
/// 'L' als bool, 'D'/'T' als DateTime; een leeg veld is null.
/// </summary>
public sealed class DbfTabel
{
    public const string c_Extensie = ".dbf";
    public const string c_MemoExtensie = ".fpt";
    public const string c_IndexExtensie = ".cdx";

    /// <summary>
    /// Block size for memo files written by this class; reading uses the size stored in the memo
    /// header instead.
    /// </summary>
    private const int c_MemoBlokGrootte = 64;
    /// <summary>
    /// The memo file starts with a header of this many bytes, so with 64-byte blocks the first memo
    /// lands in block 8.
    /// </summary>
    private const int c_MemoKopLengte = 512;

    private static readonly Encoding s_Codering = Encoding.GetEncoding(1252);

    private readonly List<DbfVeld> m_Velden;
    private readonly List<object?[]> m_Records = new();

    public DbfTabel(IEnumerable<DbfVeld> velden)
    {
        m_Velden = velden.ToList();
        // Starts at 1 because byte 0 of each record is the deletion flag. Fields of length 10 and
        // 8 get positions 1 and 11, and RecordLengte becomes 19.
        int positie = 1;
        foreach (DbfVeld veld in m_Velden)
        {
            veld.Positie = positie;
            positie += veld.Lengte;
        }

        RecordLengte = positie;
    }

    public IReadOnlyList<DbfVeld> Velden => m_Velden;

    public int RecordLengte { get; }

    public int AantalRecords => m_Records.Count;

    public bool IsGewijzigd { get; private set; }

    public int VeldIndex(string naam)
    {
        // The name is cut to the maximum field-name length before comparing, so a longer property
        // or column name still finds its shortened field; -1 means not found.
        string gezocht = naam.Length > DbfVeld.c_MaxNaamLengte ? naam.Substring(0, DbfVeld.c_MaxNaamLengte) : naam;
        return m_Velden.FindIndex(v => string.Equals(v.Naam, gezocht, StringComparison.OrdinalIgnoreCase));
    }

    public object? this[int rij, int veld]
    {
        // Rows and fields are zero-based list and array indexes; values out of range throw.
        get => m_Records[rij][veld];
        set
        {
            m_Records[rij][veld] = value;
            IsGewijzigd = true;
        }
    }

    /// <summary>De waarde van een veld op naam; null als het veld niet bestaat of leeg is.</summary>
    public object? Waarde(int rij, string naam)
    {
        int veld = VeldIndex(naam);
        return veld < 0 ? null : m_Records[rij][veld];
    }

    /// <summary>
    /// Zet een waarde en zegt of ze volledig in het veld past: een getal met meer cijfers dan de
    /// breedte of een tekst langer dan het veld wordt niet volledig bewaard.
    /// </summary>
    public bool ZetWaarde(int rij, int veld, object? waarde)
    {
        // The value is stored first and kept even when it does not fit; the result only reports
        // whether Schrijven will write it in full. With length 6 and 2 decimals, 123.456 formats
        // as "123.46" (six characters, true) and 1234.5 as "1234.50" (seven, false).
        this[rij, veld] = waarde;
        DbfVeld v = m_Velden[veld];
        return v.Type switch
        {
            'C' => waarde is not string s || s.Length <= v.Lengte,
            'N' or 'F' => waarde == null || FormatteerGetal(Convert.ToDecimal(waarde, CultureInfo.InvariantCulture), v).Length <= v.Lengte,
            _ => true
        };
    }

    /// <summary>
    /// Vult een nieuw object van T met record rij: elke eigenschap krijgt het veld met dezelfde naam
    /// (op de eerste tien tekens). Een teksteigenschap zonder veld wordt leeg.
    /// </summary>
    public T LeesRecord<T>(int rij) where T : new()
    {
        var item = new T();
        // Only writable properties are filled. Types other than string, Guid, primitives, decimal
        // and DateTime are skipped, and a non-string property with a null value keeps its default.
        foreach (PropertyInfo eigenschap in typeof(T).GetProperties().Where(e => e.CanWrite))
        {
            Type type = Nullable.GetUnderlyingType(eigenschap.PropertyType) ?? eigenschap.PropertyType;
            int veld = VeldIndex(eigenschap.Name);
            object? waarde = veld < 0 ? null : m_Records[rij][veld];
            if (waarde == null)
            {
                if (type == typeof(string))
                {
                    eigenschap.SetValue(item, string.Empty);
                }

                continue;
            }

            if (type == typeof(Guid))
            {
                // Text that does not parse as a GUID becomes Guid.Empty instead of raising an
                // error.
                eigenschap.SetValue(item, Guid.TryParse(waarde.ToString(), out Guid guid) ? guid : Guid.Empty);
            }
            else if (type == typeof(string))
            {
                eigenschap.SetValue(item, Convert.ToString(waarde, CultureInfo.InvariantCulture));
            }
            else if (type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))
            {
                // ChangeType uses the invariant culture; a value that cannot be converted, such as
                // a decimal too large for int, throws.
                eigenschap.SetValue(item, Convert.ChangeType(waarde, type, CultureInfo.InvariantCulture));
            }
        }

        return item;
    }

    public int RecordToevoegen()
    {
        // A new record starts with every field null, which Schrijven writes as blanks, or as zero
        // for binary fields.
        m_Records.Add(new object?[m_Velden.Count]);
        IsGewijzigd = true;
        return m_Records.Count - 1;
    }

    public void RecordInvoegen(int rij)
    {
        // Later records move up one row; rij may equal AantalRecords to append at the end.
        m_Records.Insert(rij, new object?[m_Velden.Count]);
        IsGewijzigd = true;
    }

    public void RecordVerwijderen(int rij)
    {
        m_Records.RemoveAt(rij);
        IsGewijzigd = true;
    }

    #region Lezen

    public static DbfTabel Lezen(string pad)
    {
        byte[] data = File.ReadAllBytes(pad);
        // Header layout: record count at byte 4, header length at byte 8 and record length at byte
        // 10, read with BitConverter.
        int aantal = BitConverter.ToInt32(data, 4);
        int kopLengte = BitConverter.ToUInt16(data, 8);
        int recordLengte = BitConverter.ToUInt16(data, 10);

        var velden = new List<DbfVeld>();
        // Field descriptors are 32 bytes each, starting at offset 32, and end at the 0x0D
        // terminator or at the end of the header.
        for (int p = 32; p + 32 <= kopLengte && data[p] != 0x0D; p += 32)
        {
            string naam = s_Codering.GetString(data, p, 11).TrimEnd('\0', ' ');
            // The name comes from the first 11 bytes, the type from byte 11, the length from byte
            // 16 and the decimals from byte 17; positions are recomputed by the constructor, not
            // read from the file.
            velden.Add(new DbfVeld(naam, (char)data[p + 11], data[p + 16], data[p + 17]));
        }

        var tabel = new DbfTabel(velden);
        string memoPad = Path.ChangeExtension(pad, c_MemoExtensie);
        // Memo data is loaded only if some field is a memo and the .fpt file exists; otherwise
        // memo fields read as null.
        byte[]? memo = velden.Any(v => v.Type == 'M') && File.Exists(memoPad) ? File.ReadAllBytes(memoPad) : null;

        for (int r = 0; r < aantal; r++)
        {
            // The header's record count is followed only while whole records remain in the data,
            // so a truncated file stops early.
            int begin = kopLengte + r * recordLengte;
            if (begin + recordLengte > data.Length)
            {
                break;
            }

            // Een verwijderd record ('*') hoort niet meer bij de tabel.
            if (data[begin] == (byte)'*')
            {
                continue;
            }

            var record = new object?[velden.Count];
            for (int i = 0; i < velden.Count; i++)
            {
                record[i] = LeesVeld(data, begin + velden[i].Positie, velden[i], memo);
            }

            tabel.m_Records.Add(record);
        }

        return tabel;
    }

    /// <summary>
    /// Binary types 'I', 'B', 'Y' and 'T', and four-byte memo pointers, are read from the raw
    /// bytes; everything else is decoded as Windows-1252 text of the field's length and then parsed
    /// by type.
    /// </summary>
    private static object? LeesVeld(byte[] data, int positie, DbfVeld veld, byte[]? memo)
    {
        switch (veld.Type)
        {
            case 'I':
                return BitConverter.ToInt32(data, positie);
            case 'B':
                return BitConverter.ToDouble(data, positie);
            case 'Y':
                // Currency is stored as a 64-bit integer scaled by 10000, so a stored 12345
                // becomes 1.2345.
                return BitConverter.ToInt64(data, positie) / 10000m;
            case 'T':
            {
                int dag = BitConverter.ToInt32(data, positie);
                int ms = BitConverter.ToInt32(data, positie + 4);
                // De datum is een juliaanse dagnummer; dag 2440588 is 1 januari 1970.
                return dag == 0 ? null : new DateTime(1970, 1, 1).AddDays(dag - 2440588).AddMilliseconds(ms);
            }
            case 'M':
            {
                // A four-byte memo field holds a binary block number and a wider one holds the
                // number as text; unreadable text counts as block 0, which means there is no memo.
                int blok = veld.Lengte == 4
                    ? BitConverter.ToInt32(data, positie)
                    : int.TryParse(s_Codering.GetString(data, positie, veld.Lengte).Trim(), out int b) ? b : 0;
                return blok > 0 && memo != null ? LeesMemo(memo, blok) : null;
            }
        }

        string tekst = s_Codering.GetString(data, positie, veld.Lengte);
        switch (veld.Type)
        {
            case 'N':
            case 'F':
                tekst = tekst.Trim();
                // Blank or unparsable numbers become null; the invariant culture expects a decimal
                // point.
                return decimal.TryParse(tekst, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal getal) ? getal : null;
            case 'L':
                // Any other text, such as a blank or "?", means unknown and gives null.
                return tekst.Trim().ToUpperInvariant() switch
                {
                    "T" or "Y" => true,
                    "F" or "N" => false,
                    _ => null
                };
            case 'D':
                // Eight digits in yyyyMMdd order; a blank date gives null.
                return DateTime.TryParseExact(tekst, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum) ? datum : null;
            default:
                // Text and all other types lose trailing blanks and zero bytes; leading spaces are
                // kept.
                return tekst.TrimEnd(' ', '\0');
        }
    }

    private static string LeesMemo(byte[] memo, int blok)
    {
        // The block size is read big-endian from bytes 6 and 7 of the memo header. A memo starts
        // at its block number times that size, with its length in bytes 4 to 7 of its own 8-byte
        // header; block 8 with size 64 starts at 512, and its text begins at 520.
        int blokGrootte = (memo[6] << 8) | memo[7];
        int begin = blok * blokGrootte;
        int lengte = LeesBigEndian(memo, begin + 4);
        // The length is capped at what remains in the file, so a damaged length cannot read past
        // the end.
        return s_Codering.GetString(memo, begin + 8, Math.Min(lengte, memo.Length - begin - 8));
    }

    private static int LeesBigEndian(byte[] data, int positie) =>
        (data[positie] << 24) | (data[positie + 1] << 16) | (data[positie + 2] << 8) | data[positie + 3];

    #endregion

    #region Schrijven

    /// <summary>Schrijft de tabel naar pad (en zijn memo's naar het .fpt-bestand ernaast).</summary>
    public void Schrijven(string pad)
    {
        // Memo data is collected in memory while the records are written, starting with a blank
        // header that is filled in at the end.
        bool heeftMemo = m_Velden.Any(v => v.Type == 'M');
        using var memo = heeftMemo ? new MemoryStream() : null;
        if (memo != null)
        {
            memo.Write(new byte[c_MemoKopLengte], 0, c_MemoKopLengte);
        }

        // 32 bytes of file header, 32 per field descriptor and one terminator byte, so three
        // fields give 129.
        int kopLengte = 32 + 32 * m_Velden.Count + 1;
        using (var stream = new FileStream(pad, FileMode.Create, FileAccess.Write))
        using (var schrijver = new BinaryWriter(stream))
        {
            DateTime nu = DateTime.Today;
            schrijver.Write((byte)(heeftMemo ? 0xF5 : 0x03));
            // The last-update date is today, stored as years since 1900, then month and day.
            schrijver.Write((byte)(nu.Year - 1900));
            schrijver.Write((byte)nu.Month);
            schrijver.Write((byte)nu.Day);
            schrijver.Write(m_Records.Count);
            schrijver.Write((ushort)kopLengte);
            schrijver.Write((ushort)RecordLengte);
            // Reserved bytes up to the codepage byte at offset 29; the two bytes after it complete
            // the 32-byte header.
            schrijver.Write(new byte[17]);
            schrijver.Write((byte)0x03); // codepagina Windows-1252
            schrijver.Write(new byte[2]);

            foreach (DbfVeld veld in m_Velden)
            {
                byte[] naam = new byte[11];
                // The name is upper-cased into an 11-byte, zero-padded slot.
                s_Codering.GetBytes(veld.Naam.ToUpperInvariant(), 0, veld.Naam.Length, naam, 0);
                schrijver.Write(naam);
                schrijver.Write((byte)veld.Type);
                // The record offset is written as a 4-byte value here; Lezen does not read it and
                // recomputes the positions.
                schrijver.Write(veld.Positie);
                schrijver.Write((byte)veld.Lengte);
                schrijver.Write((byte)veld.Decimalen);
                schrijver.Write(new byte[14]);
            }

            schrijver.Write((byte)0x0D);

            foreach (object?[] record in m_Records)
            {
                // Every record gets the blank "not deleted" flag, because deleted records were
                // either dropped when reading or removed from the list.
                schrijver.Write((byte)' ');
                for (int i = 0; i < m_Velden.Count; i++)
                {
                    schrijver.Write(SchrijfVeld(m_Velden[i], record[i], memo));
                }
            }

            // End-of-file marker after the last record.
            schrijver.Write((byte)0x1A);
        }

        if (memo != null)
        {
            byte[] inhoud = memo.ToArray();
            // The next free block is the memo size in blocks; every memo is padded to whole
            // blocks, so the division is exact. The 512-byte header alone gives 8.
            int volgendBlok = inhoud.Length / c_MemoBlokGrootte;
            SchrijfBigEndian(inhoud, 0, volgendBlok);
            // The block size goes big-endian into bytes 6 and 7, where LeesMemo reads it.
            inhoud[6] = c_MemoBlokGrootte >> 8;
            inhoud[7] = c_MemoBlokGrootte & 0xFF;
            File.WriteAllBytes(Path.ChangeExtension(pad, c_MemoExtensie), inhoud);
        }

        IsGewijzigd = false;
    }

    private static byte[] SchrijfVeld(DbfVeld veld, object? waarde, MemoryStream? memo)
    {
        switch (veld.Type)
        {
            case 'I':
                // Null binary values are written as zero and read back as zero rather than null;
                // only for 'T' is zero read back as null.
                return BitConverter.GetBytes(waarde == null ? 0 : Convert.ToInt32(waarde, CultureInfo.InvariantCulture));
            case 'B':
                return BitConverter.GetBytes(waarde == null ? 0d : Convert.ToDouble(waarde, CultureInfo.InvariantCulture));
            case 'Y':
                return BitConverter.GetBytes(waarde == null ? 0L : (long)(Convert.ToDecimal(waarde, CultureInfo.InvariantCulture) * 10000m));
            case 'T':
            {
                var bytes = new byte[8];
                if (waarde is DateTime tijd)
                {
                    // The Julian day number goes in the first four bytes and milliseconds since
                    // midnight in the last four; a value that is not a DateTime leaves all eight
                    // bytes zero.
                    BitConverter.GetBytes((int)(tijd.Date - new DateTime(1970, 1, 1)).TotalDays + 2440588).CopyTo(bytes, 0);
                    BitConverter.GetBytes((int)tijd.TimeOfDay.TotalMilliseconds).CopyTo(bytes, 4);
                }

                return bytes;
            }
            case 'M':
            {
                string blok = string.Empty;
                if (waarde is string tekst && tekst.Length > 0 && memo != null)
                {
                    // The memo's block number is the current stream length divided by the block
                    // size, written as right-aligned text in the field. Empty text stores no memo
                    // and leaves the field blank.
                    blok = (memo.Length / c_MemoBlokGrootte).ToString(CultureInfo.InvariantCulture);
                    byte[] inhoud = s_Codering.GetBytes(tekst);
                    byte[] kop = new byte[8];
                    // Each memo gets an 8-byte header holding a type value of 1 and the text
                    // length, both big-endian, followed by the text padded to a full block.
                    SchrijfBigEndian(kop, 0, 1);
                    SchrijfBigEndian(kop, 4, inhoud.Length);
                    memo.Write(kop, 0, 8);
                    memo.Write(inhoud, 0, inhoud.Length);
                    int rest = (int)(memo.Length % c_MemoBlokGrootte);
                    if (rest > 0)
                    {
                        memo.Write(new byte[c_MemoBlokGrootte - rest], 0, c_MemoBlokGrootte - rest);
                    }
                }

                return Vullen(blok.PadLeft(veld.Lengte), veld.Lengte);
            }
            case 'N':
            case 'F':
            {
                string getal = waarde == null ? string.Empty : FormatteerGetal(Convert.ToDecimal(waarde, CultureInfo.InvariantCulture), veld);
                // Een getal dat niet past wordt, zoals dBase dat doet, met sterretjes gevuld.
                return Vullen(getal.Length > veld.Lengte ? new string('*', veld.Lengte) : getal.PadLeft(veld.Lengte), veld.Lengte);
            }
            case 'L':
                // Anything other than a bool is written as "?", which LeesVeld reads back as null.
                return Vullen(waarde is bool b ? (b ? "T" : "F") : "?", veld.Lengte);
            case 'D':
                return Vullen(waarde is DateTime datum ? datum.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : string.Empty, veld.Lengte);
            default:
                return Vullen(Convert.ToString(waarde, CultureInfo.InvariantCulture) ?? string.Empty, veld.Lengte);
        }
    }

    /// <summary>
    /// Rounds half away from zero to the field's decimals: 2.345 with 2 decimals becomes "2.35",
    /// and 2.5 with 0 decimals becomes "3".
    /// </summary>
    private static string FormatteerGetal(decimal getal, DbfVeld veld) =>
        Math.Round(getal, veld.Decimalen, MidpointRounding.AwayFromZero).ToString("F" + veld.Decimalen, CultureInfo.InvariantCulture);

    /// <summary>
    /// Text longer than the field is cut off, and shorter text is padded with spaces on the right.
    /// </summary>
    private static byte[] Vullen(string tekst, int lengte)
    {
        byte[] bytes = Enumerable.Repeat((byte)' ', lengte).ToArray();
        byte[] inhoud = s_Codering.GetBytes(tekst);
        Array.Copy(inhoud, bytes, Math.Min(inhoud.Length, lengte));
        return bytes;
    }

    /// <summary>
    /// Memo header values are stored big-endian, unlike record values, which are written with
    /// BitConverter.
    /// </summary>
    private static void SchrijfBigEndian(byte[] data, int positie, int waarde)
    {
        data[positie] = (byte)(waarde >> 24);
        data[positie + 1] = (byte)(waarde >> 16);
        data[positie + 2] = (byte)(waarde >> 8);
        data[positie + 3] = (byte)waarde;
    }

    #endregion
}
