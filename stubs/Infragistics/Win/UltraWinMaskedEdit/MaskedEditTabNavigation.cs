// Stand-in for Infragistics (Infragistics.Win.UltraWinMaskedEdit): written from the program's callers, not the vendor's code.
namespace Infragistics.Win.UltraWinMaskedEdit;

/// <summary>Where Tab goes in a masked editor: to the next control, or to the next block of the mask first.</summary>
public enum MaskedEditTabNavigation { NextControl, Block }
