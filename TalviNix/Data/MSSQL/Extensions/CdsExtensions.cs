using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Class met extension methods op objecten van het type Cds.
/// Deze extensions konden eigenlijk weg, omdat de EF om de Cds wordt gegenereerd.
/// Het is wel netter om dit soort logica in het partial bestand van deze generated class te onderhouden, en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class CdsExtensions
{
    /// <summary>
    /// Arguments are passed by position in the order code, description, category, kind, id; that
    /// order must match the BCode constructor.
    /// </summary>
    public static TalviNix.BL.Brink.BCode AsBCode(this Cds cds)
    {
        return new TalviNix.BL.Brink.BCode(cds.Cde, cds.Oms, cds.Cat, cds.Srt, cds.Id);
    }
}
