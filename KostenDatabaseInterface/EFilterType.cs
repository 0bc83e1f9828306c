namespace KostenDatabaseInterface
{
    /// <summary>
    /// Explicit values keep filters stable across clients; 0 is Bevat, so an unset filter type
    /// means contains.
    /// </summary>
    public enum EFilterType
    {
        Bevat = 0,              //Filter "GV - Codestring", "Filter type" Bevat
        GelijkAan = 1,          //Filter "GV - Codestring", "Filter type" Gelijk aan
        BegintMet = 2,          //Filter "GV - Codestring", "Filter type" Begint met
        OngelijkAan = 3,        //Filter "GV - Codestring", "Filter type" Ongelijk aan
        BevatNiet = 4,          //Filter "GV - Codestring", "Filter type" Bevat niet
        EindigdMet = 5,         //Filter "GV - Codestring", "Filter type" Eindigd met
    }
}
