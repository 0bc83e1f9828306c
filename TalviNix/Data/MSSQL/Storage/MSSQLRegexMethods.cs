/*
 * Builds case- and culture-insensitive regexes that detect Azure SQL hosts, and their public
 * endpoints, in a connection string.
 */
using System.Text.RegularExpressions;

namespace TalviNix.Data.MSSQL.Storage;

internal partial class MSSQLRegexMethods
{
    internal static Regex MatchAzure() => new(".*(server|data source)=.*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    /// <summary>
    /// Unlike MatchAzure, only "data source=" qualifies here, and ".public." must come before the
    /// Azure suffix; each call builds a new Regex.
    /// </summary>
    internal static Regex MatchAzurePublic() => new(".*data source=.*\\.public\\..*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
}
