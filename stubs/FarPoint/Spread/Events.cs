// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread): the events of the spread and
// their arguments; only what TalviNix handles, written from its handlers.
using System;
using System.Collections;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);
    public delegate void TextTipFetchEventHandler(object sender, TextTipFetchEventArgs e);
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);
    public delegate void LeftChangeEventHandler(object sender, LeftChangeEventArgs e);
    public delegate void UserZoomingEventHandler(object sender, ZoomEventArgs e);
    public delegate void AutoSortingColumnEventHandler(object sender, AutoSortingColumnEventArgs e);
    public delegate void AutoSortedColumnEventHandler(object sender, AutoSortedColumnEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);
    public delegate void RowHeightChangedEventHandler(object sender, RowHeightChangedEventArgs e);
    public delegate void DragFillBlockCompletedEventHandler(object sender, DragFillBlockCompletedEventArgs e);

    public class SheetViewEventArgs : EventArgs
    {
        public SheetViewEventArgs(SheetView view)
        {
            View = view;
        }

        public SheetView View { get; }
    }

    /// <summary>Something happened in the editor of a cell (text changed, button, combo list).</summary>
    public class EditorNotifyEventArgs : SheetViewEventArgs
    {
        public EditorNotifyEventArgs(SheetView view, Control editingControl, int row, int column) : base(view)
        {
            EditingControl = editingControl;
            Row = row;
            Column = column;
        }

        public Control EditingControl { get; }
        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>A click on a cell or header; Cancel skips what the spread would do with it.</summary>
    public class CellClickEventArgs : SheetViewEventArgs
    {
        public CellClickEventArgs(SheetView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
            : base(view)
        {
            Row = row;
            Column = column;
            X = x;
            Y = y;
            Button = button;
            ColumnHeader = columnHeader;
            RowHeader = rowHeader;
        }

        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>The user changed the value of a cell.</summary>
    public class ChangeEventArgs : SheetViewEventArgs
    {
        public ChangeEventArgs(SheetView view, int row, int column) : base(view)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>The active cell is about to move; Cancel keeps it where it is.</summary>
    public class LeaveCellEventArgs : SheetViewEventArgs
    {
        public LeaveCellEventArgs(SheetView view, int row, int column, int newRow, int newColumn) : base(view)
        {
            Row = row;
            Column = column;
            NewRow = newRow;
            NewColumn = newColumn;
        }

        public int Row { get; }
        public int Column { get; }
        public int NewRow { get; }
        public int NewColumn { get; }
        public bool Cancel { get; set; }
    }

    public class SelectionChangedEventArgs : SheetViewEventArgs
    {
        public SelectionChangedEventArgs(SheetView view, CellRange range) : base(view)
        {
            Range = range;
        }

        public CellRange Range { get; }
    }

    /// <summary>The user is about to select <see cref="Range"/>, starting from the current cell.</summary>
    public class SelectionChangingEventArgs : SheetViewEventArgs
    {
        public SelectionChangingEventArgs(SheetView view, CellRange range, int currentRow, int currentColumn) : base(view)
        {
            Range = range;
            CurrentRow = currentRow;
            CurrentColumn = currentColumn;
        }

        public CellRange Range { get; }
        public int CurrentRow { get; }
        public int CurrentColumn { get; }
    }

    /// <summary>The tip for the cell under the mouse; handlers may change or suppress it.</summary>
    public class TextTipFetchEventArgs : SheetViewEventArgs
    {
        public TextTipFetchEventArgs(SheetView view, int row, int column, bool showTip, string tipText) : base(view)
        {
            Row = row;
            Column = column;
            ShowTip = showTip;
            TipText = tipText;
        }

        public int Row { get; }
        public int Column { get; }
        public bool ShowTip { get; set; }
        public string TipText { get; set; }
        public int TipWidth { get; set; }
        public bool WrapText { get; set; }
    }

    public class TopChangeEventArgs : EventArgs
    {
        public TopChangeEventArgs(int rowViewportIndex, int oldTop, int newTop)
        {
            RowViewportIndex = rowViewportIndex;
            OldTop = oldTop;
            NewTop = newTop;
        }

        public int RowViewportIndex { get; }
        public int OldTop { get; }
        public int NewTop { get; }
    }

    public class LeftChangeEventArgs : EventArgs
    {
        public LeftChangeEventArgs(int columnViewportIndex, int oldLeft, int newLeft)
        {
            ColumnViewportIndex = columnViewportIndex;
            OldLeft = oldLeft;
            NewLeft = newLeft;
        }

        public int ColumnViewportIndex { get; }
        public int OldLeft { get; }
        public int NewLeft { get; }
    }

    /// <summary>The user zooms; handlers may change the new factor.</summary>
    public class ZoomEventArgs : EventArgs
    {
        public ZoomEventArgs(float oldZoomFactor, float newZoomFactor)
        {
            OldZoomFactor = oldZoomFactor;
            NewZoomFactor = newZoomFactor;
        }

        public float OldZoomFactor { get; }
        public float NewZoomFactor { get; set; }
    }

    public class AutoSortingColumnEventArgs : EventArgs
    {
        public AutoSortingColumnEventArgs(SheetView sheet, int column, bool ascending)
        {
            Sheet = sheet;
            Column = column;
            Ascending = ascending;
        }

        public SheetView Sheet { get; }
        public int Column { get; }
        public bool Ascending { get; }
        public bool Cancel { get; set; }
    }

    public class AutoSortedColumnEventArgs : EventArgs
    {
        public AutoSortedColumnEventArgs(SheetView sheet, int column, bool ascending)
        {
            Sheet = sheet;
            Column = column;
            Ascending = ascending;
        }

        public SheetView Sheet { get; }
        public int Column { get; }
        public bool Ascending { get; }
    }

    /// <summary>A run of columns whose width changed.</summary>
    public class ColumnWidthChangeExtents
    {
        public ColumnWidthChangeExtents(int firstColumn, int lastColumn)
        {
            FirstColumn = firstColumn;
            LastColumn = lastColumn;
        }

        public int FirstColumn { get; }
        public int LastColumn { get; }
    }

    /// <summary>A run of rows whose height changed.</summary>
    public class RowHeightChangeExtents
    {
        public RowHeightChangeExtents(int firstRow, int lastRow)
        {
            FirstRow = firstRow;
            LastRow = lastRow;
        }

        public int FirstRow { get; }
        public int LastRow { get; }
    }

    public class ColumnWidthChangedEventArgs : EventArgs
    {
        public ColumnWidthChangedEventArgs(ArrayList columnList)
        {
            ColumnList = columnList;
        }

        /// <summary>The changed runs, as <see cref="ColumnWidthChangeExtents"/>.</summary>
        public ArrayList ColumnList { get; }
    }

    public class RowHeightChangedEventArgs : EventArgs
    {
        public RowHeightChangedEventArgs(ArrayList rowList)
        {
            RowList = rowList;
        }

        /// <summary>The changed runs, as <see cref="RowHeightChangeExtents"/>.</summary>
        public ArrayList RowList { get; }
    }

    /// <summary>A block was filled by dragging its fill handle.</summary>
    public class DragFillBlockCompletedEventArgs : EventArgs
    {
        public DragFillBlockCompletedEventArgs(int rowBegin, int columnBegin, int rowEnd, int columnEnd,
                                               FillDirection direction, int numberToCopy, bool dataOnly)
        {
            RowBegin = rowBegin;
            ColumnBegin = columnBegin;
            RowEnd = rowEnd;
            ColumnEnd = columnEnd;
            Direction = direction;
            NumberToCopy = numberToCopy;
            DataOnly = dataOnly;
        }

        public int RowBegin { get; }
        public int ColumnBegin { get; }
        public int RowEnd { get; }
        public int ColumnEnd { get; }
        public FillDirection Direction { get; }
        public int NumberToCopy { get; }
        public bool DataOnly { get; }
    }
}
