// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.Model): ranges, selection and the
// model views of a sheet; only what TalviNix uses, written from its callers.
namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// A block of cells. Row -1 means whole columns, Column -1 means whole rows.
    /// </summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        /// <summary>True when the cell lies in the range.</summary>
        public bool Contains(int row, int column)
        {
            bool inRows = Row < 0 || (row >= Row && row < Row + RowCount);
            bool inColumns = Column < 0 || (column >= Column && column < Column + ColumnCount);
            return inRows && inColumns;
        }

        public override string ToString() => $"R{Row}C{Column} {RowCount}x{ColumnCount}";
    }

    /// <summary>Same order as TalviNix's EGridColUserSortIndicator, which is cast to it.</summary>
    public enum SortIndicator { None, Ascending, Descending, Disabled }

    public enum SelectionPolicy { Single, Range, MultiRange }

    /// <summary>What a user selection takes: single cells, whole rows or whole columns.</summary>
    public enum SelectionUnit { Cell, Row, Column }

    public enum ReferenceStyle { A1, R1C1 }

    /// <summary>The selection of a sheet.</summary>
    public interface ISheetSelectionModel
    {
        SelectionUnit SelectionUnit { get; set; }

        bool IsSelected(int row, int column);
    }

    /// <summary>The values of a sheet.</summary>
    public interface ISheetDataModel
    {
        /// <summary>Stores the value as is, without parsing or change events.</summary>
        void SetValue(int row, int column, object value);

        object GetValue(int row, int column);

        /// <summary>True when some cell of the row holds a value.</summary>
        bool IsRowUsed(int row);
    }

    /// <summary>The styles of a sheet.</summary>
    public interface ISheetStyleModel
    {
        /// <summary>
        /// The style the cell is shown with: cell over row over column over sheet. The result is
        /// written into <paramref name="info"/> when one is given.
        /// </summary>
        StyleInfo GetCompositeInfo(int row, int column, int lastIndex, StyleInfo info);
    }
}
