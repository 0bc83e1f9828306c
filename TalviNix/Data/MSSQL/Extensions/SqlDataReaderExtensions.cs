using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL.Extensions;

public static class SqlDataReaderExtensions
{
    /// <summary>
    /// Returns an empty string for a database NULL. An unknown column name makes GetOrdinal throw.
    /// </summary>
    public static string GetStringNullCheck(this SqlDataReader reader, string name)
    {
        int ordinal = reader.GetOrdinal(name);
        if (!reader.IsDBNull(ordinal))
        {
            return reader.GetString(ordinal);
        }
        return string.Empty;
    }
    /// <summary>
    /// The value of the named column as an int; an unknown column name makes GetOrdinal throw.
    /// </summary>
    public static int GetInt32(this SqlDataReader reader, string name) => reader.GetInt32(reader.GetOrdinal(name));

    /// <summary>
    /// The value of the named column as a string; a database NULL makes GetString throw.
    /// </summary>
    public static string GetString(this SqlDataReader reader, string name) => reader.GetString(reader.GetOrdinal(name));

    /// <summary>
    /// The value of the named column as a decimal.
    /// </summary>
    public static decimal GetDecimal(this SqlDataReader reader, string name) => reader.GetDecimal(reader.GetOrdinal(name));

    /// <summary>
    /// Whether the named column holds a database NULL.
    /// </summary>
    public static bool IsDBNull(this SqlDataReader reader, string name) => reader.IsDBNull(reader.GetOrdinal(name));
}
