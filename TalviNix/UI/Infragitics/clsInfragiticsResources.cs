/*
 * Pushes translated captions, menu items and tooltips into the process-wide string customizers of
 * six Infragistics WinForms assemblies, or clears them when the current culture is English.
 * GetResourceStrings is the public entry point. It reads the thread culture once, then for each
 * assembly in turn fetches that assembly's static Customizer and either resets it or passes it to
 * a helper for that assembly. Each helper maps fixed Infragistics resource keys to properties of
 * the Resources alias, with one SetCustomizedString call per key. Because the culture is read on
 * every call, the method can be called again after a culture change to switch the texts.
 */
namespace TalviNix.UI.Infragitics
{
    using System.Threading;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.SupportDialogs;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinToolbars;

    using Resources = TalviNix.UI.Resources.Strings.Infragistics;

    // <!-- Customization of Infragistics controls-->
    /// <summary>
    /// Class to customize Infragistic resrouces
    /// </summary>
    public sealed partial class clsInfragiticsResources
    {
        /// <summary>
        /// Use this to customize all shared string resources from Ultra Win assemblies.
        /// </summary>
        public static void GetResourceStrings()
        {
            // Works through the six customizers one after another with the same culture test. No
            // block depends on another, so their order only decides which assembly is handled
            // first. The single local variable is reused for each assembly's customizer in turn.
            ResourceCustomizer resourceCustomizer = null;
            // CurrentCulture, the formatting culture of the calling thread, is taken once here, so
            // all six assemblies are judged on the same value even if the culture changes midway.
            // Only the two-letter language code is compared. en-US and en-GB both give "en" and
            // take the reset path. nl-NL gives "nl", and like any other language, including the
            // invariant culture's "iv", it gets the customized strings.
            System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            // Infragistics.Win.Resources.Customizer is a static object of that assembly, so
            // whatever is set on it applies to the assembly's texts across the whole process, not
            // to one control.
            resourceCustomizer = Infragistics.Win.Resources.Customizer;


            // Bij engelstalig: onderstaande regel code zorgt er voor 
            // dat de Nederlandse vertalingen van
            // Infragistics worden gereset naar engels (originele defaultwaarden).
            if (ci.TwoLetterISOLanguageName == "en")
            {
                // Resetting, rather than leaving the customizer alone, matters when this method
                // runs a second time: strings set by an earlier non-English call would otherwise
                // stay in place.
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsWin(ref resourceCustomizer);
            }

            // The support dialogs assembly has its own Customizer object, so the reset or
            // customization done on Infragistics.Win above does not reach these strings.
            resourceCustomizer = Infragistics.Win.SupportDialogs.Resources.Customizer;
            if (ci.TwoLetterISOLanguageName == "en")
            {
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsSupportDialogs(ref resourceCustomizer);
            }

            // Same reset-or-customize step for the docking assembly's customizer.
            resourceCustomizer = Infragistics.Win.UltraWinDock.Resources.Customizer;
            if (ci.TwoLetterISOLanguageName == "en")
            {
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsUltraWinDock(ref resourceCustomizer);
            }

            // Same step for the grid assembly; the customized path sets the row filter texts shown
            // by GetResourceStringsUltraWinGrid.
            resourceCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            if (ci.TwoLetterISOLanguageName == "en")
            {
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsUltraWinGrid(ref resourceCustomizer);
            }

            // Same step for the tabbed MDI assembly's customizer.
            resourceCustomizer = Infragistics.Win.UltraWinTabbedMdi.Resources.Customizer;
            if (ci.TwoLetterISOLanguageName == "en")
            {
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsUltraWinTabbedMdi(ref resourceCustomizer);
            }

            // Same step for the toolbars assembly, the last of the six; nothing follows it in this
            // method.
            resourceCustomizer = Infragistics.Win.UltraWinToolbars.Resources.Customizer;
            if (ci.TwoLetterISOLanguageName == "en")
            {
                resourceCustomizer.ResetAllCustomizedStrings();
            }
            else
            {
                GetResourceStringsUltraWinToolbars(ref resourceCustomizer);
            }
        }

        /// <summary>
        /// Sets the docking context menu captions, the navigator list captions and the pane button
        /// tooltips. The ref parameter is copied to a local and only its methods are called, so the
        /// caller's variable still refers to the same customizer afterwards.
        /// </summary>
        private static void GetResourceStringsUltraWinDock(ref Infragistics.Shared.ResourceCustomizer customizer)
        {
            Infragistics.Shared.ResourceCustomizer resourceCustomizer = customizer;

            // The string on the left is the Infragistics resource key and must match it exactly.
            // The Resources property on the right supplies the text as it reads at the moment of
            // the call, so running this again picks up whatever those properties then return.
            resourceCustomizer.SetCustomizedString("ContextMenuAutoHide", Resources.Win_UltraWinDock_ContextMenuAutoHide);
            resourceCustomizer.SetCustomizedString("ContextMenuDockable", Resources.Win_UltraWinDock_ContextMenuDockable);
            resourceCustomizer.SetCustomizedString("ContextMenuFloating", Resources.Win_UltraWinDock_ContextMenuFloating);
            resourceCustomizer.SetCustomizedString("ContextMenuHide", Resources.Win_UltraWinDock_ContextMenuHide);
            resourceCustomizer.SetCustomizedString("NavigatorDefaultMdiListCaption", Resources.Win_UltraWinDock_NavigatorDefaultMdiListCaption);
            resourceCustomizer.SetCustomizedString("NavigatorDefaultPaneListCaption", Resources.Win_UltraWinDock_NavigatorDefaultPaneListCaption);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipClose", Resources.Win_UltraWinDock_PaneButtonToolTipClose);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipMaximize", Resources.Win_UltraWinDock_PaneButtonToolTipMaximize);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipMenu", Resources.Win_UltraWinDock_PaneButtonToolTipMenu);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipMinimize", Resources.Win_UltraWinDock_PaneButtonToolTipMinimize);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipPin", Resources.Win_UltraWinDock_PaneButtonToolTipPin);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipRestoreDown", Resources.Win_UltraWinDock_PaneButtonToolTipRestoreDown);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipRestoreUp", Resources.Win_UltraWinDock_PaneButtonToolTipRestoreUp);
            resourceCustomizer.SetCustomizedString("PaneButtonToolTipUnpin", Resources.Win_UltraWinDock_PaneButtonToolTipUnpin);
        }

        /// <summary>
        /// Sets the grid's filter texts: the clear-filter tooltip on the row selector, the operator
        /// names in the row filter drop-down, the All, Blanks, NonBlanks and Custom items, and the
        /// comparison entries such as Equals, GreaterThan and LessThanOrEqualTo.
        /// </summary>
        private static void GetResourceStringsUltraWinGrid(ref Infragistics.Shared.ResourceCustomizer customizer)
        {
            Infragistics.Shared.ResourceCustomizer resourceCustomizer = customizer;

            resourceCustomizer.SetCustomizedString("FilterClearButtonToolTip_RowSelector", Resources.Win_UltraWinGrid_FilterClearButtonToolTip_RowSelector);

            // The RowFilterDropDown_Operator_ keys cover the text operators (contains, starts/ends
            // with, like, match and their negations); the RowFilterDropDown keys further down
            // cover the fixed items and the comparison operators.
            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_Contains", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_Contains);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotContain);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotEndWith);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotMatch);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_DoesNotStartWith);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_EndsWith);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_Like", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_Like);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_Match", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_Match);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_NotLike", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_NotLike);

            resourceCustomizer.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", Resources.Win_UltraWinGrid_RowFilterDropDown_Operator_StartsWith);

            // The All, Blanks, NonBlanks and Custom keys are the special entries of the filter
            // drop-down list, as opposed to the operator names set above.
            resourceCustomizer.SetCustomizedString("RowFilterDropDownAllItem", Resources.Win_UltraWinGrid_RowFilterDropDownAllItem);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownBlanksItem", Resources.Win_UltraWinGrid_RowFilterDropDownBlanksItem);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownCustomItem", Resources.Win_UltraWinGrid_RowFilterDropDownCustomItem);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownEquals", Resources.Win_UltraWinGrid_RowFilterDropDownEquals);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownGreaterThan", Resources.Win_UltraWinGrid_RowFilterDropDownGreaterThan);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", Resources.Win_UltraWinGrid_RowFilterDropDownGreaterThanOrEqualTo);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownLessThan", Resources.Win_UltraWinGrid_RowFilterDropDownLessThan);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", Resources.Win_UltraWinGrid_RowFilterDropDownLessThanOrEqualTo);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownLike", Resources.Win_UltraWinGrid_RowFilterDropDownLike);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownMatch", Resources.Win_UltraWinGrid_RowFilterDropDownMatch);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownNonBlanksItem", Resources.Win_UltraWinGrid_RowFilterDropDownNonBlanksItem);

            resourceCustomizer.SetCustomizedString("RowFilterDropDownNotEquals", Resources.Win_UltraWinGrid_RowFilterDropDownNotEquals);
        }

        /// <summary>
        /// Sets the context menu items of the tabbed MDI area: cancel, close, maximize, moving a
        /// tab to the next or previous group, and creating a new horizontal or vertical group. Like
        /// the other helpers, it only calls methods on the customizer it receives.
        /// </summary>
        private static void GetResourceStringsUltraWinTabbedMdi(ref Infragistics.Shared.ResourceCustomizer customizer)
        {
            Infragistics.Shared.ResourceCustomizer resourceCustomizer = customizer;

            resourceCustomizer.SetCustomizedString("MenuItemCancel", Resources.Win_UltraWinTabbedMdi_MenuItemCancel);
            resourceCustomizer.SetCustomizedString("MenuItemClose", Resources.Win_UltraWinTabbedMdi_MenuItemClose);
            resourceCustomizer.SetCustomizedString("MenuItemMaximize", Resources.Win_UltraWinTabbedMdi_MenuItemMaximize);
            resourceCustomizer.SetCustomizedString("MenuItemMoveToNextGroup", Resources.Win_UltraWinTabbedMdi_MenuItemMoveToNextGroup);
            resourceCustomizer.SetCustomizedString("MenuItemMoveToPreviousGroup", Resources.Win_UltraWinTabbedMdi_MenuItemMoveToPreviousGroup);
            resourceCustomizer.SetCustomizedString("MenuItemNewHorizontalGroup", Resources.Win_UltraWinTabbedMdi_MenuItemNewHorizontalGroup);
            resourceCustomizer.SetCustomizedString("MenuItemNewVerticalGroup", Resources.Win_UltraWinTabbedMdi_MenuItemNewVerticalGroup);
        }
    }
}
