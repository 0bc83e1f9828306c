// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

public class ToolEventArgs : EventArgs
{
    public ToolEventArgs(ToolBase tool) => Tool = tool;
    public ToolBase Tool { get; }
}

public delegate void ToolEventHandler(object sender, ToolEventArgs e);

/// <summary>A tool was clicked; for a list tool also the entry that was clicked.</summary>
public class ToolClickEventArgs : ToolEventArgs
{
    public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) => ListToolItem = listToolItem;
    public ListToolItem ListToolItem { get; }
}

public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

/// <summary>A tool is about to open; setting Cancel keeps it closed.</summary>
public class BeforeToolDropdownEventArgs : CancelEventArgs
{
    public BeforeToolDropdownEventArgs(ToolBase tool, Control sourceControl) { Tool = tool; SourceControl = sourceControl; }
    public ToolBase Tool { get; }
    /// <summary>The control a context menu is opened for (null otherwise).</summary>
    public Control SourceControl { get; }
}

public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

/// <summary>A tool opened or closed.</summary>
public class ToolDropdownEventArgs : ToolEventArgs
{
    public ToolDropdownEventArgs(ToolBase tool, Control sourceControl) : base(tool) => SourceControl = sourceControl;
    public Control SourceControl { get; }
}

public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

/// <summary>The application menu is about to close.</summary>
public class BeforeApplicationMenu2010ClosedEventArgs : CancelEventArgs
{
    public BeforeApplicationMenu2010ClosedEventArgs(ApplicationMenu2010 applicationMenu) => ApplicationMenu = applicationMenu;
    public ApplicationMenu2010 ApplicationMenu { get; }
}

public delegate void BeforeApplicationMenu2010ClosedEventHandler(object sender, BeforeApplicationMenu2010ClosedEventArgs e);

/// <summary>The application menu is about to be shown.</summary>
public class BeforeApplicationMenu2010DisplayedEventArgs : CancelEventArgs
{
    public BeforeApplicationMenu2010DisplayedEventArgs(ApplicationMenu2010 applicationMenu) => ApplicationMenu = applicationMenu;
    public ApplicationMenu2010 ApplicationMenu { get; }
}

public delegate void BeforeApplicationMenu2010DisplayedEventHandler(object sender, BeforeApplicationMenu2010DisplayedEventArgs e);

/// <summary>The list of a toolbar (with its quick access toolbar items) is about to drop down for a tool.</summary>
public class BeforeToolbarListDropdownEventArgs : CancelEventArgs
{
    public BeforeToolbarListDropdownEventArgs(ToolBase tool) => Tool = tool;
    public ToolBase Tool { get; }
    public bool ShowCustomizeQuickAccessToolbarMenuItem { get; set; } = true;
    public bool ShowQuickAccessToolbarAddRemoveMenuItem { get; set; } = true;
}

public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

/// <summary>Lets a program switch the manager's events off for a while.</summary>
public class ToolbarsEventManager
{
    /// <summary>False: the manager raises no events.</summary>
    public bool AllEventsEnabled { get; set; } = true;
}
