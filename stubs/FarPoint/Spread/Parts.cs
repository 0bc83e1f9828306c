// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread): cells, rows, columns, headers
// and their collections; each is a view onto the sheet's storage. Only what TalviNix uses.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>The part of a sheet a cell, row or column belongs to.</summary>
    internal enum SheetArea { Cells, ColumnHeader, RowHeader }

    /// <summary>One cell of the data area or of a header.</summary>
    public class Cell
    {
        private readonly SheetView m_Sheet;
        private readonly SheetArea m_Area;

        internal Cell(SheetView sheet, SheetArea area, int row, int column)
        {
            m_Sheet = sheet;
            m_Area = area;
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }

        private CellInfo Info(bool create) => m_Sheet.Store(m_Area).Get(Row, Column, create);

        private StyleInfo OwnStyle()
        {
            var info = Info(true);
            return info.Style ??= new StyleInfo { Owner = m_Sheet };
        }

        public object Value
        {
            get { return m_Area == SheetArea.Cells ? m_Sheet.GetValue(Row, Column) : Info(false)?.Value; }
            set
            {
                if (m_Area == SheetArea.Cells) m_Sheet.SetValue(Row, Column, value);
                else { Info(true).Value = value; m_Sheet.Repaint(); }
            }
        }

        /// <summary>The value as the cell's type shows it; setting it parses the text.</summary>
        public string Text
        {
            get { return m_Sheet.GetText(m_Area, Row, Column); }
            set { m_Sheet.SetText(m_Area, Row, Column, value); }
        }

        public ICellType CellType
        {
            get { return Info(false)?.Style?.CellType; }
            set { OwnStyle().CellType = value; }
        }

        public string StyleName
        {
            get { return Info(false)?.StyleName; }
            set { Info(true).StyleName = value; m_Sheet.Repaint(); }
        }

        /// <summary>Whether the cell is locked, as its composite style says; setting locks this cell.</summary>
        public bool Locked
        {
            get { return m_Sheet.GetComposite(m_Area, Row, Column).Locked; }
            set { OwnStyle().Locked = value; }
        }

        public Color BackColor
        {
            get { return Info(false)?.Style?.BackColor ?? Color.Empty; }
            set { OwnStyle().BackColor = value; }
        }

        public Color ForeColor
        {
            get { return Info(false)?.Style?.ForeColor ?? Color.Empty; }
            set { OwnStyle().ForeColor = value; }
        }

        public Font Font
        {
            get { return Info(false)?.Style?.Font; }
            set { OwnStyle().Font = value; }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Info(false)?.Style?.HorizontalAlignment ?? CellHorizontalAlignment.General; }
            set { OwnStyle().HorizontalAlignment = value; }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Info(false)?.Style?.VerticalAlignment ?? CellVerticalAlignment.General; }
            set { OwnStyle().VerticalAlignment = value; }
        }

        public IBorder Border
        {
            get { return Info(false)?.Style?.Border; }
            set { OwnStyle().Border = value; }
        }

        /// <summary>Drops the cell's own border, so the row, column or style border shows again.</summary>
        public void ResetBorder()
        {
            Info(false)?.Style?.ResetBorder();
        }

        /// <summary>Drops the cell's own lock setting, so the row, column or sheet decides again.</summary>
        public void ResetLocked()
        {
            Info(false)?.Style?.ResetLocked();
        }

        public string Note
        {
            get { return Info(false)?.Note; }
            set { Info(true).Note = value; m_Sheet.Repaint(); }
        }

        public object Tag
        {
            get { return Info(false)?.Tag; }
            set { Info(true).Tag = value; }
        }

        /// <summary>An error shown on the cell while the spread's ShowCellErrors is on.</summary>
        public string ErrorText
        {
            get { return Info(false)?.ErrorText; }
            set { Info(true).ErrorText = value; m_Sheet.Repaint(); }
        }

        public int RowSpan
        {
            get { return Info(false)?.RowSpan ?? 1; }
            set { Info(true).RowSpan = System.Math.Max(1, value); m_Sheet.RecountSpans(); m_Sheet.Repaint(); }
        }

        public int ColumnSpan
        {
            get { return Info(false)?.ColumnSpan ?? 1; }
            set { Info(true).ColumnSpan = System.Math.Max(1, value); m_Sheet.RecountSpans(); m_Sheet.Repaint(); }
        }
    }

    /// <summary>The cells of one area, addressed by row and column.</summary>
    public class Cells
    {
        private readonly SheetView m_Sheet;
        private readonly SheetArea m_Area;

        internal Cells(SheetView sheet, SheetArea area)
        {
            m_Sheet = sheet;
            m_Area = area;
        }

        /// <summary>
        /// Only single cells can be addressed here; FarPoint Spread also has an indexer and a Get
        /// that take a block (row, column, row2, column2) and return one Cell that stands for every
        /// cell in that block, and this stub has neither.
        /// </summary>
        public Cell this[int row, int column] => Get(row, column);

        public Cell Get(int row, int column)
        {
            m_Sheet.CheckCell(m_Area, row, column);
            return new Cell(m_Sheet, m_Area, row, column);
        }
    }

    /// <summary>Shared code of rows and columns: one entry of a row or column list.</summary>
    public abstract class AxisItem
    {
        internal readonly SheetView m_Sheet;
        internal readonly SheetAxis m_Axis;

        internal AxisItem(SheetView sheet, SheetAxis axis, int index)
        {
            m_Sheet = sheet;
            m_Axis = axis;
            Index = index;
        }

        /// <summary>The position; -1 for the defaults of the list.</summary>
        public int Index { get; }

        internal AxisInfo Info(bool create) => Index < 0 ? null : m_Sheet.Axis(m_Axis).Get(Index, create);

        private StyleInfo OwnStyle()
        {
            if (Index < 0)
            {
                return m_Sheet.AxisDefaultStyle(m_Axis);
            }
            var info = Info(true);
            return info.Style ??= new StyleInfo { Owner = m_Sheet };
        }

        internal float SizeValue
        {
            get
            {
                var s = Info(false)?.Size ?? -1;
                return s >= 0 ? s : m_Sheet.DefaultSize(m_Axis);
            }
            set
            {
                if (Index < 0)
                {
                    m_Sheet.SetDefaultSize(m_Axis, value);
                }
                else
                {
                    m_Sheet.SetSize(m_Axis, Index, value);
                }
            }
        }

        public bool Visible
        {
            get { return Info(false)?.Visible ?? true; }
            set { Info(true).Visible = value; m_Sheet.Repaint(); }
        }

        public object Tag
        {
            get { return Info(false)?.Tag; }
            set { Info(true).Tag = value; }
        }

        public string StyleName
        {
            get { return Info(false)?.StyleName; }
            set { Info(true).StyleName = value; m_Sheet.Repaint(); }
        }

        public ICellType CellType
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).CellType : Info(false)?.Style?.CellType; }
            set { OwnStyle().CellType = value; }
        }

        public bool Locked
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).Locked : Info(false)?.Style?.Locked ?? false; }
            set { OwnStyle().Locked = value; }
        }

        public Color BackColor
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).BackColor : Info(false)?.Style?.BackColor ?? Color.Empty; }
            set { OwnStyle().BackColor = value; }
        }

        public Color ForeColor
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).ForeColor : Info(false)?.Style?.ForeColor ?? Color.Empty; }
            set { OwnStyle().ForeColor = value; }
        }

        public Font Font
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).Font : Info(false)?.Style?.Font; }
            set { OwnStyle().Font = value; }
        }

        public IBorder Border
        {
            get { return Info(false)?.Style?.Border; }
            set { OwnStyle().Border = value; }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).HorizontalAlignment : Info(false)?.Style?.HorizontalAlignment ?? CellHorizontalAlignment.General; }
            set { OwnStyle().HorizontalAlignment = value; }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Index < 0 ? m_Sheet.AxisDefaultStyle(m_Axis).VerticalAlignment : Info(false)?.Style?.VerticalAlignment ?? CellVerticalAlignment.General; }
            set { OwnStyle().VerticalAlignment = value; }
        }

        /// <summary>Drops the own lock setting, so the level underneath decides again.</summary>
        public void ResetLocked()
        {
            if (Index < 0) m_Sheet.AxisDefaultStyle(m_Axis).ResetLocked();
            else Info(false)?.Style?.ResetLocked();
        }
    }

    /// <summary>One row of the data area, or of the column header.</summary>
    public class Row : AxisItem
    {
        internal Row(SheetView sheet, SheetAxis axis, int index) : base(sheet, axis, index)
        {
        }

        public float Height
        {
            get { return SizeValue; }
            set { SizeValue = value; }
        }

        /// <summary>The height the row needs to show all its text.</summary>
        public float GetPreferredHeight()
        {
            return m_Sheet.GetPreferredRowHeight(m_Axis == SheetAxis.HeaderRows ? SheetArea.ColumnHeader : SheetArea.Cells, Index);
        }
    }

    /// <summary>One column of the data area, or of the row header.</summary>
    public class Column : AxisItem
    {
        internal Column(SheetView sheet, SheetAxis axis, int index) : base(sheet, axis, index)
        {
        }

        public float Width
        {
            get { return SizeValue; }
            set { SizeValue = value; }
        }

        public Model.SortIndicator SortIndicator
        {
            get { return Info(false)?.SortIndicator ?? Model.SortIndicator.None; }
            set { Info(true).SortIndicator = value; m_Sheet.Repaint(); }
        }

        /// <summary>Whether the header shows the sort direction.</summary>
        public bool ShowSortIndicator
        {
            get { return Info(false)?.ShowSortIndicator ?? true; }
            set { Info(true).ShowSortIndicator = value; m_Sheet.Repaint(); }
        }

        /// <summary>When set, a click on the column header sorts the rows on this column.</summary>
        public bool AllowAutoSort
        {
            get { return Info(false)?.AllowAutoSort ?? false; }
            set { Info(true).AllowAutoSort = value; }
        }
    }

    /// <summary>The rows of the data area or of the column header.</summary>
    public class Rows : IEnumerable
    {
        private readonly SheetView m_Sheet;
        private readonly SheetAxis m_Axis;

        internal Rows(SheetView sheet, SheetAxis axis)
        {
            m_Sheet = sheet;
            m_Axis = axis;
        }

        public int Count => m_Sheet.Axis(m_Axis).Count;

        public Row this[int index] => Get(index);

        public Row Get(int index)
        {
            m_Sheet.CheckIndex(m_Axis, index);
            return new Row(m_Sheet, m_Axis, index);
        }

        /// <summary>The settings new rows start with.</summary>
        public Row Default => new Row(m_Sheet, m_Axis, -1);

        /// <summary>Inserts <paramref name="count"/> empty rows before <paramref name="index"/>.</summary>
        public void Add(int index, int count) => m_Sheet.InsertAxis(m_Axis, index, count);

        public void Remove(int index, int count) => m_Sheet.RemoveAxis(m_Axis, index, count);

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return new Row(m_Sheet, m_Axis, i);
        }
    }

    /// <summary>The columns of the data area or of the row header.</summary>
    public class Columns : IEnumerable
    {
        private readonly SheetView m_Sheet;
        private readonly SheetAxis m_Axis;

        internal Columns(SheetView sheet, SheetAxis axis)
        {
            m_Sheet = sheet;
            m_Axis = axis;
        }

        public int Count => m_Sheet.Axis(m_Axis).Count;

        public Column this[int index] => Get(index);

        public Column Get(int index)
        {
            m_Sheet.CheckIndex(m_Axis, index);
            return new Column(m_Sheet, m_Axis, index);
        }

        /// <summary>The settings new columns start with.</summary>
        public Column Default => new Column(m_Sheet, m_Axis, -1);

        /// <summary>Inserts <paramref name="count"/> empty columns before <paramref name="index"/>.</summary>
        public void Add(int index, int count) => m_Sheet.InsertAxis(m_Axis, index, count);

        public void Remove(int index, int count) => m_Sheet.RemoveAxis(m_Axis, index, count);

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return new Column(m_Sheet, m_Axis, i);
        }
    }

    /// <summary>The header above the columns: its rows, cells and default style.</summary>
    public class ColumnHeader
    {
        private readonly SheetView m_Sheet;

        internal ColumnHeader(SheetView sheet)
        {
            m_Sheet = sheet;
            Rows = new Rows(sheet, SheetAxis.HeaderRows);
            Cells = new Cells(sheet, SheetArea.ColumnHeader);
        }

        public Rows Rows { get; }
        public Cells Cells { get; }

        public StyleInfo DefaultStyle
        {
            get { return m_Sheet.ColumnHeaderStyle; }
            set { m_Sheet.ColumnHeaderStyle = value; }
        }

        public string DefaultStyleName
        {
            get { return m_Sheet.ColumnHeaderStyleName; }
            set { m_Sheet.ColumnHeaderStyleName = value; m_Sheet.Repaint(); }
        }

        public HeaderAutoText AutoText
        {
            get { return m_Sheet.ColumnHeaderAutoText; }
            set { m_Sheet.ColumnHeaderAutoText = value; }
        }

        public bool Visible
        {
            get { return m_Sheet.ColumnHeaderVisible; }
            set { m_Sheet.ColumnHeaderVisible = value; }
        }
    }

    /// <summary>The header left of the rows: its columns, cells and default style.</summary>
    public class RowHeader
    {
        private readonly SheetView m_Sheet;

        internal RowHeader(SheetView sheet)
        {
            m_Sheet = sheet;
            Columns = new Columns(sheet, SheetAxis.HeaderColumns);
            Cells = new Cells(sheet, SheetArea.RowHeader);
        }

        public Columns Columns { get; }
        public Cells Cells { get; }

        public StyleInfo DefaultStyle
        {
            get { return m_Sheet.RowHeaderStyle; }
            set { m_Sheet.RowHeaderStyle = value; }
        }

        public HeaderAutoText AutoText
        {
            get { return m_Sheet.RowHeaderAutoText; }
            set { m_Sheet.RowHeaderAutoText = value; }
        }

        public bool Visible
        {
            get { return m_Sheet.RowHeaderVisible; }
            set { m_Sheet.RowHeaderVisible = value; }
        }
    }

    /// <summary>A part of the sheet that is not shown here (footer, filter bar); it keeps its style.</summary>
    public class SheetPart
    {
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
    }

    /// <summary>The sheets of a spread.</summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly FpSpread m_Owner;
        private readonly List<SheetView> m_Sheets = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner)
        {
            m_Owner = owner;
        }

        public int Count => m_Sheets.Count;

        public SheetView this[int index] => m_Sheets[index];

        public void Add(SheetView sheet)
        {
            sheet.Owner = m_Owner;
            m_Sheets.Add(sheet);
            m_Owner.SheetsChanged();
        }

        public void AddRange(SheetView[] sheets)
        {
            foreach (var s in sheets) Add(s);
        }

        internal int IndexOf(SheetView sheet) => m_Sheets.IndexOf(sheet);

        public IEnumerator<SheetView> GetEnumerator() => m_Sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => m_Sheets.GetEnumerator();
    }
}
