// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>A clickable menu item or toolbar button.</summary>
public class ButtonTool : ToolBase
{
    public ButtonTool(string key) : base(key) { }
}

/// <summary>A button that stays pressed: a click toggles <see cref="Checked"/>.</summary>
public class StateButtonTool : ToolBase
{
    private bool m_Checked;

    public StateButtonTool(string key) : base(key) { }

    /// <summary>A state button in an option set: checking it unchecks the others of the same set.</summary>
    public StateButtonTool(string key, string optionSetKey) : base(key) => OptionSetKey = string.IsNullOrEmpty(optionSetKey) ? null : optionSetKey;

    public string OptionSetKey { get; set; }
    public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

    /// <summary>Shared by all instances. Setting it raises the manager's ToolClick, as a click does.</summary>
    public bool Checked
    {
        get => ((StateButtonTool)RootTool).m_Checked;
        set
        {
            if (!SetChecked(value)) return;
            ToolbarsManager?.OnToolClick(this, null);
        }
    }

    /// <summary>Sets <see cref="Checked"/> without raising any event.</summary>
    public void InitializeChecked(bool value) => SetChecked(value);

    private bool SetChecked(bool value)
    {
        var root = (StateButtonTool)RootTool;
        if (root.m_Checked == value) return false;
        root.m_Checked = value;
        if (value && root.OptionSetKey != null && ToolbarsManager != null)
            foreach (var other in ToolbarsManager.Tools.OfType<StateButtonTool>())
                if (other != root && other.OptionSetKey == root.OptionSetKey) other.m_Checked = false;
        ToolbarsManager?.RefreshTool(null);
        return true;
    }
}

public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

/// <summary>Base of the tools that open something (a menu or a control).</summary>
public abstract class PopupToolBase : ToolBase
{
    private BeforeToolDropdownEventHandler m_BeforeToolDropdown;

    protected PopupToolBase(string key) : base(key) { }

    /// <summary>Raised before this tool opens (as well as the manager's BeforeToolDropdown).</summary>
    public event BeforeToolDropdownEventHandler BeforeToolDropdown
    {
        add => ((PopupToolBase)RootTool).m_BeforeToolDropdown += value;
        remove => ((PopupToolBase)RootTool).m_BeforeToolDropdown -= value;
    }

    /// <summary>True while this tool is open.</summary>
    public bool IsOpen => ToolbarsManager?.IsOpen(this) ?? false;

    /// <summary>Opens the tool where it is shown (or at the mouse).</summary>
    public void DropDown() => ToolbarsManager?.DropDown(this);

    /// <summary>Closes the tool if it is open.</summary>
    public void ClosePopup() => ToolbarsManager?.CloseUp(this);

    internal bool RaiseOwnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
    {
        ((PopupToolBase)RootTool).m_BeforeToolDropdown?.Invoke(this, e);
        return !e.Cancel;
    }
}

/// <summary>A menu of tools (submenu, toolbar drop-down, context menu).</summary>
public class PopupMenuTool : PopupToolBase
{
    private readonly ToolsCollection m_Tools;

    public PopupMenuTool(string key) : base(key)
    {
        m_Tools = new ToolsCollection(this);
        Settings = new PopupMenuSettings();
    }

    /// <summary>The tools in the menu (the root's, for an instance).</summary>
    public ToolsCollection Tools => ((PopupMenuTool)RootTool).m_Tools;

    /// <summary>On the root: the instance of this menu that was opened last as a submenu.</summary>
    internal PopupMenuTool GeopendAls { get; set; }

    public PopupMenuSettings Settings { get; }
    public PopupToolBase ActiveContentTool { get; set; }
    public bool AllowTearaway { get; set; }
    public DropDownArrowStyle DropDownArrowStyle { get; set; }

    /// <summary>Shows the menu as a context menu at a screen point.</summary>
    public void ShowPopup(Point screenPoint, Control owner) => ToolbarsManager?.ShowPopup(this, screenPoint, owner);
    public void ShowPopup(Point screenPoint) => ShowPopup(screenPoint, null);
    public void ShowPopup() => ShowPopup(Cursor.Position, null);
}

public enum DropDownArrowStyle { Default, None, Standard, Segmented }

/// <summary>Settings of a popup menu.</summary>
public class PopupMenuSettings : SubObjectBase
{
    public DefaultableBoolean ShowToolTips { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
    public Appearance ToolAppearance { get; set; } = new Appearance();
    public PopupStyle PopupStyle { get; set; }
}

/// <summary>A tool that opens a control (which the program usually sets in BeforeToolDropdown).</summary>
public class PopupControlContainerTool : PopupToolBase
{
    public PopupControlContainerTool(string key) : base(key) { }

    public override bool IsControlContainer => true;

    public event ToolEventHandler ToolValueChanged;

    internal void RaiseToolValueChanged() => ToolValueChanged?.Invoke(this, new ToolEventArgs(this));
}

/// <summary>A control shown in a toolbar or menu.</summary>
public class ControlContainerTool : ToolBase
{
    public ControlContainerTool(string key) : base(key) { }
    public override bool IsControlContainer => true;
}

/// <summary>A text shown in a toolbar or menu.</summary>
public class LabelTool : ToolBase
{
    public LabelTool(string key) : base(key) { }
}

/// <summary>A text box in a toolbar.</summary>
public class TextBoxTool : ToolBase
{
    private string m_Text = string.Empty;

    public TextBoxTool(string key) : base(key) { }

    public virtual string Text
    {
        get => ((TextBoxTool)RootTool).m_Text;
        set
        {
            var root = (TextBoxTool)RootTool;
            if (root.m_Text == (value ?? string.Empty)) return;
            root.m_Text = value ?? string.Empty;
            ToolbarsManager?.RefreshTool(Key);
            RaiseToolValueChanged();
        }
    }

    public event ToolEventHandler ToolValueChanged;

    /// <summary>Raises the tool's own ToolValueChanged, unless the manager's events are switched off.</summary>
    internal void RaiseToolValueChanged()
    {
        if (ToolbarsManager?.EventManager.AllEventsEnabled != false) ((TextBoxTool)RootTool).ToolValueChanged?.Invoke(this, new ToolEventArgs(this));
    }
}

/// <summary>A drop-down list of values in a toolbar (a text box tool with a list).</summary>
public class ComboBoxTool : TextBoxTool
{
    private ValueList m_ValueList = new();
    private int m_SelectedIndex = -1;
    private string m_Text = string.Empty;

    public ComboBoxTool(string key) : base(key) { }

    public ValueList ValueList { get => ((ComboBoxTool)RootTool).m_ValueList; set { ((ComboBoxTool)RootTool).m_ValueList = value ?? new ValueList(); ToolbarsManager?.RefreshTool(Key); } }
    public DropDownStyle DropDownStyle { get; set; }

    public int SelectedIndex
    {
        get => ((ComboBoxTool)RootTool).m_SelectedIndex;
        set
        {
            var root = (ComboBoxTool)RootTool;
            if (value >= root.m_ValueList.ValueListItems.Count) value = -1;
            if (root.m_SelectedIndex == value) return;
            root.m_SelectedIndex = value;
            root.m_Text = value >= 0 ? root.m_ValueList.ValueListItems[value].DisplayText : root.m_Text;
            Changed(root);
        }
    }

    public ValueListItem SelectedItem
    {
        get => SelectedIndex >= 0 ? ValueList.ValueListItems[SelectedIndex] : null;
        set => SelectedIndex = value == null ? -1 : ValueList.ValueListItems.IndexOf(value);
    }

    /// <summary>The chosen item's value, or the typed text when none is chosen.</summary>
    public object Value
    {
        get => SelectedItem != null ? SelectedItem.DataValue : Text;
        set
        {
            var item = ValueList.FindByDataValue(value);
            if (item != null) SelectedItem = item;
            else { SelectedIndex = -1; Text = value?.ToString() ?? string.Empty; }
        }
    }

    public override string Text
    {
        get => ((ComboBoxTool)RootTool).m_Text;
        set
        {
            var root = (ComboBoxTool)RootTool;
            if (root.m_Text == (value ?? string.Empty)) return;
            root.m_Text = value ?? string.Empty;
            var item = root.m_ValueList.FindString(root.m_Text);
            root.m_SelectedIndex = item == null ? -1 : root.m_ValueList.ValueListItems.IndexOf(item);
            Changed(root);
        }
    }

    private void Changed(ComboBoxTool root)
    {
        ToolbarsManager?.RefreshTool(Key);
        RaiseToolValueChanged();
        ToolbarsManager?.OnToolValueChanged(this);
    }
}

/// <summary>A list of items shown as menu entries (e.g. recent files); a click raises ToolClick with the item.</summary>
public class ListTool : ToolBase
{
    private readonly ListToolItemsCollection m_Items;

    public ListTool(string key) : base(key) => m_Items = new ListToolItemsCollection(this);

    public ListToolItemsCollection ListToolItems => ((ListTool)RootTool).m_Items;
    public ListToolItem SelectedItem { get; internal set; }
    public bool DisplayCheckmarks { get; set; }
    public int MaxItemsToDisplay { get; set; }
}

/// <summary>One entry of a <see cref="ListTool"/>.</summary>
public class ListToolItem : KeyedSubObjectBase
{
    public ListToolItem(string key) => Key = key;
    public ListToolItem(string key, string text) : this(key) => Text = text;
    public ListToolItem(string key, string text, bool isFirstInGroup) : this(key, text) => IsFirstInGroup = isFirstInGroup;

    public string Text { get; set; }
    public object Value { get; set; }
    /// <summary>Extra text shown with the entry in a menu (as its tooltip).</summary>
    public string DescriptionOnMenu { get; set; }
    public bool Enabled { get; set; } = true;
    public bool IsFirstInGroup { get; set; }
    public bool Checked { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
    public ListTool ListTool { get; internal set; }
}

public class ListToolItemsCollection : KeyedList<ListToolItem>
{
    private readonly ListTool m_Owner;

    internal ListToolItemsCollection(ListTool owner) : base(i => i.Key) => m_Owner = owner;

    public ListToolItem Add(string key, string text) => Add(new ListToolItem(key, text));
    public ListToolItem Add(string key, string text, bool isFirstInGroup) => Add(new ListToolItem(key, text, isFirstInGroup));

    protected override void Attach(ListToolItem item) => item.ListTool = m_Owner;
    protected override void OnChanged()
    {
        base.OnChanged();
        m_Owner.ToolbarsManager?.RequestRebuild();
    }
}

/// <summary>The list of the MDI parent's open windows; it can tile and cascade them.</summary>
public class MdiWindowListTool : ToolBase
{
    public MdiWindowListTool(string key) : base(key) { }

    public MdiWindowListToolDisplayItems DisplayedItems { get; set; }

    public void TileWindowsHorizontally() => MdiParent()?.LayoutMdi(MdiLayout.TileHorizontal);
    public void TileWindowsVertically() => MdiParent()?.LayoutMdi(MdiLayout.TileVertical);
    public void CascadeWindows() => MdiParent()?.LayoutMdi(MdiLayout.Cascade);
    public void ArrangeIcons() => MdiParent()?.LayoutMdi(MdiLayout.ArrangeIcons);

    private Form MdiParent() => ToolbarsManager?.DockWithinContainer as Form is { IsMdiContainer: true } f ? f : (ToolbarsManager?.DockWithinContainer as Form)?.MdiParent;
}

[Flags]
public enum MdiWindowListToolDisplayItems { None = 0, Windows = 1, Cascade = 2, TileHorizontal = 4, TileVertical = 8, CloseWindows = 16, MinimizeWindows = 32, ArrangeIcons = 64, All = 127 }

/// <summary>A top-level menu entry of a menu bar.</summary>
public class MenuTool : PopupMenuTool
{
    public MenuTool(string key) : base(key) { }
}
