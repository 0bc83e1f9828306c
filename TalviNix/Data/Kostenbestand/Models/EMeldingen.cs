/*
 * Numbered from 1, so zero matches no member. Later values continue implicitly, making
 * KanNietVerwijderen 3.
 */
namespace TalviNix.Data.Kostenbestand.Models
{
    public enum EMeldingen
    {
        Succes = 1,
        Error = 2,
        KanNietVerwijderen,
        Onderbouwd,
        Bovenbouwd,
        EntiteitBestaatNiet,
        ZoekboomBestaatNiet,
        KlasseBestaatNiet,
        EntiteitTypeBestaatNiet,
        KostendatabaseBestaatNiet,
        KlasseIsGekoppeldAanEntiteit,
        UurloonIsGekoppeldAanEntiteit
    }
}
