/*
 * Declares an enum naming two drag-and-drop formats, whose members take the implicit values 0 and
 * 1.
 */
using TalviNix.BL.Brink;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;

namespace TalviNix.UI.Brink
{
    public enum EBrinkDragDropFormats
    {
        BOpmaakKolom,
        BOpdracht
    }
}
