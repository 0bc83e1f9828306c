// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The ribbon of a manager: tabs of groups of tools, contextual tab groups, the application menu
/// and the toolbar beside the tabs. The stand-in shows it as a menu bar (one menu per tab) with
/// the selected tab's tools on a tool strip beneath.
/// </summary>
public class Ribbon : SubObjectBase
{
    private readonly UltraToolbarsManager m_Manager;
    private bool m_Visible;
    private RibbonTab m_SelectedTab;

    internal Ribbon(UltraToolbarsManager manager)
    {
        m_Manager = manager;
        Tabs = new RibbonTabCollection(this);
        ContextualTabGroups = new ContextualTabGroupCollection(this);
        ApplicationMenu2010 = new ApplicationMenu2010(manager);
        TabItemToolbar = new RibbonToolbar(manager);
        QuickAccessToolbar = new RibbonToolbar(manager);
    }

    public UltraToolbarsManager ToolbarsManager => m_Manager;

    public bool Visible { get => m_Visible; set { m_Visible = value; m_Manager.RequestRebuild(); } }
    public string Caption { get; set; }
    public RibbonTabCollection Tabs { get; }
    public ContextualTabGroupCollection ContextualTabGroups { get; }
    public ApplicationMenu2010 ApplicationMenu2010 { get; }
    public RibbonToolbar TabItemToolbar { get; }
    public RibbonToolbar QuickAccessToolbar { get; }
    public ApplicationMenuButtonStyle ApplicationMenuButtonStyle { get; set; }
    public Image ApplicationMenuButtonImage { get; set; }
    public bool IsMinimized { get; set; }
    public bool ShowHelpButton { get; set; }

    /// <summary>The tab whose tools are shown; a hidden tab cannot be selected.</summary>
    public RibbonTab SelectedTab
    {
        get => m_SelectedTab != null && m_SelectedTab.VisibleResolved && Tabs.Contains(m_SelectedTab) ? m_SelectedTab : Tabs.FirstOrDefault(t => t.VisibleResolved);
        set { m_SelectedTab = value; m_Manager.RefreshRibbonTab(); }
    }

    internal void Changed() => m_Manager.RequestRebuild();
}

public enum ApplicationMenuButtonStyle { Default, ApplicationMenu, ApplicationMenu2010 }

/// <summary>A ribbon tab: groups of tools.</summary>
public class RibbonTab : KeyedSubObjectBase
{
    private bool m_Visible = true;
    private string m_Caption;

    public RibbonTab(string key) { Key = key; Groups = new RibbonGroupCollection(this); }
    public RibbonTab(string key, string caption) : this(key) => m_Caption = caption;

    public Ribbon Ribbon { get; internal set; }
    public string Caption { get => m_Caption ?? Key; set { m_Caption = value; Ribbon?.Changed(); } }
    public bool Visible { get => m_Visible; set { if (m_Visible == value) return; m_Visible = value; Ribbon?.Changed(); } }
    public RibbonGroupCollection Groups { get; }

    /// <summary>The contextual group the tab belongs to (null for a normal tab).</summary>
    public ContextualTabGroup ContextualTabGroup { get; set; }

    /// <summary>Shown: visible itself and, for a contextual tab, its group visible too.</summary>
    public bool VisibleResolved => m_Visible && (ContextualTabGroup == null || ContextualTabGroup.Visible);
}

public class RibbonTabCollection : KeyedList<RibbonTab>
{
    private readonly Ribbon m_Ribbon;

    internal RibbonTabCollection(Ribbon ribbon) : base(t => t.Key) => m_Ribbon = ribbon;

    public RibbonTab Add(string key) => Add(new RibbonTab(key));
    public RibbonTab Add(string key, string caption) => Add(new RibbonTab(key, caption));
    public void AddRange(RibbonTab[] tabs) => base.AddRange(tabs);

    protected override void Attach(RibbonTab item) => item.Ribbon = m_Ribbon;
    protected override void OnChanged() { base.OnChanged(); m_Ribbon.Changed(); }
}

/// <summary>A group of tools on a ribbon tab.</summary>
public class RibbonGroup : KeyedSubObjectBase, IToolsOwner
{
    private bool m_Visible = true;
    private string m_Caption;

    public RibbonGroup(string key) { Key = key; Tools = new ToolsCollection(this); }
    public RibbonGroup(string key, string caption) : this(key) => m_Caption = caption;

    public RibbonTab Tab { get; internal set; }
    public UltraToolbarsManager ToolbarsManager => Tab?.Ribbon?.ToolbarsManager;
    public string Caption { get => m_Caption ?? Key; set { m_Caption = value; Tab?.Ribbon?.Changed(); } }
    public bool Visible { get => m_Visible; set { if (m_Visible == value) return; m_Visible = value; Tab?.Ribbon?.Changed(); } }
    public ToolsCollection Tools { get; }
    public RibbonGroupSettings Settings { get; } = new RibbonGroupSettings();
}

public class RibbonGroupSettings : SubObjectBase
{
    public Appearance Appearance { get; set; } = new Appearance();
    public DefaultableBoolean ShowCaption { get; set; }
}

public class RibbonGroupCollection : KeyedList<RibbonGroup>
{
    private readonly RibbonTab m_Tab;

    internal RibbonGroupCollection(RibbonTab tab) : base(g => g.Key) => m_Tab = tab;

    public RibbonGroup Add(string key) => Add(new RibbonGroup(key));
    public RibbonGroup Add(string key, string caption) => Add(new RibbonGroup(key, caption));
    public void AddRange(RibbonGroup[] groups) => base.AddRange(groups);

    protected override void Attach(RibbonGroup item) => item.Tab = m_Tab;
    protected override void OnChanged() { base.OnChanged(); m_Tab.Ribbon?.Changed(); }
}

/// <summary>Tabs that are shown only in a certain situation (when the group is visible).</summary>
public class ContextualTabGroup : KeyedSubObjectBase
{
    private bool m_Visible;

    public ContextualTabGroup(string key) => Key = key;
    public ContextualTabGroup(string key, string caption) : this(key) => Caption = caption;

    public Ribbon Ribbon { get; internal set; }
    public string Caption { get; set; }
    public bool Visible { get => m_Visible; set { if (m_Visible == value) return; m_Visible = value; Ribbon?.Changed(); } }
    public Color BaseColor { get; set; }

    /// <summary>The ribbon's tabs that belong to this group.</summary>
    public KeyedList<RibbonTab> Tabs
    {
        get
        {
            var tabs = new KeyedList<RibbonTab>(t => t.Key);
            if (Ribbon != null) tabs.AddRange(Ribbon.Tabs.Where(t => t.ContextualTabGroup == this));
            return tabs;
        }
    }
}

public class ContextualTabGroupCollection : KeyedList<ContextualTabGroup>
{
    private readonly Ribbon m_Ribbon;

    internal ContextualTabGroupCollection(Ribbon ribbon) : base(g => g.Key) => m_Ribbon = ribbon;

    public ContextualTabGroup Add(string key) => Add(new ContextualTabGroup(key));
    public void AddRange(ContextualTabGroup[] groups) => base.AddRange(groups);

    protected override void Attach(ContextualTabGroup item) => item.Ribbon = m_Ribbon;
    protected override void OnChanged() { base.OnChanged(); m_Ribbon.Changed(); }
}

/// <summary>A row of tools belonging to the ribbon (beside the tabs, or the quick access toolbar).</summary>
public class RibbonToolbar : SubObjectBase, IToolsOwner
{
    internal RibbonToolbar(UltraToolbarsManager manager) { ToolbarsManager = manager; Tools = new ToolsCollection(this); }

    public UltraToolbarsManager ToolbarsManager { get; }
    public ToolsCollection Tools { get; }
    public bool Visible { get; set; } = true;
}

/// <summary>
/// The application menu (backstage): navigation entries on the left; a chosen entry shows its
/// content (a control, or the tools of a popup menu) beside it. The stand-in shows it as a page
/// over the whole form.
/// </summary>
public class ApplicationMenu2010 : SubObjectBase, IToolsOwner
{
    internal ApplicationMenu2010(UltraToolbarsManager manager)
    {
        ToolbarsManager = manager;
        NavigationMenu = new ApplicationMenu2010Navigation(manager);
    }

    public UltraToolbarsManager ToolbarsManager { get; }
    public ApplicationMenu2010Navigation NavigationMenu { get; }
    public bool HasNavigationMenu => NavigationMenu.Tools.Count > 0;
    public ApplicationMenu2010ContentArea ContentArea { get; } = new ApplicationMenu2010ContentArea();
    public string Caption { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();

    public bool IsOpen => ToolbarsManager.Backstage?.IsOpen ?? false;

    /// <summary>Opens the menu on its current (or first) entry.</summary>
    public void DropDown() => ToolbarsManager.ShowBackstage(null);

    /// <summary>Opens the menu on the given entry.</summary>
    public void DropDown(PopupToolBase tool) => ToolbarsManager.ShowBackstage(tool);

    public void CloseUp() => ToolbarsManager.CloseBackstage();
}

/// <summary>The entries of the application menu.</summary>
public class ApplicationMenu2010Navigation : SubObjectBase, IToolsOwner
{
    private PopupToolBase m_ActiveContentTool;

    internal ApplicationMenu2010Navigation(UltraToolbarsManager manager) { ToolbarsManager = manager; Tools = new ToolsCollection(this); }

    public UltraToolbarsManager ToolbarsManager { get; }
    public ToolsCollection Tools { get; }

    /// <summary>The entry whose content is shown.</summary>
    public PopupToolBase ActiveContentTool
    {
        get => m_ActiveContentTool;
        set { m_ActiveContentTool = value; if (value != null && ToolbarsManager.Backstage?.IsOpen == true) ToolbarsManager.ShowBackstageContent(value); }
    }

    internal void SetActiveContentTool(PopupToolBase tool) => m_ActiveContentTool = tool;
}

public class ApplicationMenu2010ContentArea : SubObjectBase
{
    public int SpaceBetweenColumns { get; set; } = 10;
}
