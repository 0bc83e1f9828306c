// Stand-in for Infragistics (Infragistics.Win.UltraWinListView): written from the program's callers, not the vendor's code.
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView;

/// <summary>An item of a list view: its value (shown as text in the main column) and its sub items.</summary>
public class UltraListViewItem : KeyedSubObjectBase
{
    private object m_Value;
    private Appearance m_Appearance;
    private bool m_Enabled = true;

    public UltraListViewItem(string key) : this(null, null) => Key = key;

    public UltraListViewItem(object value, object[] subItemValues)
    {
        m_Value = value;
        ListViewItem = new ListViewItem(Text) { Tag = this };
        SubItems = new UltraListViewSubItemsCollection(this, subItemValues);
    }

    public UltraListViewItem(object value, object[] subItemValues, Appearance appearance) : this(value, subItemValues) => Appearance = appearance;

    internal ListViewItem ListViewItem { get; }

    public UltraListView Control { get; internal set; }

    public object Value
    {
        get => m_Value;
        set { m_Value = value; ListViewItem.Text = Text; }
    }

    public string Text => m_Value?.ToString() ?? string.Empty;

    public override string Key { get => base.Key; set { base.Key = value; ListViewItem.Name = value ?? string.Empty; } }

    public UltraListViewSubItemsCollection SubItems { get; }

    public Appearance Appearance
    {
        get => m_Appearance ??= Watch(new Appearance());
        set { m_Appearance = Watch(value); Control?.RefreshItem(this); }
    }

    internal bool HasAppearance => m_Appearance != null;

    public bool Enabled { get => m_Enabled; set { m_Enabled = value; Control?.RefreshItem(this); } }
    /// <summary>
    /// CheckState and Visible are only stored in this stub: setting Visible to false leaves the
    /// item in the list, and CheckState never reaches the list view, unlike Infragistics.
    /// </summary>
    public CheckState CheckState { get; set; }
    public bool Visible { get; set; } = true;

    public int Index => Control?.Items.IndexOf(this) ?? -1;
    public bool IsSelected => ListViewItem.Selected;
    public bool IsActive => Control?.ActiveItem == this;
    public bool IsInEditMode => Control?.EditingItem == this;

    /// <summary>Makes this the active item (and selects it).</summary>
    public void Activate() { if (Control != null) Control.ActiveItem = this; }

    public void BringIntoView() => ListViewItem.EnsureVisible();

    /// <summary>Lets the user edit the item's text.</summary>
    public void BeginEdit() => Control?.BeginEdit(this);

    private Appearance Watch(Appearance appearance)
    {
        if (appearance != null) appearance.SubObjectPropChanged += (_, _) => Control?.RefreshItem(this);
        return appearance;
    }

    public override string ToString() => Text;
}

/// <summary>The values of an item in the sub item columns.</summary>
public class UltraListViewSubItemsCollection : IEnumerable<UltraListViewSubItem>
{
    private readonly UltraListViewItem m_Item;
    private readonly object[] m_Initial;
    private readonly Dictionary<UltraListViewSubItemColumn, UltraListViewSubItem> m_SubItems = new();

    internal UltraListViewSubItemsCollection(UltraListViewItem item, object[] initial) { m_Item = item; m_Initial = initial; }

    private IList<UltraListViewSubItemColumn> Columns => (IList<UltraListViewSubItemColumn>)m_Item.Control?.SubItemColumns ?? Array.Empty<UltraListViewSubItemColumn>();

    public int Count => Columns.Count;

    public UltraListViewSubItem this[int index] => Get(Columns[index], index);

    public UltraListViewSubItem this[string columnKey]
    {
        get
        {
            var columns = Columns;
            for (var i = 0; i < columns.Count; i++)
                if (string.Equals(columns[i].Key, columnKey, StringComparison.OrdinalIgnoreCase)) return Get(columns[i], i);
            throw new KeyNotFoundException("No sub item column with key " + columnKey);
        }
    }

    public UltraListViewSubItem this[UltraListViewSubItemColumn column] => Get(column, Columns.IndexOf(column));

    private UltraListViewSubItem Get(UltraListViewSubItemColumn column, int index)
    {
        if (!m_SubItems.TryGetValue(column, out var subItem))
        {
            var initial = m_Initial != null && index >= 0 && index < m_Initial.Length ? m_Initial[index] : null;
            // The values may come as sub items made beforehand: their value and appearance are taken over.
            m_SubItems[column] = subItem = initial is UltraListViewSubItem given
                ? new UltraListViewSubItem(m_Item, column, given.Value) { Appearance = given.Appearance, Tag = given.Tag }
                : new UltraListViewSubItem(m_Item, column, initial);
        }
        return subItem;
    }

    public IEnumerator<UltraListViewSubItem> GetEnumerator() => Columns.Select((c, i) => Get(c, i)).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>An item's value in one sub item column.</summary>
public class UltraListViewSubItem
{
    private object m_Value;

    /// <summary>A value made before its item; the item takes it over when given it.</summary>
    public UltraListViewSubItem() { }

    internal UltraListViewSubItem(UltraListViewItem item, UltraListViewSubItemColumn column, object value) { Item = item; Column = column; m_Value = value; }

    public UltraListViewItem Item { get; }
    public UltraListViewSubItemColumn Column { get; }
    public object Value { get => m_Value; set { m_Value = value; Item?.Control?.RefreshItem(Item); } }
    public object Tag { get; set; }
    public string Text => Column?.FormatValue(m_Value) ?? m_Value?.ToString() ?? string.Empty;
    public Appearance Appearance { get; set; } = new Appearance();
}

/// <summary>The main (first) column of a list view: it shows the items' values.</summary>
public class UltraListViewMainColumn : KeyedSubObjectBase
{
    private string m_Text;
    private int m_Width = 150;

    internal UltraListViewMainColumn(UltraListView owner) => Owner = owner;

    internal UltraListView Owner { get; }
    public string Text { get => m_Text ?? Key ?? string.Empty; set { m_Text = value; Owner.ColumnsChanged(); } }
    public int Width { get => m_Width; set { m_Width = value; Owner.ColumnsChanged(); } }
    public Type DataType { get; set; } = typeof(string);
    public Appearance HeaderAppearance { get; set; } = new Appearance();
    public Appearance ItemAppearance { get; set; } = new Appearance();
    /// <summary>
    /// The main column's Sorting and SortComparer are only stored; this stub never orders the items
    /// by them, unlike Infragistics.
    /// </summary>
    public Sorting Sorting { get; set; }
    public DefaultableBoolean AllowSorting { get; set; }
    public DefaultableBoolean AllowSizing { get; set; }
    public DefaultableBoolean AllowMoving { get; set; }
    public IComparer SortComparer { get; set; }
}

/// <summary>A further column of a list view.</summary>
public class UltraListViewSubItemColumn : KeyedSubObjectBase
{
    private string m_Text;
    private int m_Width = 100;
    private DefaultableBoolean m_VisibleInDetails, m_VisibleInTiles;

    public UltraListViewSubItemColumn() { }
    public UltraListViewSubItemColumn(string key) => Key = key;

    public UltraListView Owner { get; internal set; }
    public string Text { get => m_Text ?? Key ?? string.Empty; set { m_Text = value; Owner?.ColumnsChanged(); } }
    public int Width { get => m_Width; set { m_Width = value; Owner?.ColumnsChanged(); } }
    public Type DataType { get; set; } = typeof(string);
    public string Format { get; set; }
    public IComparer SortComparer { get; set; }
    /// <summary>
    /// Sorting and SortComparer are only stored here, so items are never sorted by this column,
    /// unlike Infragistics.
    /// </summary>
    public Sorting Sorting { get; set; }
    public DefaultableBoolean VisibleInDetailsView { get => m_VisibleInDetails; set { m_VisibleInDetails = value; Owner?.ColumnsChanged(); } }
    public DefaultableBoolean VisibleInTilesView { get => m_VisibleInTiles; set { m_VisibleInTiles = value; Owner?.ColumnsChanged(); } }
    /// <summary>
    /// VisibleInToolTip is only stored; the tooltip in this stub always shows the item text alone.
    /// </summary>
    public DefaultableBoolean VisibleInToolTip { get; set; }
    public Appearance HeaderAppearance { get; set; } = new Appearance();
    public Appearance SubItemAppearance { get; set; } = new Appearance();
    public int Index => Owner?.SubItemColumns.IndexOf(this) ?? -1;

    internal string FormatValue(object value) => value is IFormattable f && !string.IsNullOrEmpty(Format) ? f.ToString(Format, null) : value?.ToString() ?? string.Empty;
}

public enum Sorting { None, Ascending, Descending }
