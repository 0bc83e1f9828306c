/*
 * Four cost kinds numbered implicitly 0 to 3, Materiaal first; inserting a member renumbers every
 * member after it.
 */
namespace KostenDatabaseInterface
{
    public enum EKostenSoort
    {
        Materiaal,
        Arbeid,
        Materieel,
        Onderaanneming,
    }
}
