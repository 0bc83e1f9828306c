// Stand-in for Infragistics (Infragistics.Win.UltraWinDock): written from the program's callers, not the vendor's code.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock;

/// <summary>A pane of a dock manager.</summary>
public abstract class DockablePaneBase : KeyedSubObjectBase
{
    private string m_Text;

    protected DockablePaneBase(Guid id) => Id = id == Guid.Empty ? Guid.NewGuid() : id;

    public Guid Id { get; }
    public string Text { get => m_Text ?? Key; set { m_Text = value; Manager?.PaneChanged(this); } }
    public Size Size { get; set; }

    /// <summary>The area the pane is in.</summary>
    public DockAreaPane DockAreaPane { get; internal set; }

    public UltraDockManager Manager => DockAreaPane?.Manager;
    public DockedState DockedState => DockAreaPane?.DockedState ?? DockedState.Docked;
}

/// <summary>A pane showing one control of the form, docked at an edge or floating.</summary>
public class DockableControlPane : DockablePaneBase
{
    private bool m_Closed, m_Pinned = true;
    private Control m_Control;

    public DockableControlPane() : base(Guid.Empty) { }

    public DockableControlPane(string key, string text) : base(Guid.Empty)
    {
        Key = key;
        Text = text;
    }

    /// <summary>The designer's form: pane id, parent area id and places in docked/floating layouts.</summary>
    public DockableControlPane(Guid id, Guid dockedParentId, int dockedIndex, Guid floatingParentId, int floatingIndex) : base(id) { }

    public Control Control { get => m_Control; set { m_Control = value; Manager?.PaneChanged(this); } }
    public Rectangle OriginalControlBounds { get; set; }
    public PaneSettings Settings { get; } = new PaneSettings();

    /// <summary>True when the pane is hidden (closed by the user or the program).</summary>
    public bool Closed { get => m_Closed; set { if (m_Closed == value) return; m_Closed = value; Manager?.PaneChanged(this); } }

    /// <summary>False when the pane is collapsed to a tab at the edge (auto-hide).</summary>
    public bool Pinned => m_Pinned;

    public bool IsVisible => !m_Closed && (Manager?.HostControl?.Visible ?? false);
    public bool IsActive => Manager?.ActivePane == this;

    public void Show() => Closed = false;

    /// <summary>Hides the pane and raises the manager's PaneHidden.</summary>
    public void Close()
    {
        if (m_Closed) return;
        Closed = true;
        Manager?.OnPaneHidden(this);
    }

    public void Unpin() { if (!m_Pinned) return; m_Pinned = false; Manager?.PaneChanged(this); }
    public void Pin() { if (m_Pinned) return; m_Pinned = true; Manager?.PaneChanged(this); }

    /// <summary>Shows the pane and puts the focus in its control.</summary>
    public void Activate()
    {
        Show();
        Manager?.ActivatePane(this);
    }

    /// <summary>
    /// True when the pane is shown as an MDI child tab of the host form. This stand-in shows panes
    /// only docked at an edge or floating (the program sets CanDisplayAsMdiChild to False), so never.
    /// </summary>
    public bool IsMdiChild => false;

    /// <summary>
    /// Moves the pane between the docked and the floating state: into another area of the other
    /// state, or a new one (floating, or docked at the left edge).
    /// </summary>
    public void ToggleDockState()
    {
        var area = DockAreaPane;
        var manager = area?.OwnerManager;
        if (manager == null) return;
        bool naarZwevend = area.DockedState == DockedState.Docked;
        var doel = manager.DockAreas.FirstOrDefault(a => a != area && (a.DockedState == DockedState.Floating) == naarZwevend)
                   ?? new DockAreaPane(naarZwevend ? DockedLocation.Floating : DockedLocation.DockedLeft);
        area.Panes.Remove(this);
        if (doel.OwnerManager == null) manager.DockAreas.Add(doel);
        doel.Panes.Add(this);
    }

    internal void SetPinned(bool pinned) => m_Pinned = pinned;
    internal void SetClosed(bool closed) => m_Closed = closed;
}

public class PaneSettings : SubObjectBase
{
    public Appearance Appearance { get; set; } = new Appearance();
    public DefaultableBoolean CanDisplayAsMdiChild { get; set; }
    public DefaultableBoolean AllowClose { get; set; }
    public DefaultableBoolean AllowPin { get; set; }
    public DefaultableBoolean AllowFloating { get; set; }
    public DefaultableBoolean ShowCaption { get; set; }
}

/// <summary>An area of panes: docked at one edge of the host, or a floating window.</summary>
public class DockAreaPane : DockablePaneBase
{
    private DockedLocation m_Location;

    public DockAreaPane(DockedLocation location) : this(location, Guid.Empty) { }

    public DockAreaPane(DockedLocation location, Guid id) : base(id)
    {
        m_Location = location;
        Panes = new DockablePanesCollection(this);
        Key = Id.ToString();
    }

    public UltraDockManager OwnerManager { get; internal set; }
    internal new UltraDockManager Manager => OwnerManager;

    public DockablePanesCollection Panes { get; }
    public DockedLocation DockedLocation { get => m_Location; set { m_Location = value; OwnerManager?.RequestBuild(); } }
    public DockedState DockedState => m_Location == DockedLocation.Floating ? DockedState.Floating : DockedState.Docked;
    public ChildPaneStyle ChildPaneStyle { get; set; }
    public Guid DockedBefore { get; set; }
    public Point FloatingLocation { get; set; }
}

public class DockablePanesCollection : KeyedList<DockablePaneBase>
{
    private readonly DockAreaPane m_Area;

    internal DockablePanesCollection(DockAreaPane area) : base(p => p.Key) => m_Area = area;

    public void AddRange(DockablePaneBase[] panes) => base.AddRange(panes);

    protected override void Attach(DockablePaneBase item) => item.DockAreaPane = m_Area;
    protected override void Detach(DockablePaneBase item) { if (item.DockAreaPane == m_Area) item.DockAreaPane = null; }
    protected override void OnChanged() { base.OnChanged(); m_Area.OwnerManager?.RequestBuild(); }
}

public class DockAreasCollection : KeyedList<DockAreaPane>
{
    private readonly UltraDockManager m_Manager;

    internal DockAreasCollection(UltraDockManager manager) : base(a => a.Key) => m_Manager = manager;

    public void AddRange(DockAreaPane[] areas) => base.AddRange(areas);

    protected override void Attach(DockAreaPane item) => item.OwnerManager = m_Manager;
    protected override void Detach(DockAreaPane item) { if (item.OwnerManager == m_Manager) item.OwnerManager = null; }
    protected override void OnChanged() { base.OnChanged(); m_Manager.RequestBuild(); }
}

/// <summary>All control panes of a manager, found by key.</summary>
public class DockableControlPanesCollection : KeyedList<DockableControlPane>
{
    internal DockableControlPanesCollection(IEnumerable<DockableControlPane> panes) : base(p => p.Key) => base.AddRange(panes);
}

public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
public enum DockedState { Docked, Floating }
public enum ChildPaneStyle { Default, HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
public enum AnimationSpeed { StandardSpeed, StandardSpeedPlus5, Fast, UltraFastAnimation }
public enum DragWindowStyle { Default, Standard, LayeredWindow, LayeredWindowWithIndicators, Outline, TabGroup }

public class ControlPaneEventArgs : EventArgs
{
    public ControlPaneEventArgs(DockableControlPane pane) => Pane = pane;
    public DockableControlPane Pane { get; }
}

public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);

public class PaneHiddenEventArgs : EventArgs
{
    public PaneHiddenEventArgs(DockableControlPane pane) => Pane = pane;
    public DockableControlPane Pane { get; }
}

public delegate void PaneHiddenEventHandler(object sender, PaneHiddenEventArgs e);
