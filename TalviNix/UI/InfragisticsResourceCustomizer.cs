/*
 * Replaces the built-in English captions, menu items and tooltips of several Infragistics WinForms
 * assemblies with strings from the application's own resources, based on the current thread's
 * culture. GetResourceStrings reads the culture once, then visits each assembly's
 * Resources.Customizer in turn. For English it clears any earlier customizations so the library's
 * own text returns. For any other language it hands the customizer to a per-assembly helper that
 * sets each library key to the matching application resource string. Each customizer is kept
 * separately by its assembly, so strings set for one assembly do not change another's.
 */
using System.Globalization;
using System.Threading;
using Infragistics.Shared;

namespace TalviNix.UI;

public sealed partial class InfragisticsResourceCustomizer
{
	/// <summary>
	/// Can be called again after a culture change: every customizer is either fully reset or
	/// refilled, so the strings follow the culture in either direction.
	/// </summary>
	public static void GetResourceStrings()
	{
		// The language is taken from CurrentCulture, not CurrentUICulture, and is read once so all
		// six assemblies make the same choice even if the culture changed partway through.
		CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;

		// One local variable is reused for all six customizers; each block reassigns it before
		// use.
		ResourceCustomizer resourceCustomizer = Infragistics.Win.Resources.Customizer;
		// Only the two-letter language code is compared, so en-US and en-GB both give "en" and
		// take the reset branch, while a culture such as fi-FI gives "fi" and is customized.
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			// Resetting removes strings set by an earlier non-English call; without it, switching
			// back to English would keep showing the translated text.
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			// The customizer is passed by ref, so the helper works on this same variable; the
			// helpers shown only call methods on it and do not reassign it.
			GetResourceStringsWin(ref resourceCustomizer);
		}

		// From here the same reset-or-customize choice repeats for the next assembly, using the
		// value from the single culture read above.
		resourceCustomizer = Infragistics.Win.SupportDialogs.Resources.Customizer;
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			GetResourceStringsSupportDialogs(ref resourceCustomizer);
		}

		resourceCustomizer = Infragistics.Win.UltraWinDock.Resources.Customizer;
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			GetResourceStringsUltraWinDock(ref resourceCustomizer);
		}

		resourceCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			GetResourceStringsUltraWinGrid(ref resourceCustomizer);
		}

		resourceCustomizer = Infragistics.Win.UltraWinTabbedMdi.Resources.Customizer;
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			GetResourceStringsUltraWinTabbedMdi(ref resourceCustomizer);
		}

		resourceCustomizer = Infragistics.Win.UltraWinToolbars.Resources.Customizer;
		if (cultureInfo.TwoLetterISOLanguageName == "en")
		{
			resourceCustomizer.ResetAllCustomizedStrings();
		}
		else
		{
			GetResourceStringsUltraWinToolbars(ref resourceCustomizer);
		}
	}

	/// <summary>
	/// Maps the docking library's pane context-menu entries, navigator captions and pane button
	/// tooltips to application resources. Each first argument must match the library's resource key
	/// exactly, because the customizer looks strings up by that name.
	/// </summary>
	private static void GetResourceStringsUltraWinDock(ref ResourceCustomizer customizer)
	{
		// Set the custom strings in the UltraWinDock namespace.
		customizer.SetCustomizedString("ContextMenuAutoHide", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_ContextMenuAutoHide);
		// Dockable, floating, auto-hide and hide make up the pane's docking-state context menu.
		customizer.SetCustomizedString("ContextMenuDockable", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_ContextMenuDockable);
		customizer.SetCustomizedString("ContextMenuFloating", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_ContextMenuFloating);
		customizer.SetCustomizedString("ContextMenuHide", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_ContextMenuHide);
		// Navigator captions label the list of MDI children and the list of panes in the pane
		// navigator.
		customizer.SetCustomizedString("NavigatorDefaultMdiListCaption", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_NavigatorDefaultMdiListCaption);
		customizer.SetCustomizedString("NavigatorDefaultPaneListCaption", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_NavigatorDefaultPaneListCaption);
		// These tooltips cover every pane caption button, including both restore directions and
		// both pin states.
		customizer.SetCustomizedString("PaneButtonToolTipClose", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipClose);
		customizer.SetCustomizedString("PaneButtonToolTipMaximize", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipMaximize);
		customizer.SetCustomizedString("PaneButtonToolTipMenu", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipMenu);
		customizer.SetCustomizedString("PaneButtonToolTipMinimize", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipMinimize);
		customizer.SetCustomizedString("PaneButtonToolTipPin", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipPin);
		customizer.SetCustomizedString("PaneButtonToolTipRestoreDown", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipRestoreDown);
		customizer.SetCustomizedString("PaneButtonToolTipRestoreUp", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipRestoreUp);
		customizer.SetCustomizedString("PaneButtonToolTipUnpin", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinDock_PaneButtonToolTipUnpin);
	}

	/// <summary>
	/// Maps the grid's row-filter drop-down texts to application resources, covering the fixed list
	/// entries, the comparison items and the condition operators.
	/// </summary>
	private static void GetResourceStringsUltraWinGrid(ref ResourceCustomizer customizer)
	{
		// Set the custom strings in the UltraWinGrid namespace.
		customizer.SetCustomizedString("FilterClearButtonToolTip_RowSelector", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_FilterClearButtonToolTip_RowSelector);
		// The RowFilterDropDown_Operator_ keys hold the text-matching operator names; the
		// RowFilterDropDown keys further down hold the comparison items.
		customizer.SetCustomizedString("RowFilterDropDown_Operator_Contains", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_Contains);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotContain);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotEndWith);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotMatch);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotStartWith);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith);
		// Like/NotLike and Match/DoesNotMatch are paired keys, and each one is set separately.
		customizer.SetCustomizedString("RowFilterDropDown_Operator_Like", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_Like);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_Match", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_Match);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_NotLike", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_NotLike);
		customizer.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDown_Operator_StartsWith);
		// The All, Blanks, NonBlanks and Custom items are the fixed entries of the filter list,
		// set apart from the operator names.
		customizer.SetCustomizedString("RowFilterDropDownAllItem", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownAllItem);
		customizer.SetCustomizedString("RowFilterDropDownBlanksItem", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownBlanksItem);
		customizer.SetCustomizedString("RowFilterDropDownCustomItem", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownCustomItem);
		// The comparison entries run from Equals through NotEquals, each with its own key and its
		// own resource string.
		customizer.SetCustomizedString("RowFilterDropDownEquals", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownEquals);
		customizer.SetCustomizedString("RowFilterDropDownGreaterThan", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownGreaterThan);
		customizer.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownGreaterThanOrEqualTo);
		customizer.SetCustomizedString("RowFilterDropDownLessThan", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownLessThan);
		customizer.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownLessThanOrEqualTo);
		customizer.SetCustomizedString("RowFilterDropDownLike", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownLike);
		customizer.SetCustomizedString("RowFilterDropDownMatch", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownMatch);
		customizer.SetCustomizedString("RowFilterDropDownNonBlanksItem", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownNonBlanksItem);
		customizer.SetCustomizedString("RowFilterDropDownNotEquals", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinGrid_RowFilterDropDownNotEquals);
	}

	/// <summary>
	/// Maps the tabbed-MDI tab context-menu commands to application resources. The Cancel item is
	/// included, so a non-English user never sees a mix of library English and translated entries.
	/// </summary>
	private static void GetResourceStringsUltraWinTabbedMdi(ref ResourceCustomizer customizer)
	{
		// Set the custom strings in the UltraWinTabbedMdi namespace.
		customizer.SetCustomizedString("MenuItemCancel", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemCancel);
		// Close and Maximize act on the current tab.
		customizer.SetCustomizedString("MenuItemClose", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemClose);
		customizer.SetCustomizedString("MenuItemMaximize", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemMaximize);
		// The move-to-group commands move a tab between existing tab groups; the two new-group
		// commands create a group split horizontally or vertically.
		customizer.SetCustomizedString("MenuItemMoveToNextGroup", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemMoveToNextGroup);
		customizer.SetCustomizedString("MenuItemMoveToPreviousGroup", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemMoveToPreviousGroup);
		customizer.SetCustomizedString("MenuItemNewHorizontalGroup", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemNewHorizontalGroup);
		customizer.SetCustomizedString("MenuItemNewVerticalGroup", TalviNix.UI.Resources.Strings.Infragistics.Win_UltraWinTabbedMdi_MenuItemNewVerticalGroup);
	}
}
