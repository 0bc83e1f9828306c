/*
 * Predicate that takes a code string and returns a bool.
 */
namespace TalviNix.UI.Begroting.Dialogs
{
    public delegate  bool BIsUurloonInGebruikDlgte(string ulcode);
}
