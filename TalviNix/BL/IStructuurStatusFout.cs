namespace TalviNix.BL;

/// <summary>
/// The findings of structure checks of estimates (shared by the check and the windows that report
/// it): the flags found, how the check runs, and whether findings go to the log.
/// </summary>
public interface IStructuurStatusFout
{
    EStructuurStatusFout Status { get; }

    EControleerBegrotingStatus ControleerBegrotingStatus { get; }

    void VoegStatusToe(EStructuurStatusFout status);

    void ZetStatusOpGeen();

    bool HeeftFouten();

    void WijzigControleerBegrotingStatus(EControleerBegrotingStatus status);

    void ZetLogboekMsgAan();

    bool IsLogboekMsgAan();
}
