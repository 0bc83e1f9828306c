// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid): written from the program's callers, not the vendor's code.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid;

/// <summary>A row of a grid: the object of the data source it shows and its cells.</summary>
public class UltraGridRow
{
    private CellsCollection m_Cells;

    private readonly object m_ListObject;

    internal UltraGridRow(UltraGridBase grid, DataGridViewRow row)
    {
        Grid = grid;
        GridRow = row;
    }

    /// <summary>A row of a grid without a table view (the combo's list).</summary>
    internal UltraGridRow(UltraGridBase grid, object listObject, int index)
    {
        Grid = grid;
        m_ListObject = listObject;
        m_Index = index;
    }

    private readonly int m_Index;

    internal UltraGridBase Grid { get; }
    internal DataGridViewRow GridRow { get; }

    public UltraGridBand Band => Grid.DisplayLayout.Bands.Count > 0 ? Grid.DisplayLayout.Bands[0] : null;
    public int Index => GridRow?.Index ?? m_Index;
    public int ListIndex => Index;

    /// <summary>The data object behind the row (a DataRowView for a table source).</summary>
    public object ListObject => GridRow != null ? GridRow.DataBoundItem : m_ListObject;

    public bool IsDataRow => GridRow == null || !GridRow.IsNewRow;
    public bool IsActiveRow => Grid.ActiveRow == this;
    public bool IsAddRow => GridRow?.IsNewRow ?? false;

    public CellsCollection Cells => m_Cells ??= new CellsCollection(this);

    public bool Hidden
    {
        get => GridRow != null && !GridRow.Visible;
        set
        {
            // A combo's list row has no table row, so here it always reads as visible and setting
            // Hidden does nothing, unlike Infragistics, where a combo's rows can be hidden too.
            if (GridRow == null) return;
            if (GridRow.DataGridView?.CurrentRow == GridRow && value) GridRow.DataGridView.CurrentCell = null;
            GridRow.Visible = !value;
        }
    }

    public bool Selected { get => GridRow?.Selected ?? false; set { if (GridRow != null) GridRow.Selected = value; } }
    public Appearance Appearance { get; set; } = new Appearance();

    /// <summary>Writes pending cell changes of the row to its data object.</summary>
    public bool Update() => Grid.CommitRow(this);

    /// <summary>Shows the data object's current values again.</summary>
    public void Refresh() { if (GridRow?.DataGridView != null) GridRow.DataGridView.InvalidateRow(GridRow.Index); }

    /// <summary>
    /// The action is ignored here, so every value only repaints the row; in Infragistics,
    /// FireInitializeRow also raises InitializeRow for the row.
    /// </summary>
    public void Refresh(RefreshRow action) => Refresh();

    public void Activate() => Grid.ActiveRow = this;

    public object GetCellValue(UltraGridColumn column) => Cells[column].Value;
}

public class CellsCollection : IEnumerable<UltraGridCell>
{
    private readonly UltraGridRow m_Row;
    private readonly Dictionary<int, UltraGridCell> m_Cells = new();

    internal CellsCollection(UltraGridRow row) => m_Row = row;

    public int Count => m_Row.Grid.ColumnCount;

    public UltraGridCell this[int index]
    {
        get
        {
            if (!m_Cells.TryGetValue(index, out var cell)) m_Cells[index] = cell = new UltraGridCell(m_Row, index);
            return cell;
        }
    }

    public UltraGridCell this[string columnKey] => this[m_Row.Grid.ColumnIndex(columnKey)];
    public UltraGridCell this[UltraGridColumn column] => this[column.Key];

    public IEnumerator<UltraGridCell> GetEnumerator()
    {
        for (var i = 0; i < Count; i++) yield return this[i];
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>A cell: a row's value in one column.</summary>
public class UltraGridCell
{
    private readonly int m_Index;
    private ValueList m_ValueList;
    private EditorWithCombo m_Editor;

    internal UltraGridCell(UltraGridRow row, int index) { Row = row; m_Index = index; }

    public UltraGridRow Row { get; }
    public UltraGridColumn Column => Row.Grid.ColumnAt(m_Index);
    internal int ColumnIndex => m_Index;
    internal DataGridViewCell GridCell => Row.GridRow?.Cells[m_Index];

    public object Value
    {
        get => Row.Grid.GetCellValue(this);
        set { Row.Grid.SetCellValue(this, value); Row.Grid.OnCellChange(this); }
    }

    public string Text => GridCell?.FormattedValue?.ToString() ?? Value?.ToString() ?? string.Empty;

    public Activation Activation
    {
        // Only AllowEdit or NoEdit come back here, since the value is kept only as the cell's
        // read-only flag, so a cell set to Disabled or ActivateOnly reads back as NoEdit;
        // Infragistics returns the value that was set.
        get => GridCell?.ReadOnly == true ? Activation.NoEdit : Activation.AllowEdit;
        set { if (GridCell != null) GridCell.ReadOnly = value != Activation.AllowEdit; }
    }

    public Appearance Appearance { get; set; } = new Appearance();

    private ColumnStyle m_Style;

    /// <summary>How the cell shows its value; CheckBox makes it a check box.</summary>
    public ColumnStyle Style
    {
        get => m_Style;
        set { m_Style = value; Row.Grid.UseStyle(this, value); }
    }

    /// <summary>Choices for this cell: the cell becomes a drop-down list of them.</summary>
    public ValueList ValueList
    {
        get => m_ValueList;
        set { m_ValueList = value; Row.Grid.UseValueList(this, value); }
    }

    /// <summary>The editor used for the cell's drop-down (raises SelectionChanged when the user picks).</summary>
    public EditorWithCombo EditorResolved => m_Editor ??= new EditorWithCombo();

    public bool IsActiveCell => Row.Grid.ActiveCell == this;
    public bool Selected { get => GridCell?.Selected ?? false; set { if (GridCell != null) GridCell.Selected = value; } }

    public void Activate() => Row.Grid.ActiveCell = this;
}

/// <summary>The drop-down editor of a cell.</summary>
public class EditorWithCombo : EmbeddableEditorBase
{
    public event EventHandler SelectionChanged;
    public event EventHandler ValueChanged;

    internal void OnSelectionChanged(object value)
    {
        Value = value;
        SelectionChanged?.Invoke(this, EventArgs.Empty);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>The rows of a grid.</summary>
public class RowsCollection : IEnumerable<UltraGridRow>
{
    private readonly UltraGridBase m_Grid;

    internal RowsCollection(UltraGridBase grid) => m_Grid = grid;

    public int Count => m_Grid.DataRows().Count();
    public UltraGridRow this[int index] => m_Grid.DataRows().ElementAt(index);

    public int IndexOf(UltraGridRow row) => m_Grid.DataRows().ToList().IndexOf(row);

    /// <summary>Shows the data source's current values again.</summary>
    public void Refresh(RefreshRow action) => m_Grid.RefreshRows(action);
    public void Refresh() => m_Grid.RefreshRows(RefreshRow.RefreshDisplay);

    public IEnumerator<UltraGridRow> GetEnumerator() => m_Grid.DataRows().ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

public enum RefreshRow { RefreshDisplay, FireInitializeRow, ReloadData }

public class InitializeLayoutEventArgs : EventArgs
{
    public InitializeLayoutEventArgs(UltraGridLayout layout) => Layout = layout;
    public UltraGridLayout Layout { get; }
}

public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

public class InitializeRowEventArgs : EventArgs
{
    public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
    public UltraGridRow Row { get; }
    public bool ReInitialize { get; }
}

public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

public class RowEventArgs : EventArgs
{
    public RowEventArgs(UltraGridRow row) => Row = row;
    public UltraGridRow Row { get; }
}

public delegate void RowEventHandler(object sender, RowEventArgs e);

public class CancelableRowEventArgs : CancelEventArgs
{
    public CancelableRowEventArgs(UltraGridRow row) => Row = row;
    public UltraGridRow Row { get; }
}

public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

public class CellEventArgs : EventArgs
{
    public CellEventArgs(UltraGridCell cell) => Cell = cell;
    public UltraGridCell Cell { get; }
}

public delegate void CellEventHandler(object sender, CellEventArgs e);

public class DoubleClickCellEventArgs : EventArgs
{
    public DoubleClickCellEventArgs(UltraGridCell cell) => Cell = cell;
    public UltraGridCell Cell { get; }
}

public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
