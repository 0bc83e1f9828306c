/*
 * Sets the line status of one row of a sheet's table to a new value, and keeps the old status and
 * the data item alongside it.
 */
namespace TalviNix.BL;

/// <summary>Changes the print status of a tail-sheet line (row rij of the sheet's table).</summary>
public class BWijzigRegelStatusBgrBladRegel : BBgrBladOpdracht
{
    private readonly int m_Rij;
    private readonly ERegelStatus m_Nieuw;

    public BWijzigRegelStatusBgrBladRegel(BBgrBladRegel.EBbdGegeven gegeven, int rij, ERegelStatus oud, ERegelStatus nieuw)
        : base("Regelstatus wijzigen")
    {
        _Gegeven = gegeven;
        m_Rij = rij;
        _Oud = oud;
        m_Nieuw = nieuw;
    }

    public BBgrBladRegel.EBbdGegeven _Gegeven { get; }

    public ERegelStatus _Oud { get; }

    protected override bool Wijzigen(BBegrotingBlad blad)
    {
        // Returns false, with nothing changed, when the row does not exist or has no function.
        if (blad._Tabel.GeefRegel(m_Rij)?._Functie is not { } functie) return false;
        functie._Regelstatus = m_Nieuw;
        return true;
    }
}
