namespace KostenDatabaseInterface
{
    /// <summary>
    /// The default value 0 selects new construction when nothing is set.
    /// </summary>
    public enum EKenmerk
    {
        NieuwBouw = 0,              //Filter "GV elementen", "Inclusief", Nieuwbouw
        Onderhoud = 1,              //Filter "GV elementen", "Inclusief", Onderhoud
    }
}
