/*
 * Extension helpers that put an Infragistics grid column into one of four preset states. Each
 * helper looks up the column by key and unhides it. It then sets a left-aligned header caption and
 * a preferred cell size of the given width and a fixed height of 20.
 */
namespace Ixtavo.Configuratiebeheer
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    public static class UltraGridBandExtensions
    {
        /// <summary>
        /// Only sets the column hidden; the other column settings are left untouched.
        /// </summary>
        public static void HideColumn(this UltraGridBand band, string columnId)
        {
            band.Columns[columnId].Hidden = true;
        }

        /// <summary>
        /// A read-only text column. ActivateOnly lets the user select a cell but not edit it, and
        /// sorting ignores case. The width defaults to 0 when omitted.
        /// </summary>
        public static void InitTextColumn(this UltraGridBand band, string columnId, string columnTitle, int columnWidth = 0)
        {
            var column = band.Columns[columnId];
            column.CellActivation = Activation.ActivateOnly;
            column.Header.Appearance.TextHAlign = HAlign.Left;
            column.Hidden = false;
            column.Style = ColumnStyle.Default;
            column.Header.Caption = columnTitle;
            column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(columnWidth, 20);
            column.SortComparisonType = SortComparisonType.CaseInsensitive;
        }

        /// <summary>
        /// An editable checkbox column. AllowEdit combined with the Edit click action lets a single
        /// click change the value without first activating the cell. The filter operator is shown
        /// together with the operand.
        /// </summary>
        public static void InitCheckBoxColumn(this UltraGridBand band, string columnId, string columnTitle, int columnWidth = 0)
        {
            var column = band.Columns[columnId];
            column.CellActivation = Activation.AllowEdit;
            column.Header.Appearance.TextHAlign = HAlign.Left;
            column.Hidden = false;
            column.Style = ColumnStyle.CheckBox;
            column.Header.Caption = columnTitle;
            column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(columnWidth, 20);
            column.CellClickAction = CellClickAction.Edit;
            column.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
        }

        /// <summary>
        /// A read-only column styled for non-negative integers. Unlike the text column, it leaves
        /// the sort comparison type unchanged.
        /// </summary>
        public static void InitIntegerColumn(this UltraGridBand band, string columnId, string columnTitle, int columnWidth = 0)
        {
            var column = band.Columns[columnId];
            column.CellActivation = Activation.ActivateOnly;
            column.Header.Appearance.TextHAlign = HAlign.Left;
            column.Hidden = false;
            column.Style = ColumnStyle.IntegerNonNegative;
            column.Header.Caption = columnTitle;
            column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(columnWidth, 20);
        }

        /// <summary>
        /// An editable drop-down list column that enters edit mode on click and sorts
        /// case-insensitively. Callers must pass a width here.
        /// </summary>
        public static void InitDropDownColumn(this UltraGridBand band, string columnId, string columnTitle, int columnWidth)
        {
            var column = band.Columns[columnId];
            column.CellActivation = Activation.AllowEdit;
            column.CellClickAction = CellClickAction.Edit;
            column.Header.Appearance.TextHAlign = HAlign.Left;
            column.Hidden = false;
            column.Style = ColumnStyle.DropDownList;
            column.Header.Caption = columnTitle;
            column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(columnWidth, 20);
            column.SortComparisonType = SortComparisonType.CaseInsensitive;
        }
    }
}
