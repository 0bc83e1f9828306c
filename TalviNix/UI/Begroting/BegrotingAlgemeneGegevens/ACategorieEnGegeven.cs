/*
 * Two predicates, each taking a name string and returning a bool.
 */
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public delegate bool CheckGegevenNaamDlgte(string naam);
    public delegate bool CheckCategorieNaamDlgte(string naam);
}
