// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

public partial class UltraToolbarsManager
{
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            ShortcutFilter.Unregister(this);
            foreach (var strip in m_Strips) { DisposeItems(strip.Items); strip.Dispose(); }
            m_Strips.Clear();
            foreach (var popup in m_Popups.Values) { DisposeItems(popup.Items); popup.Dispose(); }
            m_Popups.Clear();
            if (m_Container != null) m_Container.HandleCreated -= ContainerHandleCreated;
        }
        base.Dispose(disposing);
    }

    /// <summary>The enabled, visible root tool with this shortcut, if any.</summary>
    private ToolBase ToolForShortcut(Keys keys) =>
        keys == Keys.None ? null : Tools.FirstOrDefault(t => (Keys)t.SharedProps.Shortcut == keys && t.SharedProps.Visible && t.EnabledResolved);

    /// <summary>
    /// Runs a tool's shortcut key: of the managers whose container holds the focused control, the
    /// innermost one with a tool for the key gets it.
    /// </summary>
    private sealed class ShortcutFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        private static readonly List<WeakReference<UltraToolbarsManager>> s_Managers = new();
        private static ShortcutFilter s_Filter;

        public static void Register(UltraToolbarsManager manager)
        {
            lock (s_Managers)
            {
                s_Managers.Add(new WeakReference<UltraToolbarsManager>(manager));
                if (s_Filter != null) return;
                s_Filter = new ShortcutFilter();
            }
            Application.AddMessageFilter(s_Filter);
        }

        public static void Unregister(UltraToolbarsManager manager)
        {
            lock (s_Managers) s_Managers.RemoveAll(w => !w.TryGetTarget(out var m) || m == manager);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
            var keys = (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
            if ((keys & Keys.KeyCode) is Keys.ControlKey or Keys.ShiftKey or Keys.Menu) return false;
            var focused = Control.FromHandle(m.HWnd) ?? Control.FromChildHandle(m.HWnd);
            if (focused == null) return false;
            List<UltraToolbarsManager> managers;
            lock (s_Managers) managers = s_Managers.Select(w => w.TryGetTarget(out var x) ? x : null).Where(x => x != null).ToList();
            var candidates = managers
                .Where(x => x.m_Container is { IsDisposed: false } c && c.Enabled && (c == focused || c.Contains(focused)))
                .OrderByDescending(x => Depth(x.m_Container));
            foreach (var manager in candidates)
            {
                var tool = manager.ToolForShortcut(keys);
                if (tool == null) continue;
                if (tool is StateButtonTool state) manager.ClickState(state);
                else if (tool is PopupToolBase popup) manager.DropDown(popup);
                else manager.OnToolClick(tool, null);
                return true;
            }
            return false;
        }

        private static int Depth(Control control)
        {
            var depth = 0;
            for (var c = control; c != null; c = c.Parent) depth++;
            return depth;
        }
    }

    /// <summary>Saves the toolbars' places and the selected ribbon tab (a plain text file of the stand-in).</summary>
    public void SaveAsBinary(string fileName)
    {
        using var writer = new StreamWriter(fileName);
        SaveAsBinary(writer);
    }

    public void SaveAsBinary(Stream stream)
    {
        using var writer = new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true);
        SaveAsBinary(writer);
    }

    /// <summary>
    /// Only each toolbar's visibility and docked place, the selected ribbon tab and the minimized
    /// state are written here, whereas the Infragistics SaveAsBinary stores the manager's whole
    /// layout, including its tools and their settings.
    /// </summary>
    private void SaveAsBinary(TextWriter writer)
    {
        writer.WriteLine("toolbars-layout\t1");
        foreach (var toolbar in Toolbars)
            writer.WriteLine(string.Join("\t", "toolbar", Escape(toolbar.Key), toolbar.Visible, toolbar.DockedPosition, toolbar.DockedRow, toolbar.DockedColumn));
        if (Ribbon.SelectedTab != null) writer.WriteLine("selectedtab\t" + Escape(Ribbon.SelectedTab.Key));
        writer.WriteLine("minimized\t" + Ribbon.IsMinimized);
    }

    /// <summary>Puts back what <see cref="SaveAsBinary(string)"/> stored, for the toolbars and tabs that still exist.</summary>
    public void LoadFromBinary(string fileName)
    {
        using var reader = new StreamReader(fileName);
        LoadFromBinary(reader);
    }

    public void LoadFromBinary(Stream stream)
    {
        using var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 1024, true);
        LoadFromBinary(reader);
    }

    private void LoadFromBinary(TextReader reader)
    {
        if (reader.ReadLine()?.StartsWith("toolbars-layout") != true) throw new InvalidDataException("Not a toolbars layout file.");
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            var parts = line.Split('\t');
            switch (parts[0])
            {
                case "toolbar" when parts.Length >= 6 && Toolbars.Exists(Unescape(parts[1])):
                    var toolbar = Toolbars[Unescape(parts[1])];
                    toolbar.Visible = bool.Parse(parts[2]);
                    toolbar.DockedPosition = (DockedPosition)Enum.Parse(typeof(DockedPosition), parts[3]);
                    toolbar.DockedRow = int.Parse(parts[4], CultureInfo.InvariantCulture);
                    toolbar.DockedColumn = int.Parse(parts[5], CultureInfo.InvariantCulture);
                    break;
                case "selectedtab" when parts.Length >= 2 && Ribbon.Tabs.Exists(Unescape(parts[1])):
                    Ribbon.SelectedTab = Ribbon.Tabs[Unescape(parts[1])];
                    break;
                case "minimized" when parts.Length >= 2:
                    Ribbon.IsMinimized = bool.Parse(parts[1]);
                    break;
            }
        }
        RequestRebuild();
    }

    internal static string Escape(string text) => (text ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
    internal static string Unescape(string text) => text.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
}
