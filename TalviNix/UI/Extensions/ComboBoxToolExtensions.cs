/*
 * Looks up combo box items by display text, compared case-insensitively, to either select the
 * first match or add a text only when no item already carries it.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Extensions;

public static class ComboBoxToolExtensions
{
    public static void SelectItem(this ComboBoxTool comboBoxTool, string displayValue)
    {
        foreach (ValueListItem valueListItem in comboBoxTool.ValueList.ValueListItems)
        {
            if (string.Compare(valueListItem.DisplayText, displayValue, ignoreCase: true) == 0)
            {
                comboBoxTool.SelectedItem = valueListItem;
                // The loop stops at the first match, so with duplicate texts the earliest item is
                // selected. With no match, the current selection stays as it was.
                break;
            }
        }
    }

    public static void AddItem(this ComboBoxTool comboBoxTool, string displayValue)
    {
        foreach (ValueListItem valueListItem in comboBoxTool.ValueList.ValueListItems)
        {
            if (string.Compare(valueListItem.DisplayText, displayValue, ignoreCase: true) == 0)
            {
                // item bestaat al, geen toevoeginig dus
                return;
            }
        }

        // kent de 'displayValue' niet, toevoegen nu
        comboBoxTool.ValueList.ValueListItems.Add(displayValue);
    }
}
