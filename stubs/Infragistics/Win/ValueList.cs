// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win;

/// <summary>A choice: the value it stands for and the text shown for it.</summary>
public class ValueListItem : KeyedSubObjectBase
{
    private string m_DisplayText;

    public ValueListItem() { }
    public ValueListItem(object dataValue) => DataValue = dataValue;
    public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; m_DisplayText = displayText; }

    public object DataValue { get; set; }

    /// <summary>The text shown; without one, the value's own text.</summary>
    public string DisplayText { get => m_DisplayText ?? DataValue?.ToString() ?? string.Empty; set => m_DisplayText = value; }

    private CheckState m_CheckState;

    public Appearance Appearance { get; set; } = new Appearance();

    /// <summary>Checked state (in check lists and option sets); the owner list hears of a change.</summary>
    public CheckState CheckState
    {
        get => m_CheckState;
        set { if (m_CheckState == value) return; m_CheckState = value; ValueList?.OnItemCheckStateChanged(this); }
    }

    /// <summary>The list this item is in, if any.</summary>
    public ValueList ValueList { get; internal set; }

    public int Index => ValueList?.ValueListItems.IndexOf(this) ?? -1;

    public override string Key { get => base.Key ?? DisplayText; set => base.Key = value; }

    public override string ToString() => DisplayText;
}

/// <summary>The items of a value list.</summary>
public class ValueListItemsCollection : KeyedList<ValueListItem>
{
    private readonly ValueList m_Owner;

    public ValueListItemsCollection(ValueList owner) : base(i => i.Key) => m_Owner = owner;

    // base.Add: an item is an object too, so a plain Add would call these again.
    public ValueListItem Add(object dataValue) => base.Add(dataValue as ValueListItem ?? new ValueListItem(dataValue));
    public ValueListItem Add(object dataValue, string displayText) => base.Add(new ValueListItem(dataValue, displayText));

    protected override void Attach(ValueListItem item) => item.ValueList = m_Owner;
    protected override void Detach(ValueListItem item) { if (item.ValueList == m_Owner) item.ValueList = null; }
}

/// <summary>A list of choices for a combo editor, combo tool or grid cell.</summary>
public class ValueList : KeyedSubObjectBase
{
    public ValueList() => ValueListItems = new ValueListItemsCollection(this);
    public ValueList(string key) : this() => Key = key;

    public ValueListItemsCollection ValueListItems { get; }

    private int m_SelectedIndex = -1;

    /// <summary>Raised when an item's <see cref="ValueListItem.CheckState"/> changed.</summary>
    public event EventHandler ItemCheckStateChanged;
    /// <summary>Raised when <see cref="SelectedIndex"/> changed.</summary>
    public event EventHandler SelectedIndexChanged;

    /// <summary>The chosen item's index (-1: none); the control showing the list follows it.</summary>
    public int SelectedIndex
    {
        get => m_SelectedIndex < ValueListItems.Count ? m_SelectedIndex : -1;
        set { if (m_SelectedIndex == value) return; m_SelectedIndex = value; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
    }

    public ValueListItem SelectedItem
    {
        get => SelectedIndex >= 0 ? ValueListItems[SelectedIndex] : null;
        set => SelectedIndex = value == null ? -1 : ValueListItems.IndexOf(value);
    }

    internal void OnItemCheckStateChanged(ValueListItem item) => ItemCheckStateChanged?.Invoke(item, EventArgs.Empty);

    public ValueListDisplayStyle DisplayStyle { get; set; }
    public ValueListSortStyle SortStyle { get; set; }

    /// <summary>The first item whose value equals the given one, or null.</summary>
    public ValueListItem FindByDataValue(object dataValue) =>
        ValueListItems.FirstOrDefault(i => Equals(i.DataValue, dataValue)
            || (i.DataValue != null && dataValue != null && i.DataValue.ToString() == dataValue.ToString() && i.DataValue.GetType() != dataValue.GetType()));

    /// <summary>The first item whose text equals the given one (ignoring case), or null.</summary>
    public ValueListItem FindString(string text) =>
        ValueListItems.FirstOrDefault(i => string.Equals(i.DisplayText, text, StringComparison.CurrentCultureIgnoreCase));
}

public enum ValueListDisplayStyle { Default, DisplayText, Picture, DisplayTextAndPicture, PictureAndDisplayText }
public enum ValueListSortStyle { None, Ascending, Descending }
