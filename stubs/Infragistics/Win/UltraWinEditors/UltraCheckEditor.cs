// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>Check box editor. With <see cref="Style"/> Image it is a button showing
/// <see cref="UltraControlBase.Appearance"/>'s image, or <see cref="CheckedAppearance"/>'s when checked.</summary>
[ToolboxItem(true)]
public class UltraCheckEditor : HostingControlBase
{
    private readonly CheckBox m_Check;
    private EditCheckStyle m_Style;
    private Appearance m_CheckedAppearance;

    public UltraCheckEditor()
    {
        m_Check = new CheckBox { AutoSize = false };
        Host(m_Check);
        Size = new Size(120, 20);
        m_Check.CheckedChanged += (_, _) => { ShowImage(); CheckedChanged?.Invoke(this, EventArgs.Empty); CheckedValueChanged?.Invoke(this, EventArgs.Empty); };
        m_Check.CheckStateChanged += (_, _) => CheckStateChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler CheckedChanged;
    public event EventHandler CheckedValueChanged;
    public event EventHandler CheckStateChanged;

    public bool Checked { get => m_Check.Checked; set => m_Check.Checked = value; }
    public CheckState CheckState { get => m_Check.CheckState; set => m_Check.CheckState = value; }
    public bool ThreeState { get => m_Check.ThreeState; set => m_Check.ThreeState = value; }
    public bool UseMnemonics { get => m_Check.UseMnemonic; set => m_Check.UseMnemonic = value; }
    public ContentAlignment CheckAlign { get => m_Check.CheckAlign; set => m_Check.CheckAlign = value; }
    /// <summary>
    /// ButtonStyle is only stored and never reaches the hosted check box, while in Infragistics it
    /// sets how the editor's button is drawn.
    /// </summary>
    public UIElementButtonStyle ButtonStyle { get; set; }

    public override bool AutoSize { get => m_Check.AutoSize; set { m_Check.AutoSize = value; if (value) Size = m_Check.PreferredSize; } }

    /// <summary>An auto-sized check box grows with its caption.</summary>
    protected override void OnInnerTextChanged()
    {
        if (AutoSize) Size = m_Check.PreferredSize;
        base.OnInnerTextChanged();
    }

    public Color BackColorInternal { get => BackColor; set => BackColor = value; }

    public EditCheckStyle Style
    {
        get => m_Style;
        set { m_Style = value; m_Check.Appearance = value is EditCheckStyle.Image or EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal; ShowImage(); }
    }

    public Appearance CheckedAppearance
    {
        get => m_CheckedAppearance ??= new Appearance();
        set { m_CheckedAppearance = value; ShowImage(); }
    }

    protected override void OnAppearanceChanged()
    {
        base.OnAppearanceChanged();
        ShowImage();
    }

    private void ShowImage()
    {
        if (m_Check == null || m_Style != EditCheckStyle.Image) return;
        var image = (Checked ? m_CheckedAppearance?.GetImage() : null) ?? (HasAppearance ? Appearance.GetImage() : null);
        m_Check.Image = image;
        m_Check.ImageAlign = ContentAlignment.MiddleCenter;
    }
}

/// <summary>Radio button editor; checking one unchecks the other radio buttons beside it.</summary>
[ToolboxItem(true)]
public class UltraRadioButton : HostingControlBase
{
    private readonly RadioButton m_Radio;

    public UltraRadioButton()
    {
        m_Radio = new RadioButton { AutoCheck = false };
        Host(m_Radio);
        Size = new Size(120, 20);
        m_Radio.Click += (_, _) => Checked = true;
        m_Radio.CheckedChanged += (_, _) => CheckedChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler CheckedChanged;

    public bool Checked
    {
        get => m_Radio.Checked;
        set
        {
            m_Radio.Checked = value;
            if (!value || Parent == null) return;
            foreach (var other in Parent.Controls.OfType<UltraRadioButton>())
                if (other != this) other.Checked = false;
        }
    }
}

/// <summary>A set of radio buttons, one per item; <see cref="CheckedIndex"/> is the chosen one.</summary>
[ToolboxItem(true)]
public class UltraOptionSet : UltraControlBase
{
    private ValueList m_ValueList;
    private int m_CheckedIndex = -1;
    private readonly List<RadioButton> m_Buttons = new();
    private Point m_ItemOrigin;
    private int m_SpacingVertical, m_SpacingHorizontal;

    public UltraOptionSet()
    {
        ValueList = new ValueList();
        Size = new Size(120, 60);
    }

    public event EventHandler ValueChanged;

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
            BuildButtons();
        }
    }

    public ValueListItemsCollection Items => m_ValueList.ValueListItems;

    /// <summary>
    /// BorderStyle is only stored in this stub, which draws no border, while the Infragistics
    /// option set draws its border in this style.
    /// </summary>
    public UIElementBorderStyle BorderStyle { get; set; }
    public Point ItemOrigin { get => m_ItemOrigin; set { m_ItemOrigin = value; BuildButtons(); } }
    public int ItemSpacingVertical { get => m_SpacingVertical; set { m_SpacingVertical = value; BuildButtons(); } }
    public int ItemSpacingHorizontal { get => m_SpacingHorizontal; set { m_SpacingHorizontal = value; BuildButtons(); } }

    public int CheckedIndex
    {
        get => m_CheckedIndex;
        set
        {
            if (value >= Items.Count) value = -1;
            if (value == m_CheckedIndex) return;
            m_CheckedIndex = value;
            for (var i = 0; i < Items.Count; i++) Items[i].CheckState = i == value ? CheckState.Checked : CheckState.Unchecked;
            for (var i = 0; i < m_Buttons.Count; i++) m_Buttons[i].Checked = i == value;
            m_ValueList.SelectedIndex = value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public ValueListItem CheckedItem
    {
        get => m_CheckedIndex >= 0 ? Items[m_CheckedIndex] : null;
        set => CheckedIndex = value == null ? -1 : Items.IndexOf(value);
    }

    public object Value
    {
        get => CheckedItem?.DataValue;
        set => CheckedItem = m_ValueList.FindByDataValue(value);
    }

    private void ItemsChanged(object sender, EventArgs e) => BuildButtons();

    private void ItemCheckChanged(object sender, EventArgs e)
    {
        var item = (ValueListItem)sender;
        if (item.CheckState == CheckState.Checked) CheckedIndex = Items.IndexOf(item);
        else if (Items.IndexOf(item) == m_CheckedIndex) CheckedIndex = -1;
    }

    private void ListSelectionChanged(object sender, EventArgs e) => CheckedIndex = m_ValueList.SelectedIndex;

    private void BuildButtons()
    {
        if (m_ValueList == null) return;
        SuspendLayout();
        foreach (var button in m_Buttons) { Controls.Remove(button); button.Dispose(); }
        m_Buttons.Clear();
        var y = m_ItemOrigin.Y;
        for (var i = 0; i < Items.Count; i++)
        {
            var index = i;
            var button = new RadioButton
            {
                Text = Items[i].DisplayText, AutoSize = true, AutoCheck = false,
                Location = new Point(m_ItemOrigin.X, y), Checked = i == m_CheckedIndex,
                // No taller than its caption, which Mono draws only where the measured line fits.
                MaximumSize = new Size(0, TextRenderer.MeasureText(Items[i].DisplayText, Font).Height)
            };
            button.Click += (_, _) => CheckedIndex = index;
            Controls.Add(button);
            m_Buttons.Add(button);
            // An item is one text line (Font.Height) high; callers size the set by that plus ItemSpacingVertical.
            y += Font.Height + m_SpacingVertical;
        }
        ResumeLayout();
    }
}
