/*
 * Resizes the control hosted by a control-container tool that sits directly in the ribbon's
 * backstage content area, just before that element creates its children. The size comes from the
 * content area's rectangle, the backstage menu's rectangle when one is found, and the column
 * spacing. The after-creation hook does nothing.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Infragistics.Win;
using System.Drawing;

namespace TalviNix.UI.Brink
{
    public class ToolbarsContainerToolCreation : IUIElementCreationFilter
    {
        public ToolbarsContainerToolCreation()
        {

        }

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements(UIElement parent)
        {
            return;
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            ControlContainerToolUIElement controlContainerToolUIElement = parent as ControlContainerToolUIElement;

            if (controlContainerToolUIElement != null && controlContainerToolUIElement.Parent is BackStageContentAreaUIElement)
            {
                //size the control
                //find the backstagocontentuiElement
                Int32 spaceBetweenColumns = controlContainerToolUIElement.ToolbarsManager.Ribbon.ApplicationMenu2010.ContentArea.SpaceBetweenColumns;
                BackStageContentAreaUIElement backStageCuiElement =
                    (BackStageContentAreaUIElement)controlContainerToolUIElement.Parent;

                BackStageContentAreaMenuUIElement CmenuElement =
                    (BackStageContentAreaMenuUIElement)backStageCuiElement.GetDescendant(typeof(BackStageContentAreaMenuUIElement));

                Size newSize;
                if (CmenuElement != null)
                {
                    // Width subtracts the menu width, adds the X offset and removes two spacings;
                    // height is the menu height less one spacing. Example: area width 800 at X 0,
                    // menu width 200 at X 0, spacing 10 gives width 580; menu height 600 gives
                    // height 590.
                    newSize = new Size(backStageCuiElement.Rect.Width - CmenuElement.Rect.Width + (backStageCuiElement.Rect.X - CmenuElement.Rect.X) - (spaceBetweenColumns * 2),
                                       CmenuElement.Rect.Height - spaceBetweenColumns);
                }
                else
                {
                    // With no menu, each dimension shrinks by two spacings.
                    newSize = new Size(backStageCuiElement.Rect.Width - (2 * spaceBetweenColumns), backStageCuiElement.Rect.Height - (2 * spaceBetweenColumns));
                }

                // A contained BucBeheerBestanden keeps its own size.
                if (controlContainerToolUIElement.ContainedControl as BucBeheerBestanden == null)
                {
                    controlContainerToolUIElement.ContainedControl.Size = newSize;
                }
            }

            // Returning false lets the default child elements still be created.
            return false;
        }

        #endregion
    }
}
