// Stand-in for Infragistics (Infragistics.Win.UltraWinTabbedMdi): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabbedMdi;

/// <summary>
/// Shows the MDI children of <see cref="MdiParent"/> as tabs: a strip of tabs above the MDI area,
/// one tab per child; clicking a tab activates its child. With one tab group the children are
/// maximized; with several groups they are tiled side by side (or one above the other).
/// </summary>
[ToolboxItem(true)]
public class UltraTabbedMdiManager : Component, ISupportInitialize
{
    private Form m_MdiParent;
    private bool m_Enabled = true, m_Initializing;
    private int m_UpdateLevel;
    private ToolStrip m_Strip;
    private Orientation m_Orientation = Orientation.Vertical;

    public UltraTabbedMdiManager() => TabGroups = new MdiTabGroupsCollection();
    public UltraTabbedMdiManager(IContainer container) : this() => container?.Add(this);

    public event EventHandler<MdiTabEventArgs> TabActivated;

    public MdiTabGroupsCollection TabGroups { get; }

    public MdiTab ActiveTab => m_MdiParent?.ActiveMdiChild is Form child ? TabFromForm(child) : null;

    /// <summary>
    /// TextRenderingMode and UseAppStyling are stored but never read in this stub, whereas the
    /// library uses them when it draws the tabs.
    /// </summary>
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;

    public Form MdiParent
    {
        get => m_MdiParent;
        set
        {
            if (m_MdiParent != null) m_MdiParent.MdiChildActivate -= ChildActivated;
            m_MdiParent = value;
            if (m_MdiParent != null) m_MdiParent.MdiChildActivate += ChildActivated;
            Arrange();
        }
    }

    public bool Enabled
    {
        get => m_Enabled;
        set { if (m_Enabled == value) return; m_Enabled = value; Arrange(); }
    }

    public void BeginInit() => m_Initializing = true;
    public void EndInit() { m_Initializing = false; Arrange(); }

    public void BeginUpdate() => m_UpdateLevel++;

    public void EndUpdate()
    {
        if (m_UpdateLevel > 0 && --m_UpdateLevel == 0) Arrange();
    }

    /// <summary>The tab of an MDI child (null when the child is not shown by this manager).</summary>
    public MdiTab TabFromForm(Form form)
    {
        Sync();
        return TabGroups.SelectMany(g => g.Tabs).FirstOrDefault(t => t.Form == form);
    }

    internal void MoveTab(MdiTab tab, MdiTabGroup group, int index)
    {
        tab.TabGroup?.Tabs.Remove(tab);
        index = Math.Max(0, Math.Min(index, group.Tabs.Count));
        group.Tabs.Insert(index, tab);
        TabGroups.RemoveEmpty();
        Arrange();
    }

    internal void MoveTabToNewGroup(MdiTab tab, MdiTabGroup relativeTo, RelativePosition position, Orientation orientation)
    {
        var group = new MdiTabGroup(this);
        var index = TabGroups.IndexOf(relativeTo);
        TabGroups.Insert(index < 0 ? TabGroups.Count : position == RelativePosition.After ? index + 1 : index, group);
        m_Orientation = orientation;
        MoveTab(tab, group, 0);
    }

    private void ChildActivated(object sender, EventArgs e)
    {
        Arrange();
        if (ActiveTab is MdiTab tab) TabActivated?.Invoke(this, new MdiTabEventArgs(tab));
    }

    /// <summary>Keeps one tab per open MDI child: new children join the first group, closed ones leave.</summary>
    private void Sync()
    {
        if (m_MdiParent == null) return;
        var children = m_MdiParent.MdiChildren.Where(c => !c.IsDisposed).ToList();
        foreach (var group in TabGroups.ToList())
            foreach (var tab in group.Tabs.Where(t => !children.Contains(t.Form)).ToList()) group.Tabs.Remove(tab);
        foreach (var child in children.Where(c => !TabGroups.SelectMany(g => g.Tabs).Any(t => t.Form == c)))
        {
            if (TabGroups.Count == 0) TabGroups.Add(new MdiTabGroup(this));
            var tab = new MdiTab(this, child);
            child.TextChanged += (_, _) => ShowTabs();
            child.FormClosed += (_, _) => BeginArrange();
            TabGroups[0].Tabs.Add(tab);
        }
        TabGroups.RemoveEmpty();
    }

    private void BeginArrange()
    {
        if (m_MdiParent is { IsHandleCreated: true, IsDisposed: false }) m_MdiParent.BeginInvoke((Action)Arrange);
    }

    private void Arrange()
    {
        if (m_Initializing || m_UpdateLevel > 0 || m_MdiParent == null || m_MdiParent.IsDisposed) return;
        Sync();
        ShowTabs();
        if (!m_Enabled) return;
        if (TabGroups.Count > 1)
        {
            foreach (var child in m_MdiParent.MdiChildren) if (child.WindowState == FormWindowState.Maximized) child.WindowState = FormWindowState.Normal;
            m_MdiParent.LayoutMdi(m_Orientation == Orientation.Vertical ? MdiLayout.TileVertical : MdiLayout.TileHorizontal);
        }
        else if (m_MdiParent.ActiveMdiChild is Form active && active.WindowState != FormWindowState.Maximized)
            active.WindowState = FormWindowState.Maximized;
    }

    /// <summary>The strip of tabs above the MDI area (only while enabled).</summary>
    private void ShowTabs()
    {
        if (m_MdiParent == null) return;
        if (!m_Enabled || TabGroups.Count == 0)
        {
            if (m_Strip != null) { m_Strip.Parent?.Controls.Remove(m_Strip); m_Strip.Dispose(); m_Strip = null; }
            return;
        }
        if (m_Strip == null || m_Strip.IsDisposed)
        {
            m_Strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
            m_MdiParent.Controls.Add(m_Strip);
            // Just outside the MDI area, inside the toolbars.
            var client = m_MdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (client != null) m_MdiParent.Controls.SetChildIndex(m_Strip, m_MdiParent.Controls.GetChildIndex(client) + 1);
            DockOrder.PlaceInsideToolbars(m_MdiParent, m_Strip);
        }
        m_Strip.SuspendLayout();
        m_Strip.Items.Clear();
        var active = m_MdiParent.ActiveMdiChild;
        var first = true;
        foreach (var group in TabGroups)
        {
            // Every group shares this one strip, with a separator between groups. In the library,
            // each tab group has its own row of tabs over its own part of the MDI area.
            if (!first) m_Strip.Items.Add(new ToolStripSeparator());
            first = false;
            foreach (var tab in group.Tabs)
            {
                var button = new ToolStripButton(tab.Text) { Checked = tab.Form == active, Image = tab.Form.Icon?.ToBitmap(), ImageScaling = ToolStripItemImageScaling.SizeToFit };
                button.Click += (_, _) => tab.Activate();
                button.MouseUp += (_, e) => { if (e.Button == MouseButtons.Middle) tab.Close(); };
                m_Strip.Items.Add(button);
            }
        }
        m_Strip.ResumeLayout();
    }
}

/// <summary>A group of tabs (shown side by side with the other groups).</summary>
public class MdiTabGroup : KeyedSubObjectBase
{
    internal MdiTabGroup(UltraTabbedMdiManager manager)
    {
        Manager = manager;
        Tabs = new MdiTabsCollection(this);
        Key = Guid.NewGuid().ToString();
    }

    public UltraTabbedMdiManager Manager { get; }
    public MdiTabsCollection Tabs { get; }
    public int Index => Manager.TabGroups.IndexOf(this);
}

/// <summary>The tab of one MDI child form.</summary>
public class MdiTab : KeyedSubObjectBase
{
    internal MdiTab(UltraTabbedMdiManager manager, Form form)
    {
        Manager = manager;
        Form = form;
        Key = form.Name;
    }

    public UltraTabbedMdiManager Manager { get; }
    public Form Form { get; }
    public MdiTabGroup TabGroup { get; internal set; }
    public string Text => Form.Text;
    public int Index => TabGroup?.Tabs.IndexOf(this) ?? -1;

    public void Activate() { Form.Activate(); Form.Focus(); }
    public void Close() => Form.Close();

    /// <summary>Moves the tab into another group at the given position.</summary>
    public void MoveToGroup(MdiTabGroup group, int index) => Manager.MoveTab(this, group, index);
    public void MoveToGroup(MdiTabGroup group) => Manager.MoveTab(this, group, group.Tabs.Count);

    /// <summary>Moves the tab into a new group placed before or after the given one.</summary>
    public void MoveToNewGroup(MdiTabGroup relativeTo, RelativePosition position, Orientation orientation) =>
        Manager.MoveTabToNewGroup(this, relativeTo, position, orientation);
}

public class MdiTabsCollection : KeyedList<MdiTab>
{
    private readonly MdiTabGroup m_Group;

    internal MdiTabsCollection(MdiTabGroup group) : base(t => t.Key) => m_Group = group;

    protected override void Attach(MdiTab item) => item.TabGroup = m_Group;
    protected override void Detach(MdiTab item) { if (item.TabGroup == m_Group) item.TabGroup = null; }
}

public class MdiTabGroupsCollection : KeyedList<MdiTabGroup>
{
    internal MdiTabGroupsCollection() : base(g => g.Key) { }

    internal void RemoveEmpty()
    {
        for (var i = Count - 1; i >= 0; i--)
            if (this[i].Tabs.Count == 0 && Count > 1) RemoveAt(i);
    }
}

public class MdiTabEventArgs : EventArgs
{
    public MdiTabEventArgs(MdiTab tab) => Tab = tab;
    public MdiTab Tab { get; }
}

