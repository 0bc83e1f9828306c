namespace TalviNix.Configuratiebeheer.Enumeraties
{
    /// <summary>
    /// Default waarde is "geen" 
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// First member, so it is the zero default.
        /// </summary>
        geen,
        ibiscalculatie
    }
}
