/*
 * Entity kinds numbered 0 to 6 in declaration order; Element is the default, and service calls
 * that take a type use these values.
 */
namespace KostenDatabaseInterface
{
    public enum EEntiteitType
    {
        Element = 0,    //ElementInOnderbouwingKlasse
        Handeling,      //HandelingInOnderbouwingKlasse
        Activiteit,     //ActiviteitInOnderbouwingKlasse
        Middel,         //SimpeleOnderdeelKlasse
        Uurloon,        
        ElHndActMid,    //ZonderTypeOnderdeel
        Bestand,        //Bestand
    }
}
