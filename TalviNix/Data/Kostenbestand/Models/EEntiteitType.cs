/*
 * Explicit values 0 to 6, so Element is the default when unset.
 */
namespace TalviNix.Data.Kostenbestand.Models
{
    public enum EEntiteitType
    {
        Element = 0,
        Handeling = 1,
        Activiteit = 2,
        Middel = 3,
        Uurloon = 4,
        ElHndActMid = 5,
        Bestand = 6
    }
}
