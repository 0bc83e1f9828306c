/*
 * Result codes start at Succes = 1, so Error is 2 and UurloonIsGekoppeldAanEntiteit is 12; an
 * unset value, 0, matches no member.
 */
namespace KostenDatabaseInterface
{
    public enum EMeldingen
    {
        Succes = 1,
        Error,
        KanNietVerwijderen,
        Onderbouwd,
        Bovenbouwd,
        EntiteitBestaatNiet,
        ZoekboomBestaatNiet,
        KlasseBestaatNiet,
        EntiteitTypeBestaatNiet,
        KostendatabaseBestaatNiet,
        KlasseIsGekoppeldAanEntiteit,
        UurloonIsGekoppeldAanEntiteit,
    }
}
