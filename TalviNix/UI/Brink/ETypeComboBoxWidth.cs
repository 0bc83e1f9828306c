namespace TalviNix.UI.Brink
{
    /// <summary>
    /// RightJustMax is -1, so it cannot be stored in an unsigned field.
    /// </summary>
    public enum ETypeComboBoxWidth
    {
        /// <summary>
        /// The width of the list is the same as the width of the cell.
        /// </summary>
        CellWidth = 0,
        /// <summary>
        /// The width of the list is automatically expanded to the width of the widest item in the list.
        /// </summary>
        Widest = 1,
        /// <summary>
        /// The width of the list is the same as the width of the cell, but the list is right justified with the cell.
        /// </summary>
        RightJustify = 2,
        /// <summary>
        /// The width of the list is fixed at the width specified for the Width property.
        /// </summary>
        Width = 3,
        /// <summary>
        /// The width of the list is the same as the cell width and the widest item in the list and the list is right justified with the cell
        /// </summary>
        RightJustMax = -1
    }
}
