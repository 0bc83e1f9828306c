/*
 * RegelBij and Laatst both equal 5, so they cannot be told apart.
 */
namespace TalviNix.UI.Brink
{
    public enum EPostActie
    {
        Geen = 0,
        Op = 1,
        Neer = 2,
        Links = 3,
        Rechts = 4,
        RegelBij = 5,
        Laatst = 5
    }
}
