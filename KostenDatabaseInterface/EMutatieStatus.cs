/*
 * Four statuses numbered 0 to 3; an uninitialised value reads as Onderhanden.
 */
namespace KostenDatabaseInterface
{
    public enum EMutatieStatus
    {
        Onderhanden = 0,
        Voorlopig,
        Beschikbaar,
        Vervallen,
    }
}
