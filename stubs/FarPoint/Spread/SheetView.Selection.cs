// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.SheetView): selection, sorting,
// header texts, clipboard and text export of a sheet. Only what TalviNix uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class SheetView
    {
        #region Selection

        private SelectionUnit m_SelectionUnit;

        /// <summary>Whether user selections take cells, whole rows or whole columns.</summary>
        public SelectionUnit SelectionUnit
        {
            get { return m_SelectionUnit; }
            set { m_SelectionUnit = value; }
        }

        public int SelectionCount => m_Selections.Count;

        /// <summary>True while some block is selected.</summary>
        public bool IsBlockSelected => m_Selections.Count > 0;

        /// <summary>The selected blocks; Row -1 stands for whole columns, Column -1 for whole rows.</summary>
        public CellRange[] GetSelections() => m_Selections.ToArray();

        /// <summary>The selected block at <paramref name="index"/>, or null.</summary>
        public CellRange GetSelection(int index) => index >= 0 && index < m_Selections.Count ? m_Selections[index] : null;

        /// <summary>Adds a block to the selection; -1 for the row or column selects whole columns or rows, both -1 the whole sheet in place of the blocks before.</summary>
        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            if (SelectionPolicy == SelectionPolicy.Single || SelectionPolicy == SelectionPolicy.Range || (row < 0 && column < 0))
            {
                m_Selections.Clear();
            }
            m_Selections.Add(new CellRange(row, column, rowCount, columnCount));
            Repaint();
        }

        /// <summary>Takes a block out of the selection; selected whole rows are split around removed rows.</summary>
        public void RemoveSelection(int row, int column, int rowCount, int columnCount)
        {
            var result = new List<CellRange>();
            foreach (var sel in m_Selections)
            {
                bool rowsOnly = sel.Column < 0 && column < 0 && sel.Row >= 0 && row >= 0;
                if (rowsOnly)
                {
                    int s1 = sel.Row, e1 = sel.Row + sel.RowCount, s2 = row, e2 = row + Math.Max(1, rowCount);
                    if (e2 <= s1 || s2 >= e1)
                    {
                        result.Add(sel);
                        continue;
                    }
                    if (s1 < s2) result.Add(new CellRange(s1, -1, s2 - s1, sel.ColumnCount));
                    if (e2 < e1) result.Add(new CellRange(e2, -1, e1 - e2, sel.ColumnCount));
                    continue;
                }
                bool covered = (row < 0 || (sel.Row >= row && sel.Row + sel.RowCount <= row + rowCount))
                               && (column < 0 || (sel.Column >= column && sel.Column + sel.ColumnCount <= column + columnCount));
                if (!covered) result.Add(sel);
            }
            m_Selections.Clear();
            m_Selections.AddRange(result);
            Repaint();
        }

        public void ClearSelection()
        {
            if (m_Selections.Count == 0) return;
            m_Selections.Clear();
            Repaint();
        }

        /// <summary>
        /// Whether the cell is selected. A row of -1 asks whether the whole column is selected, a
        /// column of -1 whether the whole row is.
        /// </summary>
        public bool IsSelected(int row, int column)
        {
            foreach (var sel in m_Selections)
            {
                if (row < 0 && column < 0)
                {
                    if (sel.Row < 0 && sel.Column < 0) return true;
                }
                else if (row < 0)
                {
                    if (sel.Row < 0 && sel.Contains(0, column)) return true;
                }
                else if (column < 0)
                {
                    if (sel.Column < 0 && sel.Contains(row, 0)) return true;
                }
                else if (sel.Contains(row, column))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Replaces the selection with one block (used by the spread for mouse and keyboard selection).</summary>
        internal void SetSingleSelection(CellRange range)
        {
            m_Selections.Clear();
            if (range != null) m_Selections.Add(range);
            Repaint();
        }

        /// <summary>Replaces the last block (the one being extended) or adds it.</summary>
        internal void ReplaceLastSelection(CellRange range)
        {
            if (m_Selections.Count > 0) m_Selections[m_Selections.Count - 1] = range;
            else m_Selections.Add(range);
            Repaint();
        }

        #endregion

        #region Sorting

        /// <summary>Sorts all rows on the values in <paramref name="column"/>; optionally shows the direction in its header.</summary>
        public bool SortRows(int column, bool ascending, bool showIndicator)
        {
            if (column < 0 || column >= ColumnCount) return false;
            bool done = SortRows(0, RowCount, new[] { new SortInfo(column, ascending) });
            if (done && showIndicator)
            {
                for (int c = 0; c < ColumnCount; c++)
                {
                    var info = m_Columns.Get(c, false);
                    if (info != null && info.SortIndicator != SortIndicator.Disabled) info.SortIndicator = SortIndicator.None;
                }
                m_Columns.Get(column, true).SortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
                Repaint();
            }
            return done;
        }

        /// <summary>Sorts the rows of a block on the columns named by the sort keys, first key first.</summary>
        public bool SortRows(int row, int count, SortInfo[] sortInfo)
        {
            if (sortInfo == null || row < 0) return false;
            count = Math.Min(count, RowCount - row);
            var keys = sortInfo.Where(k => k != null && k.Index >= 0 && k.Index < ColumnCount).ToArray();
            if (count < 2 || keys.Length == 0) return count >= 0 && keys.Length > 0;
            Owner?.BeforeStructureChange(this);
            var order = Enumerable.Range(row, count).ToList();
            order = StableSort(order, (a, b) =>
            {
                foreach (var k in keys)
                {
                    int cmp = CompareValues(GetValue(a, k.Index), GetValue(b, k.Index));
                    if (cmp != 0) return k.Ascending ? cmp : -cmp;
                }
                return 0;
            });
            var arr = order.ToArray();
            m_Rows.Reorder(row, arr);
            m_Data.ReorderRows(row, arr);
            m_RowHeaderCells.ReorderRows(row, arr);
            SpansMoved();
            Repaint();
            return true;
        }

        /// <summary>Sorts the columns of a block on the values in the rows named by the sort keys.</summary>
        public bool SortColumns(int column, int count, SortInfo[] sortInfo)
        {
            if (sortInfo == null || column < 0) return false;
            count = Math.Min(count, ColumnCount - column);
            var keys = sortInfo.Where(k => k != null && k.Index >= 0 && k.Index < RowCount).ToArray();
            if (count < 2 || keys.Length == 0) return count >= 0 && keys.Length > 0;
            Owner?.BeforeStructureChange(this);
            var order = Enumerable.Range(column, count).ToList();
            order = StableSort(order, (a, b) =>
            {
                foreach (var k in keys)
                {
                    int cmp = CompareValues(GetValue(k.Index, a), GetValue(k.Index, b));
                    if (cmp != 0) return k.Ascending ? cmp : -cmp;
                }
                return 0;
            });
            var arr = order.ToArray();
            m_Columns.Reorder(column, arr);
            m_Data.ReorderColumns(column, arr);
            m_ColumnHeaderCells.ReorderColumns(column, arr);
            SpansMoved();
            Repaint();
            return true;
        }

        /// <summary>Sorts the rows on a column the way a click on its header does, and marks the header.</summary>
        public void AutoSortColumn(int column, bool ascending, bool showIndicator)
        {
            SortRows(column, ascending, showIndicator);
        }

        public SortIndicator GetColumnSortIndicator(int column) => m_Columns.Get(column, false)?.SortIndicator ?? SortIndicator.None;

        public void SetColumnSortIndicator(int column, SortIndicator indicator)
        {
            CheckIndex(SheetAxis.Columns, column);
            m_Columns.Get(column, true).SortIndicator = indicator;
            Repaint();
        }

        private static List<int> StableSort(List<int> items, Comparison<int> comparison)
        {
            return items.Select((v, i) => (v, i)).OrderBy(x => x, Comparer<(int v, int i)>.Create((x, y) =>
            {
                int c = comparison(x.v, y.v);
                return c != 0 ? c : x.i.CompareTo(y.i);
            })).Select(x => x.v).ToList();
        }

        /// <summary>Empty cells first, numbers by size, dates by time, everything else by its text.</summary>
        internal static int CompareValues(object a, object b)
        {
            if (a == null || (a is string sa && sa.Length == 0)) return b == null || (b is string sb0 && sb0.Length == 0) ? 0 : -1;
            if (b == null || (b is string sb && sb.Length == 0)) return 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (a is DateTime da && b is DateTime db) return da.CompareTo(db);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal static bool IsNumber(object v) => v is double || v is decimal || v is int || v is long || v is short || v is float || v is byte;

        #endregion

        #region Header texts

        /// <summary>The text a header cell shows: its own text, else the automatic letter or number.</summary>
        internal string GetHeaderText(SheetArea area, int row, int column)
        {
            string own = GetText(area, row, column);
            if (!string.IsNullOrEmpty(own) || Store(area).Get(row, column, false)?.Value != null)
            {
                return own;
            }
            if (area == SheetArea.ColumnHeader)
            {
                int autoRow = ColumnHeaderAutoTextIndex < 0 ? ColumnHeaderRowCount - 1 : ColumnHeaderAutoTextIndex;
                return row == autoRow ? AutoText(ColumnHeaderAutoText, column) : string.Empty;
            }
            int autoColumn = RowHeaderAutoTextIndex < 0 ? RowHeaderColumnCount - 1 : RowHeaderAutoTextIndex;
            return column == autoColumn ? AutoText(RowHeaderAutoText, row) : string.Empty;
        }

        private static string AutoText(HeaderAutoText kind, int index)
        {
            switch (kind)
            {
                case HeaderAutoText.Numbers:
                    return (index + 1).ToString();
                case HeaderAutoText.Letters:
                    var sb = new StringBuilder();
                    for (int n = index + 1; n > 0; n = (n - 1) / 26) sb.Insert(0, (char)('A' + (n - 1) % 26));
                    return sb.ToString();
                default:
                    return string.Empty;
            }
        }

        private int LabelRow => ColumnHeaderAutoTextIndex < 0 ? ColumnHeaderRowCount - 1 : ColumnHeaderAutoTextIndex;

        internal string GetColumnLabel(int column)
        {
            int r = LabelRow;
            return r >= 0 ? GetHeaderText(SheetArea.ColumnHeader, r, column) : string.Empty;
        }

        #endregion

        #region Clipboard and text export

        private List<CellRange> ClipRanges()
        {
            var ranges = m_Selections.Count > 0 ? new List<CellRange>(m_Selections) : new List<CellRange>();
            if (ranges.Count == 0 && HasActiveCell) ranges.Add(new CellRange(m_ActiveRow, m_ActiveColumn, 1, 1));
            return ranges;
        }

        /// <summary>Copies the selected cells (or the active cell) to the clipboard as tab separated text.</summary>
        internal void ClipboardCopy()
        {
            var sb = new StringBuilder();
            foreach (var r in ClipRanges()) sb.Append(GetClip(r.Row, r.Column, r.RowCount, r.ColumnCount));
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }

        /// <summary>Copies the selected cells to the clipboard and empties them.</summary>
        public void ClipboardCut()
        {
            var ranges = ClipRanges();
            ClipboardCopy();
            foreach (var r in ranges) ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount, true);
        }

        /// <summary>Puts the clipboard text into the cells from the active cell on.</summary>
        internal void ClipboardPaste()
        {
            if (HasActiveCell && Clipboard.ContainsText()) SetClip(m_ActiveRow, m_ActiveColumn, Clipboard.GetText());
        }

        /// <summary>
        /// Writes the cell texts to a text file: rows ended by <paramref name="rowDelimiter"/>,
        /// cells separated by <paramref name="columnDelimiter"/> and wrapped in <paramref name="cellDelimiter"/>.
        /// </summary>
        public bool SaveTextFile(string fileName, TextFileFlags flags, IncludeHeaders includeHeaders,
                                 string rowDelimiter, string columnDelimiter, string cellDelimiter)
        {
            var sb = new StringBuilder();
            bool columnHeaders = includeHeaders == IncludeHeaders.BothCustomOnly || includeHeaders == IncludeHeaders.ColumnHeadersCustomOnly;
            bool rowHeaders = includeHeaders == IncludeHeaders.BothCustomOnly || includeHeaders == IncludeHeaders.RowHeadersCustomOnly;
            void Line(IEnumerable<string> cells)
            {
                sb.Append(string.Join(columnDelimiter, cells.Select(t => cellDelimiter + t + cellDelimiter)));
                sb.Append(rowDelimiter);
            }
            if (columnHeaders)
            {
                for (int hr = 0; hr < ColumnHeaderRowCount; hr++)
                {
                    var cells = new List<string>();
                    if (rowHeaders) cells.AddRange(Enumerable.Repeat(string.Empty, RowHeaderColumnCount));
                    for (int c = 0; c < ColumnCount; c++) cells.Add(GetText(SheetArea.ColumnHeader, hr, c));
                    Line(cells);
                }
            }
            for (int r = 0; r < RowCount; r++)
            {
                var cells = new List<string>();
                if (rowHeaders) for (int hc = 0; hc < RowHeaderColumnCount; hc++) cells.Add(GetText(SheetArea.RowHeader, r, hc));
                for (int c = 0; c < ColumnCount; c++) cells.Add(GetText(r, c));
                Line(cells);
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
            return true;
        }

        #endregion
    }

    /// <summary>A sort key: the column (or row) to sort on and the direction.</summary>
    public class SortInfo
    {
        public SortInfo(int index, bool ascending)
        {
            Index = index;
            Ascending = ascending;
        }

        public int Index { get; set; }
        public bool Ascending { get; set; }
    }

    /// <summary>The model views of a sheet.</summary>
    public class SheetModels
    {
        internal SheetModels(SheetView sheet)
        {
            Data = new DataModel(sheet);
            Selection = new SelectionModel(sheet);
            Style = new StyleModel(sheet);
        }

        public ISheetDataModel Data { get; }
        public ISheetSelectionModel Selection { get; }
        public ISheetStyleModel Style { get; }

        private sealed class DataModel : ISheetDataModel
        {
            private readonly SheetView m_Sheet;
            public DataModel(SheetView sheet) { m_Sheet = sheet; }
            public void SetValue(int row, int column, object value) => m_Sheet.SetValue(row, column, value);
            public object GetValue(int row, int column) => m_Sheet.GetValue(row, column);
            public bool IsRowUsed(int row)
            {
                for (int c = 0; c < m_Sheet.ColumnCount; c++)
                {
                    var v = m_Sheet.GetValue(row, c);
                    if (v != null && !(v is string s && s.Length == 0)) return true;
                }
                return false;
            }
        }

        private sealed class SelectionModel : ISheetSelectionModel
        {
            private readonly SheetView m_Sheet;
            public SelectionModel(SheetView sheet) { m_Sheet = sheet; }
            public SelectionUnit SelectionUnit
            {
                get { return m_Sheet.SelectionUnit; }
                set { m_Sheet.SelectionUnit = value; }
            }
            public bool IsSelected(int row, int column) => m_Sheet.IsSelected(row, column);
        }

        private sealed class StyleModel : ISheetStyleModel
        {
            private readonly SheetView m_Sheet;
            public StyleModel(SheetView sheet) { m_Sheet = sheet; }
            public StyleInfo GetCompositeInfo(int row, int column, int lastIndex, StyleInfo info)
            {
                var composite = m_Sheet.GetComposite(SheetArea.Cells, row, column);
                if (info == null) return composite;
                info.CopyFrom(composite);
                return info;
            }
        }
    }
}
