namespace KostenDatabaseInterface
{
    /// <summary>
    /// Explicit numbers fix the wire values; new codes should take numbers not yet used.
    /// </summary>
    public enum EFilterCode
    {
        Code = 0,               //Filter in "GV - Codestring", "Precisie naar" Code
        Bestekcode = 1,         //Filter in "GV - Codestring", "Precisie naar" Bestekcode
        Altcode = 2,            //Filter in "GV - Codestring", "Precisie naar" Altcode
        Eancode = 3,            //Filter in "GV - Codestring", "Precisie naar" Eancode
    }
}
