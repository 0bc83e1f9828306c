// Stand-in for Infragistics (Infragistics.Win.UltraWinTree): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree;

/// <summary>
/// Tree: a Windows Forms tree view showing <see cref="Nodes"/>. Expanding, selecting and editing a
/// node raise the tree's Before/After events (a Before event can cancel). In grid view the
/// nodes' column values are drawn after their text, and a click anywhere on a node's row selects it.
/// </summary>
[ToolboxItem(true)]
public class UltraTree : HostingControlBase
{
    private readonly TreeView m_View;
    private readonly Dictionary<Image, int> m_ImageIndex = new();
    private Override m_Override;
    private ViewStyle m_ViewStyle;
    private bool m_Syncing;

    public UltraTree()
    {
        m_View = new TreeView { HideSelection = false, ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) } };
        Host(m_View);
        Size = new Size(150, 200);
        Nodes = new TreeNodesCollection(this);
        SelectedNodes = new SelectedNodesCollection();
        ColumnSettings = new UltraTreeColumnSettings(this);
        m_View.BeforeExpand += (_, e) => e.Cancel = !Before(BeforeExpand, e.Node, true);
        m_View.AfterExpand += (_, e) => { Node(e.Node).SetExpanded(true); RefreshNode(Node(e.Node)); After(AfterExpand, e.Node); };
        m_View.BeforeCollapse += (_, e) => e.Cancel = !Before(BeforeCollapse, e.Node, true);
        m_View.AfterCollapse += (_, e) => { Node(e.Node).SetExpanded(false); RefreshNode(Node(e.Node)); After(AfterCollapse, e.Node); };
        m_View.BeforeSelect += ViewBeforeSelect;
        m_View.AfterSelect += ViewAfterSelect;
        m_View.BeforeLabelEdit += (_, e) =>
        {
            var cell = new BeforeCellEnterEditModeEventArgs(Node(e.Node));
            if (EventManager.AllEventsEnabled) BeforeCellEnterEditMode?.Invoke(this, cell);
            e.CancelEdit = cell.Cancel || !Before(BeforeLabelEdit, e.Node, true);
        };
        m_View.AfterLabelEdit += ViewAfterLabelEdit;
        m_View.ItemDrag += (_, _) => { if (EventManager.AllEventsEnabled) SelectionDragStart?.Invoke(this, EventArgs.Empty); };
        m_View.DrawNode += DrawNode;
    }

    public new event BeforeNodeChangedEventHandler BeforeExpand;
    public new event AfterNodeChangedEventHandler AfterExpand;
    public event BeforeNodeChangedEventHandler BeforeCollapse;
    public event AfterNodeChangedEventHandler AfterCollapse;
    public event BeforeNodeSelectEventHandler BeforeSelect;
    public event AfterNodeSelectEventHandler AfterSelect;
    public event BeforeNodeChangedEventHandler BeforeLabelEdit;
    public event AfterNodeChangedEventHandler AfterLabelEdit;
    public event BeforeCellEnterEditModeEventHandler BeforeCellEnterEditMode;
    public event EventHandler SelectionDragStart;

    internal TreeView TreeView => m_View;

    public TreeNodesCollection Nodes { get; }
    public SelectedNodesCollection SelectedNodes { get; }
    public UltraTreeColumnSettings ColumnSettings { get; }
    public TreeEventManager EventManager { get; } = new TreeEventManager();

    public Override Override
    {
        get => m_Override ??= new Override(RefreshAll);
        set { m_Override = value; RefreshAll(); }
    }

    public UltraTreeNode ActiveNode
    {
        get => m_View.SelectedNode?.Tag as UltraTreeNode;
        set
        {
            if (value == null) { m_View.SelectedNode = null; return; }
            m_View.SelectedNode = value.TreeNode;
        }
    }

    public UltraTreeNode TopNode => m_View.TopNode?.Tag as UltraTreeNode;
    public string PathSeparator { get => m_View.PathSeparator; set => m_View.PathSeparator = value; }
    /// <summary>
    /// BorderStyle and AutoScrollHorizontal are only stored in this stub, and so is
    /// ImageTransparentColor below. None of them changes what is drawn, whereas Infragistics
    /// applies them to the tree.
    /// </summary>
    public UIElementBorderStyle BorderStyle { get; set; }
    public DefaultableBoolean AutoScrollHorizontal { get; set; }
    public bool FullRowSelect { get => m_View.FullRowSelect; set => m_View.FullRowSelect = value; }
    public bool HideSelection { get => m_View.HideSelection; set => m_View.HideSelection = value; }
    public bool ShowLines { get => m_View.ShowLines; set => m_View.ShowLines = value; }
    public bool ShowRootLines { get => m_View.ShowRootLines; set => m_View.ShowRootLines = value; }
    public Color NodeConnectorColor { get => m_View.LineColor; set => m_View.LineColor = value; }
    public Color ImageTransparentColor { get; set; }
    public ImageList ImageList { get; set; }
    /// <summary>
    /// This setting, like Override.SelectionType, is only stored. The stub never keeps more than
    /// one node selected, whereas Infragistics honours extended selection types and allows several
    /// selected nodes.
    /// </summary>
    public SelectionBehavior SelectionBehavior { get; set; }
    public bool Scrollable { get => m_View.Scrollable; set => m_View.Scrollable = value; }

    public ViewStyle ViewStyle
    {
        get => m_ViewStyle;
        // Only Grid changes the drawing here. OutlookExpress and FreeForm draw like Standard,
        // whereas in Infragistics those styles also show the nodes' column values.
        set { m_ViewStyle = value; m_View.DrawMode = value == ViewStyle.Grid ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal; m_View.FullRowSelect |= value == ViewStyle.Grid; m_View.Invalidate(); }
    }

    public void BeginUpdate() => m_View.BeginUpdate();
    public void EndUpdate() => m_View.EndUpdate();
    public void ExpandAll() { foreach (var n in Nodes) n.ExpandAll(); }
    public void CollapseAll() { foreach (var n in Nodes) n.CollapseAll(); }

    /// <summary>The node with this key anywhere in the tree, or null.</summary>
    public UltraTreeNode GetNodeByKey(string key) => Find(Nodes, key);

    private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
    {
        foreach (var node in nodes)
        {
            if (string.Equals(node.Key, key, StringComparison.Ordinal)) return node;
            var found = Find(node.Nodes, key);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>The node at a point in the tree's client coordinates, or null.</summary>
    public UltraTreeNode GetNodeFromPoint(Point point) => m_View.GetNodeAt(point)?.Tag as UltraTreeNode;
    public UltraTreeNode GetNodeFromPoint(int x, int y) => GetNodeFromPoint(new Point(x, y));

    private static UltraTreeNode Node(TreeNode node) => (UltraTreeNode)node.Tag;

    private bool Before(BeforeNodeChangedEventHandler handler, TreeNode node, bool go)
    {
        if (!EventManager.AllEventsEnabled || handler == null) return go;
        var e = new CancelableNodeEventArgs(Node(node));
        handler(this, e);
        return !e.Cancel;
    }

    private void After(AfterNodeChangedEventHandler handler, TreeNode node)
    {
        if (EventManager.AllEventsEnabled) handler?.Invoke(this, new NodeEventArgs(Node(node)));
    }

    private void ViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
        if (m_Syncing || !EventManager.AllEventsEnabled || BeforeSelect == null || e.Node == null) return;
        var args = new BeforeSelectEventArgs(new SelectedNodesCollection { Node(e.Node) });
        BeforeSelect(this, args);
        e.Cancel = args.Cancel;
    }

    private void ViewAfterSelect(object sender, TreeViewEventArgs e)
    {
        if (m_Syncing) return;
        foreach (var old in SelectedNodes.ToList()) old.SetSelected(false);
        SelectedNodes.Clear();
        if (e.Node?.Tag is UltraTreeNode node) { node.SetSelected(true); SelectedNodes.Add(node); }
        RaiseAfterSelect();
    }

    private void RaiseAfterSelect()
    {
        if (!EventManager.AllEventsEnabled) return;
        var selections = new SelectedNodesCollection();
        selections.AddRange(SelectedNodes);
        AfterSelect?.Invoke(this, new SelectEventArgs(selections));
    }

    private void ViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        var node = Node(e.Node);
        if (e.Label == null) return;
        var old = node.Text;
        node.Text = e.Label;
        e.CancelEdit = true;
        m_View.BeginInvoke((Action)(() => e.Node.Text = node.Text));
        if (old != e.Label) After(AfterLabelEdit, e.Node);
    }

    /// <summary>Selects or unselects a node (from the program).</summary>
    internal void SelectNode(UltraTreeNode node, bool select)
    {
        // The view shows one selected node: selecting a node deselects the others.
        if (select) { foreach (var old in SelectedNodes) old.SetSelected(false); SelectedNodes.Clear(); }
        node.SetSelected(select);
        if (select) { if (!SelectedNodes.Contains(node)) SelectedNodes.Add(node); }
        else SelectedNodes.Remove(node);
        m_Syncing = true;
        try
        {
            if (select) m_View.SelectedNode = node.TreeNode;
            else if (m_View.SelectedNode == node.TreeNode) m_View.SelectedNode = null;
        }
        finally { m_Syncing = false; }
        RaiseAfterSelect();
    }

    internal void ExpandNode(UltraTreeNode node) => node.TreeNode.Expand();
    internal void CollapseNode(UltraTreeNode node) => node.TreeNode.Collapse();

    internal void NodeAdded(UltraTreeNode node)
    {
        RefreshNode(node);
        if (node.Expanded) node.TreeNode.Expand();
        foreach (var child in node.Nodes) NodeAdded(child);
    }

    private void RefreshAll()
    {
        foreach (var node in Nodes) RefreshTree(node);
        m_View.Invalidate();
    }

    private void RefreshTree(UltraTreeNode node)
    {
        RefreshNode(node);
        foreach (var child in node.Nodes) RefreshTree(child);
    }

    /// <summary>Shows the node's image: its own left image, else the (expanded) node appearance of node or tree.</summary>
    internal void RefreshNode(UltraTreeNode node)
    {
        if (node == null) return;
        var image = node.LeftImages.Count > 0 ? ToImage(node.LeftImages[0]) : null;
        if (image == null && node.Expanded) image = ToImage(ImageOf(node, o => o.HasExpandedNodeAppearance ? o.ExpandedNodeAppearance.Image : null));
        image ??= ToImage(ImageOf(node, o => o.HasNodeAppearance ? o.NodeAppearance.Image : null));
        var index = image == null ? -1 : IndexOf(image);
        node.TreeNode.ImageIndex = node.TreeNode.SelectedImageIndex = index < 0 ? m_View.ImageList.Images.Count : index;
        if (m_ViewStyle == ViewStyle.Grid) m_View.Invalidate();
    }

    private object ImageOf(UltraTreeNode node, Func<Override, object> pick) =>
        (node.HasOverride ? pick(node.Override) : null) ?? (m_Override != null ? pick(m_Override) : null);

    private Image ToImage(object value) => value switch
    {
        Image image => image,
        int i when ImageList != null && i >= 0 && i < ImageList.Images.Count => ImageList.Images[i],
        string k when ImageList != null && ImageList.Images.ContainsKey(k) => ImageList.Images[k],
        _ => null
    };

    private int IndexOf(Image image)
    {
        if (!m_ImageIndex.TryGetValue(image, out var index))
        {
            m_View.ImageList.Images.Add(image);
            m_ImageIndex[image] = index = m_View.ImageList.Images.Count - 1;
        }
        return index;
    }

    /// <summary>Grid view: the node text, then its values in the visible columns (unless the node shows no columns).</summary>
    private void DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        var node = e.Node.Tag as UltraTreeNode;
        var selected = (e.State & TreeNodeStates.Selected) != 0;
        var fore = selected ? SystemColors.HighlightText : m_View.ForeColor;
        var bounds = e.Bounds;
        if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
        var columns = (node?.HasOverride == true && node.Override.ColumnSet != null ? node.Override.ColumnSet : ColumnSettings.RootColumnSet).Columns.Where(c => c.Visible).ToList();
        if (columns.Count == 0 || node == null || node.HasOverride && node.Override.ShowColumns == DefaultableBoolean.False)
        {
            TextRenderer.DrawText(e.Graphics, e.Node.Text, m_View.Font, new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width, m_View.ClientSize.Width - bounds.X), bounds.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            return;
        }
        // No column header row is drawn here, unlike the Infragistics grid view. The cells also
        // ignore the column's CellAppearance and Text, which Infragistics uses for cell styling
        // and header captions.
        var x = bounds.X;
        foreach (var column in columns)
        {
            var width = column.Width > 0 ? column.Width : column.LayoutInfo.PreferredCellSize.Width > 0 ? column.LayoutInfo.PreferredCellSize.Width : 100;
            var text = column == columns[0] && !node.Cells.Has(column.Key) ? node.Text : node.Cells[column.Key].Text;
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, x, bounds.Y, width, bounds.Height);
            TextRenderer.DrawText(e.Graphics, text, m_View.Font, new Rectangle(x, bounds.Y, width, bounds.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            x += width;
        }
    }
}

/// <summary>Settings for nodes (of a tree, or one node).</summary>
public class Override : SubObjectBase
{
    private readonly Action m_Changed;
    private Appearance m_NodeAppearance, m_ExpandedNodeAppearance;

    public Override() { }
    internal Override(Action changed) => m_Changed = changed;

    public Appearance NodeAppearance { get => m_NodeAppearance ??= Watch(new Appearance()); set { m_NodeAppearance = Watch(value); m_Changed?.Invoke(); } }
    public Appearance ExpandedNodeAppearance { get => m_ExpandedNodeAppearance ??= Watch(new Appearance()); set { m_ExpandedNodeAppearance = Watch(value); m_Changed?.Invoke(); } }
    internal bool HasNodeAppearance => m_NodeAppearance != null;
    internal bool HasExpandedNodeAppearance => m_ExpandedNodeAppearance != null;

    /// <summary>
    /// These appearances and the settings below are only stored in this stub and change nothing on
    /// screen, whereas Infragistics applies them. In particular, LabelEdit never turns on label
    /// editing in the view here.
    /// </summary>
    public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
    public Appearance ActiveNodeAppearance { get; set; } = new Appearance();
    public UltraTreeColumnSet ColumnSet { get; set; }
    public DefaultableBoolean ShowColumns { get; set; }
    public int NodeSpacingBefore { get; set; }
    public int NodeSpacingAfter { get; set; }
    public DefaultableBoolean LabelEdit { get; set; }
    public SelectType SelectionType { get; set; }
    public HotTracking HotTracking { get; set; }
    public DefaultableBoolean ShowExpansionIndicator { get; set; }

    private Appearance Watch(Appearance appearance)
    {
        if (appearance != null) appearance.SubObjectPropChanged += (_, _) => m_Changed?.Invoke();
        return appearance;
    }
}

/// <summary>Columns of a tree in grid view.</summary>
public class UltraTreeColumnSettings : SubObjectBase
{
    internal UltraTreeColumnSettings(UltraTree tree) => RootColumnSet = new UltraTreeColumnSet(tree);

    public UltraTreeColumnSet RootColumnSet { get; }
    /// <summary>
    /// This is only stored. Column widths come from Width or PreferredCellSize in DrawNode and are
    /// never fitted to the tree's width, as Infragistics does for ResizeAllColumns and
    /// ExtendLastColumn.
    /// </summary>
    public AutoFitColumns AutoFitColumns { get; set; }
}

public class UltraTreeColumnSet : KeyedSubObjectBase
{
    public UltraTreeColumnSet() => Columns = new UltraTreeNodeColumnsCollection(null);
    internal UltraTreeColumnSet(UltraTree tree) => Columns = new UltraTreeNodeColumnsCollection(tree);

    public UltraTreeNodeColumnsCollection Columns { get; }
    /// <summary>
    /// AllowColMoving, AllowSorting and LabelEdit are only stored. With no headers drawn, columns
    /// cannot be dragged, sorted or edited here as they can in Infragistics.
    /// </summary>
    public GridBagLayoutAllowMoving AllowColMoving { get; set; }
    public DefaultableBoolean AllowSorting { get; set; }
    public DefaultableBoolean LabelEdit { get; set; }
}

public class UltraTreeNodeColumnsCollection : KeyedList<UltraTreeNodeColumn>
{
    private readonly UltraTree m_Tree;

    internal UltraTreeNodeColumnsCollection(UltraTree tree) : base(c => c.Key) => m_Tree = tree;

    public UltraTreeNodeColumn Add(string key) => Add(new UltraTreeNodeColumn(key));

    protected override void OnChanged() { base.OnChanged(); m_Tree?.Invalidate(true); }
}

/// <summary>A column of a tree in grid view.</summary>
public class UltraTreeNodeColumn : KeyedSubObjectBase
{
    public UltraTreeNodeColumn(string key) { Key = key; Text = key; }

    public string Text { get; set; }
    public bool Visible { get; set; } = true;
    public int Width { get; set; }
    public UltraTreeNodeColumnLayoutInfo LayoutInfo { get; } = new UltraTreeNodeColumnLayoutInfo();
    public Type DataType { get; set; }
    public Appearance CellAppearance { get; set; } = new Appearance();
    public Appearance HeaderAppearance { get; set; } = new Appearance();
}

/// <summary>Sizes of a column in grid view.</summary>
public class UltraTreeNodeColumnLayoutInfo : SubObjectBase
{
    public Size PreferredCellSize { get; set; }
    public Size PreferredLabelSize { get; set; }
}

/// <summary>The selected nodes.</summary>
public class SelectedNodesCollection : List<UltraTreeNode>
{
    public UltraTreeNode[] All => ToArray();

    /// <summary>Deselects the nodes (in their tree too), as setting their Selected to false does.</summary>
    public new void Clear()
    {
        foreach (var node in ToArray()) node.Selected = false;
        base.Clear();
    }
}

/// <summary>
/// Only the single switch for all events exists here. Infragistics also lets single events or
/// groups of events be turned off.
/// </summary>
public class TreeEventManager
{
    public bool AllEventsEnabled { get; set; } = true;
}

public class NodeEventArgs : EventArgs
{
    public NodeEventArgs(UltraTreeNode node) => TreeNode = node;
    public UltraTreeNode TreeNode { get; }
}

public class CancelableNodeEventArgs : CancelEventArgs
{
    public CancelableNodeEventArgs(UltraTreeNode node) => TreeNode = node;
    public UltraTreeNode TreeNode { get; }
}

public class SelectEventArgs : EventArgs
{
    public SelectEventArgs(SelectedNodesCollection newSelections) => NewSelections = newSelections;
    public SelectedNodesCollection NewSelections { get; }
}

public class BeforeSelectEventArgs : CancelEventArgs
{
    public BeforeSelectEventArgs(SelectedNodesCollection newSelections) => NewSelections = newSelections;
    public SelectedNodesCollection NewSelections { get; }
}

public class BeforeCellEnterEditModeEventArgs : CancelEventArgs
{
    public BeforeCellEnterEditModeEventArgs(UltraTreeNode node) => Node = node;
    public UltraTreeNode Node { get; }
}

public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
public delegate void BeforeCellEnterEditModeEventHandler(object sender, BeforeCellEnterEditModeEventArgs e);

public enum ViewStyle { Default, Standard, Grid, OutlookExpress, FreeForm }
public enum SelectionBehavior { Default, NodeOnly, ExtendedAutoDrag, Extended, Single, None }
public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
public enum HotTracking { Default, True, False }
public enum AutoFitColumns { None, ResizeAllColumns, ExtendLastColumn }
