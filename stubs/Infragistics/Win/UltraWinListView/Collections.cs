// Stand-in for Infragistics (Infragistics.Win.UltraWinListView): written from the program's callers, not the vendor's code.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView;

public class UltraListViewItemsCollection : KeyedList<UltraListViewItem>
{
    private readonly UltraListView m_Owner;

    internal UltraListViewItemsCollection(UltraListView owner) : base(i => i.Key) => m_Owner = owner;

    public UltraListViewItem Add(string key, object value) => Add(new UltraListViewItem(value, null) { Key = key });
    public void AddRange(UltraListViewItem[] items) => base.AddRange(items);

    protected override void Attach(UltraListViewItem item) => m_Owner.ItemAdded(item, IndexOf(item));
    protected override void Detach(UltraListViewItem item) => m_Owner.ItemRemoved(item);
}

public class UltraListViewSubItemColumnsCollection : KeyedList<UltraListViewSubItemColumn>
{
    private readonly UltraListView m_Owner;

    internal UltraListViewSubItemColumnsCollection(UltraListView owner) : base(c => c.Key) => m_Owner = owner;

    public UltraListViewSubItemColumn Add(string key) => Add(new UltraListViewSubItemColumn(key));
    public void AddRange(UltraListViewSubItemColumn[] columns) => base.AddRange(columns);

    protected override void Attach(UltraListViewSubItemColumn item) => item.Owner = m_Owner;
    protected override void OnChanged() { base.OnChanged(); m_Owner.ColumnsChanged(); }
}

/// <summary>The selected items; adding or removing one selects or unselects it.</summary>
public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
{
    private readonly UltraListView m_Owner;

    internal UltraListViewSelectedItemsCollection(UltraListView owner) => m_Owner = owner;

    public int Count => m_Owner.Selected().Count();
    public UltraListViewItem this[int index] => m_Owner.Selected().ElementAt(index);
    public UltraListViewItem First => m_Owner.Selected().FirstOrDefault();
    public UltraListViewItem[] All => m_Owner.Selected().ToArray();

    public void Add(UltraListViewItem item) => m_Owner.Select(item, true);
    public void AddRange(UltraListViewItem[] items) { foreach (var item in items) Add(item); }
    public void Remove(UltraListViewItem item) => m_Owner.Select(item, false);
    public bool Contains(UltraListViewItem item) => item.IsSelected;
    public void Clear() => m_Owner.ClearSelection();

    public IEnumerator<UltraListViewItem> GetEnumerator() => m_Owner.Selected().ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

public class ItemSelectionChangedEventArgs : EventArgs
{
    public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) => SelectedItems = selectedItems;
    public UltraListViewSelectedItemsCollection SelectedItems { get; }
}

public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

public class ItemActivatedEventArgs : EventArgs
{
    public ItemActivatedEventArgs(UltraListViewItem item) => Item = item;
    public UltraListViewItem Item { get; }
}

public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);

public class ItemDoubleClickEventArgs : EventArgs
{
    public ItemDoubleClickEventArgs(UltraListViewItem item) => Item = item;
    public UltraListViewItem Item { get; }
}

public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

public class ItemEnteredEditModeEventArgs : EventArgs
{
    public ItemEnteredEditModeEventArgs(UltraListViewItem item) => Item = item;
    public UltraListViewItem Item { get; }
}

public delegate void ItemEnteredEditModeEventHandler(object sender, ItemEnteredEditModeEventArgs e);

/// <summary>Editing ends: <see cref="ApplyChanges"/> says whether the edited value is kept.</summary>
public class ItemExitingEditModeEventArgs : System.ComponentModel.CancelEventArgs
{
    public ItemExitingEditModeEventArgs(UltraListViewItem item, bool applyChanges, EmbeddableEditorBase editor)
    {
        Item = item;
        ApplyChanges = applyChanges;
        Editor = editor;
    }

    public UltraListViewItem Item { get; }
    public bool ApplyChanges { get; set; }
    public EmbeddableEditorBase Editor { get; }
}

public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);

public class ItemExitedEditModeEventArgs : EventArgs
{
    public ItemExitedEditModeEventArgs(UltraListViewItem item) => Item = item;
    public UltraListViewItem Item { get; }
}

public delegate void ItemExitedEditModeEventHandler(object sender, ItemExitedEditModeEventArgs e);

public class ColumnResizedEventArgs : EventArgs
{
    public ColumnResizedEventArgs(int columnIndex) => ColumnIndex = columnIndex;
    public int ColumnIndex { get; }
}

public delegate void ColumnResizedEventHandler(object sender, ColumnResizedEventArgs e);

/// <summary>A tooltip is about to be shown for an item or sub item; Cancel suppresses it.</summary>
public class ToolTipDisplayingEventArgs : System.ComponentModel.CancelEventArgs
{
    public ToolTipDisplayingEventArgs(bool isToolTipForSubItem, UltraListViewItem item) { IsToolTipForSubItem = isToolTipForSubItem; Item = item; }
    public bool IsToolTipForSubItem { get; }
    public UltraListViewItem Item { get; }
}

public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);

/// <summary>Any part of the list view under the mouse that is not an item's text.</summary>
public class UltraListViewUIElement : UIElement
{
    public UltraListViewUIElement(Rectangle rect) : base(null) => Rect = rect;
}
