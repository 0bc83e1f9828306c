// Stand-in for Infragistics (Infragistics.Win.Layout): written from the program's callers, not the vendor's code.
namespace Infragistics.Win.Layout;

/// <summary>Whether the user may move columns of a layout.</summary>
public enum GridBagLayoutAllowMoving { None, AllowAll, AllowOrigin, AllowSpan }
