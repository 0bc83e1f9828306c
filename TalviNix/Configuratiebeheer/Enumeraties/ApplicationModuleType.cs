/*
 * Lists module kinds; geen is first, so it is the default (0).
 */
namespace TalviNix.Configuratiebeheer.Enumeraties
{
    public enum ApplicationModuleType
    {
        geen,
        application,
        sqldb
    }
}
