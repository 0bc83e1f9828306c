// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>The application menu, shown as a page over the whole container.</summary>
public partial class UltraToolbarsManager
{
    internal BackstagePage Backstage { get; private set; }

    /// <summary>Opens the application menu on the given entry (null: the active or first one).</summary>
    internal void ShowBackstage(PopupToolBase tool)
    {
        if (m_Container == null || m_Container.IsDisposed) return;
        var wasOpen = Backstage?.IsOpen == true;
        if (!wasOpen && EventManager.AllEventsEnabled)
        {
            var e = new BeforeApplicationMenu2010DisplayedEventArgs(Ribbon.ApplicationMenu2010);
            BeforeApplicationMenu2010Displayed?.Invoke(this, e);
            if (e.Cancel) return;
        }
        if (Backstage == null || Backstage.IsDisposed)
        {
            Backstage = new BackstagePage(this);
            m_Container.Controls.Add(Backstage);
            // A window that becomes active in the MDI area (a document opened from the menu) takes
            // the focus from the menu, which closes it once the window is shown.
            if (m_Container is Form form)
                form.MdiChildActivate += (_, _) => { if (form.ActiveMdiChild != null && !form.IsDisposed) form.BeginInvoke((Action)CloseBackstage); };
        }
        var navigation = Ribbon.ApplicationMenu2010.NavigationMenu;
        tool ??= navigation.ActiveContentTool ?? navigation.Tools.OfType<PopupToolBase>().FirstOrDefault(t => t.VisibleResolved);
        Backstage.ShowNavigation();
        // Over everything below the ribbon and toolbars at the top.
        var top = DockAreas.Append(m_OwnTopArea).Where(a => a != null && a.Parent == m_Container && a.Visible && a.DockedPosition == DockedPosition.Top)
            .Select(a => a.Bottom).DefaultIfEmpty(0).Max();
        Backstage.Bounds = new Rectangle(0, top, m_Container.ClientSize.Width, Math.Max(0, m_Container.ClientSize.Height - top));
        Backstage.Visible = true;
        Backstage.BringToFront();
        if (!wasOpen && EventManager.AllEventsEnabled) AfterApplicationMenu2010Displayed?.Invoke(this, EventArgs.Empty);
        if (tool != null) ShowBackstageContent(tool);
    }

    /// <summary>Shows what an entry of the application menu holds beside the entries.</summary>
    internal void ShowBackstageContent(PopupToolBase tool)
    {
        if (Backstage == null) return;
        var previous = Backstage.ActiveTool;
        // The entry's control stands on the page (with its window) while BeforeToolDropdown fills it.
        if (tool.Control != null) Backstage.ShowContent(tool);
        if (!RaiseBeforeDropdown(tool, null)) { if (previous != null) Backstage.ShowContent(previous); return; }
        if (previous != null) Closed(previous, null);
        Backstage.ShowContent(tool);
        var navigation = Ribbon.ApplicationMenu2010.NavigationMenu;
        if (navigation.Tools.Exists(tool.Key)) navigation.SetActiveContentTool(tool);
        Opened(tool, null);
    }

    internal void CloseBackstage()
    {
        if (Backstage == null || !Backstage.IsOpen) return;
        if (EventManager.AllEventsEnabled)
        {
            var e = new BeforeApplicationMenu2010ClosedEventArgs(Ribbon.ApplicationMenu2010);
            BeforeApplicationMenu2010Closed?.Invoke(this, e);
            if (e.Cancel) return;
        }
        if (Backstage.ActiveTool != null) Closed(Backstage.ActiveTool, null);
        Backstage.ClearContent();
        Backstage.Visible = false;
        if (EventManager.AllEventsEnabled) AfterApplicationMenu2010Closed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Entries on the left, the chosen entry's content on the right, a back button on top.</summary>
    internal sealed class BackstagePage : Panel
    {
        private readonly UltraToolbarsManager m_Manager;
        private readonly FlowLayoutPanel m_Navigation;
        private readonly Panel m_Content;

        public BackstagePage(UltraToolbarsManager manager)
        {
            m_Manager = manager;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Visible = false;
            m_Content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10), AutoScroll = true, BackColor = SystemColors.Window };
            m_Navigation = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 200, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.ControlDark, Padding = new Padding(4) };
            Controls.Add(m_Content);
            Controls.Add(m_Navigation);
        }

        public bool IsOpen => Visible && !IsDisposed;
        public PopupToolBase ActiveTool { get; private set; }

        public void ShowNavigation()
        {
            m_Navigation.SuspendLayout();
            foreach (Control old in m_Navigation.Controls.Cast<Control>().ToList()) old.Dispose();
            m_Navigation.Controls.Clear();
            m_Navigation.Controls.Add(NavButton("\u2190", () => m_Manager.CloseBackstage()));
            foreach (var tool in m_Manager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools.Where(t => t.VisibleResolved))
            {
                var button = NavButton(tool.CaptionResolved, () => Choose(tool));
                button.Enabled = tool.EnabledResolved;
                button.Tag = tool;
                m_Navigation.Controls.Add(button);
            }
            m_Navigation.ResumeLayout();
        }

        private Button NavButton(string text, Action click)
        {
            var button = new Button { Text = text, Width = 188, Height = 30, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.HighlightText };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (_, _) => click();
            return button;
        }

        /// <summary>A button entry runs its command and closes the menu; others show their content.</summary>
        private void Choose(ToolBase tool)
        {
            if (!tool.EnabledResolved) return;
            switch (tool)
            {
                case PopupToolBase popup:
                    m_Manager.ShowBackstageContent(popup);
                    break;
                case StateButtonTool state:
                    m_Manager.CloseBackstage();
                    m_Manager.ClickState(state);
                    break;
                default:
                    m_Manager.CloseBackstage();
                    m_Manager.OnToolClick(tool, null);
                    break;
            }
        }

        public void ShowContent(PopupToolBase tool)
        {
            ClearContent();
            ActiveTool = tool;
            foreach (Button button in m_Navigation.Controls.OfType<Button>())
                button.BackColor = button.Tag is ToolBase t && t.RootTool == tool.RootTool ? SystemColors.Highlight : Color.Transparent;
            switch (tool)
            {
                case { Control: not null }:
                    Release(tool.Control);
                    tool.Control.Dock = DockStyle.Fill;
                    m_Content.Controls.Add(tool.Control);
                    tool.Control.Visible = true;
                    break;
                case PopupMenuTool menu:
                    var list = new FlowLayoutPanel { Tag = this, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                    var caption = new Label { Text = menu.CaptionResolved.Replace("&", ""), AutoSize = true, Font = new Font(Font.FontFamily, 14f), Margin = new Padding(3, 3, 3, 12) };
                    list.Controls.Add(caption);
                    foreach (var entry in menu.Tools.Where(t => t.VisibleResolved))
                    {
                        if (entry is ListTool listTool)
                        {
                            // A list (recent files) shows its items, each with its description below.
                            foreach (var item in listTool.ListToolItems.ToList())
                            {
                                var text = item.Text ?? item.Key;
                                var itemButton = EntryButton(string.IsNullOrEmpty(item.DescriptionOnMenu) ? text : text + "\n" + item.DescriptionOnMenu, item.Appearance.GetImage(), entry.EnabledResolved && item.Enabled);
                                itemButton.Click += (_, _) => { m_Manager.CloseBackstage(); listTool.SelectedItem = item; m_Manager.OnToolClick(listTool, item); };
                                list.Controls.Add(itemButton);
                            }
                            continue;
                        }
                        var button = EntryButton(entry.CaptionResolved, m_Manager.ImageOf(entry, true), entry.EnabledResolved);
                        if (entry is StateButtonTool s && s.Checked) button.BackColor = SystemColors.GradientInactiveCaption;
                        button.Click += (_, _) => Choose(entry);
                        list.Controls.Add(button);
                    }
                    m_Content.Controls.Add(list);
                    break;
            }
        }

        private static Button EntryButton(string text, Image image, bool enabled) =>
            new Button { Text = text, Image = image, AutoSize = true, MinimumSize = new Size(300, 36), TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, Enabled = enabled, TextImageRelation = TextImageRelation.ImageBeforeText };

        /// <summary>Takes the shown content away; a program's control is kept, not disposed.</summary>
        public void ClearContent()
        {
            // The focus (a clicked entry of the content) stays in the menu: taken away with the
            // content, it would go to a window of the MDI area, whose activation closes the menu.
            if (m_Content.ContainsFocus && m_Navigation.Controls.Count > 0) m_Navigation.Controls[0].Focus();
            foreach (Control control in m_Content.Controls.Cast<Control>().ToList())
            {
                m_Content.Controls.Remove(control);
                if (control.Tag == this) control.Dispose();
            }
            ActiveTool = null;
        }
    }
}
