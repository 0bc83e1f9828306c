/*
 * A single member, Standaard, which is 0 and so also the default.
 */
namespace KostenDatabaseInterface
{
    public enum EKostenType
    {
        Standaard,
    }
}
