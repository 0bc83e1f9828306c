// ReSharper disable RedundantNameQualifier
// ReSharper restore RedundantNameQualifier

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Default (0) leaves the action to the grid.
    /// </summary>
    public enum EGridUserColAction
    {
        /// <summary>
        /// Vooraf gedefinieerde actie
        /// </summary>
        Default = 0,

        /// <summary>
        /// Sorteren van de kolom
        /// </summary>
        Sort = 1,

        /// <summary>
        /// Geen indicatie sorteren
        /// </summary>
        SortNoIndicator = 2
    }
}
