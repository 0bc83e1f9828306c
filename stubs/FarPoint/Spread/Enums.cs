// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread): the setting enums TalviNix
// uses. Where TalviNix casts its own enum to one of these, the order follows that own enum.
using System;

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum TabStripPolicy { AsNeeded, Always, Never }

    /// <summary>Which scroll bars scroll the sheet while their thumb is dragged.</summary>
    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }

    /// <summary>What headers show when they have no text of their own.</summary>
    public enum HeaderAutoText { Blank, Numbers, Letters }

    /// <summary>Same order as TalviNix's EGridOperationMode, which is cast to it.</summary>
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }

    /// <summary>Same order as TalviNix's ETextTipConstants.</summary>
    public enum TextTipPolicy { Off, Fixed, Floating, FixedFocusOnly, FloatingFocusOnly }

    /// <summary>Same order as TalviNix's ETypeHAlign.</summary>
    public enum CellHorizontalAlignment { General, Left, Center, Right }

    /// <summary>Same order as TalviNix's ETypeVAlign.</summary>
    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    /// <summary>Same order as TalviNix's EGridHorizontalPosition.</summary>
    public enum HorizontalPosition { Left, Center, Right, Nearest }

    /// <summary>Same order as TalviNix's EGridVerticalPosition.</summary>
    public enum VerticalPosition { Top, Center, Bottom, Nearest }

    /// <summary>When cell buttons and combo arrows are drawn; same values as EGridButtonDrawmode.</summary>
    [Flags]
    public enum ButtonDrawModes { Always = 0, CurrentCell = 1, CurrentColumn = 2, CurrentRow = 4, AlwaysButton = 8, AlwaysCombo = 16 }

    public enum DragFillMode { NoDrag, Copy, Series }

    public enum FillDirection { Left, Right, Up, Down }

    [Flags]
    public enum ClipboardOptions { NoHeaders = 0, ColumnHeaders = 1, RowHeaders = 2, AllHeaders = 3 }

    /// <summary>How selected cells are shown.</summary>
    public enum SelectionStyles { None, SelectionColors, SelectionRenderer, Both }

    /// <summary>Which selections the user may make with the mouse; same values as BucGrid.ESelectionBlockOptions.</summary>
    [Flags]
    public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }

    /// <summary>Where the caret goes when an editor opens.</summary>
    public enum EditModeCursorPosition { Default, FirstCell, LastCell, Selected }

    [Flags]
    public enum TextFileFlags { None = 0, ForceCellDelimiter = 1, AsViewed = 2 }

    public enum IncludeHeaders { None, BothCustomOnly, ColumnHeadersCustomOnly, RowHeadersCustomOnly }

    /// <summary>Which keys an input map serves: the sheet itself focused, or its editor.</summary>
    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }
}
