namespace KostenDatabaseInterface
{
    /// <summary>
    /// Explicit values; Alle is 0, so an unset filter shows everything.
    /// </summary>
    public enum EStandaardFilter
    {
        Alle = 0,           //Standaard filter "GV - Zoek info", "Toon:" alle
        Onderbouwd = 1,     //Standaard filter "GV - Zoek info", "Toon:" onderbouwd
        NietOnderbouwd = 2, //Standaard filter "GV - Zoek info", "Toon:" niet onderbouwd
        Gekoppeld = 3,      //Standaard filter "GV - Zoek info", "Toon:" gekoppeld
        NietGekoppeld = 4,  //Standaard filter "GV - Zoek info", "Toon:" niet gekoppeld
        LosseItems = 5,     //Standaard filter "GV - Zoek info", "Toon:" losse items
    }
}
