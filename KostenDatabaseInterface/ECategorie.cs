/*
 * Three categories valued 0, 1 and 2; GWWciviel is the default value.
 */
namespace KostenDatabaseInterface
{
    public enum ECategorie
    {
        GWWciviel = 0,
        BOUWUtiliteit,
        BOUWWoning
    }
}
