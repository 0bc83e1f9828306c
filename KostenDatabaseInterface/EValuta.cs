namespace KostenDatabaseInterface
{
    /// <summary>
    /// EUR is 0 and the default; the rest follow in declared order.
    /// </summary>
    public enum EValuta
    {
        EUR = 0,     // euro
        USD,    // amerikaanse dollar
        GBP,    // brits pond
        JPY,    // japanse yen
        CAD,    // canadese dollar
        CHF,    // zwitserse frank
        NZD,    // nieuw-zeelandse dollar
    }
}
