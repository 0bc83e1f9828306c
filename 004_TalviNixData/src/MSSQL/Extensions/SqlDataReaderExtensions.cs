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
}
