// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>A toolbar (or the menu bar) of a manager: a row of tool instances docked at an edge.</summary>
public class UltraToolbar : KeyedSubObjectBase, IToolsOwner
{
    private bool m_Visible = true;
    private string m_Text;
    private DockedPosition m_DockedPosition = DockedPosition.Top;

    public UltraToolbar(string key)
    {
        Key = key;
        Tools = new ToolsCollection(this);
    }

    public UltraToolbarsManager ToolbarsManager { get; internal set; }

    /// <summary>
    /// In the library, Tools also holds tools merged in from an MDI child's toolbars, and
    /// NonInheritedTools leaves those out. This stub does no merging, so both properties return the
    /// same list.
    /// </summary>
    public ToolsCollection Tools { get; }
    /// <summary>The toolbar's own tools (the same list as <see cref="Tools"/>).</summary>
    public ToolsCollection NonInheritedTools => Tools;

    public string Text { get => m_Text ?? Key; set { m_Text = value; ToolbarsManager?.RequestRebuild(); } }
    public bool Visible { get => m_Visible; set { m_Visible = value; ToolbarsManager?.RequestRebuild(); } }
    public bool IsMainMenuBar { get; set; }
    public DockedPosition DockedPosition { get => m_DockedPosition; set { m_DockedPosition = value; ToolbarsManager?.RequestRebuild(); } }
    public int DockedRow { get; set; }
    public int DockedColumn { get; set; }
    public Point FloatingLocation { get; set; }
    public Size FloatingSize { get; set; }
    public bool ShowInToolbarList { get; set; } = true;
    public ToolbarSettings Settings { get; } = new ToolbarSettings();
}

public class ToolbarSettings : SubObjectBase
{
    public DefaultableBoolean AllowHiding { get; set; }
    public DefaultableBoolean AllowCustomize { get; set; }
    public DefaultableBoolean AllowDockTop { get; set; }
    public DefaultableBoolean AllowFloating { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
}

public class UltraToolbarsCollection : KeyedList<UltraToolbar>
{
    private readonly UltraToolbarsManager m_Manager;

    internal UltraToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key) => m_Manager = manager;

    public void AddRange(UltraToolbar[] toolbars) => base.AddRange(toolbars);
    public UltraToolbar AddToolbar(string key) => Add(new UltraToolbar(key));

    protected override void Attach(UltraToolbar item) => item.ToolbarsManager = m_Manager;
    protected override void OnChanged() { base.OnChanged(); m_Manager.RequestRebuild(); }
}

/// <summary>
/// The strip along one edge of the form where the manager puts the toolbars docked at that edge.
/// </summary>
[ToolboxItem(false)]
public class UltraToolbarsDockArea : Panel
{
    private DockedPosition m_DockedPosition;
    private UltraToolbarsManager m_Manager;

    public UltraToolbarsDockArea() => DockedPosition = DockedPosition.Top;

    /// <summary>An area without strips takes no room, as the library's does.</summary>
    protected override Size DefaultSize => Size.Empty;

    public DockedPosition DockedPosition
    {
        get => m_DockedPosition;
        set
        {
            m_DockedPosition = value;
            Dock = value switch
            {
                DockedPosition.Bottom => DockStyle.Bottom,
                DockedPosition.Left => DockStyle.Left,
                DockedPosition.Right => DockStyle.Right,
                _ => DockStyle.Top
            };
        }
    }

    public UltraToolbarsManager ToolbarsManager
    {
        get => m_Manager;
        set
        {
            m_Manager?.DockAreas.Remove(this);
            m_Manager = value;
            if (value != null && !value.DockAreas.Contains(this)) value.DockAreas.Add(this);
            value?.RequestRebuild();
        }
    }

    /// <summary>Fits the area to the strips the manager put in it.</summary>
    internal void FitToContent()
    {
        var visible = Controls.Cast<Control>().Where(c => c.Visible).ToList();
        if (m_DockedPosition is DockedPosition.Left or DockedPosition.Right)
            Width = visible.Sum(c => c.Width);
        else
            Height = visible.Sum(c => c.Height);
    }
}

public enum DockedPosition { Top, Bottom, Left, Right, Floating }
public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, Office2013, Windows7, WindowsVista }
[Flags]
public enum RuntimeCustomizationOptions { None = 0, AllowCustomizeDialog = 1, AllowAltClickToolDragging = 2, AllowToolbarsListMenu = 4, AllowImageEditing = 8, AllowAll = 15 }
public enum PopupStyle { Default, Menu, Toolbar }
public enum MenuAnimationStyle { Default, None, Random, Unfold, Slide, Fade }

/// <summary>Menu settings of a manager.</summary>
public class MenuSettings : SubObjectBase
{
    public PopupStyle PopupStyle { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
    public Appearance ToolAppearance { get; set; } = new Appearance();
    public MenuAnimationStyle MenuAnimationStyle { get; set; }
}
