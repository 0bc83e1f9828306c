/*
 * Collects structure-check findings as flags. VoegStatusToe ORs each finding in, so findings build
 * up until ZetStatusOpGeen clears them together with the log flag.
 */
namespace TalviNix.BL;

/// <summary>The findings of structure checks, as IStructuurStatusFout describes (one shared instance).</summary>
public class StructuurStatusFout : IStructuurStatusFout
{
    /// <summary>
    /// Turned on by ZetLogboekMsgAan and turned off only by ZetStatusOpGeen.
    /// </summary>
    private bool m_LogboekMsgAan;

    public EStructuurStatusFout Status { get; private set; }

    /// <summary>
    /// Starts at Controleren and changes only through WijzigControleerBegrotingStatus.
    /// </summary>
    public EControleerBegrotingStatus ControleerBegrotingStatus { get; private set; } = EControleerBegrotingStatus.Controleren;

    public void VoegStatusToe(EStructuurStatusFout status) => Status |= status;

    public void ZetStatusOpGeen()
    {
        Status = EStructuurStatusFout.Geen;
        m_LogboekMsgAan = false;
    }

    /// <summary>
    /// Any flag at all counts as an error.
    /// </summary>
    public bool HeeftFouten() => Status != EStructuurStatusFout.Geen;

    public void WijzigControleerBegrotingStatus(EControleerBegrotingStatus status) => ControleerBegrotingStatus = status;

    public void ZetLogboekMsgAan() => m_LogboekMsgAan = true;

    public bool IsLogboekMsgAan() => m_LogboekMsgAan;
}
