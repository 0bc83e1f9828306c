// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>
/// Holds the tools, toolbars and ribbon of a form (or user control) and shows them on it as plain
/// Windows Forms strips: the ribbon as a menu bar with one menu per tab (and the selected tab's
/// tools on a tool strip beneath), toolbars as tool strips, popup menus as drop-downs and context
/// menus, the application menu as a page over the form. A click raises <see cref="ToolClick"/>
/// with the clicked tool; a popup raises <see cref="BeforeToolDropdown"/> before it opens.
/// Shortcut keys of the tools work while the focus is inside <see cref="DockWithinContainer"/>.
/// </summary>
[ToolboxItem(true)]
public partial class UltraToolbarsManager : Component, ISupportInitialize
{
    private Control m_Container;
    private bool m_Initializing, m_RebuildPending, m_MenuVullen, m_Enabled = true;
    private readonly List<ToolStrip> m_Strips = new();
    private readonly HashSet<ToolBase> m_ShownTools = new();
    private readonly HashSet<ToolBase> m_OpenTools = new();
    private readonly Dictionary<Control, string> m_ContextMenus = new();
    private readonly Dictionary<PopupMenuTool, ContextMenuStrip> m_Popups = new();
    private UltraToolbarsDockArea m_OwnTopArea;
    private ToolStrip m_RibbonStrip;

    public UltraToolbarsManager()
    {
        Tools = new RootToolsCollection(this);
        Toolbars = new UltraToolbarsCollection(this);
        Ribbon = new Ribbon(this);
        ShortcutFilter.Register(this);
    }

    public UltraToolbarsManager(IContainer container) : this() => container?.Add(this);

    public event ToolClickEventHandler ToolClick;
    public event BeforeToolDropdownEventHandler BeforeToolDropdown;
    public event ToolDropdownEventHandler AfterToolDropdown;
    public event ToolDropdownEventHandler AfterToolCloseup;
    public event ToolEventHandler ToolValueChanged;
    public event BeforeApplicationMenu2010DisplayedEventHandler BeforeApplicationMenu2010Displayed;
    public event EventHandler AfterApplicationMenu2010Displayed;
    public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;
    public event BeforeApplicationMenu2010ClosedEventHandler BeforeApplicationMenu2010Closed;
    public event EventHandler AfterApplicationMenu2010Closed;

    public RootToolsCollection Tools { get; }
    public UltraToolbarsCollection Toolbars { get; }
    public Ribbon Ribbon { get; }
    public ToolbarsEventManager EventManager { get; } = new ToolbarsEventManager();
    public MenuSettings MenuSettings { get; } = new MenuSettings();

    internal List<UltraToolbarsDockArea> DockAreas { get; } = new();

    /// <summary>The form or control the toolbars are shown on.</summary>
    public Control DockWithinContainer
    {
        get => m_Container;
        set
        {
            if (m_Container != null) m_Container.HandleCreated -= ContainerHandleCreated;
            m_Container = value;
            if (m_Container != null) m_Container.HandleCreated += ContainerHandleCreated;
            RequestRebuild();
        }
    }

    public Type DockWithinContainerBaseType { get; set; }
    public int DesignerFlags { get; set; }
    public bool MdiMergeable { get; set; } = true;
    public int ShowFullMenusDelay { get; set; }
    public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
    public bool LockToolbars { get; set; }
    public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
    public bool ShowQuickCustomizeButton { get; set; }
    public bool ShowShortcutsInToolTips { get; set; }
    public bool ShowToolTips { get; set; } = true;
    public ToolbarStyle Style { get; set; }
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public ImageList ImageListSmall { get; set; }
    public ImageList ImageListLarge { get; set; }
    public IUIElementCreationFilter CreationFilter { get; set; }

    /// <summary>False disables every tool of the manager.</summary>
    public bool Enabled
    {
        get => m_Enabled;
        set { if (m_Enabled == value) return; m_Enabled = value; RefreshTool(null); }
    }

    /// <summary>The tool shown active (last clicked).</summary>
    public ToolBase ActiveTool { get; private set; }

    public void BeginInit() => m_Initializing = true;

    public void EndInit()
    {
        m_Initializing = false;
        RequestRebuild();
    }

    /// <summary>Gives the control the popup menu tool with this key as its context menu (null or empty: none).</summary>
    public void SetContextMenuUltra(Control control, string popupMenuKey)
    {
        if (control == null) return;
        if (string.IsNullOrEmpty(popupMenuKey))
        {
            m_ContextMenus.Remove(control);
            control.ContextMenuStrip = null;
            return;
        }
        m_ContextMenus[control] = popupMenuKey;
        var menu = new ContextMenuStrip();
        menu.Items.Add(new ToolStripSeparator());
        menu.Opening += (_, e) =>
        {
            if (!m_ContextMenus.TryGetValue(control, out var key) || Tools.IndexOf(key) < 0 || Tools[key] is not PopupMenuTool tool) { e.Cancel = true; return; }
            if (!RaiseBeforeDropdown(tool, control)) { e.Cancel = true; return; }
            FillMenu(menu.Items, tool);
            e.Cancel = menu.Items.Count == 0;
            if (!e.Cancel) Opened(tool, control);
        };
        menu.Closed += (_, _) => { if (m_ContextMenus.TryGetValue(control, out var key) && Tools.IndexOf(key) >= 0) Closed(Tools[key], control); };
        control.ContextMenuStrip = menu;
    }

    public string GetContextMenuUltra(Control control) => control != null && m_ContextMenus.TryGetValue(control, out var key) ? key : null;

    /// <summary>Every instance of the tool in the toolbars, ribbon and menus.</summary>
    public ToolBase[] InstancesOf(string key)
    {
        var found = new List<ToolBase>();
        foreach (var collection in AllToolCollections())
            found.AddRange(collection.Where(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)));
        return found.ToArray();
    }

    private IEnumerable<ToolsCollectionBase> AllToolCollections()
    {
        foreach (var toolbar in Toolbars) yield return toolbar.Tools;
        foreach (var tab in Ribbon.Tabs)
            foreach (var group in tab.Groups) yield return group.Tools;
        yield return Ribbon.TabItemToolbar.Tools;
        yield return Ribbon.QuickAccessToolbar.Tools;
        yield return Ribbon.ApplicationMenu2010.NavigationMenu.Tools;
        foreach (var popup in Tools.OfType<PopupMenuTool>()) yield return popup.Tools;
    }

    #region events

    /// <summary>The tool was clicked (or a state button changed): raises the tool's and the manager's ToolClick.</summary>
    internal void OnToolClick(ToolBase tool, ListToolItem listToolItem)
    {
        ActiveTool = tool;
        if (!EventManager.AllEventsEnabled) return;
        var e = new ToolClickEventArgs(tool, listToolItem);
        tool.RaiseOwnToolClick(e);
        ToolClick?.Invoke(this, e);
    }

    internal void OnToolValueChanged(ToolBase tool)
    {
        if (EventManager.AllEventsEnabled) ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
    }

    /// <summary>Raises BeforeToolDropdown (tool's own first); false when a handler cancelled.</summary>
    private bool RaiseBeforeDropdown(PopupToolBase tool, Control source)
    {
        if (!EventManager.AllEventsEnabled) return true;
        var e = new BeforeToolDropdownEventArgs(tool, source);
        if (!tool.RaiseOwnBeforeToolDropdown(e)) return false;
        BeforeToolDropdown?.Invoke(this, e);
        return !e.Cancel;
    }

    private void Opened(ToolBase tool, Control source)
    {
        m_OpenTools.Add(tool.RootTool);
        if (EventManager.AllEventsEnabled) AfterToolDropdown?.Invoke(this, new ToolDropdownEventArgs(tool, source));
    }

    private void Closed(ToolBase tool, Control source)
    {
        m_OpenTools.Remove(tool.RootTool);
        if (EventManager.AllEventsEnabled) AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(tool, source));
    }

    #endregion

    #region popups

    internal bool IsOpen(PopupToolBase tool) => m_OpenTools.Contains(tool.RootTool)
        || (Backstage?.IsOpen == true && Backstage.ActiveTool?.RootTool == tool.RootTool);

    internal void DropDown(PopupToolBase tool)
    {
        var item = tool.RootTool.Items.Concat(InstancesOf(tool.Key).SelectMany(t => t.Items))
            .OfType<ToolStripDropDownItem>().FirstOrDefault(i => !i.IsDisposed && i.Owner is { Visible: true } && i.Available);
        if (item != null) { item.ShowDropDown(); return; }
        if (Backstage?.IsOpen == true && Ribbon.ApplicationMenu2010.NavigationMenu.Tools.Exists(tool.Key)) { ShowBackstage(tool); return; }
        if (tool is PopupMenuTool menu) ShowPopup(menu, Cursor.Position, null);
        else if (tool is PopupControlContainerTool container) ShowControlPopup(container, Cursor.Position);
    }

    internal void CloseUp(PopupToolBase tool)
    {
        foreach (var item in tool.RootTool.Items.Concat(InstancesOf(tool.Key).SelectMany(t => t.Items)).OfType<ToolStripDropDownItem>())
            if (!item.IsDisposed && item.DropDown.Visible) item.HideDropDown();
        if (tool is PopupMenuTool menu && m_Popups.TryGetValue((PopupMenuTool)menu.RootTool, out var strip) && strip.Visible) strip.Close();
    }

    /// <summary>Shows the popup menu tool with this key at the mouse position.</summary>
    public void ShowPopup(string popupMenuToolKey, Control owner) => ShowPopup((PopupMenuTool)Tools[popupMenuToolKey], Cursor.Position, owner);

    internal void ShowPopup(PopupMenuTool tool, Point screenPoint, Control owner)
    {
        var root = (PopupMenuTool)tool.RootTool;
        if (!m_Popups.TryGetValue(root, out var strip))
        {
            strip = new ContextMenuStrip();
            strip.Closed += (_, _) => Closed(root, null);
            m_Popups[root] = strip;
        }
        if (!RaiseBeforeDropdown(tool, owner)) return;
        FillMenu(strip.Items, root);
        if (strip.Items.Count == 0) return;
        strip.Show(screenPoint);
        Opened(root, owner);
    }

    private void ShowControlPopup(PopupControlContainerTool tool, Point screenPoint)
    {
        if (!RaiseBeforeDropdown(tool, null) || tool.Control == null) return;
        var drop = new ToolStripDropDown();
        drop.Items.Add(new ToolStripControlHost(tool.Control) { AutoSize = false, Size = tool.Control.Size });
        drop.Closed += (_, _) =>
        {
            Closed(tool, null);
            DisposeItems(drop.Items);
            drop.BeginInvoke((Action)drop.Dispose);
        };
        drop.Show(screenPoint);
        Opened(tool, null);
    }

    /// <summary>Takes a hosted control out of its tool-strip host, so disposing the strip does not dispose it.</summary>
    private static void Release(Control control)
    {
        if (control?.Parent is ToolStrip strip) strip.Controls.Remove(control);
    }

    #endregion

    #region shown strips

    internal void RequestRebuild()
    {
        if (m_Initializing || m_MenuVullen || m_Container == null || m_Container.IsDisposed || m_RebuildPending) return;
        if (!m_Container.IsHandleCreated) return;
        m_RebuildPending = true;
        m_Container.BeginInvoke((Action)Rebuild);
    }

    private void ContainerHandleCreated(object sender, EventArgs e)
    {
        if (m_Initializing) return;
        m_RebuildPending = true;
        m_Container.BeginInvoke((Action)Rebuild);
    }

    /// <summary>Puts the ribbon and toolbars on the container again.</summary>
    private void Rebuild()
    {
        m_RebuildPending = false;
        if (m_Container == null || m_Container.IsDisposed) return;
        m_Container.SuspendLayout();
        try
        {
            foreach (var strip in m_Strips) { strip.Parent?.Controls.Remove(strip); DisposeItems(strip.Items); strip.Dispose(); }
            m_Strips.Clear();
            foreach (var tool in m_ShownTools) tool.Items.Clear();
            m_ShownTools.Clear();
            m_RibbonStrip = null;

            var perArea = new Dictionary<DockedPosition, List<ToolStrip>>();
            if (Ribbon.Visible)
            {
                var strips = new List<ToolStrip> { BuildRibbonMenu() };
                m_RibbonStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(16, 16), Stretch = true };
                strips.Add(m_RibbonStrip);
                FillRibbonStrip();
                perArea[DockedPosition.Top] = strips;
            }
            foreach (var toolbar in Toolbars.Where(t => t.Visible).OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn))
            {
                var strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Text = toolbar.Text;
                strip.Stretch = true;
                AddItems(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar ? ItemPlace.MenuBar : ItemPlace.Toolbar);
                var position = toolbar.DockedPosition == DockedPosition.Floating ? DockedPosition.Top : toolbar.DockedPosition;
                if (position is DockedPosition.Left or DockedPosition.Right) { strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; strip.Dock = DockStyle.Left; }
                if (!perArea.TryGetValue(position, out var list)) perArea[position] = list = new List<ToolStrip>();
                list.Add(strip);
            }

            foreach (var pair in perArea)
            {
                var area = AreaFor(pair.Key);
                var vertical = pair.Key is DockedPosition.Left or DockedPosition.Right;
                // Docked children are laid out last-first, so the first strip is added last.
                for (var i = pair.Value.Count - 1; i >= 0; i--)
                {
                    var strip = pair.Value[i];
                    strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
                    area.Controls.Add(strip);
                    m_Strips.Add(strip);
                }
                area.FitToContent();
            }
            if (perArea.TryGetValue(DockedPosition.Top, out var top) && top.FirstOrDefault() is MenuStrip menu && m_Container is Form form && form.MainMenuStrip == null)
                form.MainMenuStrip = menu;
        }
        finally
        {
            m_Container.ResumeLayout(true);
        }
    }

    /// <summary>The dock area for an edge; one is made for the top when the form has none.</summary>
    private UltraToolbarsDockArea AreaFor(DockedPosition position)
    {
        var area = DockAreas.FirstOrDefault(a => a.DockedPosition == position && !a.IsDisposed && a.Parent != null);
        if (area != null) return area;
        if (position == DockedPosition.Top && m_OwnTopArea != null && !m_OwnTopArea.IsDisposed) return m_OwnTopArea;
        area = new UltraToolbarsDockArea { DockedPosition = position };
        m_Container.Controls.Add(area);
        // Outermost: the last child is docked first.
        m_Container.Controls.SetChildIndex(area, m_Container.Controls.Count - 1);
        if (position == DockedPosition.Top) m_OwnTopArea = area;
        return area;
    }

    private MenuStrip BuildRibbonMenu()
    {
        var menu = new MenuStrip { Stretch = true };
        var appMenu = Ribbon.ApplicationMenu2010;
        if (appMenu.HasNavigationMenu)
        {
            var file = new ToolStripMenuItem(appMenu.Caption ?? Ribbon.Caption ?? "Bestand");
            file.Click += (_, _) => ShowBackstage(null);
            menu.Items.Add(file);
        }
        foreach (var tab in Ribbon.Tabs.Where(t => t.VisibleResolved))
        {
            var tabItem = new ToolStripMenuItem(tab.Caption) { Tag = tab };
            if (tab == Ribbon.SelectedTab) tabItem.Font = new Font(tabItem.Font, FontStyle.Bold);
            var first = true;
            foreach (var group in tab.Groups.Where(g => g.Visible))
            {
                if (!first) tabItem.DropDownItems.Add(new ToolStripSeparator());
                first = false;
                tabItem.DropDownItems.Add(new ToolStripLabel(group.Caption) { Font = new Font(menu.Font, FontStyle.Bold), ForeColor = SystemColors.GrayText });
                AddItems(tabItem.DropDownItems, group.Tools, ItemPlace.Menu);
            }
            tabItem.DropDownOpening += (_, _) => { if (Ribbon.SelectedTab != tab) Ribbon.SelectedTab = tab; };
            tabItem.Click += (_, _) => { if (Ribbon.SelectedTab != tab) Ribbon.SelectedTab = tab; };
            menu.Items.Add(tabItem);
        }
        var right = new List<ToolStripItem>();
        var rightTools = new ToolStrip();
        AddItems(rightTools.Items, Ribbon.TabItemToolbar.Tools, ItemPlace.MenuBar);
        right.AddRange(rightTools.Items.Cast<ToolStripItem>());
        rightTools.Items.Clear();
        rightTools.Dispose();
        for (var i = right.Count - 1; i >= 0; i--)
        {
            right[i].Alignment = ToolStripItemAlignment.Right;
            menu.Items.Add(right[i]);
        }
        return menu;
    }

    /// <summary>Shows the selected ribbon tab's tools (after a tab change).</summary>
    internal void RefreshRibbonTab()
    {
        if (m_RibbonStrip == null || m_RibbonStrip.IsDisposed) { RequestRebuild(); return; }
        FillRibbonStrip();
        foreach (var item in m_Strips.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()))
            if (item.Tag is RibbonTab tab) item.Font = new Font(item.Font, tab == Ribbon.SelectedTab ? FontStyle.Bold : FontStyle.Regular);
    }

    private void FillRibbonStrip()
    {
        m_RibbonStrip.SuspendLayout();
        DisposeItems(m_RibbonStrip.Items);
        var tab = Ribbon.SelectedTab;
        if (tab != null)
        {
            var first = true;
            foreach (var group in tab.Groups.Where(g => g.Visible))
            {
                if (!first) m_RibbonStrip.Items.Add(new ToolStripSeparator());
                first = false;
                AddItems(m_RibbonStrip.Items, group.Tools, ItemPlace.RibbonGroup);
            }
        }
        m_RibbonStrip.ResumeLayout();
    }

    #endregion
}
