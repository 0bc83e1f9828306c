// Stand-in for Infragistics (Infragistics.Win.UltraWinDock): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock;

/// <summary>
/// Shows the panes of its dock areas on <see cref="HostControl"/>: a docked area as a strip at its
/// edge (with a splitter; several panes as tabs), a floating area as a small tool window. Each pane
/// has a caption with pin and close buttons. An unpinned pane is collapsed to a button at the edge.
/// </summary>
[ToolboxItem(true)]
public class UltraDockManager : Component, ISupportInitialize
{
    private Control m_Host;
    private bool m_Initializing;
    private readonly List<Control> m_Built = new();
    private readonly List<Form> m_FloatForms = new();
    private readonly Dictionary<DockableControlPane, PaneFrame> m_Frames = new();
    internal readonly List<Control> DesignerControls = new();
    private DockableControlPane m_ActivePane;

    public UltraDockManager() => DockAreas = new DockAreasCollection(this);
    public UltraDockManager(IContainer container) : this() => container?.Add(this);

    public event ControlPaneEventHandler PaneActivate;
    public event ControlPaneEventHandler PaneDeactivate;
    public event PaneHiddenEventHandler PaneHidden;

    public DockAreasCollection DockAreas { get; }

    /// <summary>Every control pane of every area.</summary>
    public DockableControlPanesCollection ControlPanes =>
        new(DockAreas.SelectMany(a => a.Panes.OfType<DockableControlPane>()));

    public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
    public AnimationSpeed AnimationSpeed { get; set; }
    public int AutoHideDelay { get; set; }
    public bool CompressUnpinnedTabs { get; set; }
    public DragWindowStyle DragWindowStyle { get; set; }
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public bool Enabled { get; set; } = true;

    public DockableControlPane ActivePane => m_ActivePane;

    /// <summary>The form or control the panes are shown on.</summary>
    public Control HostControl
    {
        get => m_Host;
        set
        {
            if (m_Host != null) m_Host.Disposed -= HostDisposed;
            m_Host = value;
            if (m_Host != null) m_Host.Disposed += HostDisposed;
            RequestBuild();
        }
    }

    public void BeginInit() => m_Initializing = true;

    public void EndInit()
    {
        m_Initializing = false;
        RequestBuild();
    }

    internal void RequestBuild()
    {
        if (m_Initializing || m_Host == null || m_Host.IsDisposed) return;
        Build();
    }

    private void HostDisposed(object sender, EventArgs e)
    {
        foreach (var form in m_FloatForms) form.Dispose();
        m_FloatForms.Clear();
    }

    internal void PaneChanged(DockablePaneBase pane) => RequestBuild();

    internal void OnPaneHidden(DockableControlPane pane)
    {
        if (m_ActivePane == pane) SetActivePane(null);
        PaneHidden?.Invoke(this, new PaneHiddenEventArgs(pane));
    }

    internal void ActivatePane(DockableControlPane pane)
    {
        if (m_Frames.TryGetValue(pane, out var frame))
        {
            if (frame.FindForm() is Form { Visible: false } f && m_FloatForms.Contains(f)) f.Show();
            frame.Control?.Focus();
        }
        SetActivePane(pane);
    }

    private void SetActivePane(DockableControlPane pane)
    {
        if (m_ActivePane == pane) return;
        var old = m_ActivePane;
        m_ActivePane = pane;
        if (old != null) PaneDeactivate?.Invoke(this, new ControlPaneEventArgs(old));
        if (pane != null) PaneActivate?.Invoke(this, new ControlPaneEventArgs(pane));
    }

    /// <summary>Puts all panes on the host again, as the areas now say.</summary>
    private void Build()
    {
        m_Host.SuspendLayout();
        try
        {
            foreach (var frame in m_Frames.Values) frame.ReleaseControl();
            m_Frames.Clear();
            foreach (var control in m_Built) { control.Parent?.Controls.Remove(control); control.Dispose(); }
            m_Built.Clear();
            foreach (var form in m_FloatForms) form.Dispose();
            m_FloatForms.Clear();

            // The designer's own windows for the panes stay empty: the panes are shown by the frames below.
            foreach (var control in DesignerControls) control.Visible = false;

            foreach (var area in DockAreas)
            {
                var panes = area.Panes.OfType<DockableControlPane>().Where(p => !p.Closed && p.Control != null).ToList();
                foreach (var pane in area.Panes.OfType<DockableControlPane>().Where(p => p.Closed && p.Control != null)) pane.Control.Visible = false;
                if (panes.Count == 0) continue;
                var content = Content(area, panes);
                if (area.DockedLocation == DockedLocation.Floating) ShowFloating(area, panes, content);
                else ShowDocked(area, panes, content);
            }
        }
        finally
        {
            m_Host.ResumeLayout(true);
        }
    }

    private Control Content(DockAreaPane area, List<DockableControlPane> panes)
    {
        if (panes.Count == 1) return Frame(panes[0]);
        var tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
        foreach (var pane in panes)
        {
            var page = new TabPage(pane.Text);
            page.Controls.Add(Frame(pane));
            tabs.TabPages.Add(page);
        }
        return tabs;
    }

    private PaneFrame Frame(DockableControlPane pane)
    {
        var frame = new PaneFrame(this, pane) { Dock = DockStyle.Fill };
        m_Frames[pane] = frame;
        return frame;
    }

    private void ShowDocked(DockAreaPane area, List<DockableControlPane> panes, Control content)
    {
        var dock = area.DockedLocation switch
        {
            DockedLocation.DockedRight => DockStyle.Right,
            DockedLocation.DockedTop => DockStyle.Top,
            DockedLocation.DockedBottom => DockStyle.Bottom,
            _ => DockStyle.Left
        };
        var horizontal = dock is DockStyle.Left or DockStyle.Right;
        var site = new Panel { Dock = dock };
        var size = area.Size.IsEmpty ? panes[0].OriginalControlBounds.Size : area.Size;
        if (panes.All(p => !p.Pinned))
        {
            // Collapsed to a button at the edge; a click pins the panes again.
            var button = new Button { Text = string.Join(" / ", panes.Select(p => p.Text)), Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
            button.Click += (_, _) => { foreach (var p in panes) p.SetPinned(true); Build(); };
            site.Controls.Add(button);
            if (horizontal) site.Width = 24; else site.Height = 24;
        }
        else
        {
            site.Controls.Add(content);
            if (horizontal) site.Width = Math.Max(size.Width, 100); else site.Height = Math.Max(size.Height, 60);
            site.Resize += (_, _) => area.Size = site.Size;
        }
        var splitter = new Splitter { Dock = dock };
        // Docked children are laid out last-first: the splitter comes before the site (inside it),
        // both inside the toolbars.
        m_Host.Controls.Add(splitter);
        DockOrder.PlaceInsideToolbars(m_Host, splitter);
        m_Host.Controls.Add(site);
        DockOrder.PlaceInsideToolbars(m_Host, site);
        m_Built.Add(splitter);
        m_Built.Add(site);
    }

    private void ShowFloating(DockAreaPane area, List<DockableControlPane> panes, Control content)
    {
        // The window belongs to the program's main window (the MDI parent of a host on an MDI child), so it stays above it.
        var owner = m_Host.TopLevelControl as Form;
        var form = new Form
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow,
            ShowInTaskbar = false,
            StartPosition = FormStartPosition.Manual,
            Location = area.FloatingLocation,
            Size = area.Size.IsEmpty ? new Size(300, 200) : area.Size,
            Text = content is PaneFrame frame ? frame.Pane.Text : string.Empty
        };
        form.Controls.Add(content);
        // The window shows its panes whole: never smaller than their controls' MinimumSize below the pane's caption.
        form.ClientSize = new Size(Math.Max(form.ClientSize.Width, panes.Max(p => p.Control.MinimumSize.Width)),
            Math.Max(form.ClientSize.Height, panes.Max(p => p.Control.MinimumSize.Height) + PaneFrame.CaptionHeight));
        form.Move += (_, _) => area.FloatingLocation = form.Location;
        form.Resize += (_, _) => area.Size = form.Size;
        form.FormClosing += (_, e) =>
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            foreach (var pane in area.Panes.OfType<DockableControlPane>().ToList()) pane.Close();
        };
        m_FloatForms.Add(form);
        if (owner != null)
        {
            form.Owner = owner;
            if (owner.Visible) form.Show();
            else owner.Shown += (_, _) => { if (!form.IsDisposed) form.Show(); };
        }
        else form.Show();
    }

    /// <summary>Saves the areas and panes (place, size, closed, pinned) in a plain text file of the stand-in.</summary>
    public void SaveAsBinary(string fileName)
    {
        using var stream = File.Create(fileName);
        SaveAsBinary(stream);
    }

    public void SaveAsBinary(Stream stream)
    {
        using var writer = new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true);
        writer.WriteLine("dock-layout\t1");
        foreach (var area in DockAreas)
        {
            writer.WriteLine(Line("area", area.Id.ToString(), area.DockedLocation.ToString(), Num(area.Size.Width), Num(area.Size.Height),
                Num(area.FloatingLocation.X), Num(area.FloatingLocation.Y), area.ChildPaneStyle.ToString()));
            foreach (var pane in area.Panes.OfType<DockableControlPane>())
                writer.WriteLine(Line("pane", pane.Key, pane.Text, pane.Closed.ToString(), pane.Pinned.ToString(), Num(pane.Size.Width), Num(pane.Size.Height),
                    Num(pane.OriginalControlBounds.X), Num(pane.OriginalControlBounds.Y), Num(pane.OriginalControlBounds.Width), Num(pane.OriginalControlBounds.Height)));
        }
    }

    /// <summary>
    /// Replaces the areas by those in the file. A pane gets the control of the current pane with
    /// the same key; panes of the file whose key no current pane has are left out.
    /// </summary>
    public void LoadFromBinary(string fileName)
    {
        using var stream = File.OpenRead(fileName);
        LoadFromBinary(stream);
    }

    public void LoadFromBinary(Stream stream)
    {
        using var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 1024, true);
        if (reader.ReadLine()?.StartsWith("dock-layout") != true) throw new InvalidDataException("Not a dock layout file.");
        var controls = ControlPanes.Where(p => p.Key != null).GroupBy(p => p.Key, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
        var areas = new List<DockAreaPane>();
        DockAreaPane current = null;
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            var f = line.Split('\t').Select(Unescape).ToArray();
            if (f[0] == "area" && f.Length >= 8)
            {
                current = new DockAreaPane((DockedLocation)Enum.Parse(typeof(DockedLocation), f[2]), new Guid(f[1]))
                {
                    Size = new Size(Int(f[3]), Int(f[4])),
                    FloatingLocation = new Point(Int(f[5]), Int(f[6])),
                    ChildPaneStyle = (ChildPaneStyle)Enum.Parse(typeof(ChildPaneStyle), f[7])
                };
                areas.Add(current);
            }
            else if (f[0] == "pane" && f.Length >= 11 && current != null && controls.TryGetValue(f[1], out var existing))
            {
                var pane = new DockableControlPane(f[1], f[2])
                {
                    Control = existing.Control,
                    Size = new Size(Int(f[5]), Int(f[6])),
                    OriginalControlBounds = new Rectangle(Int(f[7]), Int(f[8]), Int(f[9]), Int(f[10]))
                };
                pane.SetClosed(bool.Parse(f[3]));
                pane.SetPinned(bool.Parse(f[4]));
                current.Panes.Add(pane);
            }
        }
        var wasInitializing = m_Initializing;
        m_Initializing = true;
        try
        {
            DockAreas.Clear();
            DockAreas.AddRange(areas.Where(a => a.Panes.Count > 0).ToArray());
        }
        finally { m_Initializing = wasInitializing; }
        RequestBuild();
    }

    private static string Num(int value) => value.ToString(CultureInfo.InvariantCulture);
    private static int Int(string text) => int.Parse(text, CultureInfo.InvariantCulture);
    private static string Line(params string[] fields) => string.Join("\t", fields.Select(Escape));
    private static string Escape(string text) => (text ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
    private static string Unescape(string text) => text.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

    /// <summary>A pane's caption bar (title, pin and close buttons) above its control.</summary>
    private sealed class PaneFrame : Panel
    {
        private readonly UltraDockManager m_Manager;

        public PaneFrame(UltraDockManager manager, DockableControlPane pane)
        {
            m_Manager = manager;
            Pane = pane;
            Control = pane.Control;
            var caption = m_Caption = new Panel { Dock = DockStyle.Top, Height = CaptionHeight, BackColor = SystemColors.InactiveCaption };
            var title = new Label { Text = pane.Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.InactiveCaptionText };
            if (pane.Settings.Appearance.GetImage() is Image image) { title.Image = image; title.ImageAlign = ContentAlignment.MiddleLeft; title.Padding = new Padding(image.Width + 2, 0, 0, 0); }
            var close = new Button { Text = "\u00D7", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (_, _) => pane.Close();
            caption.Controls.Add(title);
            caption.Controls.Add(close);
            if (pane.DockedState == DockedState.Docked)
            {
                var pin = new Button { Text = "\u2012", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat };
                pin.FlatAppearance.BorderSize = 0;
                pin.Click += (_, _) => pane.Unpin();
                caption.Controls.Add(pin);
            }
            Control.Dock = DockStyle.Fill;
            Control.Visible = true;
            Controls.Add(Control);
            Controls.Add(caption);
            Control.Enter += ControlEnter;
        }

        internal const int CaptionHeight = 20;
        private readonly Panel m_Caption;

        /// <summary>
        /// The pane's window sizes the control to the area below the caption; a control that docks
        /// itself to the top or bottom of it (the search pane, BucZoek) keeps that height.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            var height = ClientSize.Height - m_Caption.Height;
            if (Control.Dock is DockStyle.Top or DockStyle.Bottom && Control.Parent == this && height > 0 && Control.Height != height)
                Control.Height = height;
            base.OnLayout(e);
        }

        public DockableControlPane Pane { get; }
        public new Control Control { get; }

        private void ControlEnter(object sender, EventArgs e) => m_Manager.SetActivePane(Pane);

        /// <summary>Takes the program's control out again, so disposing the frame leaves it alone.</summary>
        public void ReleaseControl()
        {
            Control.Enter -= ControlEnter;
            if (Control.Parent == this) Controls.Remove(Control);
        }
    }
}

/// <summary>Designer-made window of a pane; the stand-in shows panes in its own frames, so this stays hidden.</summary>
[ToolboxItem(false)]
public class DockableWindow : Panel
{
    private UltraDockManager m_Owner;
    public UltraDockManager Owner { get => m_Owner; set { m_Owner?.DesignerControls.Remove(this); m_Owner = value; value?.DesignerControls.Add(this); } }
}

/// <summary>Designer-made area holding pane windows; hidden like <see cref="DockableWindow"/>.</summary>
[ToolboxItem(false)]
public class WindowDockingArea : Panel
{
    private UltraDockManager m_Owner;
    public UltraDockManager Owner { get => m_Owner; set { m_Owner?.DesignerControls.Remove(this); m_Owner = value; value?.DesignerControls.Add(this); } }
}

/// <summary>Designer-made strip for the tabs of unpinned panes; the stand-in shows its own.</summary>
[ToolboxItem(false)]
public class UnpinnedTabArea : Panel
{
    private UltraDockManager m_Owner;
    public UltraDockManager Owner { get => m_Owner; set { m_Owner?.DesignerControls.Remove(this); m_Owner = value; value?.DesignerControls.Add(this); } }
}

/// <summary>Designer-made window for an unpinned pane sliding out; not used by the stand-in.</summary>
[ToolboxItem(false)]
public class AutoHideControl : Panel
{
    private UltraDockManager m_Owner;
    public UltraDockManager Owner { get => m_Owner; set { m_Owner?.DesignerControls.Remove(this); m_Owner = value; value?.DesignerControls.Add(this); } }
}
