// Stand-in for Infragistics (Infragistics.Win.UltraWinTree): written from the program's callers, not the vendor's code.
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree;

/// <summary>A node of an <see cref="UltraTree"/>, shown by a Windows Forms tree node.</summary>
public class UltraTreeNode : KeyedSubObjectBase
{
    private string m_Text;
    private bool m_Expanded, m_Selected;
    private Override m_Override;
    private CellsCollection m_Cells;

    public UltraTreeNode() : this(null, null) { }

    public UltraTreeNode(string key, string text)
    {
        base.Key = key;
        m_Text = text;
        TreeNode = new TreeNode(text ?? string.Empty) { Name = key ?? string.Empty, Tag = this };
        Nodes = new TreeNodesCollection(this);
        LeftImages = new ImagesCollection(this);
    }

    public UltraTreeNode(string key) : this(key, key) { }

    internal TreeNode TreeNode { get; }

    public override string Key { get => base.Key; set { base.Key = value; TreeNode.Name = value ?? string.Empty; } }

    public string Text
    {
        get => m_Text ?? string.Empty;
        set { m_Text = value; TreeNode.Text = value ?? string.Empty; Control?.RefreshNode(this); }
    }

    public TreeNodesCollection Nodes { get; }

    /// <summary>The collection holding this node.</summary>
    public TreeNodesCollection ParentNodesCollection { get; internal set; }

    public UltraTreeNode Parent => ParentNodesCollection?.ParentNode;
    public UltraTree Control => ParentNodesCollection?.Tree;

    public int Index => ParentNodesCollection?.IndexOf(this) ?? -1;
    public int Level => Parent == null ? 0 : Parent.Level + 1;

    /// <summary>Keys from the root down, separated by the tree's path separator.</summary>
    public string FullPath => Parent == null ? Text : Parent.FullPath + (Control?.PathSeparator ?? "\\") + Text;

    public bool Expanded
    {
        get => m_Expanded;
        set
        {
            if (m_Expanded == value) return;
            m_Expanded = value;
            var tree = Control;
            if (tree == null) return;
            if (value) tree.ExpandNode(this); else tree.CollapseNode(this);
        }
    }

    public bool Selected
    {
        get => m_Selected;
        set
        {
            if (m_Selected == value) return;
            var tree = Control;
            if (tree != null) tree.SelectNode(this, value);
            else m_Selected = value;
        }
    }

    internal void SetSelected(bool value) => m_Selected = value;
    internal void SetExpanded(bool value) => m_Expanded = value;

    public bool IsActive => Control?.ActiveNode == this;
    public bool IsEditing => TreeNode.IsEditing;
    /// <summary>
    /// Visible and Enabled are only stored in this stub: the node stays shown and selectable. In
    /// Infragistics a hidden node is not displayed and a disabled one cannot be selected.
    /// </summary>
    public bool Visible { get; set; } = true;
    public bool Enabled { get; set; } = true;

    /// <summary>Images drawn before the text (the first one is used).</summary>
    public ImagesCollection LeftImages { get; }

    public Override Override
    {
        get => m_Override ??= new Override(() => Control?.RefreshNode(this));
        set { m_Override = value; Control?.RefreshNode(this); }
    }

    public bool HasOverride => m_Override != null;

    /// <summary>Values of the node in the tree's columns.</summary>
    public CellsCollection Cells => m_Cells ??= new CellsCollection(this);

    public void ExpandAll()
    {
        Expanded = true;
        foreach (var node in Nodes) node.ExpandAll();
    }

    public void CollapseAll()
    {
        foreach (var node in Nodes) node.CollapseAll();
        Expanded = false;
    }

    public void Remove() => ParentNodesCollection?.Remove(this);

    public void BringIntoView() => TreeNode.EnsureVisible();

    public void BeginEdit() => TreeNode.BeginEdit();

    public void EndEdit(bool cancel) => TreeNode.EndEdit(cancel);

    public override string ToString() => Text;
}

/// <summary>The child nodes of a tree or node.</summary>
public class TreeNodesCollection : KeyedList<UltraTreeNode>
{
    internal TreeNodesCollection(UltraTreeNode parent) : base(n => n.Key) => ParentNode = parent;
    internal TreeNodesCollection(UltraTree tree) : base(n => n.Key) => m_Tree = tree;

    private readonly UltraTree m_Tree;

    public UltraTreeNode ParentNode { get; }
    public UltraTree Tree => m_Tree ?? ParentNode?.Control;

    private TreeNodeCollection Inner => m_Tree != null ? m_Tree.TreeView.Nodes : ParentNode.TreeNode.Nodes;

    public UltraTreeNode Add(string key) => Add(new UltraTreeNode(key, key));
    public UltraTreeNode Add(string key, string text) => Add(new UltraTreeNode(key, text));
    public UltraTreeNode Add() => Add(new UltraTreeNode());
    public void AddRange(UltraTreeNode[] nodes) => base.AddRange(nodes);

    protected override void Attach(UltraTreeNode item)
    {
        item.ParentNodesCollection = this;
        var index = IndexOf(item);
        if (item.TreeNode.Parent != null || item.TreeNode.TreeView != null) item.TreeNode.Remove();
        Inner.Insert(index, item.TreeNode);
        Tree?.NodeAdded(item);
    }

    protected override void Detach(UltraTreeNode item)
    {
        if (item.ParentNodesCollection == this) item.ParentNodesCollection = null;
        if (item.Selected) Tree?.SelectNode(item, false);
        item.TreeNode.Remove();
    }
}

/// <summary>Images of a node.</summary>
public class ImagesCollection : List<object>
{
    private readonly UltraTreeNode m_Node;

    internal ImagesCollection(UltraTreeNode node) => m_Node = node;

    /// <summary>
    /// Only Add refreshes the node's image here. Inserting, removing or clearing through the
    /// inherited List methods leaves the old image shown until something else refreshes the node,
    /// whereas the Infragistics collection updates the node on any change.
    /// </summary>
    public new void Add(object image)
    {
        base.Add(image);
        m_Node.Control?.RefreshNode(m_Node);
    }
}

/// <summary>The values of a node per column key.</summary>
public class CellsCollection
{
    private readonly UltraTreeNode m_Node;
    private readonly Dictionary<string, UltraTreeNodeCell> m_Cells = new(StringComparer.OrdinalIgnoreCase);

    internal CellsCollection(UltraTreeNode node) => m_Node = node;

    public UltraTreeNodeCell this[string columnKey]
    {
        get
        {
            if (!m_Cells.TryGetValue(columnKey, out var cell)) m_Cells[columnKey] = cell = new UltraTreeNodeCell(m_Node, columnKey);
            return cell;
        }
    }

    public UltraTreeNodeCell this[UltraTreeNodeColumn column] => this[column.Key];

    internal bool Has(string columnKey) => m_Cells.ContainsKey(columnKey);
}

/// <summary>A node's value in one column.</summary>
public class UltraTreeNodeCell
{
    private object m_Value;

    internal UltraTreeNodeCell(UltraTreeNode node, string key) { Node = node; Key = key; }

    public UltraTreeNode Node { get; }
    public string Key { get; }
    public object Value { get => m_Value; set { m_Value = value; Node.Control?.RefreshNode(Node); } }
    public string Text => m_Value?.ToString() ?? string.Empty;
}
