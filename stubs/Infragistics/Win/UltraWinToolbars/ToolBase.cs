// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>
/// A tool (menu item, button, popup...). The tool in the manager's <see cref="UltraToolbarsManager.Tools"/>
/// is the root; toolbars, menus and ribbon groups hold instances with the same key. Instances
/// share the root's <see cref="SharedProps"/> and state; each has its own <see cref="InstanceProps"/>.
/// </summary>
public abstract class ToolBase : KeyedSubObjectBase
{
    private readonly SharedProps m_Shared;
    private ToolClickEventHandler m_ToolClick;

    protected ToolBase(string key)
    {
        base.Key = key;
        m_Shared = new SharedProps(this);
        InstanceProps = new InstanceProps(this);
    }

    public override string Key { get => base.Key; set => base.Key = value; }

    /// <summary>The manager this tool belongs to (directly as root, or through its owner).</summary>
    public UltraToolbarsManager ToolbarsManager => RootManager ?? OwnerCollection?.Manager;

    internal UltraToolbarsManager RootManager { get; set; }
    internal ToolsCollectionBase OwnerCollection { get; set; }

    /// <summary>True for the tool held by the manager's root collection.</summary>
    public bool IsRootTool => RootManager != null;

    /// <summary>The root tool with this key (the tool itself when it is the root or has none).</summary>
    public ToolBase RootTool
    {
        get
        {
            if (IsRootTool) return this;
            var manager = ToolbarsManager;
            if (manager != null)
            {
                var index = manager.Tools.IndexOf(Key);
                if (index >= 0) return manager.Tools[index];
            }
            return this;
        }
    }

    /// <summary>
    /// The menu tool holding this instance (null when a toolbar, ribbon group or the manager holds
    /// it). A submenu shows its root's tools; they belong to the instance it was opened from, so a
    /// chosen tool's owners lead up to the menu that holds that instance.
    /// </summary>
    public ToolBase Owner => OwnerCollection?.Owner is PopupMenuTool { GeopendAls: { } menu } ? menu : OwnerCollection?.Owner as ToolBase;

    /// <summary>The toolbar holding this instance, if any.</summary>
    public UltraToolbar OwnerToolbar => OwnerCollection?.Owner as UltraToolbar;

    public bool OwnerIsMenu => Owner is PopupMenuTool;
    public bool OwnerIsToolbar => OwnerToolbar != null;

    public SharedProps SharedProps => RootTool.m_Shared;
    [EditorBrowsable(EditorBrowsableState.Never)]
    public SharedProps SharedPropsInternal => m_Shared;
    public InstanceProps InstanceProps { get; }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public InstanceProps InstancePropsInternal => InstanceProps;

    public new object Tag { get => SharedProps.Tag; set => SharedProps.Tag = value; }

    public string CaptionResolved => InstanceProps.Caption ?? SharedProps.Caption ?? Key;
    public string CustomizerCaptionResolved => SharedProps.CustomizerCaption ?? CaptionResolved;

    public bool EnabledResolved => SharedProps.Enabled && InstanceProps.Enabled.Is(true) && (ToolbarsManager?.Enabled ?? true);
    public bool VisibleResolved => SharedProps.Visible && InstanceProps.Visible.Is(true);

    /// <summary>Screen bounds of where the tool is shown now (empty when not shown).</summary>
    public Rectangle Bounds
    {
        get
        {
            foreach (var item in Items)
                if (item.Visible && item.Owner != null && item.Owner.IsHandleCreated && item.Owner.Visible)
                    return item.Owner.RectangleToScreen(item.Bounds);
            return Rectangle.Empty;
        }
    }

    private Control m_Control;

    /// <summary>A control the tool shows (a container tool's drop-down, an application menu entry's content).</summary>
    public Control Control
    {
        get => RootTool.m_Control;
        set { RootTool.m_Control = value; ToolbarsManager?.RefreshTool(Key); }
    }

    public bool IsActiveTool { get; set; }
    public virtual bool CanActivate => EnabledResolved && VisibleResolved;
    public virtual bool IsControlContainer => false;

    /// <summary>Raised when this tool is clicked (as well as the manager's ToolClick).</summary>
    public event ToolClickEventHandler ToolClick
    {
        add { var root = RootTool; root.m_ToolClick += value; }
        remove { var root = RootTool; root.m_ToolClick -= value; }
    }

    /// <summary>Where the manager shows this instance now; updated when the props change.</summary>
    internal List<ToolStripItem> Items { get; } = new();

    /// <summary>A new instance of this tool (same type and key) for a toolbar, menu or group.</summary>
    public virtual ToolBase CreateInstance()
    {
        return (ToolBase)Activator.CreateInstance(GetType(), Key);
    }

    internal void RaiseOwnToolClick(ToolClickEventArgs e) => RootTool.m_ToolClick?.Invoke(this, e);

    /// <summary>Shared or instance props changed: the manager redraws where the tool is shown.</summary>
    internal void OnPropsChanged() => ToolbarsManager?.RefreshTool(Key);

    public override string ToString() => Key;
}

/// <summary>Small and large appearance of a tool.</summary>
public class AppearancesHolder : SubObjectBase
{
    private readonly Action m_Changed;
    private Appearance m_Appearance;

    internal AppearancesHolder(Action changed) => m_Changed = changed;

    public Appearance Appearance
    {
        get => m_Appearance ??= new Appearance();
        set { m_Appearance = value; m_Changed?.Invoke(); }
    }

    internal Image Image => m_Appearance?.GetImage();
}

/// <summary>Settings of a tool: shared by all its instances, or of one instance.</summary>
public abstract class ToolPropsBase : SubObjectBase
{
    private protected readonly ToolBase m_Tool;
    private string m_Caption;
    private ToolDisplayStyle m_DisplayStyle;

    private protected ToolPropsBase(ToolBase tool)
    {
        m_Tool = tool;
        AppearancesSmall = new AppearancesHolder(Changed);
        AppearancesLarge = new AppearancesHolder(Changed);
    }

    public AppearancesHolder AppearancesSmall { get; }
    public AppearancesHolder AppearancesLarge { get; }
    public Appearance AppearanceSmall => AppearancesSmall.Appearance;

    public string Caption { get => m_Caption; set { m_Caption = value; Changed(); } }
    public ToolDisplayStyle DisplayStyle { get => m_DisplayStyle; set { m_DisplayStyle = value; Changed(); } }

    private protected void Changed()
    {
        NotifyPropChange();
        m_Tool.OnPropsChanged();
    }
}

/// <summary>Settings shared by a tool and all its instances.</summary>
public class SharedProps : ToolPropsBase
{
    private bool m_Enabled = true, m_Visible = true;
    private Shortcut m_Shortcut;
    private string m_ToolTipText;

    internal SharedProps(ToolBase tool) : base(tool) { }

    public bool Enabled { get => m_Enabled; set { if (m_Enabled == value) return; m_Enabled = value; Changed(); } }
    public bool Visible { get => m_Visible; set { if (m_Visible == value) return; m_Visible = value; Changed(); } }
    public Shortcut Shortcut { get => m_Shortcut; set { m_Shortcut = value; Changed(); } }
    public string ToolTipText { get => m_ToolTipText; set { m_ToolTipText = value; Changed(); } }
    public string ToolTipTextFormatted { get => m_ToolTipText; set => ToolTipText = value; }
    public string ToolTipTitle { get; set; }
    public bool ShowInCustomizer { get; set; } = true;
    public string Category { get; set; }
    public string CustomizerCaption { get; set; }
    public string StatusText { get; set; }
    public int Width { get; set; }
    public int MergeOrder { get; set; }

    /// <summary>All instances of the tool in toolbars, menus and groups of its manager.</summary>
    public ToolBase[] ToolInstances => m_Tool.ToolbarsManager?.InstancesOf(m_Tool.Key) ?? Array.Empty<ToolBase>();
}

/// <summary>Settings of one instance of a tool.</summary>
public class InstanceProps : ToolPropsBase
{
    private bool m_IsFirstInGroup;
    private DefaultableBoolean m_Visible, m_Enabled;

    internal InstanceProps(ToolBase tool) : base(tool) { }

    /// <summary>A separator is drawn before this instance.</summary>
    public bool IsFirstInGroup { get => m_IsFirstInGroup; set { m_IsFirstInGroup = value; Changed(); } }
    public DefaultableBoolean Visible { get => m_Visible; set { m_Visible = value; Changed(); } }
    public DefaultableBoolean Enabled { get => m_Enabled; set { m_Enabled = value; Changed(); } }
    public RibbonToolSize PreferredSizeOnRibbon { get; set; }
    public RibbonToolSize MinimumSizeOnRibbon { get; set; }
    public int Width { get; set; }
}

public enum ToolDisplayStyle { DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText }
public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
