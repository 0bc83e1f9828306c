using System.Text.RegularExpressions;

namespace TalviNix.Data.MSSQL.Storage;

internal partial class MSSQLRegexMethods
{
    /// <summary>
    /// Either keyword, in any case, anywhere in the string.
    /// </summary>
    [GeneratedRegex(".*(server|data source)=.*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    internal static partial Regex MatchAzure();

    /// <summary>
    /// Only the "data source" keyword matches here, so "server=" strings never count as public
    /// endpoints.
    /// </summary>
    [GeneratedRegex(".*data source=.*\\.public\\..*\\.database\\.windows\\.net.*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    internal static partial Regex MatchAzurePublic();
}
