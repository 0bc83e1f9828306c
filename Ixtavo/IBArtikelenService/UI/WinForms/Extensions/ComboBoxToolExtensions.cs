/*
 * Extends a toolbar combo box so an item can be selected by its display text.
 */
namespace Ixtavo.IBArtikelenService.UI.WinForms.Extensions;

using Infragistics.Win.UltraWinToolbars;

public static class ComboBoxToolExtensions
{
    public static void SelectItem(this ComboBoxTool comboBoxTool, string displayValue)
    {
        foreach (var valueListItem in comboBoxTool.ValueList.ValueListItems)
        {
            // The match ignores case and the first match wins; with no match the selection is left
            // unchanged.
            if (string.Compare(valueListItem.DisplayText, displayValue, ignoreCase: true) == 0)
            {
                comboBoxTool.SelectedItem = valueListItem;
                break;
            }
        }
    }
}
