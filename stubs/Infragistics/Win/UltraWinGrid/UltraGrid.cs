// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid;

/// <summary>What the grid and the grid combo share: the layout and cell access by column key.</summary>
[ToolboxItem(false)]
public abstract class UltraGridBase : HostingControlBase
{
    private object m_DataSource;
    private string m_DataMember = string.Empty;

    protected UltraGridBase() => DisplayLayout = new UltraGridLayout(this);

    public event InitializeLayoutEventHandler InitializeLayout;
    public event InitializeRowEventHandler InitializeRow;

    public UltraGridLayout DisplayLayout { get; }

    public object DataSource { get => m_DataSource; set { m_DataSource = value; Bind(); } }
    /// <summary>The list of the data source to show; setting the one already bound binds nothing again.</summary>
    public string DataMember { get => m_DataMember; set { if (m_DataMember == (value ?? string.Empty)) return; m_DataMember = value ?? string.Empty; Bind(); } }

    public virtual UltraGridRow ActiveRow { get => null; set { } }
    public virtual UltraGridCell ActiveCell { get => null; set { } }

    internal abstract int ColumnCount { get; }
    internal abstract object GetCellValue(UltraGridCell cell);
    internal abstract void SetCellValue(UltraGridCell cell, object value);
    internal abstract IEnumerable<UltraGridRow> DataRows();
    internal virtual void OnCellChange(UltraGridCell cell) { }
    internal virtual bool CommitRow(UltraGridRow row) => true;
    internal virtual void UseValueList(UltraGridCell cell, ValueList list) { }
    internal virtual void UseStyle(UltraGridCell cell, ColumnStyle style) { }
    internal virtual void RefreshRows(RefreshRow action) { }

    protected abstract void Bind();

    internal int ColumnIndex(string key)
    {
        var band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
        var index = band?.Columns.IndexOf(key) ?? -1;
        if (index < 0) throw new KeyNotFoundException("No column with key " + key);
        return index;
    }

    internal UltraGridColumn ColumnAt(int index) => DisplayLayout.Bands[0].Columns[index];

    /// <summary>Makes band 0 hold a column per field of the data (keeping columns already there) and raises InitializeLayout.</summary>
    protected void BuildBand(IEnumerable<(string Key, Type Type)> fields)
    {
        if (DisplayLayout.Bands.Count == 0) DisplayLayout.Bands.Add(new UltraGridBand(m_DataMember.Length > 0 ? m_DataMember : "Band 0"));
        var columns = DisplayLayout.Bands[0].Columns;
        var wanted = fields.ToList();
        foreach (var old in columns.Where(c => !wanted.Any(w => string.Equals(w.Key, c.Key, StringComparison.OrdinalIgnoreCase))).ToList()) columns.Remove(old);
        for (var i = 0; i < wanted.Count; i++)
        {
            var index = columns.IndexOf(wanted[i].Key);
            var column = index >= 0 ? columns[index] : new UltraGridColumn(wanted[i].Key);
            if (index >= 0) columns.RemoveAt(index);
            column.DataType = wanted[i].Type ?? typeof(object);
            columns.Insert(i, column);
        }
        InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
    }

    protected void RaiseInitializeRow(UltraGridRow row, bool again) => InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, again));
}

/// <summary>
/// Grid: a Windows Forms data grid bound to <see cref="UltraGridBase.DataSource"/>. After binding
/// it raises InitializeLayout (the program sets columns up there) and InitializeRow per row, then
/// shows the columns as the layout says.
/// </summary>
[ToolboxItem(true)]
public class UltraGrid : UltraGridBase
{
    private readonly DataGridView m_View;
    private readonly Dictionary<DataGridViewRow, UltraGridRow> m_Rows = new();
    private readonly Dictionary<DataGridViewCell, ValueList> m_ValueLists = new();
    private bool m_Binding;

    public UltraGrid()
    {
        m_View = new DataGridView
        {
            AllowUserToAddRows = false, AllowUserToResizeRows = false, AutoGenerateColumns = true,
            BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None,
            EditMode = DataGridViewEditMode.EditOnEnter, MultiSelect = false
        };
        Host(m_View);
        Size = new Size(300, 200);
        m_View.DataBindingComplete += (_, _) => { if (!m_Binding) Rebuild(); };
        // Conversion and commit errors are dropped silently here, while Infragistics reports them
        // through the grid's Error event.
        m_View.DataError += (_, e) => e.ThrowException = false;
        m_View.RowEnter += (_, e) =>
        {
            var row = Wrap(m_View.Rows[e.RowIndex]);
            BeforeRowActivate?.Invoke(this, new RowEventArgs(row));
            AfterRowActivate?.Invoke(this, EventArgs.Empty);
        };
        m_View.CellBeginEdit += (_, e) =>
        {
            var cancel = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, cancel);
            e.Cancel = cancel.Cancel;
        };
        m_View.CurrentCellDirtyStateChanged += (_, _) =>
        {
            // For a text cell this handler runs only when the cell first turns dirty, so
            // CellChange is raised once per edit rather than on each keystroke as in Infragistics;
            // check box and combo cells commit at once and so raise it on each change.
            if (!m_View.IsCurrentCellDirty || m_View.CurrentCell == null) return;
            if (m_View.CurrentCell is DataGridViewCheckBoxCell or DataGridViewComboBoxCell) m_View.CommitEdit(DataGridViewDataErrorContexts.Commit);
            CellChange?.Invoke(this, new CellEventArgs(CellOf(m_View.CurrentCell)));
        };
        m_View.CellDoubleClick += (_, e) =>
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(CellOf(m_View.Rows[e.RowIndex].Cells[e.ColumnIndex])));
        };
        m_View.EditingControlShowing += (_, e) =>
        {
            if (e.Control is not ComboBox combo || m_View.CurrentCell == null) return;
            var cell = CellOf(m_View.CurrentCell);
            combo.SelectionChangeCommitted -= ComboCommitted;
            combo.SelectionChangeCommitted += ComboCommitted;
            combo.DropDownClosed -= ComboClosed;
            combo.DropDownClosed += ComboClosed;
            combo.Tag = cell;
        };
    }

    public event RowEventHandler BeforeRowActivate;
    public event EventHandler AfterRowActivate;
    public event CancelEventHandler BeforeEnterEditMode;
    public event CellEventHandler CellChange;
    public event CellEventHandler AfterCellListCloseUp;
    public event DoubleClickCellEventHandler DoubleClickCell;

    public RowsCollection Rows => new(this);
    /// <summary>
    /// Only stored: nothing here reads it, whereas in Infragistics it decides when the grid writes
    /// edits to the data source.
    /// </summary>
    public UpdateMode UpdateMode { get; set; }

    public override UltraGridRow ActiveRow
    {
        get => m_View.CurrentRow == null ? null : Wrap(m_View.CurrentRow);
        set
        {
            if (value?.GridRow == null) { m_View.CurrentCell = null; return; }
            var cell = value.GridRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell != null) m_View.CurrentCell = cell;
        }
    }

    public override UltraGridCell ActiveCell
    {
        get => m_View.CurrentCell == null ? null : CellOf(m_View.CurrentCell);
        set { if (value?.GridCell != null) m_View.CurrentCell = value.GridCell; }
    }

    /// <summary>Writes the edits in progress to the data source.</summary>
    public void UpdateData()
    {
        m_View.EndEdit();
        if (m_View.DataSource != null && BindingContext != null && m_View.BindingContext[m_View.DataSource, m_View.DataMember] is CurrencyManager manager)
            manager.EndCurrentEdit();
    }

    protected override void Bind()
    {
        m_Binding = true;
        try
        {
            m_Rows.Clear();
            m_ValueLists.Clear();
            m_View.DataMember = string.Empty;
            m_View.DataSource = DataSource;
            if (!string.IsNullOrEmpty(DataMember)) m_View.DataMember = DataMember;
        }
        finally { m_Binding = false; }
        Rebuild();
    }

    private void Rebuild()
    {
        if (DataSource == null) return;
        BuildBand(m_View.Columns.Cast<DataGridViewColumn>().Select(c => (string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName, c.ValueType)));
        ApplyLayout();
        // InitializeRow is raised here only after a bind and on a FireInitializeRow refresh, not
        // again when a cell's value is committed, which Infragistics does with ReInitialize set to
        // true.
        foreach (var row in DataRows()) RaiseInitializeRow(row, false);
    }

    /// <summary>Shows the columns and rows as the layout says.</summary>
    private void ApplyLayout()
    {
        var layout = DisplayLayout;
        var ov = layout.Override;
        var band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
        m_View.AllowUserToAddRows = ov.AllowAddNew is AllowAddNew.Yes or AllowAddNew.TemplateOnBottom or AllowAddNew.TemplateOnTop;
        m_View.AllowUserToDeleteRows = ov.AllowDelete.Is(true);
        m_View.ReadOnly = ov.AllowUpdate == DefaultableBoolean.False;
        m_View.RowHeadersVisible = ov.RowSelectors.Is(true);
        m_View.SelectionMode = ov.CellClickAction == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
        m_View.AllowUserToResizeColumns = ov.AllowColSizing != AllowColSizing.None;
        m_View.AllowUserToOrderColumns = ov.AllowColMoving is not AllowColMoving.NotAllowed;
        m_View.AutoSizeColumnsMode = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        if (!ov.RowAppearance.BackColor.IsEmpty) m_View.RowsDefaultCellStyle.BackColor = ov.RowAppearance.BackColor;
        if (!ov.RowAppearance.ForeColor.IsEmpty) m_View.RowsDefaultCellStyle.ForeColor = ov.RowAppearance.ForeColor;
        if (band == null) return;
        m_View.ColumnHeadersVisible = band.ColHeadersVisible;
        var multiLine = false;
        for (var i = 0; i < band.Columns.Count && i < m_View.Columns.Count; i++)
        {
            var column = band.Columns[i];
            var view = m_View.Columns[i];
            view.Visible = !column.Hidden;
            view.HeaderText = column.Header.Caption;
            var width = column.Width > 0 ? column.Width : column.RowLayoutColumnInfo.PreferredCellSize.Width;
            if (width > 0) view.Width = width;
            view.ReadOnly = column.CellActivation != Activation.AllowEdit;
            view.SortMode = ov.HeaderClickAction is HeaderClickAction.Select ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            if (column.Style == ColumnStyle.Date) view.DefaultCellStyle.Format = "d";
            if (column.MaxLength > 0 && view is DataGridViewTextBoxColumn text) text.MaxInputLength = column.MaxLength;
            if (column.CellMultiLine == DefaultableBoolean.True) { view.DefaultCellStyle.WrapMode = DataGridViewTriState.True; multiLine = true; }
            if (column.Style == ColumnStyle.URL) view.DefaultCellStyle.ForeColor = Color.Blue;
            if (column.Header.Appearance.TextHAlign == HAlign.Left) view.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        var positioned = band.Columns.Where(c => c.Header.VisiblePosition >= 0 && c.Index < m_View.Columns.Count).OrderBy(c => c.Header.VisiblePosition).ToList();
        for (var p = 0; p < positioned.Count; p++) m_View.Columns[positioned[p].Index].DisplayIndex = p;
        if (multiLine || ov.RowSizing == RowSizing.AutoFree) m_View.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
    }

    internal UltraGridRow Wrap(DataGridViewRow row)
    {
        if (!m_Rows.TryGetValue(row, out var wrapped)) m_Rows[row] = wrapped = new UltraGridRow(this, row);
        return wrapped;
    }

    private UltraGridCell CellOf(DataGridViewCell cell) => Wrap(cell.OwningRow).Cells[cell.ColumnIndex];

    internal override int ColumnCount => m_View.Columns.Count;
    internal override IEnumerable<UltraGridRow> DataRows() => m_View.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(Wrap);

    internal override object GetCellValue(UltraGridCell cell)
    {
        var value = cell.GridCell.Value;
        return value is DBNull ? null : value;
    }

    internal override void SetCellValue(UltraGridCell cell, object value) => cell.GridCell.Value = value ?? DBNull.Value;

    internal override void OnCellChange(UltraGridCell cell) => m_View.InvalidateCell(cell.GridCell);

    internal override bool CommitRow(UltraGridRow row)
    {
        if (m_View.CurrentRow == row.GridRow) UpdateData();
        if (row.ListObject is System.Data.DataRowView view && view.IsEdit) view.EndEdit();
        // Always true here, so a row's Update never reports a failed write, while in Infragistics
        // it returns false when the row can't be updated.
        return true;
    }

    internal override void RefreshRows(RefreshRow action)
    {
        m_View.Refresh();
        // ReloadData only repaints here, as RefreshDisplay does, while Infragistics reloads the
        // rows from the data source for it.
        if (action == RefreshRow.FireInitializeRow)
            foreach (var row in DataRows()) RaiseInitializeRow(row, true);
    }

    /// <summary>Makes the cell a drop-down list of the value list's items.</summary>
    internal override void UseValueList(UltraGridCell cell, ValueList list)
    {
        var old = cell.GridCell;
        if (list == null) return;
        if (old is not DataGridViewComboBoxCell combo)
        {
            combo = new DataGridViewComboBoxCell { DisplayMember = nameof(ValueListItem.DisplayText), ValueMember = nameof(ValueListItem.DataValue), FlatStyle = FlatStyle.Flat };
            cell.Row.GridRow.Cells[old.ColumnIndex] = combo;
        }
        m_ValueLists[combo] = list;
        void Fill(object sender, EventArgs e)
        {
            combo.Items.Clear();
            foreach (var item in list.ValueListItems) combo.Items.Add(item);
        }
        list.ValueListItems.Changed += Fill;
        Fill(null, EventArgs.Empty);
    }

    internal override void UseStyle(UltraGridCell cell, ColumnStyle style)
    {
        var old = cell.GridCell;
        if (style is ColumnStyle.CheckBox or ColumnStyle.CheckBoxWithDropDownEdit && old is not DataGridViewCheckBoxCell)
            cell.Row.GridRow.Cells[old.ColumnIndex] = new DataGridViewCheckBoxCell { ReadOnly = old.ReadOnly };
    }

    private void ComboCommitted(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        if (combo.Tag is UltraGridCell cell) cell.EditorResolved.OnSelectionChanged((combo.SelectedItem as ValueListItem)?.DataValue ?? combo.SelectedValue);
    }

    private void ComboClosed(object sender, EventArgs e)
    {
        if (((ComboBox)sender).Tag is UltraGridCell cell) AfterCellListCloseUp?.Invoke(this, new CellEventArgs(cell));
    }
}

/// <summary>
/// Grid combo: a combo box listing the rows of <see cref="UltraGridBase.DataSource"/>, showing
/// <see cref="DisplayMember"/>; <see cref="Value"/> is the chosen row's <see cref="ValueMember"/>.
/// </summary>
[ToolboxItem(true)]
public class UltraCombo : UltraGridBase
{
    private readonly ComboBox m_Combo;
    private PropertyDescriptorCollection m_Fields;

    public UltraCombo()
    {
        m_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        Host(m_Combo);
        Size = new Size(150, 21);
        m_Combo.SelectedIndexChanged += (_, _) => { ValueChanged?.Invoke(this, EventArgs.Empty); RowSelected?.Invoke(this, EventArgs.Empty); };
    }

    public event EventHandler ValueChanged;
    public event EventHandler RowSelected;

    public string DisplayMember { get => m_Combo.DisplayMember; set => m_Combo.DisplayMember = value; }
    public string ValueMember { get => m_Combo.ValueMember; set => m_Combo.ValueMember = value; }

    public object Value { get => m_Combo.SelectedValue; set => m_Combo.SelectedValue = value; }
    public string SelectedText => m_Combo.SelectedIndex < 0 ? string.Empty : m_Combo.GetItemText(m_Combo.SelectedItem);
    public UltraGridRow SelectedRow => m_Combo.SelectedIndex < 0 ? null : new UltraGridRow(this, m_Combo.SelectedItem, m_Combo.SelectedIndex);
    public override UltraGridRow ActiveRow { get => SelectedRow; set => m_Combo.SelectedIndex = value?.Index ?? -1; }

    protected override void Bind()
    {
        var display = m_Combo.DisplayMember;
        var valueMember = m_Combo.ValueMember;
        m_Combo.DataSource = null;
        m_Fields = DataSource == null ? null : ListBindingHelper.GetListItemProperties(DataSource, DataMember, null);
        if (DataSource == null) return;
        m_Combo.DataSource = string.IsNullOrEmpty(DataMember) ? DataSource : ListBindingHelper.GetList(DataSource, DataMember);
        m_Combo.DisplayMember = display;
        m_Combo.ValueMember = valueMember;
        // Unlike the grid above, the combo raises no InitializeRow for its rows here, while the
        // Infragistics combo raises it for each row.
        BuildBand(m_Fields.Cast<PropertyDescriptor>().Select(p => (p.Name, p.PropertyType)));
    }

    internal override int ColumnCount => m_Fields?.Count ?? 0;

    internal override IEnumerable<UltraGridRow> DataRows() =>
        m_Combo.Items.Cast<object>().Select((item, i) => new UltraGridRow(this, item, i));

    internal override object GetCellValue(UltraGridCell cell)
    {
        var value = m_Fields?.Find(cell.Column.Key, true)?.GetValue(cell.Row.ListObject);
        return value is DBNull ? null : value;
    }

    internal override void SetCellValue(UltraGridCell cell, object value) => m_Fields?.Find(cell.Column.Key, true)?.SetValue(cell.Row.ListObject, value);
}
