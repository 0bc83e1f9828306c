using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A run of structure rows with one change status: _Aantal rows at _Positie that are new,
/// removed, or unchanged (Origineel).
/// </summary>
public struct SWijzigingenBlok
{
    public SWijzigingenBlok(int positie, int aantal, BewaarItemMutatieStatus status)
    {
        _Positie = positie;
        _Aantal = aantal;
        _Status = status;
    }

    public int _Positie { get; set; }

    public int _Aantal { get; set; }

    public BewaarItemMutatieStatus _Status { get; set; }
}
