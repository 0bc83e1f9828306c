namespace TalviNix.BL;

/// <summary>
/// Whether a line is linked to a measurement sheet, or was linked and its value overwritten.
/// </summary>
public enum EKoppelingStatus
{
    Geen = 0,
    Gekoppeld = 1,
    Ontkoppeld = 2
}
