// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>How the manager turns tools into tool-strip items and keeps them up to date.</summary>
public partial class UltraToolbarsManager
{
    private enum ItemPlace { Menu, MenuBar, Toolbar, RibbonGroup }

    /// <summary>Fills a menu with the tools of a popup menu tool (rebuilt each time it opens).</summary>
    private void FillMenu(ToolStripItemCollection items, PopupMenuTool tool)
    {
        DisposeItems(items);
        AddItems(items, tool.Tools, ItemPlace.Menu);
    }

    private void AddItems(ToolStripItemCollection items, IEnumerable<ToolBase> tools, ItemPlace place)
    {
        foreach (var tool in tools.ToList())
        {
            if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
            {
                var separator = new ToolStripSeparator { Tag = tool };
                items.Add(separator);
                Track(tool, separator);
            }
            foreach (var item in CreateItems(tool, place))
            {
                items.Add(item);
                Track(tool, item);
                UpdateItem(item, tool);
            }
        }
    }

    private void Track(ToolBase tool, ToolStripItem item)
    {
        tool.Items.Add(item);
        m_ShownTools.Add(tool);
    }

    private IEnumerable<ToolStripItem> CreateItems(ToolBase tool, ItemPlace place)
    {
        var inMenu = place is ItemPlace.Menu or ItemPlace.MenuBar;
        switch (tool)
        {
            case PopupMenuTool popup:
            {
                ToolStripDropDownItem item = inMenu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
                item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDown.Opening += (_, e) =>
                {
                    // Tools the handlers add (such as the account menu's connections) are shown by
                    // the filling below; rebuilding the strips would close this menu.
                    m_MenuVullen = true;
                    try { if (!RaiseBeforeDropdown(popup, null)) { e.Cancel = true; return; } }
                    finally { m_MenuVullen = false; }
                    FillMenu(item.DropDownItems, (PopupMenuTool)popup.RootTool);
                    ((PopupMenuTool)popup.RootTool).GeopendAls = popup;
                    if (item.DropDownItems.Count == 0) e.Cancel = true;
                };
                item.DropDownOpened += (_, _) => Opened(popup, null);
                item.DropDownClosed += (_, _) => Closed(popup, null);
                yield return item;
                break;
            }
            case PopupControlContainerTool container:
            {
                ToolStripDropDownItem item = inMenu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
                item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDown.Opening += (_, e) =>
                {
                    if (!RaiseBeforeDropdown(container, null) || container.Control == null) { e.Cancel = true; return; }
                    DisposeItems(item.DropDownItems);
                    var control = container.Control;
                    Release(control);
                    control.Dock = DockStyle.None;
                    item.DropDownItems.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
                };
                item.DropDownOpened += (_, _) => Opened(container, null);
                item.DropDownClosed += (_, _) => Closed(container, null);
                yield return item;
                break;
            }
            case StateButtonTool state:
            {
                ToolStripItem item = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (_, _) => ClickState(state);
                yield return item;
                break;
            }
            case ComboBoxTool combo:
            {
                var item = new ToolStripComboBox { DropDownStyle = combo.DropDownStyle == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                item.SelectedIndexChanged += (_, _) => { if (item.Tag == null) combo.SelectedIndex = item.SelectedIndex; };
                item.TextUpdate += (_, _) => { if (item.Tag == null) combo.Text = item.Text; };
                yield return item;
                break;
            }
            case TextBoxTool textBox:
            {
                var item = new ToolStripTextBox();
                item.TextChanged += (_, _) => { if (item.Tag == null) textBox.Text = item.Text; };
                yield return item;
                break;
            }
            case LabelTool:
                yield return new ToolStripLabel();
                break;
            case ControlContainerTool host when host.Control != null:
                Release(host.Control);
                yield return new ToolStripControlHost(host.Control);
                break;
            case ListTool list:
                if (inMenu)
                {
                    foreach (var entry in list.ListToolItems.ToList())
                    {
                        var item = new ToolStripMenuItem(entry.Text ?? entry.Key)
                        {
                            Tag = entry, Checked = list.DisplayCheckmarks && entry.Checked, Enabled = entry.Enabled,
                            ToolTipText = entry.DescriptionOnMenu, Image = entry.Appearance.GetImage()
                        };
                        item.Click += (_, _) => { list.SelectedItem = entry; OnToolClick(list, entry); };
                        yield return item;
                    }
                }
                else
                {
                    var button = new ToolStripDropDownButton();
                    button.DropDown.Opening += (_, _) =>
                    {
                        button.DropDownItems.Clear();
                        foreach (var made in CreateItems(list, ItemPlace.Menu)) button.DropDownItems.Add(made);
                    };
                    button.DropDownItems.Add(new ToolStripSeparator());
                    yield return button;
                }
                break;
            case MdiWindowListTool windows:
            {
                var item = new ToolStripMenuItem();
                item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDown.Opening += (_, _) => FillWindowList(item, windows);
                yield return item;
                break;
            }
            default:
            {
                ToolStripItem item = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (_, _) => { if (tool.EnabledResolved) OnToolClick(tool, null); };
                yield return item;
                break;
            }
        }
    }

    /// <summary>A click on a state button toggles it (in an option set a checked one stays checked).</summary>
    private void ClickState(StateButtonTool tool)
    {
        if (!tool.EnabledResolved) return;
        if (tool.Checked && tool.RootTool is StateButtonTool { OptionSetKey: not null }) OnToolClick(tool, null);
        else tool.Checked = !tool.Checked;
    }

    /// <summary>
    /// The list holds only the open MDI children, one entry each. The library's window list tool
    /// can also offer commands that arrange the windows, and this stub never adds them.
    /// </summary>
    private void FillWindowList(ToolStripMenuItem item, MdiWindowListTool tool)
    {
        item.DropDownItems.Clear();
        var parent = m_Container as Form is { IsMdiContainer: true } f ? f : (m_Container as Form)?.MdiParent;
        if (parent == null) return;
        foreach (var child in parent.MdiChildren)
        {
            var entry = new ToolStripMenuItem(child.Text) { Checked = child == parent.ActiveMdiChild };
            entry.Click += (_, _) => child.Activate();
            item.DropDownItems.Add(entry);
        }
        if (item.DropDownItems.Count == 0) item.DropDownItems.Add(new ToolStripMenuItem("-") { Enabled = false });
    }

    /// <summary>
    /// Disposes the items (and their drop-downs); a program's control hosted in one is taken out
    /// first and left alone.
    /// </summary>
    internal static void DisposeItems(ToolStripItemCollection items)
    {
        foreach (var item in items.Cast<ToolStripItem>().ToList())
        {
            items.Remove(item);
            if (item.GetType() == typeof(ToolStripControlHost))
            {
                Release(((ToolStripControlHost)item).Control);
                continue;
            }
            if (item is ToolStripDropDownItem dropDown)
            {
                DisposeItems(dropDown.DropDownItems);
                dropDown.DropDown.Dispose();
            }
            item.Dispose();
        }
    }

    /// <summary>Shows the tool's current caption, image, state and availability on every item showing it.</summary>
    internal void RefreshTool(string key)
    {
        foreach (var tool in m_ShownTools.ToList())
        {
            if (key != null && !string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase)) continue;
            tool.Items.RemoveAll(i => i.IsDisposed);
            if (tool.Items.Count == 0) { m_ShownTools.Remove(tool); continue; }
            foreach (var item in tool.Items) UpdateItem(item, tool);
        }
    }

    private void UpdateItem(ToolStripItem item, ToolBase tool)
    {
        var visible = tool.VisibleResolved;
        if (item is ToolStripSeparator)
        {
            item.Available = visible;
            return;
        }
        item.Available = visible;
        if (item.Tag is ListToolItem entry) { item.Enabled = tool.EnabledResolved && entry.Enabled; return; }
        item.Enabled = tool.EnabledResolved;
        item.Text = tool.CaptionResolved;
        item.ToolTipText = tool.SharedProps.ToolTipText ?? (item is ToolStripMenuItem ? null : tool.CaptionResolved);
        var image = ImageOf(tool, item.Owner is not MenuStrip && item is not ToolStripMenuItem && item.Owner == m_RibbonStrip);
        if (item is not ToolStripControlHost) item.Image = image;
        switch (item)
        {
            case ToolStripMenuItem menuItem:
                menuItem.Checked = tool is StateButtonTool s && s.Checked;
                menuItem.ShortcutKeyDisplayString = tool.SharedProps.Shortcut == Shortcut.None ? null
                    : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)tool.SharedProps.Shortcut);
                break;
            case ToolStripButton button:
                button.Checked = tool is StateButtonTool st && st.Checked;
                button.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                    : item.Owner == m_RibbonStrip ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                break;
            case ToolStripDropDownButton dropButton:
                dropButton.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                break;
            case ToolStripComboBox comboItem when tool is ComboBoxTool combo:
                comboItem.Tag = combo;
                var entries = combo.ValueList.ValueListItems.Select(i => (object)i.DisplayText).ToArray();
                if (!comboItem.Items.Cast<object>().SequenceEqual(entries)) { comboItem.Items.Clear(); comboItem.Items.AddRange(entries); }
                comboItem.SelectedIndex = combo.SelectedIndex < comboItem.Items.Count ? combo.SelectedIndex : -1;
                if (combo.SelectedIndex < 0 && comboItem.DropDownStyle != ComboBoxStyle.DropDownList) comboItem.Text = combo.Text;
                comboItem.ToolTipText = tool.CaptionResolved;
                comboItem.Tag = null;
                break;
            case ToolStripTextBox textItem when tool is TextBoxTool textBox:
                textItem.Tag = textBox;
                if (textItem.Text != textBox.Text) textItem.Text = textBox.Text;
                textItem.Tag = null;
                break;
        }
    }

    /// <summary>The tool's small image (large on the ribbon strip when there is no small one).</summary>
    private Image ImageOf(ToolBase tool, bool large)
    {
        var props = new ToolPropsBase[] { tool.InstanceProps, tool.SharedProps };
        foreach (var p in props)
        {
            var image = ToImage(p.AppearancesSmall.Appearance.Image, ImageListSmall) ?? (large ? ToImage(p.AppearancesLarge.Appearance.Image, ImageListLarge) : null);
            if (image != null) return image;
        }
        return null;
    }

    private static Image ToImage(object value, ImageList list) => value switch
    {
        Image image => image,
        int index when list != null && index >= 0 && index < list.Images.Count => list.Images[index],
        string key when list != null && list.Images.ContainsKey(key) => list.Images[key],
        _ => null
    };
}
