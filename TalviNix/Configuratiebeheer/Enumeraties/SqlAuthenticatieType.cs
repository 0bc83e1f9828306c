/*
 * Chooses the SQL login kind; WinAuth, being 0, is the default.
 */
namespace TalviNix.Configuratiebeheer.Enumeraties
{
    public enum SqlAuthenticatieType
    {
        WinAuth,
        SqlAuth
    }
}
