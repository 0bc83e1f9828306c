using TalviNix.UI.Licentie;

namespace TalviNix.Business.Licentie;

/// <summary>
/// The activation of the licence on this computer.
/// </summary>
public interface ILicentieActivatie
{
    /// <summary>
    /// Extends the activation token when it is due; the outcome of the attempt.
    /// </summary>
    LicentieActivatie.EStatus ProbeerActivatietokenTeVerlengenIndienNodig();
}
