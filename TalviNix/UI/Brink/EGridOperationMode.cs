namespace TalviNix.UI.Brink
{
    public enum EGridOperationMode
    {
        /// <summary>
        /// The default operation mode definition
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Prevent entering data in cells, such as through the KeyPress or Paste events. The active cell remains on the same cell border, preventing the user missing the data entry.
        /// </summary>
        ReadOnly = 1,
        /// <summary>
        /// RowMode and the select modes set how rows and cells can be selected.
        /// </summary>
        RowMode = 2,
        SingleSelect = 3,
        MultiSelect = 4,
        ExtendedSelect = 5
    }
}
