namespace TalviNix.BL.MetenInBim;

/// <summary>
/// A window that can link budget lines to a BIM measuring session.
/// </summary>
public interface IBimKoppelingProvider
{
    /// <summary>An id for a new link with the session.</summary>
    string GeefId();
}
