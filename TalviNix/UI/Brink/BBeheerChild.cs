/*
 * Numbers the management views from 1 to 17, with Balk_ members marking where the groups starting
 * at 1, 7 and 14 begin.
 */
namespace TalviNix.UI.Brink
{
    public class BBeheerChild
    {
        /// <summary>
        /// Balk_ members share their value with the first view after them, so Begrotingen and
        /// Balk_Calculeren are both 1; LaatsteWeergave equals MdiChild, 17.
        /// </summary>
        public enum EWeergave
        {
            Balk_Calculeren = 1,
            Begrotingen = Balk_Calculeren,
            Referenties = 2,
            Artikelen = 3,
            Basisbegrotingen = 4,
            Reserve = 5,
            Logboek = 6,

            Balk_Stamgegevens = 7,
            Admicode = Balk_Stamgegevens,
            Leverancier = 8,
            Valuta = 9,
            KopVoet = 10,
            Kopregel = 11,

            Codelijst = 12,
            Autorisatie = 13,

            Balk_Modellen = 14,
            ModellenBegrotingen = Balk_Modellen,
            ModellenMeetstaten = 15,

            Onbekend = 16,
            MdiChild = 17,
            LaatsteWeergave = MdiChild
        }
    }
}
