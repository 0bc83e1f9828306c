// Stand-in for Infragistics (Infragistics.Win.UltraWinTabControl): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl;

/// <summary>
/// Tab control: a row of tab headers over the pages; only the selected tab's page is shown. The
/// controls of <see cref="SharedControlsPage"/> are shown on every page.
/// </summary>
[ToolboxItem(true)]
public class UltraTabControl : UltraControlBase
{
    private readonly TabControl m_Header;
    private UltraTab m_SelectedTab;
    private UltraTabSharedControlsPage m_SharedPage;
    private int m_UpdateLevel;
    private bool m_Syncing;

    public UltraTabControl()
    {
        m_Header = new TabControl { Dock = DockStyle.Top, Height = 22 };
        m_Header.SelectedIndexChanged += (_, _) =>
        {
            if (m_Syncing || m_Header.SelectedTab?.Tag is not UltraTab tab) return;
            if (!tab.Enabled) { ShowSelection(); return; }
            SelectedTab = tab;
        };
        Controls.Add(m_Header);
        Tabs = new UltraTabsCollection(this);
        Size = new Size(200, 100);
    }

    /// <summary>
    /// Mono drops the layout that a size set during the designer's suspended layout leaves
    /// pending, so the docked headers and pages are laid out to that size once the control is made.
    /// </summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        PerformLayout();
    }

    public event SelectedTabChangingEventHandler SelectedTabChanging;
    public event SelectedTabChangedEventHandler SelectedTabChanged;

    public UltraTabsCollection Tabs { get; }
    /// <summary>
    /// Style and TabOrientation are stored but never read in this stub, so the headers always look
    /// like a plain Windows Forms tab row along the top. The library draws its tabs in the chosen
    /// style and along the chosen edge.
    /// </summary>
    public UltraTabControlStyle Style { get; set; }
    public TabOrientation TabOrientation { get; set; }

    public UltraTabSharedControlsPage SharedControlsPage
    {
        get => m_SharedPage;
        set { m_SharedPage = value; if (value != null) { value.Dock = DockStyle.Fill; value.TabControl = this; } ShowSelection(); }
    }

    public UltraTab ActiveTab { get => SelectedTab; set => SelectedTab = value; }

    /// <summary>The tab whose page is shown; changing it raises SelectedTabChanging (cancelable) and SelectedTabChanged.</summary>
    public UltraTab SelectedTab
    {
        get => m_SelectedTab;
        set
        {
            if (m_SelectedTab == value) return;
            var changing = new SelectedTabChangingEventArgs(value);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel) { ShowSelection(); return; }
            var previous = m_SelectedTab;
            m_SelectedTab = value;
            ShowSelection();
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value, previous));
        }
    }

    public void BeginUpdate() => m_UpdateLevel++;

    public void EndUpdate()
    {
        if (m_UpdateLevel > 0 && --m_UpdateLevel == 0) TabsChanged();
    }

    /// <summary>
    /// Only SelectNextTab and SelectPreviousTab do anything in this stub; SelectFirstTab and
    /// SelectLastTab are ignored, whereas the library moves the selection to the first or last tab.
    /// </summary>
    public void PerformAction(UltraTabControlAction action)
    {
        var visible = Tabs.Where(t => t.Visible && t.Enabled).ToList();
        var index = visible.IndexOf(m_SelectedTab);
        if (action == UltraTabControlAction.SelectNextTab && index + 1 < visible.Count) SelectedTab = visible[index + 1];
        if (action == UltraTabControlAction.SelectPreviousTab && index > 0) SelectedTab = visible[index - 1];
    }

    /// <summary>Tabs were added, removed, shown or hidden: the headers follow.</summary>
    internal void TabsChanged()
    {
        if (m_UpdateLevel > 0) return;
        foreach (var tab in Tabs)
        {
            if (tab.TabPage == null) tab.TabPage = new UltraTabPageControl();
            if (tab.TabPage.Parent != this) Controls.Add(tab.TabPage);
            tab.TabPage.Dock = DockStyle.Fill;
        }
        if (m_SelectedTab == null || !Tabs.Contains(m_SelectedTab) || !m_SelectedTab.Visible)
            m_SelectedTab = Tabs.FirstOrDefault(t => t.Visible);
        ShowSelection();
    }

    private void ShowSelection()
    {
        m_Syncing = true;
        try
        {
            m_Header.TabPages.Clear();
            foreach (var tab in Tabs.Where(t => t.Visible))
                m_Header.TabPages.Add(new TabPage(tab.Text) { Tag = tab });
            var selected = m_Header.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == m_SelectedTab);
            if (selected != null) m_Header.SelectedTab = selected;
            foreach (var tab in Tabs)
                if (tab.TabPage != null) tab.TabPage.Visible = tab == m_SelectedTab;
            if (m_SharedPage != null && m_SelectedTab?.TabPage is UltraTabPageControl page)
            {
                page.Controls.Add(m_SharedPage);
                m_SharedPage.SendToBack();
                m_SharedPage.Visible = true;
            }
            m_SelectedTab?.TabPage?.BringToFront();
            m_Header.SendToBack();
        }
        finally { m_Syncing = false; }
    }
}

/// <summary>One tab: its header text and its page.</summary>
public class UltraTab : KeyedSubObjectBase
{
    private string m_Text;
    private bool m_Visible = true, m_Enabled = true;
    private UltraTabPageControl m_TabPage;

    public UltraTab() { }
    public UltraTab(string key, string text) { Key = key; m_Text = text; }

    public UltraTabControl TabControl { get; internal set; }
    public string Text { get => m_Text ?? Key; set { m_Text = value; TabControl?.TabsChanged(); } }
    public bool Visible { get => m_Visible; set { m_Visible = value; TabControl?.TabsChanged(); } }
    public bool Enabled { get => m_Enabled; set { m_Enabled = value; if (m_TabPage != null) m_TabPage.Enabled = value; } }
    /// <summary>
    /// The appearance is stored but never applied to the tab's header in this stub, whereas the
    /// library styles the tab with it.
    /// </summary>
    public Appearance Appearance { get; set; } = new Appearance();
    public int Index => TabControl?.Tabs.IndexOf(this) ?? -1;
    public bool Selected => TabControl?.SelectedTab == this;

    public UltraTabPageControl TabPage
    {
        get => m_TabPage;
        set { m_TabPage = value; if (value != null) value.Tab = this; TabControl?.TabsChanged(); }
    }
}

public class UltraTabsCollection : KeyedList<UltraTab>
{
    private readonly UltraTabControl m_Owner;

    internal UltraTabsCollection(UltraTabControl owner) : base(t => t.Key) => m_Owner = owner;

    public UltraTab Add(string key, string text) => Add(new UltraTab(key, text) { TabPage = new UltraTabPageControl() });
    public UltraTab Add(string key) => Add(key, key);
    public void AddRange(UltraTab[] tabs) => base.AddRange(tabs);

    protected override void Attach(UltraTab item) => item.TabControl = m_Owner;
    protected override void Detach(UltraTab item)
    {
        if (item.TabControl == m_Owner) item.TabControl = null;
        if (item.TabPage?.Parent == m_Owner) m_Owner.Controls.Remove(item.TabPage);
    }
    protected override void OnChanged() { base.OnChanged(); m_Owner.TabsChanged(); }
}

/// <summary>The page of a tab: the controls shown while the tab is selected.</summary>
[ToolboxItem(false)]
public class UltraTabPageControl : Panel
{
    public UltraTab Tab { get; internal set; }
    public UltraTabControl TabControl => Tab?.TabControl;
}

/// <summary>Controls shown on every page of a tab control.</summary>
[ToolboxItem(false)]
public class UltraTabSharedControlsPage : Panel
{
    public UltraTabControl TabControl { get; internal set; }
}

public class SelectedTabChangedEventArgs : EventArgs
{
    public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previousSelectedTab) { Tab = tab; PreviousSelectedTab = previousSelectedTab; }
    public UltraTab Tab { get; }
    public UltraTab PreviousSelectedTab { get; }
}

public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

public class SelectedTabChangingEventArgs : CancelEventArgs
{
    public SelectedTabChangingEventArgs(UltraTab tab) => Tab = tab;
    public UltraTab Tab { get; }
}

public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

public enum UltraTabControlStyle { Default, Flat, PropertyPage, Excel, VisualStudio, VisualStudio2005, Office2007Ribbon, ButtonAppearance, StateButtons, Wizard }
public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
public enum UltraTabControlAction { SelectNextTab, SelectPreviousTab, SelectFirstTab, SelectLastTab }
