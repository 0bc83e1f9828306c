namespace TalviNix.BL;

/// <summary>
/// Carry-through indicator of a line: whether its quantity follows the quantity of the element
/// above it (variable) or stays as entered (constant).
/// </summary>
public enum EDri
{
    Variabel = 0,
    Constant = 1
}
