// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.SheetView): one sheet with its
// cells, rows, columns, headers, styles, selection and active cell. Only what TalviNix uses,
// written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The row and column lists of a sheet.</summary>
    internal enum SheetAxis { Rows, Columns, HeaderRows, HeaderColumns }

    public partial class SheetView : ISupportInitialize
    {
        private readonly AxisList m_Rows = new AxisList();
        private readonly AxisList m_Columns = new AxisList();
        private readonly AxisList m_HeaderRows = new AxisList();
        private readonly AxisList m_HeaderColumns = new AxisList();
        private readonly CellStore m_Data = new CellStore();
        private readonly CellStore m_ColumnHeaderCells = new CellStore();
        private readonly CellStore m_RowHeaderCells = new CellStore();
        private readonly float[] m_DefaultSizes = { 20, 64, 20, 36 };
        private readonly StyleInfo[] m_AxisDefaultStyles = new StyleInfo[4];
        private readonly List<CellRange> m_Selections = new List<CellRange>();

        private StyleInfo m_DefaultStyle;
        private NamedStyleCollection m_NamedStyles;
        private int m_ActiveRow;
        private int m_ActiveColumn;
        private float m_ZoomFactor = 1f;
        private int m_FrozenRowCount;
        private int m_FrozenColumnCount;
        private bool m_ColumnHeaderVisible = true;
        private bool m_RowHeaderVisible = true;
        private OperationMode m_OperationMode;
        private bool m_Protect = true;
        private int m_UpdateLevel;
        private readonly List<CellRange> m_Spans = new List<CellRange>();
        private readonly SheetModels m_Models;

        /// <summary>The spread that shows this sheet.</summary>
        internal FpSpread Owner;

        public SheetView()
        {
            Cells = new Cells(this, SheetArea.Cells);
            Rows = new Rows(this, SheetAxis.Rows);
            Columns = new Columns(this, SheetAxis.Columns);
            ColumnHeader = new ColumnHeader(this);
            RowHeader = new RowHeader(this);
            m_Models = new SheetModels(this);
            Reset();
        }

        /// <summary>Raised when rows are added or removed, or the row count is set.</summary>
        public event SheetViewEventHandler RowChanged;

        #region Settings

        public string SheetName { get; set; } = "Sheet1";
        public ReferenceStyle ReferenceStyle { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool AutoCalculation { get; set; } = true;
        public SelectionPolicy SelectionPolicy { get; set; } = SelectionPolicy.MultiRange;
        public SelectionStyles SelectionStyle { get; set; } = SelectionStyles.Both;
        public Color GrayAreaBackColor { get; set; } = SystemColors.ControlDark;
        public SheetSkin ActiveSkin { get; set; } = new SheetSkin();

        /// <summary>Colours of locked cells while the sheet is protected; empty keeps the cell's own.</summary>
        public Color LockBackColor
        {
            get { return m_LockBackColor; }
            set { m_LockBackColor = value; Repaint(); }
        }
        private Color m_LockBackColor = Color.Empty;

        public Color LockForeColor
        {
            get { return m_LockForeColor; }
            set { m_LockForeColor = value; Repaint(); }
        }
        private Color m_LockForeColor = Color.Empty;

        /// <summary>Colours of selected cells; an empty back colour keeps the skin's, an empty fore colour the cell's.</summary>
        public Color SelectionBackColor
        {
            get { return m_SelectionBackColor; }
            set { m_SelectionBackColor = value; Repaint(); }
        }
        private Color m_SelectionBackColor = Color.Empty;

        public Color SelectionForeColor
        {
            get { return m_SelectionForeColor; }
            set { m_SelectionForeColor = value; Repaint(); }
        }
        private Color m_SelectionForeColor = Color.Empty;

        /// <summary>Whether the lines between rows (horizontal) and between columns (vertical) are drawn.</summary>
        public bool HorizontalGridLineVisible
        {
            get { return m_HorizontalGridLineVisible; }
            set { m_HorizontalGridLineVisible = value; Repaint(); }
        }
        private bool m_HorizontalGridLineVisible = true;

        public bool VerticalGridLineVisible
        {
            get { return m_VerticalGridLineVisible; }
            set { m_VerticalGridLineVisible = value; Repaint(); }
        }
        private bool m_VerticalGridLineVisible = true;

        /// <summary>The colour of the grid lines (the active skin's).</summary>
        public Color GridLineColor
        {
            get { return (ActiveSkin ??= new SheetSkin()).GridLineColor; }
            set { (ActiveSkin ??= new SheetSkin()).GridLineColor = value; Repaint(); }
        }

        public OperationMode OperationMode
        {
            get { return m_OperationMode; }
            set { m_OperationMode = value; Repaint(); }
        }

        /// <summary>When set, locked cells cannot be edited.</summary>
        public bool Protect
        {
            get { return m_Protect; }
            set { m_Protect = value; Repaint(); }
        }

        public float ZoomFactor
        {
            get { return m_ZoomFactor; }
            set { m_ZoomFactor = Math.Max(0.1f, Math.Min(4f, value)); Repaint(); }
        }

        public int FrozenRowCount
        {
            get { return m_FrozenRowCount; }
            set { m_FrozenRowCount = Math.Max(0, value); Repaint(); }
        }

        public int FrozenColumnCount
        {
            get { return m_FrozenColumnCount; }
            set { m_FrozenColumnCount = Math.Max(0, value); Repaint(); }
        }

        public bool ColumnHeaderVisible
        {
            get { return m_ColumnHeaderVisible; }
            set { m_ColumnHeaderVisible = value; Repaint(); }
        }

        public bool RowHeaderVisible
        {
            get { return m_RowHeaderVisible; }
            set { m_RowHeaderVisible = value; Repaint(); }
        }

        public HeaderAutoText ColumnHeaderAutoText { get; set; } = HeaderAutoText.Letters;
        public HeaderAutoText RowHeaderAutoText { get; set; } = HeaderAutoText.Numbers;

        /// <summary>The header row (column header) that shows the automatic text; -1 is the last one.</summary>
        public int ColumnHeaderAutoTextIndex { get; set; } = -1;

        /// <summary>The header column (row header) that shows the automatic text; -1 is the last one.</summary>
        public int RowHeaderAutoTextIndex { get; set; } = -1;

        public int ColumnHeaderRowCount
        {
            get { return m_HeaderRows.Count; }
            set { SetAxisCount(SheetAxis.HeaderRows, value); }
        }

        public int RowHeaderColumnCount
        {
            get { return m_HeaderColumns.Count; }
            set { SetAxisCount(SheetAxis.HeaderColumns, value); }
        }

        public int RowCount
        {
            get { return m_Rows.Count; }
            set { SetAxisCount(SheetAxis.Rows, value); }
        }

        public int ColumnCount
        {
            get { return m_Columns.Count; }
            set { SetAxisCount(SheetAxis.Columns, value); }
        }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public ColumnHeader ColumnHeader { get; }
        public RowHeader RowHeader { get; }
        public SheetPart ColumnFooter { get; private set; }
        public SheetPart FilterBar { get; private set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; }
        public StyleInfo FilterBarHeaderStyle { get; private set; }
        public StyleInfo SheetCornerStyle { get; private set; }

        /// <summary>The style of every cell, under its column, row and own settings.</summary>
        public StyleInfo DefaultStyle
        {
            get { return m_DefaultStyle; }
            set
            {
                m_DefaultStyle = value ?? new StyleInfo();
                m_DefaultStyle.Owner = this;
                Repaint();
            }
        }

        /// <summary>The named style under every cell; empty for none.</summary>
        public string DefaultStyleName
        {
            get { return m_DefaultStyleName; }
            set { m_DefaultStyleName = value; Repaint(); }
        }
        private string m_DefaultStyleName;

        public NamedStyleCollection NamedStyles
        {
            get { return m_NamedStyles; }
            set
            {
                m_NamedStyles = value ?? new NamedStyleCollection();
                m_NamedStyles.Owner = this;
                Repaint();
            }
        }

        internal StyleInfo ColumnHeaderStyle
        {
            get { return m_ColumnHeaderStyle; }
            set { m_ColumnHeaderStyle = value ?? new StyleInfo(); m_ColumnHeaderStyle.Owner = this; Repaint(); }
        }
        private StyleInfo m_ColumnHeaderStyle;

        internal string ColumnHeaderStyleName;

        internal StyleInfo RowHeaderStyle
        {
            get { return m_RowHeaderStyle; }
            set { m_RowHeaderStyle = value ?? new StyleInfo(); m_RowHeaderStyle.Owner = this; Repaint(); }
        }
        private StyleInfo m_RowHeaderStyle;

        public SheetModels Models => m_Models;

        /// <summary>Puts the sheet back in its starting state: 500 empty rows and columns (the library's default), one header row and column, default styles.</summary>
        public void Reset()
        {
            m_Rows.Clear(); m_Rows.SetCount(500);
            m_Columns.Clear(); m_Columns.SetCount(500);
            m_HeaderRows.Clear(); m_HeaderRows.SetCount(1);
            m_HeaderColumns.Clear(); m_HeaderColumns.SetCount(1);
            m_Data.Clear();
            m_ColumnHeaderCells.Clear();
            m_RowHeaderCells.Clear();
            m_Selections.Clear();
            m_Spans.Clear();
            for (int i = 0; i < m_AxisDefaultStyles.Length; i++) m_AxisDefaultStyles[i] = new StyleInfo { Owner = this };
            m_DefaultStyle = new StyleInfo { Owner = this };
            m_ColumnHeaderStyle = new StyleInfo { Owner = this };
            m_RowHeaderStyle = new StyleInfo { Owner = this };
            m_NamedStyles = new NamedStyleCollection { Owner = this };
            ColumnFooter = new SheetPart();
            FilterBar = new SheetPart();
            ColumnFooterSheetCornerStyle = new StyleInfo();
            FilterBarHeaderStyle = new StyleInfo();
            SheetCornerStyle = new StyleInfo { Owner = this };
            m_DefaultStyleName = null;
            ColumnHeaderStyleName = null;
            m_ActiveRow = 0;
            m_ActiveColumn = 0;
            m_FrozenRowCount = 0;
            m_FrozenColumnCount = 0;
            Repaint();
        }

        public void BeginInit()
        {
            m_UpdateLevel++;
        }

        public void EndInit()
        {
            if (m_UpdateLevel > 0) m_UpdateLevel--;
            Repaint();
        }

        #endregion

        #region Active cell

        /// <summary>The active row; -1 on a sheet without rows or columns (no cell can be active there).</summary>
        public int ActiveRowIndex
        {
            get { return RowCount == 0 || ColumnCount == 0 ? -1 : m_ActiveRow; }
            set { SetActiveCell(value, m_ActiveColumn, false); }
        }

        public int ActiveColumnIndex
        {
            get { return m_ActiveColumn; }
            set { SetActiveCell(m_ActiveRow, value, false); }
        }

        /// <summary>The active cell, or null on a sheet without rows or columns.</summary>
        public Cell ActiveCell => HasActiveCell ? new Cell(this, SheetArea.Cells, m_ActiveRow, m_ActiveColumn) : null;

        public Row ActiveRow => m_ActiveRow >= 0 && m_ActiveRow < RowCount ? new Row(this, SheetAxis.Rows, m_ActiveRow) : null;

        public Column ActiveColumn => m_ActiveColumn >= 0 && m_ActiveColumn < ColumnCount ? new Column(this, SheetAxis.Columns, m_ActiveColumn) : null;

        internal bool HasActiveCell => m_ActiveRow >= 0 && m_ActiveRow < RowCount && m_ActiveColumn >= 0 && m_ActiveColumn < ColumnCount;

        /// <summary>Makes the cell active in place of the selection. An open editor first commits its value.</summary>
        public void SetActiveCell(int row, int column) => SetActiveCell(row, column, true);

        /// <summary>
        /// Makes the cell active. With <paramref name="clearSelection"/> the selection is left as a
        /// click leaves it: the new cell, or its row outside the normal operation mode; without, it
        /// is kept. An open editor first commits its value.
        /// </summary>
        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            if (clearSelection)
            {
                bool rows = OperationMode != OperationMode.Normal && OperationMode != OperationMode.ReadOnly;
                SetSingleSelection(row < 0 || row >= RowCount || column < 0 || column >= ColumnCount ? null
                                   : rows ? new CellRange(row, -1, 1, -1) : new CellRange(row, column, 1, 1));
            }
            if (row == m_ActiveRow && column == m_ActiveColumn)
            {
                return;
            }
            Owner?.BeforeActiveCellChange(this);
            m_ActiveRow = row;
            m_ActiveColumn = column;
            Repaint();
            Owner?.AfterActiveCellChange(this);
        }

        #endregion

        #region Storage access (internal)

        internal AxisList Axis(SheetAxis axis)
        {
            switch (axis)
            {
                case SheetAxis.Rows: return m_Rows;
                case SheetAxis.Columns: return m_Columns;
                case SheetAxis.HeaderRows: return m_HeaderRows;
                default: return m_HeaderColumns;
            }
        }

        internal CellStore Store(SheetArea area)
        {
            switch (area)
            {
                case SheetArea.Cells: return m_Data;
                case SheetArea.ColumnHeader: return m_ColumnHeaderCells;
                default: return m_RowHeaderCells;
            }
        }

        internal float DefaultSize(SheetAxis axis) => m_DefaultSizes[(int)axis];

        internal void SetDefaultSize(SheetAxis axis, float size)
        {
            m_DefaultSizes[(int)axis] = size;
            Repaint();
        }

        internal StyleInfo AxisDefaultStyle(SheetAxis axis) => m_AxisDefaultStyles[(int)axis];

        internal float SizeOf(SheetAxis axis, int index)
        {
            var info = Axis(axis).Get(index, false);
            if (info != null && !info.Visible) return 0;
            var s = info?.Size ?? -1;
            return s >= 0 ? s : m_DefaultSizes[(int)axis];
        }

        /// <summary>Sets a size; -1 goes back to the default; index -1 sets the default. Raises nothing: user resizing raises the events.</summary>
        internal void SetSize(SheetAxis axis, int index, float size)
        {
            if (index == -1)
            {
                if (size >= 0) SetDefaultSize(axis, size);
                return;
            }
            CheckIndex(axis, index);
            Axis(axis).Get(index, true).Size = size < 0 ? -1 : size;
            Repaint();
        }

        internal void CheckIndex(SheetAxis axis, int index)
        {
            if (index < 0 || index >= Axis(axis).Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index, $"{axis}: 0..{Axis(axis).Count - 1}");
            }
        }

        internal void CheckCell(SheetArea area, int row, int column)
        {
            switch (area)
            {
                case SheetArea.Cells:
                    CheckIndex(SheetAxis.Rows, row);
                    CheckIndex(SheetAxis.Columns, column);
                    break;
                case SheetArea.ColumnHeader:
                    CheckIndex(SheetAxis.HeaderRows, row);
                    CheckIndex(SheetAxis.Columns, column);
                    break;
                default:
                    CheckIndex(SheetAxis.Rows, row);
                    CheckIndex(SheetAxis.HeaderColumns, column);
                    break;
            }
        }

        private void SetAxisCount(SheetAxis axis, int count)
        {
            count = Math.Max(0, count);
            var list = Axis(axis);
            if (count == list.Count)
            {
                return;
            }
            if (count < list.Count)
            {
                RemoveAxis(axis, count, list.Count - count);
            }
            else
            {
                InsertAxis(axis, list.Count, count - list.Count);
            }
        }

        /// <summary>Inserts rows or columns before <paramref name="at"/>; the cells after it move along.</summary>
        internal void InsertAxis(SheetAxis axis, int at, int count)
        {
            var list = Axis(axis);
            if (count <= 0) return;
            at = Math.Max(0, Math.Min(at, list.Count));
            Owner?.BeforeStructureChange(this);
            list.Insert(at, count);
            switch (axis)
            {
                case SheetAxis.Rows:
                    m_Data.InsertRows(at, count);
                    m_RowHeaderCells.InsertRows(at, count);
                    if (m_ActiveRow >= at && at < RowCount - count) m_ActiveRow += count;
                    break;
                case SheetAxis.Columns:
                    m_Data.InsertColumns(at, count);
                    m_ColumnHeaderCells.InsertColumns(at, count);
                    if (m_ActiveColumn >= at && at < ColumnCount - count) m_ActiveColumn += count;
                    break;
                case SheetAxis.HeaderRows:
                    m_ColumnHeaderCells.InsertRows(at, count);
                    break;
                default:
                    m_RowHeaderCells.InsertColumns(at, count);
                    break;
            }
            StructureChanged(axis);
        }

        /// <summary>Removes rows or columns with their cells; the cells after them move up.</summary>
        internal void RemoveAxis(SheetAxis axis, int at, int count)
        {
            var list = Axis(axis);
            if (at < 0 || at >= list.Count) return;
            count = Math.Min(count, list.Count - at);
            if (count <= 0) return;
            Owner?.BeforeStructureChange(this);
            list.Remove(at, count);
            switch (axis)
            {
                case SheetAxis.Rows:
                    m_Data.RemoveRows(at, count);
                    m_RowHeaderCells.RemoveRows(at, count);
                    if (m_ActiveRow >= at + count) m_ActiveRow -= count;
                    else if (m_ActiveRow >= at) m_ActiveRow = Math.Min(at, Math.Max(0, RowCount - 1));
                    break;
                case SheetAxis.Columns:
                    m_Data.RemoveColumns(at, count);
                    m_ColumnHeaderCells.RemoveColumns(at, count);
                    if (m_ActiveColumn >= at + count) m_ActiveColumn -= count;
                    else if (m_ActiveColumn >= at) m_ActiveColumn = Math.Min(at, Math.Max(0, ColumnCount - 1));
                    break;
                case SheetAxis.HeaderRows:
                    m_ColumnHeaderCells.RemoveRows(at, count);
                    break;
                default:
                    m_RowHeaderCells.RemoveColumns(at, count);
                    break;
            }
            StructureChanged(axis);
        }

        private void StructureChanged(SheetAxis axis)
        {
            if (axis == SheetAxis.Rows || axis == SheetAxis.Columns)
            {
                // Selections that no longer fit are dropped.
                m_Selections.RemoveAll(r => (r.Row >= 0 && r.Row >= RowCount) || (r.Column >= 0 && r.Column >= ColumnCount));
                SpansMoved();
            }
            Repaint();
            if (axis == SheetAxis.Rows)
            {
                RowChanged?.Invoke(this, new SheetViewEventArgs(this));
            }
        }

        internal void Repaint()
        {
            if (m_UpdateLevel == 0)
            {
                Owner?.SheetChanged(this);
            }
        }

        #endregion

        #region Styles

        /// <summary>
        /// The style a cell is shown with: the cell's own settings, then its named style, then the
        /// row's, the column's and the sheet's (each with its named style and that style's parents).
        /// </summary>
        internal StyleInfo GetComposite(SheetArea area, int row, int column)
        {
            var result = new StyleInfo();
            var cell = Store(area).Get(row, column, false);
            Layer(result, cell?.Style, cell?.StyleName);
            switch (area)
            {
                case SheetArea.Cells:
                    var r = m_Rows.Get(row, false);
                    Layer(result, r?.Style, r?.StyleName);
                    var c = m_Columns.Get(column, false);
                    Layer(result, c?.Style, c?.StyleName);
                    Layer(result, m_DefaultStyle, m_DefaultStyleName);
                    break;
                case SheetArea.ColumnHeader:
                    var hr = m_HeaderRows.Get(row, false);
                    Layer(result, hr?.Style, hr?.StyleName);
                    Layer(result, m_ColumnHeaderStyle, ColumnHeaderStyleName);
                    break;
                default:
                    var hc = m_HeaderColumns.Get(column, false);
                    Layer(result, hc?.Style, hc?.StyleName);
                    Layer(result, m_RowHeaderStyle, null);
                    break;
            }
            return result;
        }

        private void Layer(StyleInfo result, StyleInfo own, string styleName)
        {
            result.MergeFrom(own);
            for (int guard = 0; !string.IsNullOrEmpty(styleName) && guard < 16; guard++)
            {
                var named = m_NamedStyles.Find(styleName);
                if (named == null) break;
                result.MergeFrom(named);
                styleName = named.Parent;
            }
        }

        /// <summary>The cell type that shows and edits the cell; a plain text type where none is set.</summary>
        internal BaseCellType GetCellTypeOf(SheetArea area, int row, int column)
        {
            return GetComposite(area, row, column).CellType as BaseCellType ?? (area == SheetArea.Cells ? m_GeneralType : m_HeaderType);
        }
        private readonly BaseCellType m_GeneralType = new GeneralCellType();
        private readonly BaseCellType m_HeaderType = new GeneralCellType();

        internal bool IsLockedCell(int row, int column) => GetComposite(SheetArea.Cells, row, column).Locked;

        #endregion

        #region Values and text

        public object GetValue(int row, int column)
        {
            return m_Data.Get(row, column, false)?.Value;
        }

        /// <summary>Stores a value in a cell; an editor open on that cell shows the new value.</summary>
        public void SetValue(int row, int column, object value)
        {
            CheckCell(SheetArea.Cells, row, column);
            m_Data.Get(row, column, true).Value = value;
            Owner?.CellValueSet(this, row, column);
            Repaint();
        }

        public string GetText(int row, int column) => GetText(SheetArea.Cells, row, column);

        internal string GetText(SheetArea area, int row, int column)
        {
            var info = Store(area).Get(row, column, false);
            if (info?.Value == null)
            {
                return string.Empty;
            }
            return GetCellTypeOf(area, row, column).Format(info.Value);
        }

        internal void SetText(SheetArea area, int row, int column, string text)
        {
            CheckCell(area, row, column);
            object value = string.IsNullOrEmpty(text) ? null : GetCellTypeOf(area, row, column).Parse(text);
            if (area == SheetArea.Cells)
            {
                SetValue(row, column, value);
            }
            else
            {
                Store(area).Get(row, column, true).Value = value;
                Repaint();
            }
        }

        public string GetNote(int row, int column) => m_Data.Get(row, column, false)?.Note;

        public void SetNote(int row, int column, string note)
        {
            CheckCell(SheetArea.Cells, row, column);
            m_Data.Get(row, column, true).Note = note;
            Repaint();
        }

        public object GetTag(int row, int column) => m_Data.Get(row, column, false)?.Tag;

        /// <summary>
        /// Clears a block; -1 for the row or column starts at 0. With <paramref name="dataOnly"/>
        /// only the values go, otherwise styles, notes and tags of the cells go as well.
        /// </summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            ClampRange(ref row, ref column, ref rowCount, ref columnCount);
            for (int r = row; r < row + rowCount; r++)
            {
                var cells = m_Data.RowCells(r);
                if (cells == null) continue;
                for (int c = column; c < column + columnCount && c < cells.Count; c++)
                {
                    var info = cells[c];
                    if (info == null) continue;
                    info.Value = null;
                    if (!dataOnly)
                    {
                        info.Note = null;
                        info.Tag = null;
                        info.Style = null;
                        info.StyleName = null;
                        info.ErrorText = null;
                        info.RowSpan = info.ColumnSpan = 1;
                    }
                    Owner?.CellValueSet(this, r, c);
                }
            }
            if (!dataOnly) SpansMoved();
            Repaint();
        }

        /// <summary>Limits a block to the sheet: -1 starts are 0, counts past the end are cut.</summary>
        internal void ClampRange(ref int row, ref int column, ref int rowCount, ref int columnCount)
        {
            if (row < 0) { row = 0; rowCount = RowCount; }
            if (column < 0) { column = 0; columnCount = ColumnCount; }
            if (rowCount < 0) rowCount = RowCount - row;
            if (columnCount < 0) columnCount = ColumnCount - column;
            rowCount = Math.Max(0, Math.Min(rowCount, RowCount - row));
            columnCount = Math.Max(0, Math.Min(columnCount, ColumnCount - column));
        }

        /// <summary>The text of a block: cells separated by tabs, each row ended by a line break.</summary>
        public string GetClip(int row, int column, int rowCount, int columnCount)
        {
            ClampRange(ref row, ref column, ref rowCount, ref columnCount);
            var sb = new System.Text.StringBuilder();
            for (int r = row; r < row + rowCount; r++)
            {
                for (int c = column; c < column + columnCount; c++)
                {
                    if (c > column) sb.Append('\t');
                    sb.Append(GetText(r, c));
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>Puts tab and line separated text into the cells from (row, column) on, as far as the sheet reaches.</summary>
        internal void SetClip(int row, int column, string text)
        {
            if (text == null) return;
            var lines = text.Replace("\r\n", "\n").Split('\n');
            int n = lines.Length;
            if (n > 0 && lines[n - 1].Length == 0) n--;
            for (int i = 0; i < n && row + i < RowCount; i++)
            {
                var parts = lines[i].Split('\t');
                for (int j = 0; j < parts.Length && column + j < ColumnCount; j++)
                {
                    SetText(SheetArea.Cells, row + i, column + j, parts[j]);
                }
            }
        }

        #endregion

        #region Sizes and visibility

        public int GetColumnWidth(int column) => (int)Math.Round(SizeOf(SheetAxis.Columns, column));
        public void SetColumnWidth(int column, float width) => SetSize(SheetAxis.Columns, column, width);
        public int GetRowHeight(int row) => (int)Math.Round(SizeOf(SheetAxis.Rows, row));
        public void SetRowHeight(int row, float height) => SetSize(SheetAxis.Rows, row, height);

        public bool GetColumnVisible(int column) => m_Columns.Get(column, false)?.Visible ?? true;

        public void SetColumnVisible(int column, bool visible)
        {
            CheckIndex(SheetAxis.Columns, column);
            m_Columns.Get(column, true).Visible = visible;
            Repaint();
        }

        public bool GetRowVisible(int row) => m_Rows.Get(row, false)?.Visible ?? true;

        public void SetRowVisible(int row, bool visible)
        {
            CheckIndex(SheetAxis.Rows, row);
            m_Rows.Get(row, true).Visible = visible;
            Repaint();
        }

        /// <summary>Whether the user may drag the column's width.</summary>
        public void SetColumnSizeable(int column, bool sizeable)
        {
            CheckIndex(SheetAxis.Columns, column);
            m_Columns.Get(column, true).Resizable = sizeable;
        }

        public void SetRowSizeable(int row, bool sizeable)
        {
            CheckIndex(SheetAxis.Rows, row);
            m_Rows.Get(row, true).Resizable = sizeable;
        }

        /// <summary>The height the row needs for the text of its cells; 0 when its cells are empty.</summary>
        public float GetPreferredRowHeight(int row) => GetPreferredRowHeight(SheetArea.Cells, row, false);

        public float GetPreferredRowHeight(int row, bool ignoreHiddenColumns) => GetPreferredRowHeight(SheetArea.Cells, row, ignoreHiddenColumns);

        public float GetPreferredRowHeight(int row, bool ignoreHiddenColumns, bool includeHeaders)
        {
            float h = GetPreferredRowHeight(SheetArea.Cells, row, ignoreHiddenColumns);
            if (includeHeaders && m_RowHeaderVisible)
            {
                h = Math.Max(h, GetPreferredRowHeight(SheetArea.RowHeader, row, ignoreHiddenColumns));
            }
            return h;
        }

        internal float GetPreferredRowHeight(SheetArea area, int row, bool ignoreHiddenColumns = false)
        {
            int columns = area == SheetArea.RowHeader ? m_HeaderColumns.Count : m_Columns.Count;
            float best = 0;
            for (int c = 0; c < columns; c++)
            {
                if (ignoreHiddenColumns && area != SheetArea.RowHeader && !GetColumnVisible(c)) continue;
                float width = area == SheetArea.RowHeader ? SizeOf(SheetAxis.HeaderColumns, c) : SizeOf(SheetAxis.Columns, c);
                var size = PreferredCellSize(area, row, c, (int)width);
                best = Math.Max(best, size.Height);
            }
            return best;
        }

        /// <summary>The width the column needs for the widest text in it.</summary>
        public float GetPreferredColumnWidth(int column)
        {
            float best = 0;
            for (int r = 0; r < RowCount; r++)
            {
                best = Math.Max(best, PreferredCellSize(SheetArea.Cells, r, column, 0).Width);
            }
            return best;
        }

        public Size GetPreferredCellSize(int row, int column)
        {
            return PreferredCellSize(SheetArea.Cells, row, column, (int)SizeOf(SheetAxis.Columns, column));
        }

        /// <summary>Measures the cell with its own type; a width above 0 lets wrapping text wrap at it.</summary>
        private Size PreferredCellSize(SheetArea area, int row, int column, int width)
        {
            var info = Store(area).Get(row, column, false);
            if (info?.Value == null) return Size.Empty;
            var appearance = GetAppearance(area, row, column);
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                return GetCellTypeOf(area, row, column).GetPreferredSize(g, new Size(width, 0), appearance, info.Value, 1f);
            }
        }

        /// <summary>The colours, font and alignment the cell is drawn with.</summary>
        internal Appearance GetAppearance(SheetArea area, int row, int column)
        {
            var style = GetComposite(area, row, column);
            bool header = area != SheetArea.Cells;
            return new Appearance
            {
                BackColor = style.IsBackColorSet ? style.BackColor : header ? ActiveSkin.HeaderBackColor : SystemColors.Window,
                ForeColor = style.IsForeColorSet ? style.ForeColor : header ? ActiveSkin.HeaderForeColor : SystemColors.WindowText,
                Font = style.Font ?? Owner?.Font ?? Control.DefaultFont,
                HorizontalAlignment = style.HorizontalAlignment,
                VerticalAlignment = style.VerticalAlignment
            };
        }

        #endregion

        #region Structure

        /// <summary>Inserts <paramref name="count"/> columns before <paramref name="column"/>.</summary>
        public void AddColumns(int column, int count) => InsertAxis(SheetAxis.Columns, column, count);

        /// <summary>
        /// Moves a block of columns. <paramref name="toIndex"/> is where the column at the far end
        /// in the direction of travel lands. Column settings and header cells always move; the
        /// cells of the data area move when <paramref name="moveData"/> is set.
        /// </summary>
        public void MoveColumn(int fromIndex, int toIndex, int count, bool moveData)
        {
            if (count <= 0 || fromIndex < 0 || fromIndex + count > ColumnCount) return;
            int newStart = toIndex > fromIndex ? toIndex - count + 1 : toIndex;
            newStart = Math.Max(0, Math.Min(newStart, ColumnCount - count));
            if (newStart == fromIndex) return;
            Owner?.BeforeStructureChange(this);
            int from = Math.Min(fromIndex, newStart);
            var order = MoveOrder(fromIndex, newStart, count, from);
            m_Columns.Reorder(from, order);
            m_ColumnHeaderCells.ReorderColumns(from, order);
            if (moveData) m_Data.ReorderColumns(from, order);
            SpansMoved();
            Repaint();
        }

        /// <summary>Moves one row to <paramref name="toIndex"/>, with its cells when <paramref name="moveData"/> is set.</summary>
        public void MoveRow(int fromIndex, int toIndex, bool moveData)
        {
            if (fromIndex < 0 || fromIndex >= RowCount || toIndex < 0 || toIndex >= RowCount || fromIndex == toIndex) return;
            Owner?.BeforeStructureChange(this);
            int from = Math.Min(fromIndex, toIndex);
            var order = MoveOrder(fromIndex, toIndex, 1, from);
            m_Rows.Reorder(from, order);
            m_RowHeaderCells.ReorderRows(from, order);
            if (moveData) m_Data.ReorderRows(from, order);
            SpansMoved();
            Repaint();
        }

        /// <summary>Old indices in their new order for the window that starts at <paramref name="from"/>.</summary>
        private static int[] MoveOrder(int fromIndex, int newStart, int count, int from)
        {
            int to = Math.Max(fromIndex, newStart) + count;
            var items = new List<int>();
            for (int i = from; i < to; i++) if (i < fromIndex || i >= fromIndex + count) items.Add(i);
            var block = new List<int>();
            for (int i = 0; i < count; i++) block.Add(fromIndex + i);
            items.InsertRange(newStart - from, block);
            return items.ToArray();
        }

        #endregion

        #region Spans

        /// <summary>Joins a block into one cell shown at its top-left cell (how spans are made).</summary>
        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            CheckCell(SheetArea.Cells, row, column);
            var info = m_Data.Get(row, column, true);
            info.RowSpan = Math.Max(1, rowCount);
            info.ColumnSpan = Math.Max(1, columnCount);
            RecountSpans();
            Repaint();
        }

        /// <summary>The joined block the cell belongs to, or null when it is not part of one.</summary>
        public CellRange GetSpanCell(int row, int column)
        {
            foreach (var span in m_Spans)
            {
                if (span.Contains(row, column)) return span;
            }
            return null;
        }

        /// <summary>Finds the joined blocks again after cells moved or spans changed.</summary>
        internal void RecountSpans()
        {
            m_Spans.Clear();
            for (int r = 0; r < RowCount; r++)
            {
                var cells = m_Data.RowCells(r);
                if (cells == null) continue;
                for (int c = 0; c < cells.Count; c++)
                {
                    var info = cells[c];
                    if (info != null && (info.RowSpan > 1 || info.ColumnSpan > 1)) m_Spans.Add(new CellRange(r, c, info.RowSpan, info.ColumnSpan));
                }
            }
        }

        /// <summary>After rows or columns moved: only needed while there are spans.</summary>
        private void SpansMoved()
        {
            if (m_Spans.Count > 0) RecountSpans();
        }

        #endregion
    }
}
