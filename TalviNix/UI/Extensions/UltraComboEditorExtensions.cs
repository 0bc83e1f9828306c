/*
 * Selects or adds items in an Infragistics UltraComboEditor by matching display text without
 * regard to case.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;

namespace TalviNix.UI.Extensions
{
    public static class UltraComboEditorExtensions
    {
        /// <summary>
        /// The first item whose DisplayText equals displayValue, ignoring case, becomes the
        /// selection. If nothing matches, the current selection is left as it was.
        /// </summary>
        public static void SelectItem(this UltraComboEditor comboBoxEditor, string displayValue)
        {
            var valueListItems = comboBoxEditor.ValueList.ValueListItems.GetEnumerator();
            // The non-generic enumerator is disposed only if it implements IDisposable. The
            // as-cast yields null otherwise, and using accepts null.
            using (valueListItems as IDisposable)
            {
                while (valueListItems.MoveNext())
                {
                    var currentItem = valueListItems.Current;
                    if (string.Compare(currentItem.DisplayText, displayValue, true) == 0)
                    {
                        comboBoxEditor.SelectedItem = currentItem;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Skips the add when an item with the same display text exists. "abc" is not added next to
        /// "ABC", because the comparison ignores case.
        /// </summary>
        public static void AddItem(this UltraComboEditor comboBoxEditor, string displayValue)
        {
            var valueListItems = comboBoxEditor.ValueList.ValueListItems.GetEnumerator();
            using (valueListItems as IDisposable)
            {
                while (valueListItems.MoveNext())
                {
                    if (string.Compare(valueListItems.Current.DisplayText, displayValue, true) == 0)
                    {
                        return;
                    }
                }
            }

            comboBoxEditor.Items.Add(displayValue);
        }
    }
}
