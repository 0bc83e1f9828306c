// Stand-in for Infragistics (Infragistics.Win.UltraWinListView): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView;

/// <summary>
/// List view: a Windows Forms list view showing <see cref="Items"/> with the main column and the
/// sub item columns. Selecting, double-clicking and editing items raise the list's events.
/// </summary>
[ToolboxItem(true)]
public class UltraListView : HostingControlBase
{
    private readonly ListView m_View;
    private readonly ImageList m_Small = new() { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
    private readonly ImageList m_Large = new() { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32) };
    private readonly Dictionary<Image, int> m_ImageIndex = new();
    private UltraListViewStyle m_ViewStyle = UltraListViewStyle.Details;
    private UltraListViewSubItem m_HoverSubItem;
    private UltraListViewItem m_HoverItem;
    private bool m_Syncing, m_EditRequested;

    public UltraListView()
    {
        m_View = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false, SmallImageList = m_Small, LargeImageList = m_Large };
        Host(m_View);
        Size = new Size(200, 150);
        MainColumn = new UltraListViewMainColumn(this);
        Items = new UltraListViewItemsCollection(this);
        SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
        SelectedItems = new UltraListViewSelectedItemsCollection(this);
        ItemSettings = new UltraListViewItemSettings(this);
        ViewSettingsTiles.ItemSizeChanged = size => { if (!size.IsEmpty) m_View.TileSize = size; };
        ColumnsChanged();
        m_View.SelectedIndexChanged += (_, _) =>
        {
            if (m_Syncing) return;
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
            ItemActivated?.Invoke(this, new ItemActivatedEventArgs(ActiveItem));
        };
        m_View.DoubleClick += (_, _) => { if (ActiveItem is UltraListViewItem item) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(item)); };
        m_View.ColumnWidthChanged += (_, e) => ColumnWidthChanged(e.ColumnIndex);
        m_View.BeforeLabelEdit += (_, e) =>
        {
            var item = ItemAt(m_View.Items[e.Item]);
            var allowed = ItemSettings.AllowEdit.Is(false) || m_EditRequested;
            m_EditRequested = false;
            if (item == null || !allowed) { e.CancelEdit = true; return; }
            EditingItem = item;
            ItemEnteredEditMode?.Invoke(this, new ItemEnteredEditModeEventArgs(item));
        };
        m_View.AfterLabelEdit += ViewAfterLabelEdit;
        m_View.ItemDrag += (_, e) => OnItemDrag(e);
        m_View.MouseMove += (_, e) => TrackHover(e.Location);
        m_View.ShowItemToolTips = true;
    }

    public event ItemSelectionChangedEventHandler ItemSelectionChanged;
    public event ItemActivatedEventHandler ItemActivated;
    public event ItemDoubleClickEventHandler ItemDoubleClick;
    public event ItemEnteredEditModeEventHandler ItemEnteredEditMode;
    public event ItemExitingEditModeEventHandler ItemExitingEditMode;
    public event ItemExitedEditModeEventHandler ItemExitedEditMode;
    public event ColumnResizedEventHandler ColumnResized;
    public event UIElementEventHandler MouseEnterElement;
    public event ToolTipDisplayingEventHandler ToolTipDisplaying;
    public event ItemDragEventHandler ItemDrag;

    public UltraListViewItemsCollection Items { get; }
    public UltraListViewMainColumn MainColumn { get; }
    public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
    public UltraListViewSelectedItemsCollection SelectedItems { get; }
    public UltraListViewItemSettings ItemSettings { get; }
    public ViewSettingsDetails ViewSettingsDetails { get; } = new ViewSettingsDetails();
    public ViewSettingsList ViewSettingsList { get; } = new ViewSettingsList();
    public ViewSettingsTiles ViewSettingsTiles { get; } = new ViewSettingsTiles();
    public ViewSettingsIcons ViewSettingsIcons { get; } = new ViewSettingsIcons();
    /// <summary>
    /// BorderStyle and ImageTransparentColor are only stored in this stub and change nothing on
    /// screen, unlike Infragistics, where they set the control's border and the colour left
    /// transparent in item images.
    /// </summary>
    public UIElementBorderStyle BorderStyle { get; set; }
    public Color ImageTransparentColor { get; set; }
    public Size ItemSizeResolved => m_View.Items.Count > 0 ? m_View.Items[0].Bounds.Size : new Size(MainColumn.Width, Font.Height + 4);

    internal UltraListViewItem EditingItem { get; private set; }

    public UltraListViewStyle View
    {
        get => m_ViewStyle;
        set
        {
            m_ViewStyle = value;
            // Thumbnails is shown as the Windows Forms large-icon view in this stub, whereas
            // Infragistics draws a thumbnails view of its own.
            m_View.View = value switch
            {
                UltraListViewStyle.List => System.Windows.Forms.View.List,
                UltraListViewStyle.Tile => System.Windows.Forms.View.Tile,
                UltraListViewStyle.LargeIcon or UltraListViewStyle.Thumbnails => System.Windows.Forms.View.LargeIcon,
                _ => System.Windows.Forms.View.Details
            };
            ColumnsChanged();
        }
    }

    /// <summary>The item with the focus (set: focuses and selects it).</summary>
    public UltraListViewItem ActiveItem
    {
        get => ItemAt(m_View.FocusedItem) ?? (m_View.SelectedItems.Count > 0 ? ItemAt(m_View.SelectedItems[0]) : null);
        set
        {
            if (value == null) { if (m_View.FocusedItem != null) m_View.FocusedItem.Focused = false; return; }
            value.ListViewItem.Focused = true;
            if (!value.ListViewItem.Selected && ItemSettings.SelectionType != SelectionType.None) value.ListViewItem.Selected = true;
        }
    }

    public void BeginUpdate() => m_View.BeginUpdate();
    public void EndUpdate() => m_View.EndUpdate();

    /// <summary>The item at a point in client coordinates, or null.</summary>
    public UltraListViewItem ItemFromPoint(Point point) => ItemAt(m_View.GetItemAt(point.X, point.Y) ?? HitTest(point).Item);
    public UltraListViewItem ItemFromPoint(int x, int y) => ItemFromPoint(new Point(x, y));

    /// <summary>The sub item at a point in client coordinates (Details view), or null.</summary>
    public UltraListViewSubItem SubItemFromPoint(Point point)
    {
        var hit = HitTest(point);
        var item = ItemAt(hit.Item);
        if (item == null || hit.SubItem == null || m_View.View != System.Windows.Forms.View.Details) return null;
        var index = hit.Item.SubItems.IndexOf(hit.SubItem) - 1;
        var shown = ShownColumns();
        return index >= 0 && index < shown.Count ? item.SubItems[shown[index]] : null;
    }

    /// <summary>What lies at a point; nothing outside the list (the mouse held down and moved out), where Mono's HitTest throws.</summary>
    private ListViewHitTestInfo HitTest(Point point) =>
        m_View.ClientRectangle.Contains(point) ? m_View.HitTest(point) : new ListViewHitTestInfo(null, null, ListViewHitTestLocations.None);

    internal UltraListViewItem ItemAt(ListViewItem item) => item?.Tag as UltraListViewItem;

    internal void ItemAdded(UltraListViewItem item, int index)
    {
        item.Control = this;
        if (item.ListViewItem.ListView != null) item.ListViewItem.Remove();
        m_View.Items.Insert(index, item.ListViewItem);
        RefreshItem(item);
    }

    internal void ItemRemoved(UltraListViewItem item)
    {
        if (item.Control == this) item.Control = null;
        item.ListViewItem.Remove();
    }

    internal void Select(UltraListViewItem item, bool selected)
    {
        m_Syncing = true;
        try { item.ListViewItem.Selected = selected; }
        finally { m_Syncing = false; }
        ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
    }

    internal void ClearSelection()
    {
        m_Syncing = true;
        try { foreach (ListViewItem item in m_View.SelectedItems.Cast<ListViewItem>().ToList()) item.Selected = false; }
        finally { m_Syncing = false; }
    }

    internal IEnumerable<UltraListViewItem> Selected() => m_View.SelectedItems.Cast<ListViewItem>().Select(ItemAt).Where(i => i != null);

    internal void BeginEdit(UltraListViewItem item)
    {
        m_View.LabelEdit = true;
        m_EditRequested = true;
        item.ListViewItem.BeginEdit();
    }

    private void ViewAfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        // An edit asked for by BeginEdit ends here: a click on the selected item starts none.
        m_View.LabelEdit = ItemSettings.AllowEdit.Is(false);
        var item = ItemAt(m_View.Items[e.Item]);
        if (item == null) return;
        var exiting = new ItemExitingEditModeEventArgs(item, e.Label != null, new EmbeddableEditorBase { Value = e.Label ?? item.Text });
        ItemExitingEditMode?.Invoke(this, exiting);
        e.CancelEdit = true;
        if (!exiting.Cancel && exiting.ApplyChanges) item.Value = exiting.Editor.Value;
        EditingItem = null;
        // An edit the program asked for ends here: a click on a selected item edits again only when AllowEdit says so.
        m_View.LabelEdit = ItemSettings.AllowEdit.Is(false);
        ItemExitedEditMode?.Invoke(this, new ItemExitedEditModeEventArgs(item));
    }

    /// <summary>Columns shown in the current view after the main column.</summary>
    private List<UltraListViewSubItemColumn> ShownColumns() => m_ViewStyle switch
    {
        UltraListViewStyle.Details => SubItemColumns.Where(c => c.VisibleInDetailsView.Is(ViewSettingsDetails.SubItemColumnsVisibleByDefault)).ToList(),
        UltraListViewStyle.Tile => SubItemColumns.Where(c => c.VisibleInTilesView.Is(ViewSettingsTiles.SubItemsVisibleByDefault)).ToList(),
        _ => new List<UltraListViewSubItemColumn>()
    };

    internal void ColumnsChanged()
    {
        if (m_View == null || MainColumn == null || SubItemColumns == null) return;
        m_Syncing = true;
        try
        {
            m_View.Columns.Clear();
            m_View.Columns.Add(MainColumn.Text, MainColumn.Width);
            foreach (var column in ShownColumns())
                m_View.Columns.Add(column.Text, column.Width, column.HeaderAppearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            foreach (var item in Items) RefreshItem(item);
        }
        finally { m_Syncing = false; }
    }

    private void ColumnWidthChanged(int index)
    {
        if (m_Syncing) return;
        var width = m_View.Columns[index].Width;
        m_Syncing = true;
        try
        {
            if (index == 0) MainColumn.Width = width;
            else if (index - 1 < ShownColumns().Count) ShownColumns()[index - 1].Width = width;
        }
        finally { m_Syncing = false; }
        ColumnResized?.Invoke(this, new ColumnResizedEventArgs(index));
    }

    /// <summary>Shows the item's text, sub items, image, colours and enabled state.</summary>
    internal void RefreshItem(UltraListViewItem item)
    {
        if (m_View == null || m_Syncing && item.Control != this) return;
        var lvi = item.ListViewItem;
        lvi.Text = item.Text;
        while (lvi.SubItems.Count > 1) lvi.SubItems.RemoveAt(1);
        foreach (var column in ShownColumns()) lvi.SubItems.Add(item.SubItems[column].Text);
        var image = item.HasAppearance ? item.Appearance.GetImage() : null;
        lvi.ImageIndex = image == null ? -1 : ImageIndex(image);
        if (item.HasAppearance && !item.Appearance.ForeColor.IsEmpty) lvi.ForeColor = item.Appearance.ForeColor;
        else lvi.ForeColor = item.Enabled ? m_View.ForeColor : SystemColors.GrayText;
        if (item.HasAppearance && !item.Appearance.BackColor.IsEmpty) lvi.BackColor = item.Appearance.BackColor;
        if (item.HasAppearance && item.Appearance.FontData.IsSet) lvi.Font = item.Appearance.FontData.Apply(m_View.Font);
    }

    private int ImageIndex(Image image)
    {
        if (!m_ImageIndex.TryGetValue(image, out var index))
        {
            m_Small.Images.Add(image);
            m_Large.Images.Add(image);
            m_ImageIndex[image] = index = m_Small.Images.Count - 1;
        }
        return index;
    }

    /// <summary>Raises MouseEnterElement (and ToolTipDisplaying) when the mouse comes onto another item or sub item.</summary>
    private void TrackHover(Point point)
    {
        var subItem = SubItemFromPoint(point);
        var item = subItem == null ? ItemFromPoint(point) : null;
        if (subItem == m_HoverSubItem && item == m_HoverItem) return;
        m_HoverSubItem = subItem;
        m_HoverItem = item;
        var hit = HitTest(point);
        if (hit.Item == null)
        {
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UltraListViewUIElement(Rectangle.Empty)));
            return;
        }
        var bounds = hit.SubItem?.Bounds ?? hit.Item.Bounds;
        MouseEnterElement?.Invoke(this, new UIElementEventArgs(new EditorWithTextDisplayTextUIElement(bounds)));
        var tip = new ToolTipDisplayingEventArgs(subItem != null, subItem?.Item ?? item);
        ToolTipDisplaying?.Invoke(this, tip);
        hit.Item.ToolTipText = tip.Cancel ? string.Empty : hit.Item.Text;
    }

    protected virtual void OnItemDrag(ItemDragEventArgs e) => ItemDrag?.Invoke(this, e);

    internal void SetLabelEdit(bool edit) => m_View.LabelEdit = edit;
    internal void SetMultiSelect(bool multi) => m_View.MultiSelect = multi;
    internal void SetHideSelection(bool hide) => m_View.HideSelection = hide;
}

public enum UltraListViewStyle { Details, List, LargeIcon, Tile, Thumbnails }
public enum SelectionType { Default, None, Single, Extended }

public class UltraListViewItemSettings : SubObjectBase
{
    private readonly UltraListView m_Owner;
    private SelectionType m_SelectionType;
    private bool m_HideSelection;

    internal UltraListViewItemSettings(UltraListView owner) => m_Owner = owner;

    private DefaultableBoolean m_AllowEdit;

    public DefaultableBoolean AllowEdit { get => m_AllowEdit; set { m_AllowEdit = value; m_Owner.SetLabelEdit(value == DefaultableBoolean.True); } }
    public SelectionType SelectionType { get => m_SelectionType; set { m_SelectionType = value; m_Owner.SetMultiSelect(value != SelectionType.Single); } }
    public bool HideSelection { get => m_HideSelection; set { m_HideSelection = value; m_Owner.SetHideSelection(value); } }
    public bool SubItemsVisibleInToolTipByDefault { get; set; }
    /// <summary>
    /// HotTracking, Appearance and SelectedAppearance are only stored here; unlike Infragistics,
    /// they never highlight the item under the mouse or restyle items or the selection.
    /// </summary>
    public DefaultableBoolean HotTracking { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
    public Appearance SelectedAppearance { get; set; } = new Appearance();
}

public class ViewSettingsDetails : SubObjectBase
{
    public bool FullRowSelect { get; set; } = true;
    public Size ImageSize { get; set; } = new Size(16, 16);
    public ImageList ImageList { get; set; }
    public bool SubItemColumnsVisibleByDefault { get; set; } = true;
    /// <summary>
    /// AllowColumnMoving, AllowColumnSorting and ColumnHeadersVisible are only stored in this stub,
    /// so headers cannot be dragged, a header click never sorts and the header row always shows,
    /// unlike Infragistics.
    /// </summary>
    public bool AllowColumnMoving { get; set; }
    public bool AllowColumnSizing { get; set; } = true;
    public bool AllowColumnSorting { get; set; } = true;
    public DefaultableBoolean ColumnHeadersVisible { get; set; }
}

public class ViewSettingsList : SubObjectBase
{
    public Size ImageSize { get; set; } = new Size(16, 16);
    public ImageList ImageList { get; set; }
    /// <summary>
    /// MultiColumn and ColumnWidth are only stored here and do not change how the Windows Forms
    /// list view lays out its columns, unlike Infragistics.
    /// </summary>
    public bool MultiColumn { get; set; } = true;
    public int ColumnWidth { get; set; }
}

public class ViewSettingsTiles : SubObjectBase
{
    private Size m_ItemSize;
    internal Action<Size> ItemSizeChanged;

    public Size ImageSize { get; set; } = new Size(32, 32);
    public ImageList ImageList { get; set; }
    public Size ItemSize { get => m_ItemSize; set { m_ItemSize = value; ItemSizeChanged?.Invoke(value); } }
    public bool SubItemsVisibleByDefault { get; set; } = true;
}

public class ViewSettingsIcons : SubObjectBase
{
    public Size ImageSize { get; set; } = new Size(32, 32);
    public ImageList ImageList { get; set; }
}
