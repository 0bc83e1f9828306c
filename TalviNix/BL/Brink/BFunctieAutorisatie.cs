using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A function of a window with what the user may do with it; the window asks the application for
/// the authorisation and shows, disables or hides the function's menu items by it.
/// </summary>
public class BFunctieAutorisatie
{
    public BFunctieAutorisatie(EBrinkFunctie functieId)
    {
        _FunctieId = functieId;
    }

    public EBrinkFunctie _FunctieId { get; }

    /// <summary>What the user may do with the function; Modify until the application says otherwise.</summary>
    public EFunctieAutorisatie _Autorisatie { get; set; } = EFunctieAutorisatie.Modify;
}
