namespace TalviNix.UI.Brink
{
    public enum EGridStatus
    {
        /// <summary>
        /// The values follow the life cycle order Geen, InitDone, Getekend, Wissen, so comparisons
        /// such as &gt;= InitDone depend on that order.
        /// </summary>
        Geen = 0, 

        /// <summary>
        /// Het object is naar ontwerp omgezet.
        /// </summary>
        InitDone = 1, 

        /// <summary>
        /// Het object is uitgetekend.
        /// </summary>
        Getekend = 2, 

        /// <summary>
        /// Het object staat op het punt om verwijderd te worden.
        /// </summary>
        Wissen = 3
    }
}
