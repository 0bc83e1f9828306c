/*
 * Six values; Geen, first and zero, is the default when unset.
 */
namespace TalviNix.Data.Kostenbestand
{
    public enum ERijSoort
    {
        Geen,
        Classificatie,
        Element,
        Activiteit,
        Handeling,
        Middel
    }

}
