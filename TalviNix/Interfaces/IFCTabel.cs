namespace TalviNix.Interfaces;

/// <summary>
/// A table whose fields can be changed.
/// </summary>
public interface IFCTabel : IROTabel
{
    bool AlleenLezen();

    bool KolomWijzigbaar(int kolomNr);

    bool IsGewijzigd();

    /// <summary>Meldt de rijen die sinds viewVersie gewijzigd zijn aan dlgte en werkt viewVersie bij.</summary>
    void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie);

    bool RijToevoegen(int rijNr);

    bool RijToevoegen(int rijNr, bool ervoor);

    bool RijVerwijderen(int rijNr);

    bool VeldString(int kolomNr, int rijNr, string waarde);

    bool VeldBoolean(int kolomNr, int rijNr, bool waarde);

    bool VeldInteger(int kolomNr, int rijNr, int waarde);

    bool VeldDouble(int kolomNr, int rijNr, double waarde);

    bool VeldDatum(int kolomNr, int rijNr, DateTime waarde);
}
