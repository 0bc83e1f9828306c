/*
 * Numbered from Onderhoud = 1 to NietGekoppeld = 3; the default 0 names no member.
 */
namespace KostenDatabaseInterface
{
    public enum EQueryType
    {
        Onderhoud = 1,
        Gekoppeld,
        NietGekoppeld,
    }
}
