// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>
/// Combo editor: a combo box listing <see cref="Items"/>. With
/// <see cref="CheckedListSettings"/> set to check boxes, choosing an item ticks or unticks it and
/// the box shows the ticked items.
/// </summary>
[ToolboxItem(true)]
public class UltraComboEditor : HostingControlBase
{
    private readonly ComboBox m_Combo;
    private ValueList m_ValueList;
    private int m_UpdateLevel;
    private bool m_Filling;

    public UltraComboEditor()
    {
        m_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        Host(m_Combo);
        Size = new Size(144, 21);
        CheckedListSettings = new CheckedListSettings(this);
        ValueList = new ValueList();
        m_Combo.SelectedIndexChanged += (_, _) => OnComboSelectionChanged();
        m_Combo.DrawItem += DrawComboItem;
        // Setting Cancel in a BeforeDropDown handler has no effect here, because the list has
        // already dropped down. In Infragistics, Cancel stops the drop-down.
        m_Combo.DropDown += (_, e) => BeforeDropDown?.Invoke(this, new CancelEventArgs());
        m_Combo.DropDownClosed += (_, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler SelectionChanged;
    public event EventHandler ValueChanged;
    public event CancelEventHandler BeforeDropDown;
    public event EventHandler AfterCloseUp;

    /// <summary>The list of choices; <see cref="Items"/> are its items.</summary>
    public ValueList ValueList
    {
        get => m_ValueList;
        set
        {
            if (m_ValueList != null)
            {
                m_ValueList.ValueListItems.Changed -= ItemsChanged;
                m_ValueList.ItemCheckStateChanged -= ItemCheckChanged;
                m_ValueList.SelectedIndexChanged -= ListSelectionChanged;
            }
            m_ValueList = value ?? new ValueList();
            m_ValueList.ValueListItems.Changed += ItemsChanged;
            m_ValueList.ItemCheckStateChanged += ItemCheckChanged;
            m_ValueList.SelectedIndexChanged += ListSelectionChanged;
            FillCombo();
        }
    }

    public ValueListItemsCollection Items => m_ValueList.ValueListItems;

    public CheckedListSettings CheckedListSettings { get; }

    public DropDownStyle DropDownStyle
    {
        get => m_Combo.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
        set => m_Combo.DropDownStyle = value == DropDownStyle.DropDownList || IsCheckList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
    }

    /// <summary>
    /// ItemAppearance is only stored and never used when drawing items, while Infragistics applies
    /// it to every list item.
    /// </summary>
    public Appearance ItemAppearance { get; set; }
    /// <summary>
    /// SortStyle is only stored: items stay in the order they were added, while Infragistics sorts
    /// the list by this style.
    /// </summary>
    public ValueListSortStyle SortStyle { get; set; }
    /// <summary>
    /// AutoComplete is only stored, so typed text is never completed, while Infragistics completes
    /// it from the matching items.
    /// </summary>
    public bool AutoComplete { get; set; }
    public int MaxDropDownItems { get => m_Combo.MaxDropDownItems; set => m_Combo.MaxDropDownItems = value; }
    public bool IsDroppedDown => m_Combo.DroppedDown;

    public int SelectedIndex
    {
        get => m_Combo.SelectedIndex;
        set => m_Combo.SelectedIndex = value < m_Combo.Items.Count ? value : -1;
    }

    public ValueListItem SelectedItem
    {
        get => m_Combo.SelectedItem as ValueListItem;
        set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
    }

    /// <summary>The chosen item's value (ticked items' values when it is a check list), or the typed text.</summary>
    public object Value
    {
        get
        {
            if (IsCheckList) return Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.DataValue).ToList();
            return SelectedItem != null ? SelectedItem.DataValue : (m_Combo.Text.Length == 0 ? null : m_Combo.Text);
        }
        set
        {
            var item = m_ValueList.FindByDataValue(value);
            if (item != null) SelectedItem = item;
            else if (value == null) SelectedIndex = -1;
            else if (DropDownStyle != DropDownStyle.DropDownList) { SelectedIndex = -1; m_Combo.Text = value.ToString(); }
        }
    }

    public ValueListItem[] CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToArray();

    public void BeginUpdate() { m_UpdateLevel++; m_Combo.BeginUpdate(); }

    public void EndUpdate()
    {
        m_Combo.EndUpdate();
        if (m_UpdateLevel > 0 && --m_UpdateLevel == 0) FillCombo();
    }

    public void SelectAll() { if (m_Combo.DropDownStyle != ComboBoxStyle.DropDownList) m_Combo.SelectAll(); }

    public void DropDown() => m_Combo.DroppedDown = true;
    public void CloseUp() => m_Combo.DroppedDown = false;

    internal bool IsCheckList => CheckedListSettings.CheckBoxStyle == CheckStyle.CheckBox;

    internal void CheckListChanged()
    {
        m_Combo.DropDownStyle = IsCheckList ? ComboBoxStyle.DropDownList : m_Combo.DropDownStyle;
        m_Combo.DrawMode = IsCheckList ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
        m_Combo.Invalidate();
    }

    private void ItemsChanged(object sender, EventArgs e)
    {
        if (m_UpdateLevel == 0) FillCombo();
    }

    private void FillCombo()
    {
        var selected = SelectedItem;
        m_Filling = true;
        try
        {
            m_Combo.Items.Clear();
            foreach (var item in Items) m_Combo.Items.Add(item);
            if (selected != null && Items.Contains(selected)) m_Combo.SelectedItem = selected;
        }
        finally { m_Filling = false; }
    }

    private void OnComboSelectionChanged()
    {
        if (m_Filling) return;
        if (IsCheckList && m_Combo.SelectedItem is ValueListItem item && m_Combo.DroppedDown)
        {
            // Choosing an item ticks or unticks it; the box keeps showing the ticked items.
            item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            return;
        }
        if (m_ValueList.SelectedIndex != m_Combo.SelectedIndex) m_ValueList.SelectedIndex = m_Combo.SelectedIndex;
        SelectionChanged?.Invoke(this, EventArgs.Empty);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private void ListSelectionChanged(object sender, EventArgs e)
    {
        if (m_Combo.SelectedIndex != m_ValueList.SelectedIndex) SelectedIndex = m_ValueList.SelectedIndex;
    }

    private void ItemCheckChanged(object sender, EventArgs e)
    {
        m_Combo.Invalidate();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    protected override void OnInnerTextChanged()
    {
        base.OnInnerTextChanged();
        if (!m_Filling && SelectedItem == null && m_Combo.DropDownStyle != ComboBoxStyle.DropDownList)
            ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private void DrawComboItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        var editArea = e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0;
        var text = editArea
            ? string.Join(CheckedListSettings.ListSeparator, CheckedItems.Select(i => i.DisplayText))
            : ((ValueListItem)m_Combo.Items[e.Index]).DisplayText;
        var textBounds = e.Bounds;
        if (!editArea)
        {
            var box = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(e.Graphics, box,
                ((ValueListItem)m_Combo.Items[e.Index]).CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
            textBounds = new Rectangle(box.Right + 3, e.Bounds.Y, e.Bounds.Width - box.Width - 4, e.Bounds.Height);
        }
        TextRenderer.DrawText(e.Graphics, text, e.Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
}

/// <summary>Makes a combo editor a list of check boxes.</summary>
public class CheckedListSettings
{
    private readonly UltraComboEditor m_Owner;
    private CheckStyle m_CheckBoxStyle;

    internal CheckedListSettings(UltraComboEditor owner) => m_Owner = owner;

    public CheckStyle CheckBoxStyle { get => m_CheckBoxStyle; set { m_CheckBoxStyle = value; m_Owner.CheckListChanged(); } }
    public EditorWithComboValueSource EditorValueSource { get; set; }
    public ItemCheckArea ItemCheckArea { get; set; }
    public string ListSeparator { get; set; } = ", ";
}
