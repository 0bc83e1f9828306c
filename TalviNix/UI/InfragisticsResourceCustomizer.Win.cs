/*
 * Replaces Infragistics Win strings for edit context menu items and tab manager buttons with text
 * from the application's own string resources, by registering each one on a ResourceCustomizer
 * that the caller passes in.
 */
namespace TalviNix.UI;

public sealed partial class InfragisticsResourceCustomizer
{
    /// <summary>
    /// Each call pairs an Infragistics resource key with a replacement string. The key has to match
    /// the name the library looks up, and the value is read from the Win_ property with the same
    /// suffix.
    /// </summary>
    static void GetResourceStringsWin(ref Infragistics.Shared.ResourceCustomizer customizer)
    {
        // These four keys cover the edit context menu entries: copy, cut, paste and select all.
        customizer.SetCustomizedString("EditContextMenuCopy", Resources.Strings.Infragistics.Win_EditContextMenuCopy);
        customizer.SetCustomizedString("EditContextMenuCut", Resources.Strings.Infragistics.Win_EditContextMenuCut);
        customizer.SetCustomizedString("EditContextMenuPaste", Resources.Strings.Infragistics.Win_EditContextMenuPaste);
        customizer.SetCustomizedString("EditContextMenuSelectAll", Resources.Strings.Infragistics.Win_EditContextMenuSelectAll);
        // The remaining keys cover the tab manager's close button, its six scroll buttons and its
        // tab list button.
        customizer.SetCustomizedString("TabManagerCloseButton", Resources.Strings.Infragistics.Win_TabManagerCloseButton);
        customizer.SetCustomizedString("TabManagerScrollFirst", Resources.Strings.Infragistics.Win_TabManagerScrollFirst);
        customizer.SetCustomizedString("TabManagerScrollLast", Resources.Strings.Infragistics.Win_TabManagerScrollLast);
        customizer.SetCustomizedString("TabManagerScrollNext", Resources.Strings.Infragistics.Win_TabManagerScrollNext);
        customizer.SetCustomizedString("TabManagerScrollNextPage", Resources.Strings.Infragistics.Win_TabManagerScrollNextPage);
        customizer.SetCustomizedString("TabManagerScrollPrevious", Resources.Strings.Infragistics.Win_TabManagerScrollPrevious);
        customizer.SetCustomizedString("TabManagerScrollPreviousPage", Resources.Strings.Infragistics.Win_TabManagerScrollPreviousPage);
        customizer.SetCustomizedString("TabManagerTabListButton", Resources.Strings.Infragistics.Win_TabManagerTabListButton);
    }
}
