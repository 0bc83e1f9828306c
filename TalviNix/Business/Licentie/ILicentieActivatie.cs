using TalviNix.UI.Licentie;

namespace TalviNix.Business.Licentie;

/// <summary>
/// The activation of the licence on this computer.
/// </summary>
public interface ILicentieActivatie
{
    /// <summary>
    /// True once the licence server has granted this computer an activation token.
    /// </summary>
    bool HeeftActivatietoken { get; }

    /// <summary>
    /// True when the token has expired and its grace period has passed as well.
    /// </summary>
    bool IsGenadetijdVerstreken { get; }

    /// <summary>
    /// Requests a new activation token when there is no valid one; the outcome of the attempt.
    /// </summary>
    LicentieActivatie.EStatus ProbeerActivatietokenTeVerlengenIndienNodig();

    /// <summary>
    /// Gives the activation of this computer back, so the seat is free for another.
    /// </summary>
    void ActivatieVrijgeven();
}
