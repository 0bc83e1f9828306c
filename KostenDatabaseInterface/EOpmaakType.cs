/*
 * Numbered from Bouw = 1 to Alles = 4, so the default 0 names no member.
 */
namespace KostenDatabaseInterface
{
    public enum EOpmaakType
    {
        Bouw = 1,
        Gww,
        Codes,
        Alles,
    }
}
